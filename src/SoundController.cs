using UnityEngine;
using System.Collections;

/// <summary>
/// Plays race sounds through a few AudioSources on this object; Setup must run before Update, pause
/// or stop calls, since those use the sources it creates.
/// </summary>
public class SoundController : MonoBehaviour {
    /// <summary>
    /// Each value indexes raceSounds, so the clip array must be filled in this order; AUDIO_COUNT
    /// must stay last because it sizes the per-sound arrays.
    /// </summary>
    public enum SoundType {
        AUDIO_BRAKELOOP,
        AUDIO_CARCTR,
        AUDIO_CRASHCAR,
        AUDIO_CRASHROAD_Light,
        AUDIO_CARMULTI,
        AUDIO_CRASHROAD_Heavy,
        AUDIO_READYGO,
        AUDIO_USEN2O,
        AUDIO_NITROFULL,
        AUDIO_PERFECT,
        AUIDO_GEARSHIFT,

        AUDIO_COUNT,
    }

    public AudioClip[] raceSounds;
    AudioSource[] audios;
    int[] countAudios;
    AudioClip backgroundMusic;
    AudioSource engineSource;
    AudioSource skidAudio;
    AudioSource backgroundSource;
    AudioSource toolSource;

    WMCar car;
    float crashVol;

    public float engineVolume=1f;
    public float crashVolume=1f;
    public float backgroundVolume=0.6f;

    public void Setup(RaceResource res, WMCar car) {
        this.car = car;
        backgroundMusic = res.Music;
        // Overrides the inspector value, so engine volume is always 0.4 after Setup.
        engineVolume = 0.4f;

        engineSource = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
        engineSource.loop = true;
        engineSource.clip = GetClip(SoundType.AUDIO_CARCTR);
        engineSource.volume = engineVolume;
        engineSource.Stop();

        skidAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
        skidAudio.loop = true;
        skidAudio.clip = GetClip(SoundType.AUDIO_BRAKELOOP);
        skidAudio.volume = 0;
        // The skid loop plays at zero volume from the start; PlaySkid only changes its volume,
        // never starts it.
        if (GameSettings.SoundSwitch == 1) {
            skidAudio.Play();
        }

        toolSource = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
        toolSource.loop = false;
        toolSource.playOnAwake = false;

        countAudios = new int[(int)SoundType.AUDIO_COUNT];
        audios = new AudioSource[(int)SoundType.AUDIO_COUNT];
    }

    // Update is called once per frame
    void Update () {
        if (null == car) {
            return;
        }
        // Pitch rises linearly with speed: at half top speed it is 0.8 + 0.5 = 1.3, at top speed
        // 1.8.
        engineSource.pitch = 0.8f + (car.carSpeedKM / car.topSpeed);
    }

    public void SetBackgroundMusicVol(float volume) {
        if (null != backgroundSource) {
            backgroundSource.volume = volume;
        }
    }

    public void SetEngineAudioVol(float vol) {
        if (null != engineSource) {
            engineSource.volume = vol;
        }
    }

    /// <summary>
    /// Loop sources are created lazily, one per sound type, and reused; returns null when sound is
    /// off or the race is paused.
    /// </summary>
    AudioSource PlayLoopSound(SoundType at, float vol) {
        if (null == car || car.paused || GameSettings.SoundSwitch == 0) {
            return null;
        }

        if (null == audios[(int)at]) {
            audios[(int)at] = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
            audios[(int)at].playOnAwake = false;
            audios[(int)at].loop = true;
        }

        AudioSource audio = audios[(int)at];
        audio.clip = GetClip(at);
        audio.volume = vol;
        audio.Play();
        return audio;
    }

    /// <summary>
    /// With max &gt; 0 the clip is skipped once max copies of that type are still playing; with max
    /// &lt;= 0 it always plays. Returns toolSource even when nothing played.
    /// </summary>
    AudioSource PlaySound(SoundType at, float vol, int max) {
        if (null == car || car.paused || GameSettings.SoundSwitch == 0) {
            return null;
        }
        if (max > 0) {
            if (countAudios[(int)at] < max) {
                // Stored in a field because the coroutine reads it; a second call in the same
                // frame overwrites it before the first coroutine's clip plays.
                crashVol = vol;
                StartCoroutine(CountedPlay(at));
            }
        }
        else {
            toolSource.PlayOneShot(GetClip(at), vol);
        }
        return toolSource;
    }

