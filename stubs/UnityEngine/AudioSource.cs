// Stands in for the Unity engine's sound: the speaker is standard output, a line for each Play and for each Pause of a playing source.
namespace UnityEngine
{
	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }

		// Starts the clip from its beginning, also when it is already playing.
		public void Play()
		{
			isPlaying = true;
			Console.WriteLine($"{gameObject.name}: plays {clip?.name}");
		}

		public void Pause()
		{
			if (isPlaying)
				Console.WriteLine($"{gameObject.name}: pauses {clip?.name}");
			isPlaying = false;
		}
	}

	public class AudioClip
	{
		public string name;
	}
}
