using UnityEngine;
[RequireComponent(typeof(Rigidbody))]
public class IKCtrl : MonoBehaviour {

    private Animator animator;
    [SerializeField]
    private bool ikActive = false;
    [SerializeField]
    private Transform rightHandObj = null;

    // Use this for initialization
    void Awake () {
        animator = GetComponent<Animator>();
	}
    //a callback for calculating IK
    void OnAnimatorIK()
    {
        // A missing Unity object compares false, so with no Animator no IK runs.
        if (animator)
        {
            //if the IK is active, set the position and rotation directly to the goal. 
            if (ikActive)
            {
                // Set the right hand target position and rotation, if one has been assigned
                    
                animator.SetIKPositionWeight(AvatarIKGoal.RightHand, 1);
                animator.SetIKRotationWeight(AvatarIKGoal.RightHand, 1);
                if (rightHandObj)
                {
                    animator.SetIKPosition(AvatarIKGoal.RightHand, rightHandObj.position);
                    animator.SetIKRotation(AvatarIKGoal.RightHand, rightHandObj.rotation);
                }
                 

            }

            //if the IK is not active, set the position and rotation of the hand back to the original position
            else
            {
                // Weight 0 gives the right hand back to the animation clip.
                animator.SetIKPositionWeight(AvatarIKGoal.RightHand, 0);
                animator.SetIKRotationWeight(AvatarIKGoal.RightHand, 0);
            }
        }
    }
}
