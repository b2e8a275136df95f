/*
 * Android sound feedback contract: load raw sound resources, play good or bad beeps either as
 * system tones or as loaded sounds, and release the audio resources when done.
 */
using System.Collections.Generic;
using Android.Media;

namespace GARVEVEX.Foundation.Core.Droid.Interfaces
{
    public interface IDroidToneService
    {
        void LoadSounds(ICollection<int> soundIds);
        void GoodBeep();
        void BadBeep();
        bool AggressiveTones { get; set; }
        int AggressiveBad { get; set; }
        int AggressiveGood { get; set; }
        void PlaySound(int soundId);
        void PlayTone(Tone toneId);
        void Release();
    }
}
