// Stand-in for Mono.Android's Android.Graphics and its drawables, as far as the app calls them. Decoding, scaling and
// JPEG encoding are handed to SixLabors.ImageSharp.
using System;
using System.Globalization;
using System.IO;
using Android.Content.Res;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Formats.Jpeg;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;

namespace Android.Graphics
{
    public struct Color
    {
        readonly uint argb;

        Color(uint argb)
        {
            this.argb = argb;
        }

        public static Color White => new Color(0xFFFFFFFF);

        public static Color Cyan => new Color(0xFF00FFFF);

        /// <summary>#RRGGBB or #AARRGGBB.</summary>
        public static Color ParseColor(string colorString)
        {
            string hex = colorString.Substring(1);
            if (colorString[0] != '#' || (hex.Length != 6 && hex.Length != 8))
            {
                throw new ArgumentException("Unknown color");
            }
            uint value = uint.Parse(hex, NumberStyles.HexNumber);
            return new Color(hex.Length == 6 ? value | 0xFF000000 : value);
        }

        public override string ToString() => "#" + argb.ToString("x8");
    }

    public class Bitmap
    {
        internal Bitmap(Image<Rgba32> image)
        {
            Image = image;
        }

        public enum CompressFormat
        {
            Jpeg,
        }

        public int Width => Image.Width;

        public int Height => Image.Height;

        internal Image<Rgba32> Image { get; }

        /// <summary>
        /// The filter argument is ignored in this stub, and ImageSharp's default resampler always
        /// smooths; Android with filter false samples the nearest pixels instead.
        /// </summary>
        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter) =>
            new Bitmap(src.Image.Clone(x => x.Resize(dstWidth, dstHeight)));

        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            Image.SaveAsJpeg(stream, new JpegEncoder { Quality = quality });
            return true;
        }

        public void Recycle() => Image.Dispose();
    }

    public static class BitmapFactory
    {
        public static Bitmap DecodeFile(string pathName, Options opts) => Decode(() => SixLabors.ImageSharp.Image.Load<Rgba32>(pathName), opts);

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length) =>
            Decode(() => SixLabors.ImageSharp.Image.Load<Rgba32>(new ReadOnlySpan<byte>(data, offset, length)), null);

        public static Bitmap DecodeStream(Stream stream) => Decode(() => SixLabors.ImageSharp.Image.Load<Rgba32>(stream), null);

        /// <summary>As on Android: null when the data is no image; InSampleSize n keeps every n-th pixel each way.</summary>
        static Bitmap Decode(Func<Image<Rgba32>> load, Options opts)
        {
            Image<Rgba32> image;
            try
            {
                image = load();
            }
            catch (Exception e) when (e is ImageFormatException || e is IOException)
            {
                return null;
            }
            int sample = opts?.InSampleSize ?? 1;
            if (sample > 1)
            {
                // Android rounds InSampleSize down to a power of 2, but this stub divides by n as
                // given, so n 3 turns 300x200 into 100x66 here, while Android would use 2 and give
                // 150x100.
                image.Mutate(x => x.Resize(Math.Max(1, image.Width / sample), Math.Max(1, image.Height / sample)));
            }
            return new Bitmap(image);
        }

        public class Options
        {
            /// <summary>
            /// This stub ignores the flag and decodes a full bitmap, whereas Android then returns
            /// null and only fills in the out sizes.
            /// </summary>
            public bool InJustDecodeBounds { get; set; }

            public int InSampleSize { get; set; }

            public bool InDither { get; set; }

            public bool InScaled { get; set; }
        }
    }
}

namespace Android.Graphics.Drawables
{
    /// <summary>What a view shows; its text (a drawable's name, a bitmap's size, a colour, a uri) is for the device's screen.</summary>
    public class Drawable
    {
        readonly string description;

        internal Drawable(string description)
        {
            this.description = description;
        }

        /// <summary>Resources/drawable/name.png; throws Resources.NotFoundException when it is missing.</summary>
        internal static Drawable FromResource(int id)
        {
            return new Drawable("@drawable/" + Path.GetFileNameWithoutExtension(Resources.File("Drawable", id, "drawable", ".png")));
        }

        public override string ToString() => description;
    }

    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Bitmap bitmap) : base(bitmap == null ? "no bitmap" : $"bitmap {bitmap.Width}x{bitmap.Height}")
        {
            Bitmap = bitmap;
        }

        public Bitmap Bitmap { get; }
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) : base(color.ToString())
        {
        }
    }
}
