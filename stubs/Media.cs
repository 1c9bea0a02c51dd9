// Stand-in for Unity's media components, with no device behind them: AudioSource, AudioClip,
// Animation, Renderer, Material, Texture, TextMesh, SpriteRenderer, and UnityEngine.UI's Image and
// Button. Sounds are written to Host's log.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public bool mute;
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; Host.Write("Play " + name); }

		public void PlayOneShot(AudioClip clip) { Host.Write("PlayOneShot " + clip); }
	}

	public class Animation : Behaviour
	{
		string playing;

		public bool Play(string animation) { playing = animation; return true; }
		public void CrossFade(string animation) { playing = animation; }
		public bool IsPlaying(string animation) { return playing == animation; }
	}

	public class Texture : Object { }

	public class Material : Object
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public void SetTextureOffset(string name, Vector2 value) { offsets[name] = value; }
		public Vector2 GetTextureOffset(string name) { Vector2 value; return offsets.TryGetValue(name, out value) ? value : Vector2.zero; }
	}

	public class Renderer : Component
	{
		public Material[] materials = { new Material() };
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = Color.white;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour { }

	public class Button : Behaviour { }
}
