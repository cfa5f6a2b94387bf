// Stand-in for the Unity engine: Sprite, an image asset known by its name (the host makes them with new Sprite(name)).
namespace UnityEngine
{
	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}
}
