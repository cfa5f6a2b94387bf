/*
 * Holds the shared show and hide logic for cat outfits. Each slot maps an index from 0 to 4 to a
 * child name, and the index comes from the current player's entry in UserPrefs.catData. The
 * subclass passes in a container transform, which is searched for that child, and the child's
 * MeshRenderer is toggled. The current* fields keep the last transform each method found, and
 * hideOutfitNormal reuses them. An index of -1 means nothing is worn, and setHat, setGlasses and
 * setShoes skip in that case.
 */
using UnityEngine;
using UnityEngine.UI;

public class OutfitManager : MonoBehaviour {


	Transform currentHat, currentGlasses, currentRLShoe, currentRRShoe, currentFLShoe, currentFRShoe;
	/// <summary>
	/// The position in the array is the stored index, so currHat 2 selects "Hat3".
	/// </summary>
	readonly string[] hatArray = new string[]{"Hat1","Hat2","Hat3","Hat4","Hat5"};
	readonly string[] glassesArray = new string[]{"Glasses1", "Glasses2","Glasses3","Glasses4","Glasses5"};
    /// <summary>
    /// The four shoe arrays line up by index, so currShoes 3 selects "MozaRL", "MozaRR", "MozaFL"
    /// and "MozaFR".
    /// </summary>
    readonly string[] shoesRLArray = new string[] { "CanvasRL", "CloneRL", "LeatherRL", "MozaRL", "SantaRL" };
    readonly string[] shoesRRArray = new string[] { "CanvasRR", "CloneRR", "LeatherRR", "MozaRR", "SantaRR" };
    readonly string[] shoesFLArray = new string[] { "CanvasFL", "CloneFL", "LeatherFL", "MozaFL", "SantaFL" };
    readonly string[] shoesFRArray = new string[] { "CanvasFR", "CloneFR", "LeatherFR", "MozaFR", "SantaFR" };


    public void setHat(Transform hatContainer,int indexOfPlayer)
	{
		// The range check reads the current player's currHat, while the name lookup reads the
		// entry at indexOfPlayer; the two match when indexOfPlayer is UserPrefs.playerID, as in
		// each showHat here.
		if (UserPrefs.catData[UserPrefs.playerID].currHat > -1 && UserPrefs.catData[UserPrefs.playerID].currHat < Variables.totalHats) 
		{
			currentHat = hatContainer.FindChild(hatArray[UserPrefs.catData[indexOfPlayer].currHat]);
            // A child name missing under the container makes FindChild return null, and this line
            // then throws.
            currentHat.GetComponent<MeshRenderer>().enabled = true;
		}
	}

	public void resetHat(Transform hatContainer, int preHat)
	{
		// Accepts any currHat from -1 upward; the hat that gets hidden is chosen by preHat, not by
		// currHat.
		if (UserPrefs.catData[UserPrefs.playerID].currHat > -2 && UserPrefs.catData[UserPrefs.playerID].currHat < Variables.totalHats) 
		{
			currentHat = hatContainer.FindChild (hatArray [preHat]);
            currentHat.GetComponent<MeshRenderer>().enabled = false;
		}
	}

	public void setGlasses(Transform glassesContainer,int indexOfPlayer)
	{
		if (UserPrefs.catData[UserPrefs.playerID].currGlasses > -1 && UserPrefs.catData[UserPrefs.playerID].currGlasses < Variables.totalGlasses) 
		{
			currentGlasses = glassesContainer.FindChild (glassesArray [UserPrefs.catData [indexOfPlayer].currGlasses]);

			// Glasses 0 carries its own MeshRenderer; the other styles are split across child
			// meshes, and each one is toggled in turn.
			if (UserPrefs.catData [indexOfPlayer].currGlasses != 0) 
			{
				for (int i = 0; i < currentGlasses.childCount; i++) 
				{
                    currentGlasses.GetChild(i).GetComponent<MeshRenderer>().enabled = true;
				}
			} 
			else 
			{
                currentGlasses.GetComponent<MeshRenderer>().enabled = true;
			}
		
        }

        

    }

	public void resetGlasses(Transform glassesContainer,int preGlasses)
	{
		if (UserPrefs.catData[UserPrefs.playerID].currGlasses > -2 && UserPrefs.catData[UserPrefs.playerID].currGlasses < Variables.totalGlasses) 
		{
			currentGlasses = glassesContainer.FindChild (glassesArray [preGlasses]);

			if (preGlasses != 0) 
			{
				for (int i = 0; i < currentGlasses.childCount; i++) 
				{
                    currentGlasses.GetChild(i).GetComponent<MeshRenderer>().enabled = false;
				}
			} 
			else 
			{
                currentGlasses.GetComponent<MeshRenderer>().enabled = false;
			}
		}
	}

