/*
 * Deactivates the Hud-tagged object when hidehud is called; Start does nothing.
 */
using UnityEngine;

public class HideHud : MonoBehaviour {
    void Start() {
    }

    void hidehud() {
        GameObject.FindWithTag("Hud").gameObject.SetActive(false);
    }
}
