/*
 * Run and skid effect hooks with empty bodies, so calling them changes nothing.
 */
using UnityEngine;

public class PlayerRunningEffectController : MonoBehaviour {
   
    public void playRunEffect()
    {
    }

    public void stopRunEffect()
    {
    }

    public void playSkidEffect()
    {
    }

    public void stopSkidEffect()
    {
    }

}
