// Stand-in for NGUI, the game's UI library, which can't be had here: panels, labels and sprites with
// the members the scripts set, and the alpha and position tweens that fade panels and slide tiles.
// Tweens run on unscaled time, so a panel still fades while the game is paused.
using UnityEngine;

public class UIRect : MonoBehaviour
{
	public float alpha = 1f;
}

public class UIPanel : UIRect
{
}

public class UILabel : UIRect
{
	public string text = "";
}

public class UISprite : UIRect
{
	public float fillAmount;
}

public abstract class UITweener : MonoBehaviour
{
	const float duration = 0.25f;
	// Which way the tween last played, and whether it is still on its way.
	internal bool forward;
	internal bool playing;

	protected abstract float factor { get; set; }

	public void PlayForward()
	{
		forward = true;
		playing = true;
	}

	public void PlayReverse()
	{
		forward = false;
		playing = true;
	}

	void Update()
	{
		if(!playing)
			return;
		float step = Time.unscaledDeltaTime / duration;
		factor = System.Math.Clamp(factor + (forward ? step : -step), 0f, 1f);
		if(factor == (forward ? 1f : 0f))
			playing = false;
	}
}

/// <summary>
/// Fades the UI element on its object from alpha 0 (reverse end) to 1 (forward end).
/// </summary>
public class TweenAlpha : UITweener
{
	protected override float factor
	{
		get { return GetComponent<UIRect>().alpha; }
		set { GetComponent<UIRect>().alpha = value; }
	}
}

/// <summary>
/// Slides its object from where it stood at the first play (reverse end) to one screen width aside
/// (forward end).
/// </summary>
public class TweenPosition : UITweener
{
	Vector3 from;
	float position;
	bool placed;

	protected override float factor
	{
		get { return position; }
		set
		{
			if(!placed)
			{
				from = gameObject.transform.position;
				placed = true;
			}
			position = value;
			gameObject.transform.position = Vector3.Lerp(from, from + new Vector3(1920, 0, 0), value);
		}
	}
}
