/*
 * Picks random targets from the shared RunningPoints list. Touching Water sets the Swim flag and
 * rerolls. Touching Land turns on the LateUpdate check, which rerolls each time this object comes
 * within 2 units of the current point.
 */
using UnityEngine;

public class JetSkyCharacter : MonoBehaviour {

	public Animator Anim;
	
	private bool MovementActive;
	
	private Refrences Data;
	
	private int RandomNumber;
	
	// Use this for initialization
	void Start () 
	{
		Data = FindObjectOfType(typeof(Refrences)) as Refrences;
		
		MovementActive= false;
		
		GenerateRandomNumber();
	}
	
	void LateUpdate()
	{
		if(MovementActive)
		{
			if(Vector3.Distance(transform.position,Data.RunningPoints[RandomNumber].transform.position)<2)
			{
				GenerateRandomNumber();
			}
		}
	}
	void OnCollisionEnter(Collision collide)
	{
		 if(collide.gameObject.CompareTag("Water"))
		{
			Anim.SetBool("Swim",true);
			
			GenerateRandomNumber();
		}
		else if(collide.gameObject.CompareTag("Land"))
		{
			MovementActive=true;
		}
	}

	public void GenerateRandomNumber()
	{
		RandomNumber = Random.Range(0,Data.RunningPoints.Length);
	}
}
