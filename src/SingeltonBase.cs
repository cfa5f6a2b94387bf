using UnityEngine;

/// <summary>
/// Gives the scene's one T: the one found in the scene, or a new GameObject named after T with a T
/// on it. It is remembered until it is destroyed, so a new scene finds or makes the next one.
/// </summary>
public class SingeltonBase<T> : MonoBehaviour where T : MonoBehaviour {

	static T instance;

	public static T Instance {
		get {
			// A destroyed instance compares equal to null.
			if (instance == null) {
				instance = FindObjectOfType<T>();
				if (instance == null) {
					instance = new GameObject(typeof(T).Name).AddComponent<T>();
				}
			}
			return instance;
		}
	}
}
