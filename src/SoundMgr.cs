/*
 * Plays background music and effect sounds, with one AudioSource per channel and clip arrays
 * indexed by enum values cast to int. Init must be called to register the instance, apply the
 * saved on/off options from DataMgr and start the main-screen music. Two flags in
 * DataMgr.Instance.option gate every play method: BackgroundSoundOn for music and EffectSoundOn
 * for all other sources. Play calls made while a flag is off are dropped, not queued.
 * m_CurrentBGSound remembers the last screen whose music was started, so callers can avoid
 * restarting it.
 */
using UnityEngine;

/// <summary>
/// BG   Effect    Setting sound
/// </summary>

public class SoundMgr : MonoBehaviour
{
    //---------------------------
    // Audio Source
    //---------------------------
    public AudioSource bgAudioPlayer;   // BG 
    public AudioSource effectAudioPlayer;   // 효과음 플레이어
    public AudioSource eventAudioPlayer;    // 이벤트 플레이어
    public AudioSource skillAudioPlayer;    // 스킬 사운드 소스

    /// <summary>
    /// These sources play the clip assigned in the inspector, except RocketPlayer, whose clip
    /// RocketPlay picks from RocketSound.
    /// </summary>
    [SerializeField] private AudioSource DogPlayer;
    [SerializeField] private AudioSource CatPlayer;
    [SerializeField] private AudioSource RabbitPlayer;
    [SerializeField] private AudioSource MolePlayer;
    [SerializeField] private AudioSource RocketPlayer;
    [SerializeField] private AudioSource FishingGetPlayer;

    //---------------------------
    // Audio Clip
    //---------------------------
    public AudioClip[] bgSound;
    /// <summary>
    /// The arrays are indexed by enum casts: bgSound by ScreenId, effectSound by AchievementKind,
    /// eventSound by SkillSlot and skillSound by SkillSlot2. Entry order must follow enum order,
    /// and a value past the array end throws.
    /// </summary>
    public AudioClip[] effectSound;
    public AudioClip[] eventSound;
    public AudioClip[] skillSound;
    [SerializeField] private AudioClip[] RocketSound;
    //---------------------------
    // Private/const
    //---------------------------

    private static SoundMgr instance = null;

    //---------------------------
    // Public
    //---------------------------
    public int m_CurrentBGSound = 0;

    // instance property
    public static SoundMgr Instance
    {
        get
        {
            // check the object exists 
            if (instance == null)
            {
                instance = FindObjectOfType(typeof(SoundMgr)) as SoundMgr;
            }
            return instance;
        }
    }

    public void Init()
    {
        // From here on, Instance returns this object without a scene search.
        instance = this;

        // BG 음악 사운 여부
        SetBGSound(DataMgr.Instance.option.BackgroundSoundOn);

        // 효과음 사운드 여부
        SetEffectSound(DataMgr.Instance.option.EffectSoundOn);


        //----------------------------------------
        // 배경음 설정
        //----------------------------------------
        bgAudioPlayer.clip = bgSound[0];
        // SetBGSound has already called Play with whatever clip was assigned; if music is on,
        // PlayBg then replaces the clip, and loop stays true for every later clip.
        bgAudioPlayer.loop = true;

        PlayBg(ScreenId.main);
    }


    //-------------------------------------------
    // Bg 사운드 설정 : BG Sound settings
    //-------------------------------------------
    public void SetBGSound(bool sound)
    {
        // The choice is written to the shared option first, so later PlayBg calls read the new
        // value.
        DataMgr.Instance.option.BackgroundSoundOn = sound;
        if (sound)
        {
            // Play resumes the clip currently assigned rather than choosing one by screen.
            bgAudioPlayer.Play();
        }
        else{
            bgAudioPlayer.Stop();
        }
    }

