// Stand-in for RCCCarControllerV2, the car controller asset of the race scenes, which can't be had
// here. It has what the game's scripts use: enabled (the countdown releases the car, the finish
// stops it), engineTorque and maxspeed (set from the engine and gear upgrades), and the player's
// gearbox, which the shift buttons (ManualGears) drive and whose shifts RaceEnd shows and counts.
//
// Gearbox numbers: gears 1 to 6; the revs climb from idle (1000 rpm) toward the limit (7000 rpm) by
// engineTorque × 3 / gear rpm a second, so 1000 torque in first takes 2 s to the limit. An up-shift
// at the limit is late, from 6500 rpm perfect, from 5500 rpm good, below that unrated; its RaceEnd
// flag stays up for 1 s. An up-shift drops the revs by the ratio of the gears (gear / next gear), a
// down-shift raises them by it, up to the limit.
using System;
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
	public float engineTorque;
	public float maxspeed;

	const float idle = 1000f;
	const float limit = 7000f;
	const float perfectFrom = 6500f;
	const float goodFrom = 5500f;

	int gear = 1;
	float rpm = idle;
	float ratingShown;

	void Update()
	{
		// Opponents' cars take no shift buttons.
		if(gameObject.tag != "PlayerCar")
			return;

		rpm = Math.Min(limit, rpm + engineTorque * 3f / gear * Time.deltaTime);

		if(ratingShown > 0)
		{
			ratingShown -= Time.deltaTime;
			if(ratingShown <= 0)
				RaceEnd.perfectshift = RaceEnd.goodshift = RaceEnd.lateshift = false;
		}

		if(ManualGears.shiftUp)
		{
			ManualGears.shiftUp = false;
			if(gear < 6)
				ShiftUp();
		}
		if(ManualGears.shiftDown)
		{
			ManualGears.shiftDown = false;
			if(gear > 1)
			{
				rpm = Math.Min(limit, rpm * gear / (gear - 1));
				gear--;
				Console.WriteLine("[dashboard] gear " + gear + ", " + rpm.ToString("0") + " rpm");
			}
		}
	}

	void ShiftUp()
	{
		string rating = "";
		RaceEnd.lateshift = rpm >= limit;
		RaceEnd.perfectshift = rpm >= perfectFrom && rpm < limit;
		RaceEnd.goodshift = rpm >= goodFrom && rpm < perfectFrom;
		if(RaceEnd.lateshift)
			rating = ", LATE";
		if(RaceEnd.perfectshift)
		{
			RaceEnd.perfectshiftscounter++;
			rating = ", PERFECT";
		}
		if(RaceEnd.goodshift)
		{
			RaceEnd.goodshiftscounter++;
			rating = ", GOOD";
		}
		ratingShown = rating == "" ? 0 : 1f;

		Console.WriteLine("[dashboard] gear " + (gear + 1) + ", " + rpm.ToString("0") + " rpm" + rating);
		rpm = Math.Max(idle, rpm * gear / (gear + 1));
		gear++;
	}
}
