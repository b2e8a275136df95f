/*
 * Decodes, transforms and re-encodes images as byte arrays for the shared picture service using
 * Android Bitmap APIs. Each public transform decodes its input, builds a new bitmap by scaling,
 * rotating or redrawing pixels or text, and hands it to CompressBitmap, which encodes JPEG or PNG
 * bytes in memory. ImportImage combines a coarse subsampled decode with an exact downscale, the
 * EXIF rotation and an optional thumbnail bounded by ThumbHeight. ScaleImage lends ScalePngImage
 * to the base class as its resize step.
 */
using System;
using System.IO;
using Android.Graphics;
using GARVEVEX.Foundation.Core.Attributes;
using GARVEVEX.Foundation.Core.Extensions;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.Services;
using GARVEVEX.Foundation.Core.UnityExt;
using ExifInterface = Android.Media.ExifInterface;
using File = System.IO.File;
using Orientation = Android.Media.Orientation;

namespace GARVEVEX.Foundation.Core.Droid.Services
{
	public class DroidPictureService : PictureServiceBase, IPictureService
	{
        /// <summary>
        /// Output height for GetThumbFromImage, and the side of the square that bounds thumbnails
        /// in ImportImage.
        /// </summary>
        public const int ThumbHeight = 200;
        #region Private member methods
        private ILoggerService Logger => Resolver.Resolve<ILoggerService>();
        #endregion

        #region Public member methods
        [Preserve]
		public DroidPictureService()
		{
		}

		/// <summary>
		/// Turns every pixel whose red, green and blue are all zero into opaque white, whatever its
		/// alpha, then re-encodes as JPEG at quality 100. Fully transparent pixels stored with zero
		/// colour channels become white as well.
		/// </summary>
		public byte[] ForceWhiteBackground(byte[] image)
		{
			var sourceBitmap = BitmapFactory.DecodeByteArray(image, 0, image.Length);
			
			int[] imgPixels = new int[sourceBitmap.Width * sourceBitmap.Height];
			sourceBitmap.GetPixels(imgPixels, 0, sourceBitmap.Width, 0, 0, sourceBitmap.Width, sourceBitmap.Height);
			 
			for (int i = 0; i < imgPixels.Length; i++)
			{
				int redValue = Color.GetRedComponent(imgPixels[i]);
				int greenValue = Color.GetGreenComponent(imgPixels[i]);
				int blueValue = Color.GetBlueComponent(imgPixels[i]);
				if(redValue == 0 && greenValue == 0 && blueValue == 0)
                {
					imgPixels[i] = Color.White.ToArgb();
                }
			}

			// The new pixels go into a fresh bitmap of the same size and config; the decoded
			// source is not modified.
			Bitmap copyBitmap = Bitmap.CreateBitmap(sourceBitmap.Width, sourceBitmap.Height, sourceBitmap.GetConfig());
			copyBitmap.SetPixels(imgPixels, 0, sourceBitmap.Width, 0, 0, sourceBitmap.Width, sourceBitmap.Height);

			return CompressBitmap(ref copyBitmap, Bitmap.CompressFormat.Jpeg, 100);
		}

		/// <summary>
		/// Scales to a height of 200 before rotating, so with rotate the output is 200 wide. For
		/// example, a 400x300 source with rotate gives ccr 1.33, scales to 266x200, and after the
		/// 90° turn ends up 200x266.
		/// </summary>
		public byte[] GetThumbFromImage(byte[] image, bool rotate)
		{
			var sourceBitmap = BitmapFactory.DecodeByteArray(image, 0, image.Length);
			 
			// Get aspect ratio
			float ccr = (float)sourceBitmap.Width / sourceBitmap.Height;
			// Width follows the aspect ratio and is truncated: a 300x400 source gives ccr 0.75 and
			// a 150x200 thumbnail.
			var thumbBmp = Bitmap.CreateScaledBitmap(sourceBitmap, (int) (ThumbHeight * ccr), ThumbHeight, false);

			var matrix = new Matrix();
			matrix.PostRotate(rotate ? 90 : 0);

			var bmpRotated = Bitmap.CreateBitmap(thumbBmp, 0, 0, thumbBmp.Width, thumbBmp.Height, matrix, true);

            return CompressBitmap(ref bmpRotated, Bitmap.CompressFormat.Jpeg, 100);
		}

