/*
 * Bobs the object up and down by 5 units with iTween, starting each 5-second move 2.9 seconds
 * after the previous one starts. A PlayerDetectionSphere leaving the trigger cancels the pending
 * move and so ends the cycle.
 */
using UnityEngine;

public class IdleTransformation : MonoBehaviour {

	private Transform	objectTransform;
	private float		verticalDisplacement;
	private float		displacementTime;
	private bool 		isActive;
	// Use this for initialization
	void Awake ()
	{
		objectTransform			= transform;	
		verticalDisplacement	= 5;
		displacementTime		= 5.0f;
		isActive				= false;
		
		moveDown();
	}

	void moveDown()
	{
		// Each target is relative to the current position, which is mid-tween after only 2.9
		// seconds of a 5-second move.
		iTween.MoveTo(this.gameObject,new Vector3(objectTransform.position.x,objectTransform.position.y-verticalDisplacement,objectTransform.position.z),displacementTime);
		Invoke("moveUP",2.9f);
	}
	
	void moveUP()
	{
		iTween.MoveTo(this.gameObject,new Vector3(objectTransform.position.x,objectTransform.position.y+verticalDisplacement,objectTransform.position.z),displacementTime);
		Invoke("moveDown",2.9f);
		
	}
	
	void OnTriggerEnter( Collider obj)
	{
		if(obj.CompareTag("PlayerDetectionSphere"))
		{
		}
		
	}
	
	void OnTriggerExit( Collider obj)
	{
		if(obj.CompareTag("PlayerDetectionSphere"))
		{
			CancelInvoke();
		}
	}
}
