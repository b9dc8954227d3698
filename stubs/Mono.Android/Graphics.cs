// Stand-in of Android.Graphics (Mono.Android): colours, typefaces from the app's assets, and bitmaps,
// matrices and JPEG files over SkiaSharp.
using System.IO;
using Android.Content.Res;
using SkiaSharp;

namespace Android.Graphics
{
    public enum TypefaceStyle { Normal = 0 }

    /// <summary>
    /// Has no alpha channel, unlike Android's Color.
    /// </summary>
    public struct Color
    {
        public Color(int r, int g, int b)
        {
            R = (byte)r;
            G = (byte)g;
            B = (byte)b;
        }

        public byte R { get; }
        public byte G { get; }
        public byte B { get; }

        public static Color Black => new Color(0, 0, 0);
        public static Color Green => new Color(0, 255, 0);
        public static Color Yellow => new Color(255, 255, 0);
        public static Color Red => new Color(255, 0, 0);

        public override string ToString() => $"#{R:X2}{G:X2}{B:X2}";
    }

    public class Typeface
    {
        Typeface(SKTypeface face) => FamilyName = face.FamilyName;

        public string FamilyName { get; }

        public static Typeface CreateFromAsset(AssetManager mgr, string path)
        {
            using (var stream = mgr.Open(path))
                return new Typeface(SKTypeface.FromStream(stream) ?? throw new InvalidDataException("Font asset not found " + path));
        }
    }

    public class Matrix
    {
        internal SKMatrix Value = SKMatrix.Identity;

        public bool PostRotate(float degrees)
        {
            Value = Value.PostConcat(SKMatrix.CreateRotationDegrees(degrees));
            return true;
        }
    }

    public class Bitmap
    {
        public enum CompressFormat { Jpeg }

        internal Bitmap(SKBitmap pixels) => Pixels = pixels;

        internal SKBitmap Pixels { get; }
        public int Width => Pixels.Width;
        public int Height => Pixels.Height;

        /// <summary>The part (x, y, width, height) of source, transformed by m.</summary>
        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
        {
            var bounds = m.Value.MapRect(SKRect.Create(width, height));
            var result = new SKBitmap((int)System.Math.Round(bounds.Width), (int)System.Math.Round(bounds.Height));
            using (var canvas = new SKCanvas(result))
            using (var paint = new SKPaint { FilterQuality = filter ? SKFilterQuality.Medium : SKFilterQuality.None })
            {
                canvas.Translate(-bounds.Left, -bounds.Top);
                canvas.Concat(ref m.Value);
                canvas.DrawBitmap(source.Pixels, SKRect.Create(x, y, width, height), SKRect.Create(width, height), paint);
            }
            return new Bitmap(result);
        }

        public bool Compress(CompressFormat format, int quality, Stream stream) =>
            Pixels.Encode(stream, SKEncodedImageFormat.Jpeg, quality);
    }

    public static class BitmapFactory
    {
        public class Options
        {
            public bool InJustDecodeBounds { get; set; }
            public int InSampleSize { get; set; }
            public int OutWidth { get; set; }
            public int OutHeight { get; set; }
        }

        /// <summary>Null for a missing or unreadable file, and when only the bounds are asked for; the file's size goes to opts.</summary>
        public static Bitmap DecodeFile(string pathName, Options opts)
        {
            using (var codec = File.Exists(pathName) ? SKCodec.Create(pathName) : null)
            {
                if (codec != null && opts != null)
                {
                    // The file's full size is stored even when a sample size shrinks the bitmap,
                    // while Android then gives the decoded bitmap's size.
                    opts.OutWidth = codec.Info.Width;
                    opts.OutHeight = codec.Info.Height;
                }
                if (codec == null || opts?.InJustDecodeBounds == true) return null;
                var pixels = SKBitmap.Decode(codec);
                // As on Android, the sample size is rounded down to a power of two.
                int sample = 1;
                while (sample * 2 <= (opts?.InSampleSize ?? 1)) sample *= 2;
                if (sample > 1)
                    pixels = pixels.Resize(new SKImageInfo(pixels.Width / sample, pixels.Height / sample), SKFilterQuality.Medium);
                return new Bitmap(pixels);
            }
        }
    }
}
