// Stand-in for SoundManagerPro (antilunchbox): the global SoundManager keeps music connections per level, SFX sources, volumes and mutes as state;
// sources run on the engine's AudioSource (clips make no sound) and end after their clip's length on the frame clock.
// PlaySFX's ducking setting is an object parameter because its enum (SoundDuckingSetting) is declared in the game's code; ducking is not modelled.
using System.Collections.Generic;
using UnityEngine;

public delegate void SongCallBack();

public class SoundConnection
{
	public string level;
	public AudioClip[] soundsToPlay;

	public SoundConnection(string level, params AudioClip[] soundsToPlay)
	{
		this.level = level;
		this.soundsToPlay = soundsToPlay ?? new AudioClip[0];
	}
}

public class SoundManager : MonoBehaviour
{
	const string DefaultPath = "Sounds/SFX";

	class Sfx
	{
		public AudioSource source;
		public float startAt;
		public float volume;
		public bool started;
		public SongCallBack onEnd;
		public string cappedID;
	}

	static SoundManager instance;

	float volumeMusic = 1f, volumeSFX = 1f, crossDuration;
	bool mutedMusic, mutedSFX;
	readonly Dictionary<string, SoundConnection> connections = new Dictionary<string, SoundConnection>();
	readonly List<Sfx> sfxs = new List<Sfx>();
	SoundConnection currentConnection;
	int currentSong;
	AudioSource music;

	static SoundManager Instance
	{
		get
		{
			if (instance == null)
			{
				GameObject go = new GameObject("SoundManager");
				DontDestroyOnLoad(go);
				instance = go.AddComponent<SoundManager>();
			}
			return instance;
		}
	}

	public static AudioClip Load(string clipName, string customPath = "")
	{
		string folder = string.IsNullOrEmpty(customPath) ? DefaultPath : customPath.TrimEnd('/');
		AudioClip clip = Resources.Load(folder + "/" + clipName, typeof(AudioClip)) as AudioClip;
		if (clip != null)
			clip.name = clipName;
		return clip;
	}

	public static SoundConnection CreateSoundConnection(string level, params AudioClip[] songs)
	{
		return new SoundConnection(level, songs);
	}

	public static void AddSoundConnection(SoundConnection connection)
	{
		Instance.connections[connection.level] = connection;
	}

	public static void RemoveSoundConnectionForLevel(string level)
	{
		Instance.connections.Remove(level);
	}

	public static void PlayConnection(string levelName)
	{
		PlayConnection(levelName, false);
	}

	// A connection already playing keeps its song unless forceRestart.
	public static void PlayConnection(string levelName, bool forceRestart, int songIndex = 0)
	{
		SoundManager sm = Instance;
		if (!sm.connections.TryGetValue(levelName, out SoundConnection connection))
		{
			Debug.LogWarning("SoundManager: no sound connection for " + levelName);
			return;
		}
		if (connection == sm.currentConnection && !forceRestart && sm.music != null && sm.music.isPlaying)
			return;
		sm.currentConnection = connection;
		sm.PlaySong(songIndex);
	}

	void PlaySong(int index)
	{
		if (music == null)
			music = gameObject.AddComponent<AudioSource>();
		music.Stop();
		AudioClip[] songs = currentConnection.soundsToPlay;
		if (songs.Length == 0)
			return;
		currentSong = ((index % songs.Length) + songs.Length) % songs.Length;
		music.clip = songs[currentSong];
		music.loop = songs.Length == 1 || music.clip == null || music.clip.length <= 0f;
		music.volume = volumeMusic;
		music.mute = mutedMusic;
		music.Play();
	}

	public static void StopMusic()
	{
		SoundManager sm = Instance;
		sm.currentConnection = null;
		if (sm.music != null)
			sm.music.Stop();
	}

	public static void SetCrossDuration(float duration)
	{
		// This value is only stored, and PlaySong switches songs at once. SoundManagerPro
		// crossfades the music over this duration.
		Instance.crossDuration = duration;
	}

	public static void SetVolumeMusic(float volume)
	{
		SoundManager sm = Instance;
		sm.volumeMusic = Mathf.Clamp01(volume);
		if (sm.music != null)
			sm.music.volume = sm.volumeMusic;
	}

