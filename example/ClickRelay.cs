// Host-side wiring for buttons inside prefabs. In Unity a prefab button's onClick names a method of a
// script on the prefab, and each instance calls its own copy. Listeners here are delegates, which an
// Instantiate cannot re-point, so each instance wires its Button on Awake to that method of the
// scripts on its own object.
using UnityEngine;
using UnityEngine.UI;

public class ClickRelay : MonoBehaviour
{
	public string method = "BtnOnClick";

	void Awake()
	{
		Button button = GetComponent<Button>();
		if (button != null)
			button.onClick.AddListener(() => gameObject.SendMessage(method));
	}
}
