/*
 * Runs the cougar's melee attacks. AttackTarget collects colliders in a sphere just ahead of this
 * transform and, by tag and attack type, damages bosses, stuns or kills enemies, knocks over
 * street props and cars, or grabs one target. A grab parents the target to the jaw and records it
 * in col or colBackUp. One physics step later GrabObject poses it, calls regenerateHealth, plays
 * sound and attaches blood, chosen by the target's name; ThrowPrey, SetFree, ThrowCar and
 * ThrowHuman later let it go. Killed or stomped targets are retagged Untagged so later sphere
 * checks no longer pick them up, and kills are scored through the PointsManager on the object
 * tagged Manager. On level 0 it also runs a timed tutorial chain: attack prompt, then stomp
 * prompt, then the player's radar tutorial.
 */
using System.Collections;
using Random = UnityEngine.Random;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class NPCDetectorCougarEdition : MonoBehaviour
{
    [HideInInspector]
    public bool KillIt;
    /// <summary>
    /// Animator on the parent object; ResetMoveControl clears its attack and movement parameters.
    /// </summary>
    private Animator PlayerAnim;
    /// <summary>
    /// GetTarget does not read this field; it looks up the object tagged Jaw at each grab.
    /// </summary>
    public Transform Jaw;
    /// <summary>
    /// Point whose x and z the shared kill helpers move a defeated collider to, keeping the
    /// collider's own height.
    /// </summary>
    private Transform DyingNPCPosition;
    /// <summary>
    /// First held target; a grab made while this is set goes into colBackUp instead. Only SetFree
    /// sets it back to null.
    /// </summary>
    private Collider col;

    /// <summary>
    /// Second held slot, overwritten by each further grab while col is set.
    /// </summary>
    private Collider colBackUp;
    /// <summary>
    /// Prefab loaded in Start; GrabObject instantiates it onto each grabbed target.
    /// </summary>
    private GameObject bloodEffect;

    /// <summary>
    /// Most recent blood instance, parented to the grabbed target so it follows that target.
    /// </summary>
    private GameObject bloodEffectObject;
    /// <summary>
    /// Object from the latest grab, read by ThrowCar and ThrowHuman; ThrowHuman or ActiveCollider
    /// set it back to null.
    /// </summary>
    public GameObject GrabedObject;
    /// <summary>
    /// When true, GrabObject pays a coin reward; ResetStealthAttack clears it.
    /// </summary>
    public bool isStealthActive = false;
    private PointsManager pointsManager;
    private GameObject manager;

    /// <summary>
    /// Sound indices passed to playNPCSound for male and female victims.
    /// </summary>
    int Male = 0;
    int Female = 1;

    /// <summary>
    /// Set once the first attack prompt shows, which stops Update from polling.
    /// </summary>
    bool isTutorialDone;
    /// <summary>
    /// This flag and the next guard the Invoke of the following tutorial step, so each step is
    /// scheduled at most once.
    /// </summary>
    bool isStompTutorialCalled;
    bool isAttackTutorialDone;

    /// <summary>
    /// Single particle system created in Start; each Boss or Enemy hit moves and replays this one
    /// effect rather than spawning another.
    /// </summary>
    private ParticleSystem hitEffect;

    void Awake()
    {
        // These lookups need a parent with an Animator, an object tagged Manager and an object
        // named DyingNPCPosition; if any is missing these lines throw.
        PlayerAnim = transform.parent.GetComponent<Animator>();
        manager = GameObject.FindWithTag("Manager");
        pointsManager = manager.GetComponent<PointsManager>();
        DyingNPCPosition = GameObject.Find("DyingNPCPosition").transform;
        isStealthActive = false;
        isTutorialDone = false;
    }

    void Start()
    {
        bloodEffect = (GameObject)Resources.Load("Effects/AttackEffect");
        // The HitEffect instance is created once at the origin and only repositioned later, so its
        // 90-degree Y turn holds for every hit.
        GameObject _hitEffect = (GameObject)Instantiate(Resources.Load("Effects/HitEffect"), Vector3.zero, Quaternion.identity);
        _hitEffect.transform.eulerAngles = new Vector3(0, 90, 0);
        hitEffect = _hitEffect.GetComponent<ParticleSystem>();


    }

    void Update()
    {
        // Polls only on level 0 and only until the first prompt appears; on other levels the
        // tutorial never starts.
        if (UserPrefs.currentLevel == 0 && !isTutorialDone)
        {
            this.checkEnableTutorialPopup();
        }
    }

    void checkEnableTutorialPopup()
    {
        // Radius 40 around the point one unit ahead, far wider than the attack spheres, so the
        // prompt appears as soon as any solid Enemy or Human is roughly near.
        Collider[] cols = Physics.OverlapSphere(transform.position + transform.forward, 40);
        for (int i = 0; i < cols.Length; i++)
        {
            if (cols[i].CompareTag("Enemy") || cols[i].CompareTag("Human"))
            {
                if (!cols[i].isTrigger)
                {
                    // GameObject.Find only returns active objects, so these UI objects must be
                    // active in the scene. The chain continues in showSmashButtonTutorial 1.5
                    // seconds later.
                    GameObject.Find("AttackNowImage").GetComponent<Image>().enabled = true;
                    GameObject.Find("AttackNowText").GetComponent<Text>().enabled = true;
                    isTutorialDone = true;

                    if (!isStompTutorialCalled)
                    {
                        isStompTutorialCalled = true;
                        Invoke("showSmashButtonTutorial", 1.5f);
                    }
                    // Stops at the first match so the prompt is set up only once.
                    return;
                }

            }
        }
    }

    /// <summary>
    /// Colliders are handled in array order. KILL breaks out of the loop after its first Enemy, so
    /// a kill affects at most one Enemy, and colliders after it in the array get no effect at all.
    /// </summary>
    public void AttackTarget(Constants.AttackType attackType)
    {
        int hitRange = 0;
        // HIT, KILL and Grab use a 3-unit sphere and STOMP a 15-unit one, both centred one unit ahead
        // of this transform, so a stomp reaches much further than a bite, swipe or grab.
        if (attackType.Equals(Constants.AttackType.HIT) || attackType.Equals(Constants.AttackType.KILL) || attackType.Equals(Constants.AttackType.Grab))
        {
            hitRange = 3;
        }
        else
        {
            hitRange = 15;
        }

        Collider[] cols = Physics.OverlapSphere(transform.position + transform.forward, hitRange);
        for (int i = 0; i < cols.Length; i++)
        {
            // A grab holds the first solid Human, Enemy or TrafficCar in range at the jaw and stops.
            if (attackType.Equals(Constants.AttackType.Grab))
            {
                // Triggers are skipped here and in the Boss and Enemy branches, but the prop, car
                // and obstacle branches below also act on trigger colliders.
                if (!cols[i].isTrigger && (cols[i].CompareTag("Human") || cols[i].CompareTag("Enemy") || cols[i].CompareTag("TrafficCar")))
                {
                    GrabedObject = cols[i].gameObject;
                    GetTarget(cols[i]);
                    // GetTarget runs first, so the target is already under the jaw when the
                    // coroutine records it and waits a physics step before posing it.
                    StartCoroutine(DisapperEnemyOrAniaml(cols[i]));
                    return;
                }
                continue;
            }

            // Every non-grab attack type hits bosses. Each solid Boss collider whose object
            // carries a HealthController gets one ReduceHealth, so a boss with several such
            // colliders loses health once per collider.
            if (cols[i].CompareTag("Boss") && !cols[i].isTrigger && cols[i].GetComponent<HealthController>())
            {
                hitEffect.transform.position = cols[i].transform.position;
                hitEffect.Play();
                cols[i].GetComponent<HealthController>().ReduceHealth();
            }

            if (cols[i].CompareTag("Enemy") && !cols[i].isTrigger)
            {
                // Effect is lifted one unit above the enemy's pivot.
                hitEffect.transform.position = new Vector3(cols[i].transform.position.x, cols[i].transform.position.y + 1.0f, cols[i].transform.position.z);
                hitEffect.Play();

                // These two components are switched off for every non-grab attack on an Enemy,
                // HIT, KILL and STOMP alike, before the type-specific steps.
                if (cols[i].GetComponent<PerformanceOptimization>())
                {
                    cols[i].GetComponent<PerformanceOptimization>().enabled = false;
                }
                if (cols[i].GetComponent<RandomTargetSelection>())
                {
                    cols[i].GetComponent<RandomTargetSelection>().enabled = false;
                }

                // HIT only stuns: shooting controllers and AI are switched off and a hit animation
                // plays, but the enemy keeps its tag, so a later attack can still reach it.
                if (attackType.Equals(Constants.AttackType.HIT))
                {
                    if (cols[i].GetComponent<ShooterController>())
                    {
                        cols[i].GetComponent<ShooterController>().enabled = false;
                    }
                    if (cols[i].GetComponent<BazookaManController>())
                    {
                        cols[i].GetComponent<BazookaManController>().enabled = false;
                    }
                    if (cols[i].GetComponent<NPCAnimationController>())
                    {
                        cols[i].GetComponent<NPCAnimationController>().disableAI();
                        cols[i].GetComponent<NPCAnimationController>().playHitAnimation();
                    }
                }

                if (attackType.Equals(Constants.AttackType.KILL))
                {
                    if (cols[i].GetComponent<NavMeshAgent>())
                        cols[i].GetComponent<NavMeshAgent>().enabled = false;

                    // Ragdoll enemies get the second death sound and are removed after 6 seconds;
                    // animated ones are flung and removed after 4. An enemy with neither still
                    // scores below.
                    if (cols[i].GetComponent<RagdollSetter>())
                    {
                        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.ALIENDEATH2);
                        cols[i].GetComponent<RagdollSetter>().Kill();
                        Destroy(cols[i].gameObject, 6.0f);
                        if (cols[i].transform.Find("Floating_Alien_Effect"))
                            cols[i].transform.Find("Floating_Alien_Effect").gameObject.SetActive(false);
                        if (cols[i].transform.Find("Fire_Alien_Effect"))
                            cols[i].transform.Find("Fire_Alien_Effect").gameObject.SetActive(false);
                    }
                    else if (cols[i].GetComponent<NPCAnimationController>())
                    {
                        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.ALIENDEATH1);

                        if (cols[i].GetComponent<Rigidbody>())
                        {
                            cols[i].GetComponent<Rigidbody>().isKinematic = false;
                            // Impulse of 15 opposite this transform's facing plus 10 upward, with
                            // a spin about the vertical axis. The body is made non-kinematic
                            // first, since kinematic bodies ignore forces.
                            cols[i].GetComponent<Rigidbody>().AddForce(((-1) * transform.forward * 15) + (Vector3.up * 10), ForceMode.Impulse);
                            cols[i].GetComponent<Rigidbody>().AddTorque((Vector3.up * 10), ForceMode.Impulse);
                        }

                        if (cols[i].transform.Find("Floating_Alien_Effect"))
                            cols[i].transform.Find("Floating_Alien_Effect").gameObject.SetActive(false);
                        if (cols[i].transform.Find("Fire_Alien_Effect"))
                            cols[i].transform.Find("Fire_Alien_Effect").gameObject.SetActive(false);
                        cols[i].GetComponent<NPCAnimationController>().disableAI();
                        cols[i].GetComponent<NPCAnimationController>().playDeathAnimation();
                        Destroy(cols[i].gameObject, 4.0f);

                    }

                    // Re-fetched if null; this relies on the Manager object still existing.
                    if (pointsManager == null)
                    {
                        pointsManager = manager.GetComponent<PointsManager>();
                    }

                    pointsManager.updateScore(PointsManager.ScoreID.Human);
                    // Untagging keeps this enemy out of every later tag check, so it cannot be
                    // scored twice.
                    cols[i].tag = "Untagged";
                    // This break ends the whole collider loop, not just this branch.
                    break;
                }

                // Unlike KILL, STOMP has no break, so every solid Enemy in the 15-unit sphere is
                // handled and each adds one Human score.
                if (attackType.Equals(Constants.AttackType.STOMP))
                {

                    if (cols[i].GetComponent<RagdollSetter>())
                    {
                        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.ALIENDEATH2);
                        if (cols[i].transform.Find("Floating_Alien_Effect"))
                            cols[i].transform.Find("Floating_Alien_Effect").gameObject.SetActive(false);
                        if (cols[i].transform.Find("Fire_Alien_Effect"))
                            cols[i].transform.Find("Fire_Alien_Effect").gameObject.SetActive(false);
                        cols[i].GetComponent<RagdollSetter>().Kill();
                        Destroy(cols[i].gameObject, 4.0f);
                    }
                    else if (cols[i].GetComponent<NPCAnimationController>())
                    {
                        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.ALIENDEATH1);

                        if (cols[i].GetComponent<Rigidbody>())
                        {
                            cols[i].GetComponent<Rigidbody>().isKinematic = false;
                            // Push of 30 opposite this transform's facing, twice the kill push and
                            // with no upward part.
                            cols[i].GetComponent<Rigidbody>().AddForce((-1) * transform.forward * 30, ForceMode.Impulse);
                        }

                        if (cols[i].transform.Find("Floating_Alien_Effect"))
                            cols[i].transform.Find("Floating_Alien_Effect").gameObject.SetActive(false);
                        if (cols[i].transform.Find("Fire_Alien_Effect"))
                            cols[i].transform.Find("Fire_Alien_Effect").gameObject.SetActive(false);
                        cols[i].GetComponent<NPCAnimationController>().disableAI();
                        cols[i].GetComponent<NPCAnimationController>().playDeathAnimation();
                        Destroy(cols[i].gameObject, 4.0f);
                    }

                    // Checked in addition to the death branches above, so an Enemy carrying this
                    // script both dies and breaks.
                    if (cols[i].GetComponent<ShatterScatterScript>())
                    {
                        cols[i].GetComponent<ShatterScatterScript>().breakProp();
                    }

                    if (pointsManager == null)
                    {
                        pointsManager = manager.GetComponent<PointsManager>();
                    }

                    pointsManager.updateScore(PointsManager.ScoreID.Human);
                    cols[i].tag = "Untagged";
                }
            }
            else if (cols[i].CompareTag("Tree") || cols[i].CompareTag("TrafficLights") || cols[i].CompareTag("Lights") || cols[i].CompareTag("BusStop") || cols[i].CompareTag("MailBox") || cols[i].CompareTag("Hydrant"))
            {
                // Street props react only to STOMP; HIT, KILL and grabs leave them alone.
                if (attackType.Equals(Constants.AttackType.STOMP))
                {
                    if (!cols[i].gameObject.GetComponent<Rigidbody>())
                    {
                        // A rigidbody is added if missing so the impulse below can knock the prop
                        // over.
                        cols[i].gameObject.AddComponent<Rigidbody>();
                    }
                    cols[i].GetComponent<Rigidbody>().drag = 1;
                    SingeltonBase<SoundManager>.Instance.playOtherSound(8);
                    cols[i].GetComponent<Rigidbody>().AddForce((-1) * transform.forward * 25, ForceMode.Impulse);
                    cols[i].tag = "Untagged";
                    // Destroy is given the Collider here, so after 5 seconds that component is
                    // removed rather than the prop's GameObject.
                    Destroy(cols[i], 5);
                }
            }
            else if (cols[i].CompareTag("TrafficCar"))
            {
                // Cars react to STOMP and KILL. Because of the break above, a KILL only reaches
                // cars that come before the first Enemy in the array.
                if (attackType.Equals(Constants.AttackType.STOMP) || attackType.Equals(Constants.AttackType.KILL))
                {
                    SingeltonBase<SoundManager>.Instance.playOtherSound(11);
                    SingeltonBase<SoundManager>.Instance.playOtherSound(5);
                    cols[i].GetComponent<Rigidbody>().AddForce((-1) * transform.forward * 25, ForceMode.Impulse);
                    cols[i].transform.FindChild("Fire").gameObject.SetActive(true);
                    // Removal after 5 seconds lets the fire and the flight play out; untagging
                    // stops a second stomp from hitting the car again.
                    Destroy(cols[i].gameObject, 5);
                    cols[i].tag = "Untagged";

                }
            }
            else
            {
                RaycastHit raycastHit;
                // Each Obstacle collider in range repeats the same cast from the same point, so
                // the sound and effect can fire several times in one stomp.
                if (cols[i].CompareTag("Obstacle") && attackType.Equals(Constants.AttackType.STOMP))
                {
                    // The sphere cast starts from this transform and goes backwards from its facing.
                    if (Physics.SphereCast(transform.position, 1.0f, -(transform.forward), out raycastHit))
                    {
                        // Sound 10 plays for any hit, but the brick effect spawns only when the
                        // first thing hit is tagged Obstacle.
                        SingeltonBase<SoundManager>.Instance.playOtherSound(10);
                        if (raycastHit.collider.CompareTag("Obstacle"))
                        {
                            Instantiate(Resources.Load("Effects/BrickExplosionEffect"), raycastHit.point, Quaternion.identity);
                        }
                    }

                }
            }

        }
    }

    /// <summary>
    /// Second tutorial step, run 1.5 seconds after the attack prompt. Only when Variables.points is
    /// above zero does it swap the attack prompt for the stomp prompt and schedule the radar step.
    /// At zero it does nothing, and nothing here schedules it again.
    /// </summary>
    void showSmashButtonTutorial()
    {
        if (Variables.points > 0)
        {
            GameObject.Find("AttackNowImage").GetComponent<Image>().enabled = false;
            GameObject.Find("AttackNowText").GetComponent<Text>().enabled = false;

            GameObject.Find("StompAttackImage").GetComponent<Image>().enabled = true;
            GameObject.Find("StompAttackText").GetComponent<Text>().enabled = true;

            if (!isAttackTutorialDone)
            {
                isAttackTutorialDone = true;
                Invoke("showRadarTutorial", 1.5f);
            }
        }
    }

    /// <summary>
    /// Last step: hides the stomp prompt and hands over to the player's PlayerController, again
    /// only when points are above zero.
    /// </summary>
    void showRadarTutorial()
    {
        if (Variables.points > 0)
        {
            GameObject.Find("StompAttackImage").GetComponent<Image>().enabled = false;
            GameObject.Find("StompAttackText").GetComponent<Text>().enabled = false;
            GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerController>().EnableRadarTutorial();
        }
    }

    /// <summary>
    /// Makes the target kinematic so physics stops moving it, then parents it to the object tagged
    /// Jaw at zero local offset. GrabObject later replaces this offset with a pose for known
    /// targets.
    /// </summary>
    void GetTarget(Collider col)
    {
        if (col.GetComponent<Rigidbody>())
        {
            col.GetComponent<Rigidbody>().isKinematic = true;
        }

        col.transform.parent = GameObject.FindWithTag("Jaw").transform;
        col.transform.localPosition = Vector3.zero;
    }

    public void playHitAnimation()
    {

    }


    public void GetEnemyCollider()
    {

    }

    /// <summary>
    /// Clears the global attack flag and the animator's attack and movement parameters, putting the
    /// player back to idle.
    /// </summary>
    public void ResetMoveControl()
    {
        Variables.isAttack = false;
        PlayerAnim.SetBool("NormalAttack", false);
        PlayerAnim.SetBool("IsMove", false);
        PlayerAnim.SetFloat("MovementFactor", 0);
    }

    /// <summary>
    /// After 1.1 seconds spawns a blood splat 0.2 units in front of the target. The splat is
    /// removed after 1.5 seconds only for objects named exactly Duck, Eagle or Sparrow; otherwise
    /// it stays.
    /// </summary>
    IEnumerator AnimalBlood(Collider collide)
    {
        yield return new WaitForSeconds(1.1f);
        GameObject obj =
            (GameObject)
                Instantiate(Resources.Load("Effects/BloodSplat"),
                    collide.transform.position + collide.transform.forward * 0.2f, Quaternion.identity);
        if (collide.gameObject.name.Equals("Duck") || collide.gameObject.name.Equals("Eagle") ||
            collide.gameObject.name.Equals("Sparrow"))
        {
            Destroy(obj, 1.5f);
        }
    }

    /// <summary>
    /// After 0.1 seconds sets the target's local X rotation to 354 degrees, keeping Y and Z. Then,
    /// 0.8 seconds later (0.9 in all), it spawns a blood splat 0.4 units in front of it.
    /// </summary>
    IEnumerator AssignRotation(Collider collide)
    {
        yield return new WaitForSeconds(0.1f);
        collide.transform.localEulerAngles = new Vector3(354.0f, collide.transform.localEulerAngles.y,
            collide.transform.localEulerAngles.z);
        yield return new WaitForSeconds(0.8f);
        Instantiate(Resources.Load("Effects/BloodSplat"), collide.transform.position + collide.transform.forward * 0.4f,
            Quaternion.identity);
    }

    /// <summary>
    /// Clears the stealth flag, ending the coin reward that GrabObject pays while it is set.
    /// </summary>
    void ResetStealthAttack()
    {
        isStealthActive = false;
    }


    /// <summary>
    /// Runs one physics step after a grab. The 20-coin stealth reward and comic effect come before
    /// the null check on col, so they are paid even if nothing is held. The stealth flag is not
    /// cleared here.
    /// </summary>
    void GrabObject(Collider collide)
    {
        if (isStealthActive)
        {
            UserPrefs.totalCoins += 20;
            UserPrefs.Save();

            // The comic effect sits 1.2 units above the player and one unit along world Z from it,
            // and is removed after 2 seconds.
            GameObject player = GameObject.FindGameObjectWithTag("Player");
            GameObject comicEffect =
                (GameObject)
                    Instantiate(Resources.Load("ComicEffect"),
                        new Vector3(player.transform.position.x, player.transform.position.y + 1.2f,
                            player.transform.position.z + 1), Quaternion.identity);
            Destroy(comicEffect, 2);
        }

        // DisapperEnemyOrAniaml sets col before this runs, so this return only happens if col was
        // cleared or its object destroyed in the meantime.
        if (!col)
        {
            return;
        }

        // Most branches test the collider's own name, but the two ragdoll branches test the root
        // object's name. Order matters: ArmyManRagdoll is checked on the root before ArmyMan is
        // checked on the collider.
        if (collide.gameObject.name.Equals("PetCat"))
        {
            collide.gameObject.GetComponent<Rigidbody>().isKinematic = true;
            collide.gameObject.transform.localPosition = new Vector3(-0.517f, 0.131f, 0.023f);
            collide.gameObject.transform.localRotation = Quaternion.Euler(296.925f, 160.0515f, 187.822f);
        }
        else if (collide.name.Contains("Male") || collide.name.Contains("Female"))
        {
            collide.gameObject.GetComponent<Animator>().SetBool("IsAttached", true);
            collide.gameObject.GetComponent<Animator>().SetBool("Death", false);

            // Human victims restore 0.1 through regenerateHealth, soldiers 0.15 and bazooka
            // soldiers 0.2.
            transform.parent.GetComponent<PlayerController>().regenerateHealth(0.1f);


            if (UserPrefs.isSound)
            {
                if (collide.name.Contains("Male"))
                {
                    SingeltonBase<SoundManager>.Instance.playNPCSound(Male);
                }
                else if (collide.name.Contains("Female"))
                {
                    SingeltonBase<SoundManager>.Instance.playNPCSound(Female);
                }
            }

            bloodEffectObject = Instantiate(bloodEffect);
            bloodEffectObject.transform.position = collide.gameObject.transform.position;
            bloodEffectObject.transform.parent = collide.gameObject.transform;

            // The local pose under the jaw depends on the chosen player model. A playerID other
            // than 0, 1 or 2 leaves the zero offset set by GetTarget.
            if (UserPrefs.playerID.Equals(0))
            {
                collide.transform.localPosition = new Vector3(-0.59f, 0.79f, 0.32f);
                collide.transform.localRotation = Quaternion.Euler(309.45f, 167.32f, 180.69f);
            }
            else if (UserPrefs.playerID.Equals(1))
            {
                collide.transform.localPosition = new Vector3(-0.06f, -0.11f, 0.14f);
                collide.transform.localRotation = Quaternion.Euler(273.22f, 160.05f, 187.82f);
            }
            else if (UserPrefs.playerID.Equals(2))
            {
                collide.transform.localPosition = new Vector3(-0.55f, -0.06f, 0.95f);
                collide.transform.localRotation = Quaternion.Euler(273.2199f, 160.0522f, 187.8229f);
            }
        }
        else if (collide.transform.root.name.Contains("ArmyManRagdoll"))
        {
            collide.gameObject.GetComponent<Animator>().SetBool("IsAttached", true);
            // Ragdoll soldiers are killed at once and keep the jaw's zero offset, since no pose is
            // set for them.
            collide.gameObject.GetComponent<RagdollSetter>().Kill();
            transform.parent.GetComponent<PlayerController>().regenerateHealth(0.15f);
            bloodEffectObject = Instantiate(bloodEffect);
            bloodEffectObject.transform.position = collide.gameObject.transform.position;
            bloodEffectObject.transform.parent = collide.gameObject.transform;
            if (UserPrefs.isSound)
            {
                SingeltonBase<SoundManager>.Instance.playNPCSound(Male);
            }
        }
        else if (collide.name.Contains("ArmyMan"))
        {
            collide.gameObject.GetComponent<Animator>().SetBool("IsAttached", true);
            // The gun is dropped and the body made kinematic so it stays in the jaw.
            collide.gameObject.GetComponent<ShooterController>().ReleaseGun();
            collide.gameObject.GetComponent<Rigidbody>().isKinematic = true;
            transform.parent.GetComponent<PlayerController>().regenerateHealth(0.15f);
            bloodEffectObject = Instantiate(bloodEffect);
            bloodEffectObject.transform.position = collide.gameObject.transform.position;
            bloodEffectObject.transform.parent = collide.gameObject.transform;

            if (UserPrefs.playerID.Equals(0))
            {
                collide.transform.localPosition = new Vector3(-0.42f, 0.12f, 0.96f);
                collide.transform.localRotation = Quaternion.Euler(85.37462f, 130.9958f, 323.8658f);
            }
            else if (UserPrefs.playerID.Equals(1))
            {
                collide.transform.localPosition = new Vector3(-0.12f, -0.1f, -0.11f);
                collide.transform.localRotation = Quaternion.Euler(7.89f, 301.05f, 261.95f);
            }
            else if (UserPrefs.playerID.Equals(2))
            {
                collide.transform.localPosition = new Vector3(-0.42f, 0.12f, 0.96f);
                collide.transform.localRotation = Quaternion.Euler(85.37462f, 130.9958f, 323.8658f);
            }
        }

        else if (collide.transform.root.name.Contains("BazookaSoldierRagdoll"))
        {
            // Bazooka ragdolls get no animator flag, sound or pose, only the kill, the health and
            // the blood.
            collide.gameObject.GetComponent<RagdollSetter>().Kill();
            transform.parent.GetComponent<PlayerController>().regenerateHealth(0.2f);
            bloodEffectObject = Instantiate(bloodEffect);
            bloodEffectObject.transform.position = collide.gameObject.transform.position;
            bloodEffectObject.transform.parent = collide.gameObject.transform;
        }
    }

    /// <summary>
    /// Throws each held target that is still within 4 units of the Player. Each one is unparented,
    /// given physics again and pushed toward this transform's left by a random impulse of 80 to
    /// 150, and its animator is switched off. Col and colBackUp keep their references afterwards.
    /// </summary>
    public void ThrowPrey()
    {
        if (col != null && Vector3.Distance(col.gameObject.transform.position, GameObject.FindWithTag("Player").transform.position) < 4)
        {
            col.transform.parent = null;

            var rigidBody = col.GetComponent<Rigidbody>();
            rigidBody.isKinematic = false;
            rigidBody.AddForce(-transform.right * Random.Range(80f, 150f), ForceMode.Impulse);
            col.gameObject.GetComponent<Animator>().enabled = false;
        }

        if (colBackUp != null && Vector3.Distance(colBackUp.gameObject.transform.position, GameObject.FindWithTag("Player").transform.position) < 4)
        {
            colBackUp.transform.parent = null;

            var rigidBody = colBackUp.GetComponent<Rigidbody>();
            rigidBody.isKinematic = false;
            rigidBody.AddForce(-transform.right * Random.Range(80f, 150f), ForceMode.Impulse);
            colBackUp.gameObject.GetComponent<Animator>().enabled = false;
        }
    }

    /// <summary>
    /// Releases one held target per call, col before colBackUp; with both set, it takes two calls
    /// to free both.
    /// </summary>
    void SetFree()
    {
        if (col != null)
        {
            ReleaseEnemy(col);
            col = null;
        }
        else if (colBackUp != null)
        {
            ReleaseEnemy(colBackUp);
            colBackUp = null;
        }
    }
    /// <summary>
    /// Restores full physics with no constraints, detaches the object from the jaw and removes it
    /// after 1.5 seconds.
    /// </summary>
    private void ReleaseEnemy(Collider objCollider)
    {
        var rigidBody = objCollider.GetComponent<Rigidbody>();
        rigidBody.isKinematic = false;
        rigidBody.useGravity = true;
        rigidBody.constraints = RigidbodyConstraints.None;
        objCollider.transform.parent = null;
        Destroy(objCollider.gameObject, 1.5f);
    }

    /// <summary>
    /// Fills col first; a grab made while col is set goes to colBackUp, replacing any earlier
    /// backup. GrabObject then runs only after the next fixed update.
    /// </summary>
    IEnumerator DisapperEnemyOrAniaml(Collider collide)
    {


        if (!col)
        {
            col = collide;
        }
        else
        {
            colBackUp = collide;
        }

        yield return new WaitForFixedUpdate();
        GrabObject(collide);
    }

    void ShortAttack()
    {
    }


    void LongAttack()
    {
    }

    /// <summary>
    /// Kill handling with no mission count. Spawns the effect 0.5 above the target, then moves the
    /// target to DyingNPCPosition's x and z at its own height. It then tells its shooter or bazooka
    /// controller that it died, sets Death on its animator and untags it. Both ArmyMan tests call
    /// the same ShooterDead.
    /// </summary>
    void sharedCodewithoutMissionCount(Collider collide)
    {
        Vector3 pos = new Vector3(collide.transform.position.x, collide.transform.position.y + 0.5f, collide.transform.position.z);
        Instantiate(Resources.Load("Effects/AttackEffect"), pos, Quaternion.identity);

        collide.transform.position = new Vector3(DyingNPCPosition.position.x, collide.transform.position.y, DyingNPCPosition.transform.position.z);

        if (collide.name.Contains("ArmyManRagdoll"))
        {
            collide.GetComponent<ShooterController>().ShooterDead();
        }
        else if (collide.name.Contains("ArmyMan"))
        {
            collide.GetComponent<ShooterController>().ShooterDead();
        }
        else if (collide.name.Contains("BazookaSoldier"))
        {
            collide.GetComponent<BazookaManController>().ShooterDead();
        }

        if (collide.GetComponent<Animator>())
        {
            collide.GetComponent<Animator>().SetBool("Death", true);
        }

        collide.tag = "Untagged";
    }

    /// <summary>
    /// On PROBS_HIT levels, any target counts down one. Otherwise only Enemy-tagged targets refresh
    /// the HUD, and the count drops only on HUMAN_KILL levels. The tag test must run before the
    /// retag at the end, or it would always fail.
    /// </summary>
    void SharedCodeAnimalHuman(Collider collide)
    {
        if (Constants.currentLevelType == Constants.LevelType.PROBS_HIT)
        {
            Variables.currentMissionCount -= 1;
            GameObject.FindGameObjectWithTag("Hud").GetComponent<EventHandler>().setPreyCount();
        }
        else
        if (collide.CompareTag("Enemy")) // Human missions
        {
            if (Constants.currentLevelType == Constants.LevelType.HUMAN_KILL)
            {
                Variables.currentMissionCount -= 1;
            }
            GameObject.FindGameObjectWithTag("Hud").GetComponent<EventHandler>().setPreyCount();
        }


        Vector3 pos = new Vector3(collide.transform.position.x, collide.transform.position.y + 0.5f, collide.transform.position.z);
        Instantiate(Resources.Load("Effects/AttackEffect"), pos, Quaternion.identity);

        collide.transform.position = new Vector3(DyingNPCPosition.position.x, collide.transform.position.y, DyingNPCPosition.transform.position.z);

        collide.tag = "Untagged";
    }

    /// <summary>
    /// Throws the held car with an impulse of 40 opposite this transform's facing, plays sounds 11
    /// and 5, lights its Fire child if it has one and removes it after 5 seconds. ActiveCollider
    /// restores the box collider 0.3 seconds later and reads GrabedObject then, so GrabedObject
    /// must still point at the car.
    /// </summary>
    public void ThrowCar()
    {
        GrabedObject.GetComponent<Rigidbody>().isKinematic = false;
        Debug.Log("INSIDE tHROW");
        SingeltonBase<SoundManager>.Instance.playOtherSound(11);
        SingeltonBase<SoundManager>.Instance.playOtherSound(5);
        GrabedObject.transform.parent = null;
        GrabedObject.GetComponent<Rigidbody>().AddForce((-1) * transform.forward * 40, ForceMode.Impulse);
        Invoke("ActiveCollider", 0.3f);
        if (GrabedObject.transform.FindChild("Fire"))
            GrabedObject.transform.FindChild("Fire").gameObject.SetActive(true);

        Destroy(GrabedObject, 5);
    }
    /// <summary>
    /// Setting GrabedObject to null here is where a thrown car stops being the held object.
    /// </summary>
    void ActiveCollider()
    {
        GrabedObject.GetComponent<BoxCollider>().enabled = true;
        GrabedObject = null;
    }

    /// <summary>
    /// Only Human or Enemy objects are thrown here; anything else, such as a car, stays in
    /// GrabedObject for ThrowCar. The object needs a RagdollSetter; it is killed and removed after
    /// 5 seconds, and untagging keeps it out of later attacks.
    /// </summary>
    public void ThrowHuman()
    {
        if (GrabedObject.CompareTag("Human") || GrabedObject.CompareTag("Enemy"))
        {
            GrabedObject.transform.parent = null;
            GrabedObject.GetComponent<RagdollSetter>().Kill();
            Destroy(GrabedObject, 5.0f);
            GrabedObject.tag = "Untagged";
            GrabedObject = null;

        }
    }
}
