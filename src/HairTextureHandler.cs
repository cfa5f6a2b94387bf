/*
 * Picks this object's mesh material from a cat's currShoes value, which HairToggleController uses
 * to store the hair style.
 */
using UnityEngine;

public class HairTextureHandler : MonoBehaviour {

	public Material material1;
	public Material material2;
	public Material material3;
	public Material material4;
	public Material material5;
	

	public void setHairTexture(int indexOfPlayer)
	{
        MeshRenderer mesh = GetComponent<MeshRenderer>();
        // Values -1 through 3 map to material1 through material5, so 1 gives material3; any other
        // value leaves the current material unchanged.
        if (UserPrefs.catData[indexOfPlayer].currShoes == -1)
        {
            mesh.material = material1;
        }
        else if (UserPrefs.catData[indexOfPlayer].currShoes == 0)
        {
            mesh.material = material2;
        }
        else if (UserPrefs.catData[indexOfPlayer].currShoes == 1)
        {
            mesh.material = material3;
        }
        else if (UserPrefs.catData[indexOfPlayer].currShoes == 2)
        {
            mesh.material = material4;
        }
        else if (UserPrefs.catData[indexOfPlayer].currShoes == 3)
        {
            mesh.material = material5;
        }
    }
}
