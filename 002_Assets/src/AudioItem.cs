using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>One sound AudioManager plays: its clip, level (AudioUtil.LEVEL_*), volume and whether it loops.</summary>
	public class AudioItem : MonoBehaviour
	{
		public string id;
		public int level;
		public bool loop;
		public bool mute;
		public bool isPlaying;
		public float volume = 1;
		public AudioClip clip;
		private float fadeTo = -1;

		public void play(AudioClip clip)
		{
			this.clip = clip;
			isPlaying = clip != null;
		}

		public void stop()
		{
			isPlaying = false;
		}

		/// <summary>Brings the volume to volume over the next frames (a unit a second).</summary>
		public void fade(float volume)
		{
			fadeTo = volume;
		}

		void Update()
		{
			if (fadeTo < 0) return;
			volume = volume < fadeTo ? System.Math.Min(volume + Time.deltaTime, fadeTo) : System.Math.Max(volume - Time.deltaTime, fadeTo);
			if (volume == fadeTo) fadeTo = -1;
		}
	}
}
