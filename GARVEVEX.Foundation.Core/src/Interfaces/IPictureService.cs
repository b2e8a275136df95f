namespace GARVEVEX.Foundation.Core.Interfaces
{
    /// <summary>
    /// Images pass as raw byte arrays throughout, and ScaleImage reads and writes JPG only.
    /// </summary>
    public interface IPictureService
    {
        /// <summary>
        /// image and thumb are ref, so the call replaces the caller's arrays. maxResolution applies
        /// when resize is true, and thumb is filled only when generateThumb is true.
        /// </summary>
        void ImportImage(string fileName, ref byte[] image, ref byte[] thumb, int maxResolution, bool resize = true,
            bool generateThumb = true);

        byte[] GetThumbFromImage(byte[] image, bool rotate);
        byte[] ForceWhiteBackground(byte[] image);
        /// <summary>
        /// maxPixels bounds the PNG's size.
        /// </summary>
        byte[] ScalePngImage(byte[] pngImageBytes, int maxPixels);

        /// <summary>
        /// Removes the file at filePath
        /// </summary>
        /// <param name="filePath"></param>
        void RemoveImageFile(string filePath);

        /// <summary>
        /// Saves a jpg to fileNam
        /// </summary>
        /// <param name="jpgImageBytes"></param>
        /// <param name="filename"></param>
        /// <returns></returns>
        bool SaveJpgImageToFile(byte[] jpgImageBytes, string filename);

        /// <summary>
        /// Creates a byte array representing a jpeg with the given text in it.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="width">pixels</param>
        /// <param name="height">pixels</param>
        /// <param name="textColorHex">"#xxxxxx"</param>
        /// <returns></returns>
        byte[] ConvertTextToImage(string text, int width, int height, string textColorHex);

        /// <summary>
        /// Replaces GARVEVEX.Android ScaleImage (SKBitmap-based).
        /// Input/output is JPG for now because it the format we use.
        /// </summary>
        /// <param name="image"></param>
        /// <param name="maxSizeInKiloBytes"></param>
        /// <param name="maxPixelsBoundary">Typically 1024, 800, 600, 450, 300, 150 or 75</param>
        /// <param name="stepSize">Typically 20 representing 0-20</param>
        /// <returns></returns>
        byte[] ScaleImage(byte[] image, int maxSizeInKiloBytes, int maxPixelsBoundary, int stepSize);
    }
}