		/// <summary>
		/// Fills image with JPEG bytes at quality 80 and, when generateThumb is set, thumb with
		/// JPEG bytes at quality 100. A blank fileName returns at once and leaves both ref arrays
		/// unchanged. With resize, the image is shrunk to fit within a maxResolution square.
		/// </summary>
		public void ImportImage(string fileName, ref byte[] image, ref byte[] thumb, int maxResolution, bool resize = true, bool generateThumb = true)
		{
			if (string.IsNullOrWhiteSpace(fileName))
				return;

			// A bounds-only decode reads the dimensions without allocating pixels.
			var options = new BitmapFactory.Options { InJustDecodeBounds = true };
			BitmapFactory.DecodeFile(fileName, options);
			              
			int width = options.OutWidth;
			int height = options.OutHeight;
			int scale = 1;

			// Halves both sides while both halves stay at or above maxResolution, adding one to
			// scale per halving. Example: 4000x3000 with maxResolution 1000 goes to 2000x1500
			// (scale 2) and then stops, because 750 < 1000; InSampleSize 2 then decodes at
			// 2000x1500.
			while (true)
			{
			    if (width / 2 < maxResolution || height / 2 < maxResolution)
			        break;

			    width /= 2;
			    height /= 2;
			    scale++;
			}

			options = new BitmapFactory.Options { InSampleSize = scale };

			var sourceBitmap = BitmapFactory.DecodeFile(fileName, options);
			var matrix = new Matrix();

			// Continuing the example: 1000/2000 = 0.5 and 1000/1500 ≈ 0.67, so res1 is 0.5 and the
			// output is 1000x750.
			double wr = ((double)maxResolution) / sourceBitmap.Width;
			double hr = ((double)maxResolution) / sourceBitmap.Height;
			var res1 = (float)Math.Min(wr, hr);

			// Only shrinks. A res1 of 1 or more keeps the decoded size, and resize false skips
			// scaling altogether.
			if(res1 < 1 & resize)
				matrix.PostScale(res1, res1);

			var exif = new ExifInterface(fileName);

			// A missing orientation tag defaults to Normal, which falls into the default case and
			// adds no rotation.
			int orientation = exif.GetAttributeInt(ExifInterface.TagOrientation, (int)Orientation.Normal);

			  
			// Each rotation is appended after the scale in the same matrix, so one CreateBitmap
			// call both scales and rotates.
			switch (orientation)
			{  
			    case (int)Orientation.Rotate180:
			        matrix.PostRotate(180);
			        break;
			    case (int)Orientation.FlipVertical:
			        matrix.PostRotate(180);
			        break;
			    case (int)Orientation.Transpose:
			        matrix.PostRotate(90);
			        break;
			    case (int)Orientation.Rotate90:
			        matrix.PostRotate(90);
			        break;
			    case (int)Orientation.Transverse:
			        matrix.PostRotate(-90);
			        break;
			    case (int)Orientation.Rotate270:
			        matrix.PostRotate(-90);
			        break;
			    default:
			        break;
			}

			var rotatedBmp = Bitmap.CreateBitmap(sourceBitmap, 0, 0, sourceBitmap.Width, sourceBitmap.Height, matrix, true);

			image = CompressBitmap(ref rotatedBmp, Bitmap.CompressFormat.Jpeg, 80);
			
			if (generateThumb)
			{
				matrix = new Matrix();

				// Fits the rotated image into a ThumbHeight square. For 1000x750, min(0.2, 0.267)
				// = 0.2 gives 200x150. Images under 200 pixels on both sides are scaled up.
				float ccr = (float)Math.Min((double)ThumbHeight / rotatedBmp.Width, (double)ThumbHeight / rotatedBmp.Height);
				matrix.PostScale(ccr, ccr);

				var bmpRotated = Bitmap.CreateBitmap(rotatedBmp, 0, 0, rotatedBmp.Width, rotatedBmp.Height, matrix, true);
                thumb = CompressBitmap(ref bmpRotated, Bitmap.CompressFormat.Jpeg, 100);
			}
		}

