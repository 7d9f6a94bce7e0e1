// Stand-in for the Unity engine (not the engine itself): assets and sound, with only the members
// that the game's scripts, the example and the tests call. Assets are blank placeholders.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture2D : Object
	{
		public int width, height;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	/// <summary>Keeps the shader values set on it.</summary>
	public class Material : Object
	{
		Dictionary<string, float> floats = new Dictionary<string, float>();
		Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();

		public void SetFloat(string propertyName, float value) { floats[propertyName] = value; }
		public float GetFloat(string propertyName) { return floats.GetValueOrDefault(propertyName); }
		public void SetVector(string propertyName, Vector4 vector) { vectors[propertyName] = vector; }
		public Vector4 GetVector(string propertyName) { return vectors.GetValueOrDefault(propertyName); }
	}

	public class AudioClip : Object { }

	public class GUITexture : Behaviour { }

	public class GUIText : Behaviour { }

	/// <summary>Plays nothing aloud: it keeps what it plays.</summary>
	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public AudioClip clip;
		public bool loop;
		public bool isPlaying;
		public List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot(AudioClip clip) { played.Add(clip); }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public static class Resources
	{
		/// <summary>A blank placeholder named after its path; the only assets loaded are sounds.</summary>
		public static Object Load(string path)
		{
			return new AudioClip { name = path };
		}
	}
}
