/*
 * Entry points for the player's attacks. Each one passes an attack type to the scene's
 * NPCDetectorCougarEdition, found once in Start, and asks GameManager for a sound state.
 */
using UnityEngine;

public class PlayerAttackController : MonoBehaviour {

    NPCDetectorCougarEdition NPCDetectByCougar;
    [SerializeField]
    public ParticleSystem dust_effect_left;
    [SerializeField]
    public ParticleSystem dust_effect_right;

    // Use this for initialization

    void Start () {
		 NPCDetectByCougar = FindObjectOfType<NPCDetectorCougarEdition>();	
	}

	public void KillEnemy()
    {
        NPCDetectByCougar.AttackTarget(Constants.AttackType.KILL);
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.PUNCHSOUND);

	}

    public void HitEnemy()
    {
        NPCDetectByCougar.AttackTarget(Constants.AttackType.HIT);
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.PUNCHSOUND);
	}

    public void GrabEnemy()
    {
        NPCDetectByCougar.AttackTarget(Constants.AttackType.Grab);
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.PUNCHSOUND);
	}


    public void Stomp()
    {
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.STOMPSOUND);
        GameObject shockWave = null;
        // The crack prefab is chosen from this object's name; if the name contains neither string,
        // shockWave stays null and no effect spawns.
        if (this.name.Contains("ThunderMan"))
            shockWave = (GameObject)Instantiate(Resources.Load("Effects/Electric-Crack"), this.transform.position + transform.forward * 4f, Quaternion.identity);

        if (this.name.Contains("Rockman"))
            shockWave = (GameObject)Instantiate(Resources.Load("Effects/Crack"), this.transform.position + transform.forward * 4f, Quaternion.identity);

        
        // The effect is placed 4 units ahead of the player and removed after 10 seconds; the
        // camera shake and the STOMP attack run either way.
        Destroy(shockWave, 10f);
        Camera.main.GetComponent<ShakeCamera>().Shake();
        NPCDetectByCougar.AttackTarget(Constants.AttackType.STOMP);

    }

    /// <summary>
    /// Plays both dust particle systems, which must be assigned in the inspector.
    /// </summary>
    public void playFightIdleEffect()
    {
        dust_effect_left.Play();
        dust_effect_right.Play();
    }

}
