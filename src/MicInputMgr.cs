/*
 * Measures the microphone's peak level every frame and publishes it through the static
 * MicLoudness. Enabling the component picks the first recording device and the attached
 * AudioSource. StartMicrophone records into that source's clip, and while isInitialized is set,
 * Update reads the newest 128 samples. StopMicrophone clears the flag and the clip and ends
 * recording; it runs on disable and on destroy. Instance falls back to a scene search when Awake
 * has not set it.
 */
using UnityEngine;

public class MicInputMgr : MonoBehaviour
{
    // check microphone level
    public static float MicLoudness = 0;

    bool isInitialized;
    private int sampleWindow = 128; // number of samples
    private static MicInputMgr instance;

    AudioSource goAudioSource;

    string device;

    public static MicInputMgr Instance
    {
        get
        {
            // check the object exists 
            if (instance == null)
            {
                // When Awake has not yet run or the object was destroyed, searches the scene for
                // an active MicInputMgr; the result can still be null.
                instance = FindObjectOfType(typeof(MicInputMgr)) as MicInputMgr;
            }
            return instance;
        }
    }

    void Awake()
    {
        instance = this;
    }

    //-----------------------------------
    // for microphone input
    //-----------------------------------
    void InitMic()
    {
        if (device == null)
        {
            // device stays set after the first call, so later enables reuse the same device and
            // AudioSource.
            device = Microphone.devices[0];
            goAudioSource = this.GetComponent<AudioSource>();

        }
    }


    void OnEnable()
    {
        InitMic();
    }

    public void OnApplicationFocus(bool focusStatus)
    {
        if (isInitialized)
            StartMicrophone();
        else
            StopMicrophone();
    }



    void OnDisable()
    {
        StopMicrophone();
    }

    void OnDestroy()
    {
        StopMicrophone();
    }

    public void StartMicrophone()
    {
        if (Microphone.devices.Length >0)
        {
            // The guard keeps repeated calls from restarting recording and replacing the clip.
            if (!isInitialized)
            {
                isInitialized = true;
                goAudioSource.clip = null;
                // Looping with a 1-second length gives a 44100-sample ring buffer that recording
                // overwrites continuously.
                goAudioSource.clip = Microphone.Start(device, true, 1, 44100);
            }
        }
    }

    public void StopMicrophone()
    {
        isInitialized = false;
        goAudioSource.clip = null;
        Microphone.End(device);
    }

    void Update()
    {

        if (isInitialized)
        {
            MicLoudness = LevelMax();
        }

    }

    float LevelMax()
    {
        float levelMax = 0;
        float[] waveData = new float[sampleWindow];
        // Reading starts 129 samples behind the write head; at position 1000 the window covers 871
        // to 998. Below position 129 the start would be negative, so the method reports 0.
        int micPosition = Microphone.GetPosition(null) - (sampleWindow + 1); // null means the first microphone
        if (micPosition < 0)
        {
            return 0;
        }
        goAudioSource.clip.GetData(waveData, micPosition);
        // Getting a peak on the last 128 samples
        for (int i = 0; i < sampleWindow; i++)
        {
            // Squaring makes negative samples count and yields power rather than amplitude: a
            // sample of 0.5 gives 0.25.
            float wavePeak = waveData[i] * waveData[i];
            if (levelMax < wavePeak)
            {
                levelMax = wavePeak;
            }
        }
        return levelMax;
    }
}
