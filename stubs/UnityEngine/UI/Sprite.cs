// Stand-in for the Unity engine: Sprite, an image asset known by its name (the host makes them with new Sprite()).
namespace UnityEngine
{
	public class Sprite : Object
	{
		public Sprite() { }

		public Sprite(string name) { this.name = name; }
	}
}
