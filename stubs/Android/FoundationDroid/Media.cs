// Stand-in for Android.Media (ToneGenerator, SoundPool, AudioAttributes, ExifInterface) as the
// Foundation Android parts call it. The host has no speaker: each tone or sound played is raised
// through ToneGenerator.Played / SoundPool.Played so the host can show or count it.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.Media
{
    public enum Stream
    {
        Notification = 5
    }

    public enum Tone
    {
        PropBeep = 24,
        PropAck = 25,
        PropNack = 26
    }

    public enum AudioUsageKind
    {
        Notification = 5
    }

    public class ToneGenerator : Java.Lang.Object
    {
        /// <summary>
        /// Raised with each tone started.
        /// </summary>
        public static event EventHandler<Tone> Played;

        private bool released;

        public ToneGenerator(Stream streamType, int volume)
        {
            StreamType = streamType;
            Volume = volume;
        }

        public Stream StreamType { get; }

        public int Volume { get; }

        public bool StartTone(Tone toneType)
        {
            if (released)
                throw new InvalidOperationException("ToneGenerator released");
            Played?.Invoke(this, toneType);
            return true;
        }

        public void Release() => released = true;
    }

    public class AudioAttributes : Java.Lang.Object
    {
        public AudioUsageKind Usage { get; private set; }

        public class Builder : Java.Lang.Object
        {
            private readonly AudioAttributes attributes = new AudioAttributes();

            public Builder SetUsage(AudioUsageKind usage)
            {
                attributes.Usage = usage;
                return this;
            }

            public AudioAttributes Build() => attributes;
        }
    }

    /// <summary>
    /// Sounds are raw resource ids; Load hands out sound ids from 1 on, Play raises Played with the
    /// resource id of the sound.
    /// </summary>
    public class SoundPool : Java.Lang.Object
    {
        public static event EventHandler<int> Played;

        private readonly Dictionary<int, int> soundToResource = new Dictionary<int, int>();

        public SoundPool(int maxStreams, Stream streamType, int srcQuality)
        {
            MaxStreams = maxStreams;
        }

        public int MaxStreams { get; private set; }

        public int Load(Context context, int resId, int priority)
        {
            lock (soundToResource)
            {
                int soundId = soundToResource.Count + 1;
                soundToResource[soundId] = resId;
                return soundId;
            }
        }

        public int Play(int soundID, float leftVolume, float rightVolume, int priority, int loop, float rate)
        {
            int resId;
            lock (soundToResource)
            {
                if (!soundToResource.TryGetValue(soundID, out resId))
                    return 0;
            }
            Played?.Invoke(this, resId);
            return soundID;
        }

        public void Release()
        {
            lock (soundToResource)
                soundToResource.Clear();
        }

        public class Builder : Java.Lang.Object
        {
            private int maxStreams = 1;

            public Builder SetMaxStreams(int maxStreams)
            {
                this.maxStreams = maxStreams;
                return this;
            }

            public Builder SetAudioAttributes(AudioAttributes attributes) => this;

            public SoundPool Build() => new SoundPool(maxStreams, Stream.Notification, 0);
        }
    }

    public enum Orientation
    {
        Undefined = 0,
        Normal = 1,
        FlipHorizontal = 2,
        Rotate180 = 3,
        FlipVertical = 4,
        Transpose = 5,
        Rotate90 = 6,
        Transverse = 7,
        Rotate270 = 8
    }

    /// <summary>
    /// The host's photos carry no EXIF block, so every attribute reads as its default.
    /// </summary>
    public class ExifInterface : Java.Lang.Object
    {
        public const string TagOrientation = "Orientation";

        public ExifInterface(string filename)
        {
            if (!System.IO.File.Exists(filename))
                throw new Java.IO.IOException("File not found: " + filename);
        }

        public int GetAttributeInt(string tag, int defaultValue) => defaultValue;
    }
}
