/*
 * Plays short feedback sounds on Android. When AggressiveTones is off they are ToneGenerator tones
 * on the notification stream; when it is on they are raw resources preloaded into a SoundPool.
 * LoadSounds rebuilds the pool and fills a map from resource id to pool sound id on a background
 * task, so PlaySound does nothing for resources not yet in the map. The task and the callers share
 * that map, so every access locks it.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Media;
using GARVEVEX.Foundation.Core.Attributes;
using GARVEVEX.Foundation.Core.Droid.Interfaces;
using Resource = GARVEVEX.Foundation.Core.Droid.Resources.Resource;
using Stream = Android.Media.Stream;

namespace GARVEVEX.Foundation.Core.Droid.Services
{
    public class DroidToneService : IDroidToneService
    {
        public bool AggressiveTones { get; set; }
        public int AggressiveBad { get; set; } = Resource.Raw.aggressiveGood;
        public int AggressiveGood { get; set; } = Resource.Raw.aggressiveGood;

        /// <summary>
        /// Maps raw resource ids to the ids returned by SoundPool.Load; every read and write locks
        /// on this dictionary.
        /// </summary>
        private Dictionary<int, int> rscIdToSoundId = new Dictionary<int, int>();
        private SoundPool soundPool;
        private ToneGenerator toneGenerator = new ToneGenerator(Stream.Notification, 100);

        [Preserve]
        public DroidToneService()
        {
        }

        /// <summary>
        /// Releases any previous pool and clears the map before building a new pool with one stream
        /// per resource. A null collection leaves soundPool null, so only tones remain playable.
        /// </summary>
        public void LoadSounds(ICollection<int> soundRscIds)
        {
            soundPool?.Release();
            lock (rscIdToSoundId)
            {
                rscIdToSoundId.Clear();
            }
            if (soundRscIds != null)
            {
                if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Lollipop)
                {
                    var aa = new AudioAttributes.Builder()
                        .SetUsage(AudioUsageKind.Notification)
                        .Build();
                    soundPool = new SoundPool.Builder()
                        .SetMaxStreams(soundRscIds.Count)
                        .SetAudioAttributes(aa)
                        .Build();
                }
                else
                {
                    soundPool = new SoundPool(soundRscIds.Count, Stream.Notification, 1);
                }

                // Loading runs off the calling thread, so LoadSounds returns before the map is
                // filled.
                Task.Run(() =>
                {
                    var ctx = Application.Context;
                    foreach (var soundId in soundRscIds)
                    {
                        var droidSoundId = soundPool.Load(ctx, soundId, 1);
                        lock (rscIdToSoundId)
                        {
                            rscIdToSoundId.Add(soundId, droidSoundId);
                        }
                    }
                });
            }
            else
            {
                soundPool = null;
            }
        }

        public void GoodBeep()
        {
            if (!AggressiveTones)
            {
                PlayTone(Tone.PropBeep);
            }
            else
            {
                PlaySound(AggressiveGood);
            }
        }

        public void BadBeep()
        {
            if (!AggressiveTones)
            {
                PlayTone(Tone.PropNack);
            }
            else
            {
                PlaySound(AggressiveBad);
            }
        }

        public void PlaySound(int soundRscId)
        {
            int soundId;
            bool found;
            lock (rscIdToSoundId)
            {
                found = rscIdToSoundId.TryGetValue(soundRscId, out soundId);
            }
            if (found)
            {
                // Plays once (loop 0) at full left and right volume with priority 1.
                soundPool.Play(soundId, 1, 1, 1, 0, 0);
            }
        }

        public void PlayTone(Tone toneId)
        {
            toneGenerator.StartTone(toneId);
        }

        /// <summary>
        /// Frees the tone generator and the current sound pool.
        /// </summary>
        public void Release()
        {
            toneGenerator?.Release();
            soundPool?.Release();
        }
    }
}
