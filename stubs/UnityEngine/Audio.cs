// Stand-in for the engine's audio: AudioSource keeps its clip and whether it plays (nothing is
// heard), and Microphone is one device that hears the samples a test sets in
// StandIn.Engine.MicrophoneSamples (silence by default), recording on simulated time.
using StandIn;

namespace UnityEngine
{
    public class AudioBehaviour : Behaviour { }

    public class AudioSource : AudioBehaviour
    {
        public AudioClip clip { get; set; }

        public bool loop { get; set; }

        public bool isPlaying { get; private set; }

        private bool paused;

        public void Play()
        {
            isPlaying = clip != null;
            paused = false;
        }

        public void Stop() => isPlaying = paused = false;

        public void Pause()
        {
            paused = isPlaying;
            isPlaying = false;
        }

        public void UnPause()
        {
            isPlaying |= paused;
            paused = false;
        }
    }

    public sealed class Microphone
    {
        private const string Device = "stand-in microphone";
        private static AudioClip recording;
        private static double startedAt;

        public static string[] devices => new[] { Device };

        /// <summary>A clip of lengthSec seconds that the device fills as simulated time runs.</summary>
        public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
        {
            recording = new AudioClip { name = "Microphone", frequency = frequency, samples = lengthSec * frequency, length = lengthSec, fromMicrophone = true, looping = loop };
            startedAt = Time.now;
            return recording;
        }

        public static void End(string deviceName) => recording = null;

        /// <summary>The sample the device writes next: it advances with simulated time, round the clip when it loops.</summary>
        public static int GetPosition(string deviceName)
        {
            if (recording == null || recording.samples == 0) return 0;
            long written = (long)((Time.now - startedAt) * recording.frequency);
            return recording.looping ? (int)(written % recording.samples) : (int)System.Math.Min(written, recording.samples);
        }
    }
}

namespace StandIn
{
    public static partial class Engine
    {
        /// <summary>What the microphone hears, repeated (null or empty: silence).</summary>
        public static float[] MicrophoneSamples { get; set; }
    }
}
