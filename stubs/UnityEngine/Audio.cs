// Part of the stand-in for the Unity engine: sound, silent; what was played is listed in EngineHost.PlayedClips.
namespace UnityEngine {
	/// <summary>A sound of a length in seconds (see EngineHost.SilentClip).</summary>
	public class AudioClip : Object {
		internal float seconds;

		public float length { get { return seconds; } }
	}

	public class AudioSource : Behaviour {
		[SerializeField] AudioClip m_Clip;
		[SerializeField] bool m_Loop;
		[SerializeField] float m_Volume = 1;
		internal float time;
		internal bool oneShotObject;	// made by PlayClipAtPoint: destroyed when the clip ends

		public AudioClip clip { get { return m_Clip; } set { m_Clip = value; } }
		public bool loop { get { return m_Loop; } set { m_Loop = value; } }
		public float volume { get { return m_Volume; } set { m_Volume = value; } }
		public bool isPlaying { get; private set; }

		/// <summary>Starts the clip from 0; it plays until its length unless it loops.</summary>
		public void Play() {
			if (m_Clip == null) return;
			time = 0;
			isPlaying = true;
			EngineHost.PlayedClips.Add(m_Clip.name);
			if (!EngineHost.playing.Contains(this)) EngineHost.playing.Add(this);
		}
		public void Stop() {
			isPlaying = false;
			EngineHost.playing.Remove(this);
		}
		/// <summary>Plays a clip over whatever plays; clip and isPlaying are not changed.</summary>
		public void PlayOneShot(AudioClip clip) {
			if (clip != null) EngineHost.PlayedClips.Add(clip.name);
		}

		/// <summary>A "One shot audio" object at the position plays the clip and is destroyed when it ends.</summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) {
			if (clip == null) return;
			var go = new GameObject("One shot audio");
			go.transform.position = position;
			var source = go.AddComponent<AudioSource>();
			source.oneShotObject = true;
			source.clip = clip;
			source.Play();
		}

		internal void Advance(float seconds) {
			time += seconds;
			if (m_Clip != null && (m_Loop || time < m_Clip.length - 1e-4f)) return;
			Stop();
			if (oneShotObject) Destroy(gameObject);
		}
	}

	public static class AudioListener {
		public static float volume { get; set; } = 1;
	}
}
