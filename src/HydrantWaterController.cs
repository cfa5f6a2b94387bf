/*
 * Plays a splash only on the player's first hit: a sound, a copy of waterEffect, and the original
 * effect shown for three seconds until StopWater hides it.
 */
using UnityEngine;

public class HydrantWaterController : MonoBehaviour {
	public GameObject waterEffect;
	private bool alreadyRun;

	// Use this for initialization
	void Start () 
	{
		alreadyRun=false;
	}
	
	void OnCollisionEnter ( Collision collision )
	{
		if (collision.gameObject.CompareTag ("Player") && !alreadyRun) 
		{
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.WATERSPLASHSOUND);
			alreadyRun=true;
			Instantiate (waterEffect, transform.position, Quaternion.identity);
			waterEffect.SetActive(true);
			Invoke("StopWater",3);
		
		}
	}

	void StopWater()
	{
		waterEffect.SetActive(false);
	}
}
