/*
 * Shows the current player's saved hat, glasses and hair on a rig whose containers are wired in
 * the Inspector, and leaves the renderer work to OutfitManager. On an object named
 * "MainMenuMermaid", each item appears only if its unlock flag is set for the player. On any other
 * object the items are shown without that check, subject to OutfitManager's range checks.
 */
using UnityEngine;

public class CuteCatOutfitController : OutfitManager {

	
	/// <summary>
	/// These are assigned in the Inspector and never looked up in code, so an unassigned container
	/// makes the matching show call throw.
	/// </summary>
	public Transform hatContainer , glassesContainer, hairContainer ;
	Transform rearLeftShoeContainer, rearRightShoeContainer, frontLeftShoeContainer, frontRightShoeContainer;
	void Start()
	{
        showOutfitOnStart();

    }

    public void showOutfitOnStart()
    {
        if (transform.name == "MainMenuMermaid")
        {
            if (UserPrefs.catData[UserPrefs.playerID].unlockedHats[UserPrefs.playerID])
            {
                showHat(UserPrefs.playerID);
            }          
        }
        else
        {
            showHat(UserPrefs.playerID);
        }

        if (transform.name == "MainMenuMermaid")
        {
            if (UserPrefs.catData[UserPrefs.playerID].unlockedGlasses[UserPrefs.playerID])
            {
                showGlasses(UserPrefs.playerID);
            }
        }
        else
        {
            showGlasses(UserPrefs.playerID);
        }

        if (transform.name == "MainMenuMermaid")
        {
            if (UserPrefs.catData[UserPrefs.playerID].unlockedShoes[UserPrefs.playerID])
            {
                showHair(UserPrefs.playerID);
            }
        }
        else
        {
            showHair(UserPrefs.playerID);
        }
    }

	/// <summary>
	/// Hides all five hats and all five glasses, clears the stored shoe index for the player at
	/// index, then reapplies that player's hair texture.
	/// </summary>
	public void hideOutfit(int index)
	{
		hideOutfit (index, hatContainer, glassesContainer, hairContainer);
	}

	public void showHat(int index)
	{        
        setHat (hatContainer, index);
	}

	public void hideHat(int preHat)
	{
        // -1 means there is no previous hat; returning early avoids indexing the hat name array at
        // -1, which would throw.
        if(preHat == -1)
        {
            return;
        }
		resetHat (hatContainer, preHat);
	}

	public void showHair(int index)
	{
        setHair (hairContainer, index);
	}

	public void showGlasses(int index)
	{
        setGlasses (glassesContainer, index);

	}

	public void hideGlasses(int preGlasses)
	{
        // The same -1 guard as in hideHat, applied to glasses.
        if (preGlasses == -1)
        {
            return;
        }
        resetGlasses (glassesContainer, preGlasses);
	}

	public void showShoes()
	{
	}

	public void hideShoes()
	{
	}
}