    /// <summary>
    /// Counts the clip as playing for its length, so PlaySound can cap overlapping copies.
    /// </summary>
    IEnumerator CountedPlay(SoundType at) {
        AudioClip clip=GetClip(at);
        toolSource.PlayOneShot(clip, crashVol);
        countAudios[(int)at]++;
        yield return new WaitForSeconds(clip.length);
        countAudios[(int)at]--;
        yield return null;
    }

    AudioClip GetClip(SoundType at) {
        return raceSounds[(int)at];
    }

    AudioClip GetEngineClip() {
        return GetClip(SoundType.AUDIO_CARCTR);
    }

    public void PlaySkid(bool skidding, float val) {
        if (null==car) {
            return;
        }
        if (skidAudio) {
            if (car.paused) {
                skidAudio.volume = 0;
            }
            else {
                // Any active skid is at least 0.3 volume, e.g. val 0.5 gives 0.8; values of 0.7 or
                // more clamp to 1.
                skidAudio.volume = skidding ? Mathf.Clamp01(val + 0.3f) : 0;
            }
        }
    }

    public void PlayCrash(SoundType at, float vol) {
        // Crash sounds allow at most 3 overlapping copies per type.
        PlaySound(at, Mathf.Clamp01(vol * crashVolume), 3);
    }

    public void PlayToolSound(SoundType at) {
        PlaySound(at, 1, 0);
    }

    public void PlayToolSound(SoundType at,float vol) {
        PlaySound(at, vol, 0);
    }

    public void StopToolSound() {
        toolSource.Stop();
    }

    public void PlayBackgroundMusic() {
        if (GameSettings.MusicSwith!=1) {
            return;
        }
        if (null != backgroundMusic) {
            if (null == backgroundSource) {
                backgroundSource = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
                backgroundSource.loop = true;
                backgroundSource.clip = backgroundMusic;
                backgroundSource.volume = backgroundVolume;
            }
            // A second call while playing restarts the track from the start instead of adding a
            // new source.
            if (backgroundSource.isPlaying) {
                backgroundSource.time = 0;
            }
            else {
                backgroundSource.Play();
            }
        }
    }

    public void PauseBackgroundMusic() {
        if (backgroundSource!=null) {
            backgroundSource.Pause();
        }
    }

    /// <summary>
    /// Falls back to creating and starting the music if it was never started.
    /// </summary>
    public void ResumeBackgroundMusic() {
        if(GameSettings.MusicSwith != 1) {
            return;
        }
        if (null != backgroundSource) {
            backgroundSource.Play();
        }
        else {
            PlayBackgroundMusic();
        }
    }

    public void StopBackgroundMusic() {
        if (null!=backgroundSource) {
            backgroundSource.Stop();
        }
    }

    public void OnPauseGame() {
        engineSource.Pause();
        skidAudio.Pause();
        toolSource.Pause();
        for (int i = 0; i < (int)SoundType.AUDIO_COUNT; ++i) {
            if (null != audios[i]) {
                audios[i].Pause();
            }
        }
    }

    /// <summary>
    /// Lazily created loop sources are not resumed here, only paused sounds on the three fixed
    /// sources.
    /// </summary>
    public void OnResumeGame() {
        if (GameSettings.SoundSwitch == 1) {
            engineSource.Play();
            skidAudio.Play();
            toolSource.Play();
        }
        else {
            StopAll();
        }
    }

    public void StopAll() {
        engineSource.Stop();
        skidAudio.Stop();
        toolSource.Stop();
        for (int i = 0; i < (int)SoundType.AUDIO_COUNT; ++i) {
            if (null!=audios[i]) {
                audios[i].Stop();
            }
        }
    }
}
