/*
 * Shrinks an encoded image below a kilobyte limit by calling a caller-supplied scale function
 * again and again with a pixel bound that falls by a fixed step on each try.
 */
using GARVEVEX.Foundation.Core.Attributes;
using System;

namespace GARVEVEX.Foundation.Core.Services
{
    public class PictureServiceBase
    {
        [Preserve]
        public PictureServiceBase()
        {

        }

        public byte[] ScaleImage(byte[] image, int maxSizeInKiloBytes, int maxPixelsBoundary, int stepSize, Func<byte[], int, byte[]> scaleFunction)
        {
            var returnArray = new byte[0];
            var desiredSize = maxSizeInKiloBytes * 1024;

            // Null or empty input returns the empty array, and input already under the limit is
            // returned unchanged.
            if (image != null && image.Length != 0)
            {
                if (image.Length < desiredSize)
                {
                    return image;
                }

                var pixels = maxPixelsBoundary;

                // For example, a limit of 100 gives 102400 bytes; with a bound of 1024 and a step
                // of 128, the loop tries 1024, then 896, and so on, and returns the first result
                // that is at or under 102400 bytes.
                do
                {
                    returnArray = scaleFunction(image, pixels);
                    pixels -= stepSize;
                } while (returnArray.Length > desiredSize);
            }

            return returnArray;
        }
    }
}
