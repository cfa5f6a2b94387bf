/*
 * Keeps a random index into the shared AnimalRunningPoints list and picks a new one whenever this
 * object comes within 2 units of the current point. It raises DontRunChildTrigger while a Player
 * collider is inside its trigger.
 */
using UnityEngine;

public class IdleToRunAnimal : MonoBehaviour 
{
	int RandomNumber;
	
	private Refrences Data;
	
	[HideInInspector]
	public bool DontRunChildTrigger;
	
	void Awake()
	{
		Data					= FindObjectOfType(typeof(Refrences)) as Refrences;
	}
	// Use this for initialization
	void Start () 
	{
		GenrateRandomPath();
	}
	
	void LateUpdate()
	{
		if (Vector3.Distance(transform.position, Data.AnimalRunningPoints[RandomNumber].transform.position) < 2)
		{
			GenrateRandomPath();
		}
	}
	
	public void GenrateRandomPath()
	{
		RandomNumber = Random.Range(0,Data.AnimalRunningPoints.Length);	
	}
	
	void OnTriggerEnter(Collider Collide)
	{
		if(Collide.CompareTag("Player"))
		{
			DontRunChildTrigger=true;
		}
	}
	void OnTriggerExit(Collider Collide)
	{
		if(Collide.CompareTag("Player"))
		{
			DontRunChildTrigger=false;
		}
	}
}
