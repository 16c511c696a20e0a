using UnityEngine;
using UnityEngine.UI;

public class ManualGears : MonoBehaviour {

    /// <summary>
    /// Static, so one flag is shared by every instance; this class only ever sets it true.
    /// </summary>
    public static bool shiftUp;
    public static bool shiftDown;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Public so a UI Button's OnClick event can call it.
    /// </summary>
    public void ShiftUpClick(){
        shiftUp = true;
    }

    public void ShiftDownClick(){
        shiftDown = true;
    }
}
