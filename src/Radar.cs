using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Works out the blips: where the aliens, bosses and humans within range are, relative to the hero.
/// Hidden during the entrance; disabling the script freezes it.
/// </summary>
public class Radar : MonoBehaviour {

	public float range = 100f;
	public List<Vector3> blips = new List<Vector3>();
	public bool isShown = true;

	readonly string[] blipTags = new string[] { "Enemy", "Boss", "Human" };
	Transform hero;

	void Update()
	{
		if (!isShown)
			return;
		if (hero == null)
		{
			GameObject heroObject = GameObject.FindWithTag("Player");
			if (heroObject == null)
				return;
			hero = heroObject.transform;
		}

		blips.Clear();
		for (int i = 0; i < blipTags.Length; i++)
		{
			GameObject[] tagged = GameObject.FindGameObjectsWithTag(blipTags[i]);
			for (int j = 0; j < tagged.Length; j++)
			{
				// Each blip is the object's offset from the hero in world space.
				if (Vector3.Distance(hero.position, tagged[j].transform.position) <= range)
					blips.Add(tagged[j].transform.position - hero.position);
			}
		}
	}

	/// <summary>
	/// true hides the radar and its blips, false shows it again.
	/// </summary>
	public void ToggleRadar(bool hide)
	{
		isShown = !hide;
		if (hide)
			blips.Clear();
	}
}
