// Stand-in for the Unity engine: MeshRenderer (see Renderer).
namespace UnityEngine
{
	public class MeshRenderer : Renderer
	{
	}
}