	public static void SetVolumeSFX(float volume)
	{
		SoundManager sm = Instance;
		sm.volumeSFX = Mathf.Clamp01(volume);
		foreach (Sfx s in sm.sfxs)
			s.source.volume = s.volume * sm.volumeSFX;
	}

	public static void MuteMusic(bool toggle)
	{
		SoundManager sm = Instance;
		sm.mutedMusic = toggle;
		if (sm.music != null)
			sm.music.mute = toggle;
	}

	public static void MuteSFX(bool toggle)
	{
		SoundManager sm = Instance;
		sm.mutedSFX = toggle;
		foreach (Sfx s in sm.sfxs)
			s.source.mute = toggle;
	}

	public static AudioSource PlaySFX(string clipName, bool looping = false, float delay = 0f, float volume = float.MaxValue, float pitch = float.MaxValue,
		Vector3 location = default(Vector3), SongCallBack runOnEndFunction = null, object duckingSetting = null, float duckVolume = 0f, float duckPitch = 1f)
	{
		return PlaySFX(Load(clipName), looping, delay, volume, pitch, location, runOnEndFunction, duckingSetting, duckVolume, duckPitch);
	}

	public static AudioSource PlaySFX(AudioClip clip, bool looping = false, float delay = 0f, float volume = float.MaxValue, float pitch = float.MaxValue,
		Vector3 location = default(Vector3), SongCallBack runOnEndFunction = null, object duckingSetting = null, float duckVolume = 0f, float duckPitch = 1f)
	{
		return Instance.StartSfx(clip, looping, delay, volume, pitch, location, runOnEndFunction, null);
	}

	// Only one SFX per cappedID plays at a time; a request while it plays returns null.
	public static AudioSource PlayCappedSFX(AudioClip clip, string cappedID, float volume = float.MaxValue, float pitch = float.MaxValue, Vector3 location = default(Vector3))
	{
		SoundManager sm = Instance;
		foreach (Sfx s in sm.sfxs)
			if (s.cappedID == cappedID)
				return null;
		return sm.StartSfx(clip, false, 0f, volume, pitch, location, null, cappedID);
	}

	AudioSource StartSfx(AudioClip clip, bool looping, float delay, float volume, float pitch, Vector3 location, SongCallBack onEnd, string cappedID)
	{
		if (clip == null)
		{
			Debug.LogWarning("SoundManager: PlaySFX without a clip");
			return null;
		}
		GameObject go = new GameObject("SFX " + clip.name);
		go.transform.parent = transform;
		go.transform.position = location;
		AudioSource source = go.AddComponent<AudioSource>();
		source.clip = clip;
		source.loop = looping;
		source.pitch = pitch == float.MaxValue ? 1f : pitch;
		Sfx sfx = new Sfx { source = source, startAt = Time.time + delay, volume = volume == float.MaxValue ? 1f : volume, onEnd = onEnd, cappedID = cappedID };
		source.volume = sfx.volume * volumeSFX;
		source.mute = mutedSFX;
		sfxs.Add(sfx);
		if (delay <= 0f)
		{
			source.Play();
			sfx.started = true;
		}
		return source;
	}

	public static void StopSFXObject(AudioSource source)
	{
		SoundManager sm = Instance;
		Sfx sfx = sm.sfxs.Find(s => s.source == source);
		if (sfx != null)
			sm.EndSfx(sfx, false);
	}

	public static void StopSFX()
	{
		SoundManager sm = Instance;
		foreach (Sfx s in sm.sfxs.ToArray())
			sm.EndSfx(s, false);
	}

	void EndSfx(Sfx sfx, bool finished)
	{
		sfxs.Remove(sfx);
		if (sfx.source != null)
		{
			sfx.source.Stop();
			Destroy(sfx.source.gameObject);
		}
		if (finished && sfx.onEnd != null)
			sfx.onEnd();
	}

	void Update()
	{
		foreach (Sfx s in sfxs.ToArray())
		{
			if (s.source == null)
				sfxs.Remove(s);
			else if (!s.started)
			{
				if (Time.time >= s.startAt)
				{
					s.source.Play();
					s.started = true;
				}
			}
			else if (!s.source.isPlaying)
				EndSfx(s, true);
		}
		if (currentConnection != null && music != null && !music.loop && !music.isPlaying)
			PlaySong(currentSong + 1);
	}
}
