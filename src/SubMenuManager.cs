using UnityEngine;

/// <summary>
/// Shared by the scenes; shows the background behind an open sub-menu. Reached through
/// SingeltonBase&lt;SubMenuManager&gt;.Instance.
/// </summary>
public class SubMenuManager : MonoBehaviour {

	public GameObject background;

	public void EnableBackground()
	{
		if (background)
			background.SetActive(true);
	}
}
