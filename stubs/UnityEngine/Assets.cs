// Stand-in for the engine's assets: Sprite, Texture, Texture2D, TextAsset, AudioClip, Font,
// RuntimeAnimatorController. Art and sound are blank; a TextAsset holds its text.
using System;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public enum TextureFormat { RGB24 = 3 }

    public class Texture2D : Texture
    {
        public Texture2D() { }

        public Texture2D(int width, int height) { this.width = width; this.height = height; }

        public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height) { }

        /// <summary>Nothing is decoded; a PNG gives its size.</summary>
        public bool LoadImage(byte[] data)
        {
            if (data == null || data.Length < 24 || data[1] != 'P' || data[2] != 'N' || data[3] != 'G') return false;
            width = System.Buffers.Binary.BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(16));
            height = System.Buffers.Binary.BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(20));
            return true;
        }

        public void ReadPixels(Rect source, int destX, int destY) { }

        public void Apply() { }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }

        public Rect rect { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, rect = rect, name = texture?.name ?? "" };
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }

        public string text { get; }
    }

    public class AudioClip : Object
    {
        public float length { get; internal set; }
        public int samples { get; internal set; }
        public int frequency { get; internal set; }
        internal bool fromMicrophone, looping;

        /// <summary>Reads samples from offsetSamples on: what the microphone hears for its clip, silence for the blank ones.</summary>
        public bool GetData(float[] data, int offsetSamples)
        {
            float[] heard = fromMicrophone ? StandIn.Engine.MicrophoneSamples : null;
            for (int i = 0; i < data.Length; i++)
                data[i] = heard == null || heard.Length == 0 ? 0f : heard[(offsetSamples + i) % heard.Length];
            return true;
        }
    }

    public class Font : Object { }

    public class RuntimeAnimatorController : Object { }

    public class PhysicsMaterial2D : Object { }
}