        /// <summary>
        /// Shrinks a PNG so its longer side is at most maxPixels, keeps the aspect ratio with
        /// truncation, and re-encodes it as PNG. When no scaling is needed, the input array itself
        /// is returned. Example: 1200x400 with maxPixels 600 gives 600x200. Square images take the
        /// height branch.
        /// </summary>
        public byte[] ScalePngImage(byte[] pngImageBytes, int maxPixels)
        {
            var sourceBitmap = BitmapFactory.DecodeByteArray(pngImageBytes, 0, pngImageBytes.Length);

			int newWidth = sourceBitmap.Width;
			int newHeight = sourceBitmap.Height;

			// Check if we need to scale
			if(newWidth > newHeight)
            {
				if(newWidth > maxPixels)
                {
					newHeight = (int)(newHeight * maxPixels / (double)newWidth);
					newWidth = maxPixels;
                }
            }
			else
            {
				if (newHeight > maxPixels)
				{
					newWidth = (int)(newWidth * maxPixels / (double)newHeight);
					newHeight = maxPixels;
				}
			}

			// Do we need to scale?
			if((sourceBitmap.Width != newWidth) || (sourceBitmap.Height != newHeight))
            {
				var scaledBitmap = Bitmap.CreateScaledBitmap(sourceBitmap, newWidth, newHeight, false);
				int compressQuality = 100;
				var byteArray= CompressBitmap(ref scaledBitmap, Bitmap.CompressFormat.Png, compressQuality);
				Logger.Information($"Scaled signature image from {sourceBitmap.Width}x{sourceBitmap.Height} to {newWidth}x{newHeight} ({pngImageBytes.Length} bytes to {byteArray.Length} bytes)");
				return byteArray;
			}

			return pngImageBytes;
        }

		public void RemoveImageFile(string filePath)
		{
			File.Delete(filePath);
		}