    // Set the effect sound(Touch and UI sound)
    public void SetEffectSound(bool sound)
    {
        DataMgr.Instance.option.EffectSoundOn = sound;

        if(sound)
        {
            // Turning effects on restarts only the effect source with its last clip; the other
            // sources stay silent until their own play method runs.
            effectAudioPlayer.Play();
        }
        else
		{
			// Turning effects off stops every non-music source, because the play methods only gate
			// new starts and do not halt sounds already playing.
			eventAudioPlayer.Stop();
            effectAudioPlayer.Stop();
            skillAudioPlayer.Stop();

            DogPlayer.Stop();
            CatPlayer.Stop();
            RabbitPlayer.Stop();
            MolePlayer.Stop();
            RocketPlayer.Stop();
            FishingGetPlayer.Stop();
        }
    }
    //-------------------------------------------
    // Bg 사운드 플레이 : Play BG sound
    // ScreenId.xx
    //-------------------------------------------
    public void PlayBg(ScreenId nType)
    {
        if (DataMgr.Instance.option.BackgroundSoundOn)
        {
            // When music is off nothing changes, including m_CurrentBGSound, so
            // CompareCurrentBGSound keeps reporting the previous screen.
            bgAudioPlayer.clip = bgSound[(int)nType];
            bgAudioPlayer.Play();
            m_CurrentBGSound = (int)nType;
        }
    }
    //-------------------------------------------
    // Bg 사운드 일시정지 : Pause BG sound
    //-------------------------------------------
    public void PauseBG()
    {
        bgAudioPlayer.Pause();
    }
    public void PlayEvent(SkillSlot nType)
    {
        if(DataMgr.Instance.option.EffectSoundOn)
        {
            eventAudioPlayer.clip = eventSound[(int)nType];
            eventAudioPlayer.Play();
        }
    }


    public void StopEvent()
    {
        eventAudioPlayer.Stop();

    }

    public void PlayEffect(AchievementKind nType)
    {
        if(DataMgr.Instance.option.EffectSoundOn)
        {
            effectAudioPlayer.clip = effectSound[(int)nType];
            effectAudioPlayer.Play();
        }
    }


    public void PlaySkill(SkillSlot2 nType)
    {
        if(DataMgr.Instance.option.EffectSoundOn)
        {
            skillAudioPlayer.clip = skillSound[(int)nType];
            skillAudioPlayer.Play();
        }
    }

    public void Execute(){
        
    }

    public void UnPauseBG(){
        bgAudioPlayer.UnPause();
    }
    public void PauseEffect(){
        effectAudioPlayer.Pause();
    }

    public void UnPauseEffect(){
        effectAudioPlayer.UnPause();
    }

    public bool CompareCurrentBGSound(ScreenId bg_num){
        // After PlayBg(ScreenId.main) this is true for main and false for any other screen, even
        // if the music has since been paused or turned off.
        if (m_CurrentBGSound == (int)bg_num) return true;
        return false;
    }

    public void DogPlay(bool play)
    {
        // The early return also ignores stop requests while effects are off; SetEffectSound(false)
        // has already stopped this source.
        if (!DataMgr.Instance.option.EffectSoundOn) return;

        if (play)
        {
            DogPlayer.Play();
        }
        else
        {
            DogPlayer.Stop();
        }
    }

    public void CatPlay(bool play)
    {
        if (!DataMgr.Instance.option.EffectSoundOn) return;

        if (play)
        {
            CatPlayer.Play();
        }
        else
        {
            CatPlayer.Stop();
        }
    }

    public void RabbitPlay(bool play)
    {
        if (!DataMgr.Instance.option.EffectSoundOn) return;

        if (play)
        {
            RabbitPlayer.Play();
        }
        else
        {
            RabbitPlayer.Stop();
        }
    }

    public void MolePlay()
    {
        if (!DataMgr.Instance.option.EffectSoundOn) return;

        // This method has no stop form; each call restarts the inspector-assigned clip from the
        // beginning.
        MolePlayer.Play();
    }

    public void RocketPlay(int rocketType, bool play)
    {
        if (!DataMgr.Instance.option.EffectSoundOn) return;

        if (play)
        {
            // Only types 0 and 1 have clips; any other value with play true leaves the source
            // untouched.
            if (rocketType == 0)
            {
                RocketPlayer.clip = RocketSound[0];
                RocketPlayer.Play();
            }
            else if (rocketType == 1)
            {
                RocketPlayer.clip = RocketSound[1];
                RocketPlayer.Play();
            }
        }
        else
        {
            // Stopping ignores rocketType and halts whichever rocket clip is playing.
            RocketPlayer.Stop();
        }
    }

    public void FishingGetPlay()
    {
        if (!DataMgr.Instance.option.EffectSoundOn) return;

        FishingGetPlayer.Play();
    }
}
