/*
 * Finds the hat, glasses and four shoe attachment points on a Bip01-rigged cat by fixed bone
 * paths. It then shows the outfit pieces that the global Variables flags switch on. Each show and
 * hide call passes a container to OutfitManager, which picks the child to toggle from the current
 * player's saved indices.
 */
using UnityEngine;

public class FlufflyCatOutfitController : OutfitManager {

 	/// <summary>
 	/// Slash-separated paths let the Transform lookup walk down several levels at once; if a bone
 	/// is renamed, the lookup returns null and later show or hide calls throw.
 	/// </summary>
 	const string hatBody = "Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 Head/Hats";
 	const string glassesBody = "Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 Head/Glasses";
	const string rearLeftShoeBody = "Bip01/Bip01 Pelvis/Bip01 L Thigh/Bip01 L Calf/Bip01 L HorseLink/Bip01 L Foot/ShoesRL";
	const string rearRightShoeBody = "Bip01/Bip01 Pelvis/Bip01 R Thigh/Bip01 R Calf/Bip01 R HorseLink/Bip01 R Foot/ShoesRR";
	/// <summary>
	/// The front shoes hang off the hand bones of this rig, so all four limbs get a shoe.
	/// </summary>
	const string frontLeftShoeBody = "Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 L Clavicle/Bip01 L UpperArm/Bip01 L Forearm/Bip01 L Hand/ShoesFL";
	const string fronRightShoeBody = "Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 R Clavicle/Bip01 R UpperArm/Bip01 R Forearm/Bip01 R Hand/ShoesFR";

	Transform hatContainer, glassesContainer, rearLeftShoeContainer, rearRightShoeContainer, frontLeftShoeContainer, frontRightShoeContainer;

	void Start()
	{
        
        // The containers must be found before showOutfitOnStart runs, since every set call
        // dereferences them.
        hatContainer = gameObject.transform.FindChild (hatBody);
		glassesContainer = gameObject.transform.FindChild (glassesBody);
		rearLeftShoeContainer = gameObject.transform.FindChild(rearLeftShoeBody);
		rearRightShoeContainer = gameObject.transform.FindChild(rearRightShoeBody);
		frontLeftShoeContainer = gameObject.transform.FindChild(frontLeftShoeBody);
		frontRightShoeContainer = gameObject.transform.FindChild(fronRightShoeBody);

		showOutfitOnStart ();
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

        if (Variables.isShoesOn == true)
        {
            showShoes();
        }
    }

	
	

    
	public void showHat(int index)
	{
		setHat (hatContainer, index);
	}

	/// <summary>
	/// Unlike the cute cat controller, this has no -1 guard, so preHat must be a valid index from 0
	/// to 4.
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

	/// <summary>
	/// All four feet take the same style, chosen by the current player's currShoes index.
	/// </summary>
	public void showShoes()
	{
		setShoes (rearLeftShoeContainer, rearRightShoeContainer, frontLeftShoeContainer, frontRightShoeContainer);
	}

	/// <summary>
	/// Hides the style that currShoes points to now, so call it before currShoes changes or the old
	/// shoes stay visible.
	/// </summary>
	public void hideShoes()
	{
		resetShoes (rearLeftShoeContainer, rearRightShoeContainer, frontLeftShoeContainer, frontRightShoeContainer);
	}
}
