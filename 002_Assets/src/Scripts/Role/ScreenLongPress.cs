/*
 * Converts NGUI press events into long-press messages. Update adds up the time held; after `time`
 * seconds with the pointer moved less than 10 pixels, it sends onLongPress(true) to the components
 * on this object, and a release after that sends onLongPress(false).
 */
using UnityEngine;

public class ScreenLongPress : MonoBehaviour {
    
	public float time = 0.5f;
	
	private bool isPressing;
	
	private float drapTIme;
	
	private Vector3 mousePosition;
	
	void OnPress (bool isPressed)
	{
		isPressing = isPressed;
		
		// A new press restarts the timer and records where the pointer went down.
		if (enabled && isPressing)
		{
			drapTIme = 0;
			mousePosition = Input.mousePosition;
			return;
		}
		
		if (isLongPressing)
		{
			isLongPressing = false;
			SendMessage ("onLongPress", false, SendMessageOptions.DontRequireReceiver);
		}
	}
	
	void Update ()
	{
		if (isPressing)
		{
            drapTIme += UnityEngine.Time.deltaTime;
		}
		
		if (drapTIme >= time)
		{
			// If the pointer has drifted 10 pixels or more, no long press fires, and the check
			// repeats each frame while the timer stays past the threshold.
			if (Vector3.Distance(mousePosition, Input.mousePosition) < 10)
			{
				isLongPressing = true;
				drapTIme = 0;
				
				mousePosition = Vector3.zero;
				// Clearing isPressing makes the event fire only once per press.
				isPressing = false;
				
				SendMessage ("onLongPress", true, SendMessageOptions.DontRequireReceiver);
			}
		}
	}
	
	private bool isLongPressing;
}