		/// <summary>
		/// Decodes the JPEG bytes and re-encodes them at quality 80 into filename, creating its
		/// directory first and overwriting any existing file. Any failure, including a failed
		/// compress, is logged and returns false.
		/// </summary>
		public bool SaveJpgImageToFile(byte[] jpgImageBytes, string filename)
		{
			try
			{
				var bitmap = BitmapFactory.DecodeByteArray(jpgImageBytes, 0, jpgImageBytes.Length);
				Directory.CreateDirectory(System.IO.Path.GetDirectoryName(filename));
				using (FileStream fileOutputStream = new FileStream(filename, FileMode.Create))
				{
					if (bitmap.Compress(Bitmap.CompressFormat.Jpeg, 80, fileOutputStream))
					{
						fileOutputStream.Flush();
					}
					else
					{
						throw new Exception("Cannot compress image");
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				Logger.Error(ex, "Unable to save JPG image file");
				return false;
			}
		}

        /// <summary>
        /// Splits the text on Environment.NewLine, dropping empty lines, and renders it into a
        /// width by height PNG. The text size comes from SetTextSizeToFit, and the lines are
        /// centred as one block.
        /// </summary>
        public byte[] ConvertTextToImage(string text, int width, int height, string textColorHex)
        {
            var myBitmap = Bitmap.CreateBitmap(width, height, Bitmap.Config.Argb8888);
            var bg = new Canvas(myBitmap);

            var paint = new Paint();
            var lines = text.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

            // Set text size so that that it will fit into a box the size of the image
            SetTextSizeToFit(paint, width, height, lines);

            // Center the text vertically and horizontally
            float xPos = bg.Width / 2f;
            // Ascent is negative, so subtracting the average of descent and ascent moves the
            // baseline until a single line's glyphs are centred on the middle.
            float yPos = (bg.Height / 2f) - ((paint.Descent() + paint.Ascent()) / 2f);

            paint.Color = Color.ParseColor(textColorHex);
            paint.TextAlign = Paint.Align.Center;

            // Draw multiline text centered horizontally and vertically
            // Ref: https://stackoverflow.com/questions/8251874/vertically-center-multi-line-text-to-a-center-of-a-canvas
            if (lines != null && lines.Length > 0)
            {
                // y = middle of bitmap - (number of lines-1) / 2 * (textSize + lineDistance)
                var y = yPos - (((lines.Length - 1) / 2f) * (paint.TextSize + 5f));
                // Lines are spaced by the text size plus 5 pixels. With three lines at size 20,
                // the first baseline sits 25 above yPos and each next one is 25 lower.
                for (var i = 0; i < lines.Length; i++)
                {
                    bg.DrawText(lines[i], xPos, y + (i * (paint.TextSize + 5f)), paint);
                }
            }

            byte[] bitmapData = CompressBitmap(ref myBitmap, Bitmap.CompressFormat.Png, 80);
            return bitmapData;
        }
		#endregion

		#region Private member methods
		/// <summary>
		/// Compression errors are logged, not thrown, so on failure the method returns whatever
		/// bytes were written, possibly an empty array. The ref parameter is never reassigned here.
		/// </summary>
		private byte[] CompressBitmap(ref Bitmap bitmap, Bitmap.CompressFormat format, int quality)
		{
			using (var outStream = new MemoryStream())
            {
				try
                {
					bitmap.Compress(format, quality, outStream);
                }
				catch (Exception ex)
                {
					Logger.Error("Cannot compress image: " + ex);
                }
				return outStream.ToArray();
			}
        }

		/// <summary>
		/// Measures every line at size 48, then scales linearly so the widest line fills 90% of
		/// desiredWidth and the tallest line height times the line count fills 90% of
		/// desiredHeight, keeping the smaller size. Example: a widest line of 200 px in a 400 wide
		/// image gives 48*360/200 = 86.4; a tallest line of 30 px, with two lines in a 300 high
		/// image, gives 48*270/60 = 216; the result is 86.4. With no lines the size stays at 48.
		/// </summary>
		static void SetTextSizeToFit(Paint paint, float desiredWidth, float desiredHeight, string[] lines)
		{
			// Given any TextSize, find the width/height of given text, and use ratios to find the text size that will fit into the requested width/height
			const float testTextSize = 48f;
			paint.TextSize = testTextSize;
			int actualWidth = 0;
			int actualHeight = 0;
			if (lines == null || lines.Length == 0)
			{
				return;
			}
			Rect bounds = new Rect();
			foreach (var line in lines)
			{
				paint.GetTextBounds(line, 0, line.Length, bounds);
				actualWidth = Math.Max(bounds.Width(), actualWidth);
				actualHeight = Math.Max(bounds.Height(), actualHeight);
			}
			var widthSize = testTextSize * (desiredWidth * 0.9f) / actualWidth;
			var heigthSize = testTextSize * (desiredHeight * 0.9f) / (actualHeight * lines.Length);
			paint.TextSize = Math.Min(widthSize, heigthSize);
		}
        /// <summary>
        /// Resize Image
        /// </summary>
        /// <param name="image"></param>
        /// <param name="maxSizeInKiloBytes">Max size in KB</param>
        /// <param name="maxPixelsBoundary">Longer dimension of image cannot be greater than this amount</param>
        /// <param name="stepSize">Amount to reduce the percentage of quality when it fails to meet the size threshold</param>
        /// <returns></returns>
        public byte[] ScaleImage(byte[] image, int maxSizeInKiloBytes, int maxPixelsBoundary, int stepSize)
        {
            // The base implementation drives the size and quality loop and calls ScalePngImage
            // when it needs pixel downscaling.
            return base.ScaleImage(image, maxSizeInKiloBytes, maxPixelsBoundary, stepSize, ScalePngImage);
        }
        #endregion
    }
}
