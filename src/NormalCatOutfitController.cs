/*
 * Finds the hat and glasses containers on a Bip001-rigged cat and, at Start, shows each piece that
 * its Variables flag switches on; it has no shoe or hair slots.
 */
using UnityEngine;

public class NormalCatOutfitController : OutfitManager {

	/// <summary>
	/// Paths are relative to this object and must match the rig's bone names exactly, or the
	/// container is null.
	/// </summary>
	const string hatBody = "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 Neck/Bip001 Neck1/Bip001 Head/Hats";
	const string glassesBody = "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 Neck/Bip001 Neck1/Bip001 Head/Glasses";
	Transform hatContainer, glassesContainer;

    void Start()
    {
		hatContainer = transform.FindChild (hatBody);
		glassesContainer = transform.FindChild (glassesBody);
		showOutfitOnStart();

	}

    public void showOutfitOnStart()
    {
        if (Variables.isHatOn == true)
        {
            showHat(UserPrefs.playerID);
        }

        if (Variables.isGlassesOn == true)
        {
            showGlasses(UserPrefs.playerID);
        }
    }

	
	
      public void showHat(int index)
	  {
		setHat (hatContainer, index);
	  }

	  /// <summary>
	  /// There is no -1 filter here, so preHat and preGlasses must be from 0 to 4.
	  /// </summary>
	  public void hideHat(int preHat)
	  {
		resetHat (hatContainer, preHat);
	  }

	
	  public void showGlasses(int index)
	  {
		setGlasses (glassesContainer, index);
	  }

	  public void hideGlasses(int preGlasses)
	  {
		resetGlasses (glassesContainer, preGlasses);
	  }
}
