/*
 * Steps the jet ski's target through JetSkiMovePoints in order, wrapping to 0, whenever it comes
 * within 2 units of the current point. When the Player hits it, the rider is unparented, its AI
 * and swimming are switched on, and it is pushed forward. Three seconds later its BoxCollider is
 * resized.
 */
using UnityEngine;

public class Jet_Ski_Move : MonoBehaviour {
	
	
	private Animator anim;
	
	private Refrences Data;
	
	public int RandomNumber;
	
	private bool OnLand;

    public GameObject CharacterChild;
	public GameObject CharacterAI;
	void Awake()
	{
		Data 			= FindObjectOfType( typeof(Refrences) ) as Refrences;
		anim 			= GetComponent( typeof(Animator) ) as Animator;
		
	}
	// Use this for initialization
	void Start () 
	{
		GenrateRandomPath();
	}
	
	void LateUpdate()
	{
		if (Vector3.Distance(transform.position,Data.JetSkiMovePoints[RandomNumber].transform.position) < 2)
		{
			GenrateRandomPath();
		}
	}
	
	public void GenrateRandomPath()
	{
		// Start's call moves past the inspector value at once, so with a starting value of 0 the
		// first target is index 1. With 4 points, index 3 advances to 4 and wraps to 0.
		RandomNumber ++;
		if(RandomNumber>= Data.JetSkiMovePoints.Length)
		{
			RandomNumber = 0;
		}
	}

	void OnCollisionEnter(Collision collide)
	{
		if(collide.transform.CompareTag("Player"))
		{
            Invoke("Stop_Ski", 1f);
			if (CharacterChild)
			{
				CharacterChild.transform.parent = null;
				CharacterAI.SetActive(true);
            	CharacterChild.GetComponent<StartSwimming>().enabled = true;
				CharacterChild.GetComponent<Rigidbody>().AddForce(CharacterChild.transform.forward * 100f);
				CharacterChild.GetComponent<BoxCollider>().enabled = true;
				Invoke("ResizeCollider",3);
			}
		}
	}

	void ResizeCollider()
	{
		CharacterChild.GetComponent<BoxCollider>().center = new Vector3(-0.01652511f,0.173135f,-0.03985627f);
		CharacterChild.GetComponent<BoxCollider>().size = new Vector3(0.2850138f, 0.3498826f, 1.825115f);
	}

    void Stop_Ski()
    {
        
    }
}
