// Stand-in for Android.Graphics (Bitmap, BitmapFactory, Matrix, Canvas, Paint, Color, Rect) as the
// Foundation picture service (GARVEVEX.Foundation.Core.Droid) calls it. Bitmaps are ARGB pixel arrays; the host's one codec
// is PNG, so every compress format is written as PNG and BitmapFactory reads PNG (8-bit RGB/RGBA).
// The host has no fonts: text is measured as cells of 0.6 x 1 text size, each glyph drawn filled.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace Android.Graphics
{
    public sealed partial class Bitmap
    {
        private int[] pixels;

        private Bitmap(int width, int height, Config config)
        {
            Width = width;
            Height = height;
            config_ = config;
            pixels = new int[width * height];
        }

        private readonly Config config_;

        public int Width { get; }

        public int Height { get; }

        public Config GetConfig() => config_;

        public sealed class Config : Java.Lang.Object
        {
            public static Config Argb8888 { get; } = new Config();
        }

        public sealed class CompressFormat : Java.Lang.Object
        {
            public static CompressFormat Jpeg { get; } = new CompressFormat();
            public static CompressFormat Png { get; } = new CompressFormat();
        }

        public void GetPixels(int[] outPixels, int offset, int stride, int x, int y, int width, int height)
        {
            // There is no bounds check. A rectangle reaching past the right edge reads into the
            // next row instead of failing, where Android throws IllegalArgumentException for a
            // rectangle outside the bitmap.
            for (int r = 0; r < height; r++)
                Array.Copy(pixels, (y + r) * Width + x, outPixels, offset + r * stride, width);
        }

        public void SetPixels(int[] inPixels, int offset, int stride, int x, int y, int width, int height)
        {
            for (int r = 0; r < height; r++)
                Array.Copy(inPixels, offset + r * stride, pixels, (y + r) * Width + x, width);
        }

        internal int GetPixel(int x, int y) => pixels[y * Width + x];

        internal void SetPixel(int x, int y, int color) => pixels[y * Width + x] = color;

        /// <summary>
        /// A width or height of zero gives an empty bitmap here, where Android throws
        /// IllegalArgumentException.
        /// </summary>
        public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(width, height, config);

        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
        {
            var m = new Matrix();
            m.PostScale((float)dstWidth / src.Width, (float)dstHeight / src.Height);
            return CreateBitmap(src, 0, 0, src.Width, src.Height, m, filter, dstWidth, dstHeight);
        }

        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
        {
            // The result is the bounding box of the transformed source rectangle.
            var corners = new[] { m.Map(0, 0), m.Map(width, 0), m.Map(0, height), m.Map(width, height) };
            int w = (int)Math.Round(corners.Max(c => c.X) - corners.Min(c => c.X));
            int h = (int)Math.Round(corners.Max(c => c.Y) - corners.Min(c => c.Y));
            return CreateBitmap(source, x, y, width, height, m, filter, w, h);
        }

        private static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter, int w, int h)
        {
            var corners = new[] { m.Map(0, 0), m.Map(width, 0), m.Map(0, height), m.Map(width, height) };
            float minX = corners.Min(c => c.X), minY = corners.Min(c => c.Y);
            var inverse = m.Invert();
            var result = new Bitmap(Math.Max(w, 1), Math.Max(h, 1), source.config_);
            for (int dy = 0; dy < result.Height; dy++)
            {
                for (int dx = 0; dx < result.Width; dx++)
                {
                    // Samples the nearest source pixel whether or not filter is set, where Android
                    // filters bilinearly when it is true.
                    var s = inverse.Map(dx + minX + 0.5f, dy + minY + 0.5f);
                    // Points outside the source are clamped to its edge pixels, so the corners of
                    // a rotated result repeat edge colours where Android leaves them transparent.
                    int sx = Math.Clamp((int)Math.Floor(s.X), 0, width - 1);
                    int sy = Math.Clamp((int)Math.Floor(s.Y), 0, height - 1);
                    result.SetPixel(dx, dy, source.GetPixel(x + sx, y + sy));
                }
            }
            return result;
        }

        /// <summary>
        /// Writes the bitmap as PNG (8-bit RGBA) whatever the format asked for.
        /// </summary>
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            // The quality argument is never read; Android uses it when writing JPEG.
            var raw = new MemoryStream();
            for (int r = 0; r < Height; r++)
            {
                raw.WriteByte(0);
                for (int c = 0; c < Width; c++)
                {
                    int p = pixels[r * Width + c];
                    raw.WriteByte((byte)(p >> 16));
                    raw.WriteByte((byte)(p >> 8));
                    raw.WriteByte((byte)p);
                    raw.WriteByte((byte)(p >> 24));
                }
            }
            var data = new MemoryStream();
            using (var z = new ZLibStream(data, CompressionLevel.Optimal, true))
                raw.WriteTo(z);
            stream.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            var ihdr = new byte[13];
            WriteInt(ihdr, 0, Width);
            WriteInt(ihdr, 4, Height);
            ihdr[8] = 8;
            ihdr[9] = 6;
            Png.WriteChunk(stream, "IHDR", ihdr);
            Png.WriteChunk(stream, "IDAT", data.ToArray());
            Png.WriteChunk(stream, "IEND", new byte[0]);
            return true;
        }

        private static void WriteInt(byte[] b, int i, int v)
        {
            b[i] = (byte)(v >> 24);
            b[i + 1] = (byte)(v >> 16);
            b[i + 2] = (byte)(v >> 8);
            b[i + 3] = (byte)v;
        }

        internal static Bitmap FromPixels(int width, int height, int[] argb) => new Bitmap(width, height, Config.Argb8888) { pixels = argb };
    }

    internal static class Png
    {
        private static readonly uint[] crcTable = Enumerable.Range(0, 256).Select(n =>
        {
            uint c = (uint)n;
            for (int k = 0; k < 8; k++)
                c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
            return c;
        }).ToArray();

        public static void WriteChunk(Stream s, string type, byte[] data)
        {
            var head = new byte[8];
            head[0] = (byte)(data.Length >> 24);
            head[1] = (byte)(data.Length >> 16);
            head[2] = (byte)(data.Length >> 8);
            head[3] = (byte)data.Length;
            for (int i = 0; i < 4; i++)
                head[4 + i] = (byte)type[i];
            s.Write(head);
            s.Write(data);
            uint crc = 0xFFFFFFFF;
            foreach (byte b in head.Skip(4).Concat(data))
                crc = crcTable[(crc ^ b) & 0xFF] ^ (crc >> 8);
            crc ^= 0xFFFFFFFF;
            s.Write(new[] { (byte)(crc >> 24), (byte)(crc >> 16), (byte)(crc >> 8), (byte)crc });
        }

        private static int ReadInt(byte[] b, int i) => (b[i] << 24) | (b[i + 1] << 16) | (b[i + 2] << 8) | b[i + 3];

        /// <summary>
        /// Reads the size and, unless boundsOnly, the pixels of an 8-bit RGB or RGBA PNG; null when
        /// the data is no such image.
        /// </summary>
        public static Bitmap Read(byte[] b, int offset, int length, BitmapFactory.Options options)
        {
            if (length < 33 || b[offset + 1] != 'P' || b[offset + 2] != 'N' || b[offset + 3] != 'G')
                return null;
            int pos = offset + 8, end = offset + length, width = 0, height = 0, channels = 4;
            var idat = new MemoryStream();
            while (pos + 8 <= end)
            {
                int len = ReadInt(b, pos);
                string type = System.Text.Encoding.ASCII.GetString(b, pos + 4, 4);
                if (type == "IHDR")
                {
                    width = ReadInt(b, pos + 8);
                    height = ReadInt(b, pos + 12);
                    if (b[pos + 16] != 8 || (b[pos + 17] != 6 && b[pos + 17] != 2))
                        return null;
                    channels = b[pos + 17] == 6 ? 4 : 3;
                }
                else if (type == "IDAT")
                    idat.Write(b, pos + 8, len);
                pos += 12 + len;
            }
            if (options != null)
            {
                options.OutWidth = width;
                options.OutHeight = height;
                if (options.InJustDecodeBounds)
                    return null;
            }
            var raw = new MemoryStream();
            idat.Position = 0;
            using (var z = new ZLibStream(idat, CompressionMode.Decompress))
                z.CopyTo(raw);
            var data = raw.ToArray();
            int stride = width * channels;
            var prev = new byte[stride];
            var argb = new int[width * height];
            for (int r = 0; r < height; r++)
            {
                int f = data[r * (stride + 1)];
                var line = new byte[stride];
                Array.Copy(data, r * (stride + 1) + 1, line, 0, stride);
                for (int i = 0; i < stride; i++)
                {
                    int a = i >= channels ? line[i - channels] : 0, up = prev[i], c = i >= channels ? prev[i - channels] : 0;
                    int pr = a + up - c, pa = Math.Abs(pr - a), pb = Math.Abs(pr - up), pc = Math.Abs(pr - c);
                    int add = f switch { 1 => a, 2 => up, 3 => (a + up) / 2, 4 => pa <= pb && pa <= pc ? a : pb <= pc ? up : c, _ => 0 };
                    line[i] = (byte)(line[i] + add);
                }
                for (int c2 = 0; c2 < width; c2++)
                {
                    int i = c2 * channels;
                    int alpha = channels == 4 ? line[i + 3] : 255;
                    argb[r * width + c2] = (alpha << 24) | (line[i] << 16) | (line[i + 1] << 8) | line[i + 2];
                }
                prev = line;
            }
            // A sample size above 1 divides the size as given, where Android rounds it down to a
            // power of two. The shrink goes through the nearest-pixel scaling of
            // CreateScaledBitmap.
            int scale = Math.Max(options?.InSampleSize ?? 1, 1);
            var bitmap = Bitmap.FromPixels(width, height, argb);
            return scale > 1 ? Bitmap.CreateScaledBitmap(bitmap, Math.Max(width / scale, 1), Math.Max(height / scale, 1), false) : bitmap;
        }
    }

    public static class BitmapFactory
    {
        public class Options : Java.Lang.Object
        {
            public bool InJustDecodeBounds { get; set; }
            public int InSampleSize { get; set; }
            public int OutWidth { get; set; }
            public int OutHeight { get; set; }
        }

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length) => Png.Read(data, offset, length, null);

        public static Bitmap DecodeFile(string pathName, Options opts)
        {
            var data = File.ReadAllBytes(pathName);
            return Png.Read(data, 0, data.Length, opts);
        }
    }

    public struct Color
    {
        private readonly int argb;

        private Color(int argb)
        {
            this.argb = argb;
        }

        public static Color White => new Color(unchecked((int)0xFFFFFFFF));

        public int ToArgb() => argb;

        public static int GetRedComponent(int color) => (color >> 16) & 0xFF;

        public static int GetGreenComponent(int color) => (color >> 8) & 0xFF;

        public static int GetBlueComponent(int color) => color & 0xFF;

        /// <summary>
        /// "#RRGGBB" or "#AARRGGBB".
        /// </summary>
        public static Color ParseColor(string colorString)
        {
            // Only hex forms are read here. Colour names that Android accepts fail, and a hex
            // string of another length is taken as is with no alpha added, where Android throws.
            uint v = Convert.ToUInt32(colorString.TrimStart('#'), 16);
            return new Color(unchecked((int)(colorString.Length == 7 ? v | 0xFF000000 : v)));
        }
    }

    public class Matrix : Java.Lang.Object
    {
        // x' = a*x + b*y + c, y' = d*x + e*y + f
        private float a = 1, b, c, d, e = 1, f;

        private void PostConcat(float na, float nb, float nc, float nd, float ne, float nf)
        {
            float a2 = na * a + nb * d, b2 = na * b + nb * e, c2 = na * c + nb * f + nc;
            float d2 = nd * a + ne * d, e2 = nd * b + ne * e, f2 = nd * c + ne * f + nf;
            (a, b, c, d, e, f) = (a2, b2, c2, d2, e2, f2);
        }

        public bool PostRotate(float degrees)
        {
            double r = degrees * Math.PI / 180;
            float cos = (float)Math.Round(Math.Cos(r), 6), sin = (float)Math.Round(Math.Sin(r), 6);
            PostConcat(cos, -sin, 0, sin, cos, 0);
            return true;
        }

        public bool PostScale(float sx, float sy)
        {
            PostConcat(sx, 0, 0, 0, sy, 0);
            return true;
        }

        internal (float X, float Y) Map(float x, float y) => (a * x + b * y + c, d * x + e * y + f);

        internal Matrix Invert()
        {
            float det = a * e - b * d;
            return new Matrix { a = e / det, b = -b / det, c = (b * f - c * e) / det, d = -d / det, e = a / det, f = (c * d - a * f) / det };
        }
    }

    public class Rect : Java.Lang.Object
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;

        public int Width() => Right - Left;

        public int Height() => Bottom - Top;
    }

    public class Paint : Java.Lang.Object
    {
        public enum Align
        {
            Left = 0,
            Center = 1,
            Right = 2
        }

        public float TextSize { get; set; } = 12;

        /// <summary>
        /// The default here is zero, fully transparent, where a new Android Paint draws black.
        /// </summary>
        public Color Color { get; set; }

        public Align TextAlign { get; set; }

        /// <summary>
        /// These are fixed fractions of the text size, where Android takes ascent and descent from
        /// the typeface's metrics.
        /// </summary>
        public float Ascent() => -0.8f * TextSize;

        public float Descent() => 0.2f * TextSize;

        public void GetTextBounds(string text, int start, int end, Rect bounds)
        {
            bounds.Left = 0;
            bounds.Right = (int)Math.Round((end - start) * 0.6f * TextSize);
            bounds.Top = (int)Math.Round(Ascent());
            bounds.Bottom = (int)Math.Round(Descent());
        }
    }

    public class Canvas : Java.Lang.Object
    {
        private readonly Bitmap bitmap;

        public Canvas(Bitmap bitmap)
        {
            this.bitmap = bitmap;
        }

        public int Width => bitmap.Width;

        public int Height => bitmap.Height;

        public void DrawText(string text, float x, float y, Paint paint)
        {
            float cell = 0.6f * paint.TextSize, width = text.Length * cell;
            float left = paint.TextAlign == Paint.Align.Center ? x - width / 2 : paint.TextAlign == Paint.Align.Right ? x - width : x;
            for (int i = 0; i < text.Length; i++)
            {
                if (char.IsWhiteSpace(text[i]))
                    continue;
                for (int py = (int)(y + paint.Ascent()); py < (int)y; py++)
                    for (int px = (int)(left + i * cell); px < (int)(left + (i + 1) * cell) - 1; px++)
                        if (px >= 0 && py >= 0 && px < bitmap.Width && py < bitmap.Height)
                            bitmap.SetPixel(px, py, paint.Color.ToArgb());
            }
        }
    }
}
