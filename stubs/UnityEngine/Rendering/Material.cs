// Stand-in for the Unity engine: Material, known by its name.
namespace UnityEngine
{
	public class Material : Object
	{
	}
}
