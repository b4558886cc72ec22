using UnityEngine;

/// <summary>
/// There is no sound device: music and sounds are only noted. The on/off switches are saved.
/// </summary>
public static class AudioManager
{
    private const string KEY = "AudioSet";

    private class AudioSet
    {
        public bool bgm = true;
        public bool sound = true;
    }

    private static AudioSet _set;
    private static SoundId _bgm;
    private static bool _hasBgm;

    private static AudioSet Set
    {
        get
        {
            if (_set == null)
            {
                _set = PlayerPrefs.HasKey(KEY)
                    ? JsonUtility.FromJson<AudioSet>(PlayerPrefs.GetString(KEY))
                    : new AudioSet();
            }
            return _set;
        }
    }

    public static bool IsBGMOn
    {
        get { return Set.bgm; }
    }

    public static void PlayBGM(SoundId id)
    {
        _bgm = id;
        _hasBgm = true;
        if (Set.bgm)
        {
            Debug.Log("[audio] bgm " + id);
        }
    }

    public static void PlaySound(SoundId id)
    {
        if (Set.sound)
        {
            Debug.Log("[audio] sound " + id);
        }
    }

    /// <summary>
    /// Switches the music: off when on, on again (resuming the last music) when off.
    /// </summary>
    public static void SetBGMOff()
    {
        Set.bgm = !Set.bgm;
        if (!Set.bgm)
        {
            Debug.Log("[audio] bgm stopped");
        }
        else if (_hasBgm)
        {
            PlayBGM(_bgm);
        }
    }

    public static void SetSoundOff()
    {
        Set.sound = !Set.sound;
    }

    public static void SeverMusicSet()
    {
        PlayerPrefs.SetString(KEY, JsonUtility.ToJson(Set));
    }
}
