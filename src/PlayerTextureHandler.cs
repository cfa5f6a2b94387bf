using UnityEngine;

/// <summary>
/// Marks the object holding the heroes' textures; PlayerChoiceHandler only finds it.
/// </summary>
public class PlayerTextureHandler : MonoBehaviour {
}
