// Stand-ins for Unity's renderers, sprites, materials, particles and animations. Nothing is drawn:
// each keeps the state that the scripts set.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;

		public Material sharedMaterial { get; } = new Material();
	}

	public class SpriteRenderer : Renderer
	{
		public Color color { get; set; } = Color.white;

		public Sprite sprite { get; set; }
	}

	public class Sprite : Object
	{
	}

	public class Material
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public Vector2 GetTextureOffset(string name)
		{
			Vector2 offset;
			return offsets.TryGetValue(name, out offset) ? offset : new Vector2(0, 0);
		}

		public void SetTextureOffset(string name, Vector2 offset)
		{
			offsets[name] = offset;
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		/// <summary>No particles are kept, so there are none to remove.</summary>
		public void Clear()
		{
		}
	}

	public class Animation : Behaviour
	{
		public string clip { get; private set; }

		public bool Play(string animation)
		{
			clip = animation;
			return true;
		}
	}
}
