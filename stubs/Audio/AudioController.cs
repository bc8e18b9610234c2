// Stand-in for the audio kit's AudioController (sound is a device): it keeps what plays, nothing
// is heard.
using System.Collections.Generic;

public class AudioController
{
	public class AudioItem
	{
		public float Volume = 1f;
	}

	static readonly Dictionary<string, AudioItem> items = new Dictionary<string, AudioItem>();

	public static readonly List<string> playing = new List<string>();

	public static string music { get; private set; }

	internal static void Reset()
	{
		items.Clear();
		playing.Clear();
		music = null;
	}

	/// <summary>
	/// Only records the name; the audio kit's Play actually plays the sound.
	/// </summary>
	public static void Play(string name)
	{
		playing.Add(name);
	}

	public static void PlayMusic(string name)
	{
		music = name;
	}

	/// <summary>
	/// fade_out is ignored, so the stop is immediate.
	/// </summary>
	public static void Stop(string name, float fade_out = 0)
	{
		playing.RemoveAll(n => n == name);
	}

	public static void StopMusic(float fade_out = 0)
	{
		music = null;
	}

	public static AudioItem GetAudioItem(string name)
	{
		AudioItem item;
		if (!items.TryGetValue(name, out item)) {
			item = items[name] = new AudioItem();
		}
		return item;
	}
}
