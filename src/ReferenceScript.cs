using UnityEngine;

/// <summary>
/// On the Referrer prefab: the sprites the HUD swaps in, looked up by name.
/// </summary>
public class ReferenceScript : MonoBehaviour {

	public Sprite[] sprites;

	/// <summary>
	/// The sprite of that name, or null when there is none.
	/// </summary>
	public Sprite GetSprite(string spriteName)
	{
		if (sprites == null)
			return null;
		for (int i = 0; i < sprites.Length; i++)
		{
			if (sprites[i] && sprites[i].name == spriteName)
				return sprites[i];
		}
		return null;
	}
}