	public void setHair(Transform hairContainer, int index)
	{
        // The lower bound is -2, so the hair texture is also set when no shoes are worn (currShoes
        // -1).
        if (UserPrefs.catData[UserPrefs.playerID].currShoes > -2 && UserPrefs.catData[UserPrefs.playerID].currShoes < Variables.totalShoes) 
		{			
			// The texture choice receives the caller's index, not currShoes.
			hairContainer.GetComponent<HairTextureHandler> ().setHairTexture (index);
		}
	}

	public void setShoes (Transform rearLeftShoeContainer, Transform rearRightShoeContainer,Transform frontLeftShoeContainer, Transform frontRightShoeContainer)
	{
		if (UserPrefs.catData[UserPrefs.playerID].currShoes > -1 && UserPrefs.catData[UserPrefs.playerID].currShoes < Variables.totalShoes) 
		{			
			currentRLShoe = rearLeftShoeContainer.FindChild (shoesRLArray[UserPrefs.catData[UserPrefs.playerID].currShoes]);
			currentRRShoe = rearRightShoeContainer.FindChild (shoesRRArray[UserPrefs.catData[UserPrefs.playerID].currShoes]);
			currentFLShoe = frontLeftShoeContainer.FindChild (shoesFLArray[UserPrefs.catData[UserPrefs.playerID].currShoes]);
			currentFRShoe = frontRightShoeContainer.FindChild (shoesFRArray[UserPrefs.catData[UserPrefs.playerID].currShoes]);

			currentRLShoe.GetComponent<MeshRenderer> ().enabled = true;
			currentRRShoe.GetComponent<MeshRenderer> ().enabled = true;
			currentFLShoe.GetComponent<MeshRenderer> ().enabled = true;
			currentFRShoe.GetComponent<MeshRenderer> ().enabled = true;
		}
	}

	public void resetShoes (Transform rearLeftShoeContainer, Transform rearRightShoeContainer,Transform frontLeftShoeContainer, Transform frontRightShoeContainer)
	{
		// Hides the style that currShoes points to now, so it must run before currShoes is
		// changed.
		if (UserPrefs.catData[UserPrefs.playerID].currShoes > -1 && UserPrefs.catData[UserPrefs.playerID].currShoes < Variables.totalShoes) 
		{			
			currentRLShoe = rearLeftShoeContainer.FindChild (shoesRLArray[UserPrefs.catData[UserPrefs.playerID].currShoes]);
			currentRRShoe = rearRightShoeContainer.FindChild (shoesRRArray[UserPrefs.catData[UserPrefs.playerID].currShoes]);
			currentFLShoe = frontLeftShoeContainer.FindChild (shoesFLArray[UserPrefs.catData[UserPrefs.playerID].currShoes]);
			currentFRShoe = frontRightShoeContainer.FindChild (shoesFRArray[UserPrefs.catData[UserPrefs.playerID].currShoes]);

			currentRLShoe.GetComponent<MeshRenderer> ().enabled = false;
			currentRRShoe.GetComponent<MeshRenderer> ().enabled = false;
			currentFLShoe.GetComponent<MeshRenderer> ().enabled = false;
			currentFRShoe.GetComponent<MeshRenderer> ().enabled = false;
		}
	}

	public void resetOutfit()
	{
		// After this, setHat, setGlasses and setShoes do nothing until new indices are stored.
		UserPrefs.catData [UserPrefs.playerID].currHat = -1;
		UserPrefs.catData [UserPrefs.playerID].currGlasses = -1;
		UserPrefs.catData [UserPrefs.playerID].currShoes = -1;
	}

	public void hideOutfit(int index, Transform hatContainer, Transform glassesContainer, Transform hairContainer)
	{
		// hatArray and glassesArray both hold five names, so one index walks both; the null checks
		// skip any style the rig lacks.
		for (int i = 0; i < hatArray.Length; i++) 
		{
			currentHat = hatContainer.FindChild (hatArray [i]);
			currentGlasses = glassesContainer.FindChild (glassesArray [i]);

			if (currentHat != null) 
			{
                currentHat.GetComponent<MeshRenderer>().enabled = false;
			}
			if (currentGlasses != null) 
			{
				if (i != 0) 
				{
					for (int j = 0; j < currentGlasses.childCount; j++) 
					{
                        currentGlasses.GetChild(j).GetComponent<MeshRenderer>().enabled = false;
					}
				} 
				else 
				{
                    currentGlasses.GetComponent<MeshRenderer>().enabled = false;
				}
			}
		}
		
		UserPrefs.catData[index].currShoes = -1;
		hairContainer.GetComponent<HairTextureHandler> ().setHairTexture (index);

	}

	public void hideOutfitNormal()
	{
		// Uses the transforms cached by the last set, reset or hide call; if none has run yet,
		// both are null and nothing changes.
		if (currentHat != null) 
		{
            currentHat.GetComponent<MeshRenderer>().enabled = false;
		}
		if (currentGlasses != null) 
		{
            currentGlasses.GetComponent<MeshRenderer>().enabled = false;
		}
	}

    public void meow()
    {
    }
}
