using UnityEngine;

public class JoyStickInsantiate : MonoBehaviour {	
	void Update ()
	{
		if (Input.touchCount > 0) { // if there is any touch
			if (Input.GetTouch (0).phase == TouchPhase.Began) { // check first fingers phase
				// A joystick spawns at the first touch's screen position when that touch begins.
				Instantiate (Resources.Load ("Single Joystick"), new Vector3 (Input.GetTouch (0).position.x, Input.GetTouch (0).position.y, 0), Quaternion.identity);
			}
		}
		if (Input.touchCount > 0) { // if there is any touch
			if (Input.GetTouch (0).phase == TouchPhase.Ended) {// check first fingers phase
				GameObject Joystick= GameObject.FindWithTag ("Single Joystick") ;
				
				// Each release destroys only the first object tagged "Single Joystick".
				if(Joystick != null) { 	Destroy(Joystick.gameObject); }
			}
		}
	}
}
