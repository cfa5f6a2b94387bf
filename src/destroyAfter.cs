using UnityEngine;

public class destroyAfter : MonoBehaviour {

	public float secondsToDestroy;

	// Use this for initialization
	void Start () {
		// Destroys this object secondsToDestroy seconds after Start. A value of 0 destroys it at
		// the end of the frame.
		Destroy (this.gameObject, secondsToDestroy);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
