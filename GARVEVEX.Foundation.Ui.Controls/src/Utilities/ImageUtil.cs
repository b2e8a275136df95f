/*
 * Returns image sources, names or file sources, with an option to give iOS nothing while Android
 * always gets the image.
 */
using Xamarin.Forms;

namespace GARVEVEX.Foundation.Ui.Controls.Utilities
{
    public class ImageUtil
    {
        public static ImageSource GetImageSource(string imageName, bool iOSSkip = false)
        {
            // Both FromFile calls run before the platform is chosen; with iOSSkip set, the result
            // on iOS is null.
            return ExtDevice.OnPlatform<ImageSource>(iOSSkip ? null : ImageSource.FromFile(imageName),
                ImageSource.FromFile(imageName));
        }

        public static string GetString(string imageName, bool iOSSkip = false)
        {
            return ExtDevice.OnPlatform(iOSSkip ? "" : imageName, imageName);
        }

        public static FileImageSource GetFileImageSource(string imageName, bool iOSSkip = false)
        {
            // A null or empty name returns null before any platform check.
            if (string.IsNullOrEmpty(imageName))
                return null;

            var fileName = ExtDevice.OnPlatform(imageName, imageName);

            return (FileImageSource) ExtDevice.OnPlatform(iOSSkip ? null : fileName, fileName);
        }
    }
}
