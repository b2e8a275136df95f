/*
 * Caches the platform's named font sizes, measured once for a Label, plus three sizes halfway
 * between neighbouring ones.
 */
using Xamarin.Forms;

namespace GARVEVEX.Foundation.Ui.Controls.Utilities
{
    public static class FontUtil
    {
        static FontUtil()
        {
            var l = new Label();
            Micro = Device.GetNamedSize(NamedSize.Micro, l);
            Small = Device.GetNamedSize(NamedSize.Small, l);
            Medium = Device.GetNamedSize(NamedSize.Medium, l);
            Large = Device.GetNamedSize(NamedSize.Large, l);

            // Each in-between size is the mean of its neighbours; e.g. Small 14 and Medium 17
            // would give MediumSmall 15.5.
            Tiny = (Micro + Small)/2f;
            MediumSmall = (Small + Medium)/2f;
            MediumLarge = (Medium + Large)/2f;
        }

        public static double Micro { get; private set; }
        public static double Tiny { get; private set; }
        public static double Small { get; private set; }
        public static double MediumSmall { get; private set; }
        public static double Medium { get; private set; }
        public static double MediumLarge { get; private set; }
        public static double Large { get; private set; }
    }
}
