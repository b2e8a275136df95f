// Stands in for Xamarin.Essentials.Vibration and FeatureNotSupportedException: the host has no vibrator,
// so a vibration is written to the console.
using System;

namespace Xamarin.Essentials
{
    public static class Vibration
    {
        public static void Vibrate(double duration)
        {
            Console.WriteLine("[vibrate " + duration + " ms]");
        }
    }

    public class FeatureNotSupportedException : NotSupportedException
    {
        public FeatureNotSupportedException(string message) : base(message)
        {
        }
    }
}
