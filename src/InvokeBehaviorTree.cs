/*
 * Wakes AI near a trigger volume. Objects tagged Enemy, Human or People get their BehaviorTree and
 * Animator enabled on entry and disabled on exit. A Boss is enabled 2.5 seconds after entering and
 * is not disabled on exit.
 */
using UnityEngine;
using System.Collections;

public class InvokeBehaviorTree : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter( Collider other)
	{

		if(other.gameObject.tag == "Enemy")
		{
			// Both components must exist on the entering object, because the result of
			// GetComponent is used directly.
			other.gameObject.GetComponent<BehaviorDesigner.Runtime.BehaviorTree>().enabled=true;
			other.gameObject.GetComponent<Animator>().enabled=true;
		}
		if(other.gameObject.tag == "Human")
		{
			other.gameObject.GetComponent<BehaviorDesigner.Runtime.BehaviorTree>().enabled=true;
			other.gameObject.GetComponent<Animator>().enabled=true;
		}
		if(other.gameObject.tag == "Boss")
		{
			// The coroutine runs on this object, so deactivating or destroying it within 2.5
			// seconds keeps the boss from waking.
			StartCoroutine( BossTreeActive(other));

		}
		if(other.gameObject.tag == "People")
		{
			other.gameObject.GetComponent<BehaviorDesigner.Runtime.BehaviorTree>().enabled=true;
			other.gameObject.GetComponent<Animator>().enabled=true;
		}

	
	}
	void OnTriggerExit( Collider other)
	{
		if(other.gameObject.tag == "Enemy")
		{
			other.gameObject.GetComponent<BehaviorDesigner.Runtime.BehaviorTree>().enabled=false;
			other.gameObject.GetComponent<Animator>().enabled=false;
		}
		if(other.gameObject.tag == "Human")
		{
			other.gameObject.GetComponent<BehaviorDesigner.Runtime.BehaviorTree>().enabled=false;
			other.gameObject.GetComponent<Animator>().enabled=false;
		}
		if(other.gameObject.tag == "People")
		{
			other.gameObject.GetComponent<BehaviorDesigner.Runtime.BehaviorTree>().enabled=false;
			other.gameObject.GetComponent<Animator>().enabled=false;
		}


	}

	IEnumerator BossTreeActive( Collider boss)
	{
		yield return new WaitForSeconds(2.5f);
		boss.gameObject.GetComponent<BehaviorDesigner.Runtime.BehaviorTree>().enabled=true;
		boss.gameObject.GetComponent<Animator>().enabled=true;
	}
}
