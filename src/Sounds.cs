/*
 * Plays sound effects and two music tracks from one object kept across scene loads as a singleton.
 * Start assigns the object's AudioSources by clip: the one with no clip plays effects, and the
 * ones holding MusicMenu and MusicGame play music. Effects play at once, are queued for Update, or
 * play at a random pitch on extra sources added on demand. One muted flag, read from and saved
 * through GameManager, gates all playback, and unmuting restarts the music for the active scene.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class Sounds : MonoBehaviour
{
    private const float lowPitchRoll = 0.9f;
    private const float highPitchRoll = 1.1f;
    private const float lowPitchRewind = 0.8f;
    private const float highPitchRewind = 1.2f;
    private const float musicFadeDuration = 0.8f;

    private AudioSource game;

    private AudioSource menu;

    private AudioSource sfxs;
    /// <summary>
    /// Extra sources for pitched effects; a source is reused once it has stopped, otherwise a new
    /// one is added.
    /// </summary>
    private List<AudioSource> pitchedSources;

    /// <summary>
    /// Inspector volumes saved in Start; playIfNotPlaying restores them after FadeMusic has left a
    /// track at 0.
    /// </summary>
    private float menuVolume;

    private float gameVolume;

    [Header("SFX")]
    public AudioClip doorOpen;
    public AudioClip elevatorUp;
    public AudioClip explosion;
    public AudioClip toggleLand;
    public AudioClip levelComplete;
    public AudioClip levelCompleteGold;
    public AudioClip reset;
    public AudioClip rewind;
    public AudioClip duckRolled;
    public AudioClip duckPushed;
    public AudioClip land;
    public AudioClip landHeavy;
    public AudioClip slide;
    public AudioClip lavaDrown;
    public AudioClip olmecDoorDies;
    public AudioClip olmecDies;
    public AudioClip duckLand;
    public AudioClip openPack;

    public static Sounds Instance { get; private set; }
    /// <summary>
    /// A set, so a clip ordered several times in one frame plays once.
    /// </summary>
    private HashSet<AudioClip> fxsToPlay;

    private bool muted;

    private void Awake()
    {
        // Only the first instance survives; any later copy destroys its whole GameObject.
        if (Instance == null) {
            Instance = this;
            fxsToPlay = new HashSet<AudioClip>();
            DontDestroyOnLoad(gameObject);
        }
        else if (Instance != this) {
            Destroy(gameObject);
        }
    }

    private void Start()
    {
        pitchedSources = new List<AudioSource>();

        // If several sources have no clip, the last one becomes sfxs; sources with other clips are
        // ignored.
        AudioSource[] sources = GetComponents<AudioSource>();
        foreach (AudioSource audioSource in sources) {
            AudioClip clip = audioSource.clip;

            if (clip == null) {
                sfxs = audioSource;
            }
            else if (clip.name == "MusicMenu") {
                menu = audioSource;
                menuVolume = audioSource.volume;
            }
            else if (clip.name == "MusicGame") {
                game = audioSource;
                gameVolume = audioSource.volume;
            }
        }

        // Requires GameManager.Instance to exist by the time Start runs.
        muted = GameManager.Instance.GetMute();
    }

    void Update() {
        if (fxsToPlay.Count > 0) { 
            foreach (AudioClip fx in fxsToPlay) {
                playFx(fx);
            }
            // Cleared after the loop, since changing a HashSet while enumerating it throws.
            fxsToPlay.Clear();
        }
    }

    public void playFx(AudioClip clip)
    {
        if (!muted)
            sfxs.PlayOneShot(clip);
    }

    private void PlayPitchedFx(AudioClip clip, float minPitch, float maxPitch) {
        // Nothing plays when the bounds are equal or reversed; Random.Range then picks a float
        // within them.
        if (!muted && minPitch < maxPitch) {
            AudioSource source = pitchedSources.Find((x) => (!x.isPlaying));
            if (source == null) {
                source = Instance.gameObject.AddComponent<AudioSource>();
                pitchedSources.Add(source);
            }
            source.pitch = Random.Range(minPitch, maxPitch);

            source.PlayOneShot(clip);
        }
    }

    public void PlayRoll() {
		PlayPitchedFx(duckRolled, lowPitchRoll, highPitchRoll);
    }

    public void PlayRewind() {
		PlayPitchedFx(rewind, lowPitchRewind, highPitchRewind);
    }

    /// <summary>
    /// Queued clips play at most once each on the next Update.
    /// </summary>
    public void orderFx(AudioClip clip) {
        if (!muted)
            fxsToPlay.Add (clip);
    }

    public void toggleSound()
    {
        muted = !muted;

        GameManager.Instance.SaveMute(muted);

        if (muted) {
            Mute();
        }
        else {
            UnMute();
        }
    }

    public void Mute()
    {
        // Stops both tracks and any effect on sfxs; pitched sources keep playing.
        muted = true;

        StopMusic();
        sfxs.Stop();
    }
    public void UnMute()
    {
        muted = false;

        // Only scenes named Menu and Game get music back; other scenes stay silent.
        string scene = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
        if (scene == "Menu") {
            playMenuMusic();
        }
        else if (scene == "Game") {
            playGameMusic();
        }
    }

    public void playGameMusic()
    {
        if (!muted)
            playIfNotPlaying(game);
    }
    public void playMenuMusic()
    {
        if (!muted)
            playIfNotPlaying(menu);
    }

    public void FadeMusic() {
        if (menu.isPlaying) {
            // Each playing track fades to volume 0 and is then stopped; the volume stays 0 until
            // playIfNotPlaying resets it.
            menu.DOFade(0, musicFadeDuration).OnComplete(() => StopMusic(menu));
        }
        if (game.isPlaying) {
            game.DOFade(0, musicFadeDuration).OnComplete(() => StopMusic(game));
        }
    }

    private void playIfNotPlaying(AudioSource musicSource)
    {
        // Guarded so repeated calls don't restart a track already playing.
        if (!musicSource.isPlaying) {
            musicSource.Play();

            if (musicSource == game) {
                game.volume = gameVolume;
            }
            else if (musicSource == menu) {
                menu.volume = menuVolume;
            }
        }
    }

    private void toggleMusic(AudioSource musicSource)
    {
        // Ignores muted, so it can start a track while sounds are muted.
        if (musicSource.isPlaying) {
            musicSource.Stop();
        }
        else {
            playIfNotPlaying(musicSource);
        }
    }

    private void StopMusic()
    {
        game.Stop();
        menu.Stop();
    }
    private void StopMusic(AudioSource musicSource)
    {
        musicSource.Stop();
    }
}
