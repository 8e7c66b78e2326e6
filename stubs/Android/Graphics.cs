// Stand-in of Android.Graphics, Android.Graphics.Drawables and Android.Locations: bitmaps,
// canvases and paints hold sizes and do no drawing (that is the renderer's part); typefaces need
// their asset; a location measures real distances.
using System;
using System.IO;
using Android.Content.Res;

namespace Android.Graphics
{
    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        BoldItalic = 3
    }

    public struct Color
    {
        public byte A;
        public byte R;
        public byte G;
        public byte B;

        public Color(byte r, byte g, byte b, byte a)
        {
            R = r;
            G = g;
            B = b;
            A = a;
        }

        public static Color White => new Color(255, 255, 255, 255);

        public static Color Transparent => new Color(0, 0, 0, 0);
    }

    public class Typeface : Java.Lang.Object
    {
        internal readonly string Path;

        private Typeface(string path)
        {
            Path = path;
        }

        /// <summary>
        /// The font file must be among the app's assets.
        /// </summary>
        public static Typeface CreateFromAsset(AssetManager mgr, string path)
        {
            if (!File.Exists(StandIn.ResourceTable.AssetPath(path)))
            {
                throw new Java.Lang.RuntimeException("Font asset not found " + path);
            }
            return new Typeface(path);
        }
    }

    public class Bitmap : Java.Lang.Object
    {
        public sealed class Config : Java.Lang.Object
        {
            public static Config Argb8888 { get; } = new Config();
        }

        public int Width { get; }
        public int Height { get; }

        internal Bitmap(int width, int height)
        {
            if (width <= 0 || height <= 0)
            {
                throw new ArgumentException("width and height must be > 0");
            }
            Width = width;
            Height = height;
        }

        public static Bitmap CreateBitmap(int width, int height, Config config)
        {
            return new Bitmap(width, height);
        }

        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
        {
            // Only the new size is kept; the source's pixels and the filter flag play no part. As
            // on Android, a size of 0 or less throws.
            return new Bitmap(dstWidth, dstHeight);
        }
    }

    public static class BitmapFactory
    {
        /// <summary>
        /// The drawable must exist; a placeholder decodes as a small square.
        /// </summary>
        public static Bitmap DecodeResource(Resources res, int id)
        {
            // Drawable data that does not decode gives a 1 by 1 bitmap here, where Android's
            // decodeResource returns null.
            return DecodeFile(StandIn.ResourceTable.FileOf(id, "Drawable")) ?? new Bitmap(1, 1);
        }

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            // A PNG gives its size in its header; other data does not decode.
            if (length < 24 || data[offset + 1] != 'P' || data[offset + 2] != 'N' || data[offset + 3] != 'G')
            {
                return null;
            }
            int Read(int at) => (data[offset + at] << 24) | (data[offset + at + 1] << 16) | (data[offset + at + 2] << 8) | data[offset + at + 3];
            return new Bitmap(Read(16), Read(20));
        }

        private static Bitmap DecodeFile(string file)
        {
            var bytes = File.ReadAllBytes(file);
            return DecodeByteArray(bytes, 0, bytes.Length);
        }
    }

    public class Rect : Java.Lang.Object
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;

        public int Height()
        {
            return Bottom - Top;
        }

        public void Offset(int dx, int dy)
        {
            Left += dx;
            Right += dx;
            Top += dy;
            Bottom += dy;
        }
    }

    public class Xfermode : Java.Lang.Object
    {
    }

    public class PorterDuff : Java.Lang.Object
    {
        public enum Mode
        {
            Clear,
            Src,
            SrcOver,
            SrcAtop
        }
    }

    public class PorterDuffXfermode : Xfermode
    {
        internal readonly PorterDuff.Mode Mode;

        public PorterDuffXfermode(PorterDuff.Mode mode)
        {
            Mode = mode;
        }
    }

    public class Paint : Java.Lang.Object
    {
        public Color Color { get; set; }

        internal Xfermode Xfermode;

        public Xfermode SetXfermode(Xfermode xfermode)
        {
            Xfermode = xfermode;
            return xfermode;
        }
    }

    /// <summary>
    /// Holds its size; drawing is the renderer's part and is not done here.
    /// </summary>
    public class Canvas : Java.Lang.Object
    {
        private int _width;
        private int _height;

        public Canvas()
        {
        }

        internal Canvas(int width, int height)
        {
            _width = width;
            _height = height;
        }

        public void SetBitmap(Bitmap bitmap)
        {
            _width = bitmap?.Width ?? 0;
            _height = bitmap?.Height ?? 0;
        }

        public bool GetClipBounds(Rect bounds)
        {
            bounds.Left = 0;
            bounds.Top = 0;
            bounds.Right = _width;
            bounds.Bottom = _height;
            return _width > 0 && _height > 0;
        }

        public void DrawColor(Color color, PorterDuff.Mode mode)
        {
        }

        public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint)
        {
            if (bitmap == null)
            {
                throw new NullReferenceException("bitmap");
            }
        }

        public void DrawRect(Rect r, Paint paint)
        {
        }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        internal int Alpha = 255;

        public void SetAlpha(int alpha)
        {
            Alpha = alpha;
        }
    }
}

namespace Android.Locations
{
    public class Location : Java.Lang.Object
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }

        /// <summary>
        /// The provider is dropped, while Android keeps it as the location's Provider.
        /// </summary>
        public Location(string provider)
        {
        }

        /// <summary>
        /// The great-circle distance in metres (haversine on the mean Earth radius).
        /// </summary>
        public float DistanceTo(Location dest)
        {
            // Android measures distance on the WGS84 ellipsoid, so its results differ slightly
            // from this sphere.
            const double radius = 6371008.8;
            double Rad(double degrees) => degrees * Math.PI / 180;
            var dLat = Rad(dest.Latitude - Latitude);
            var dLng = Rad(dest.Longitude - Longitude);
            var a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2)
                + Math.Cos(Rad(Latitude)) * Math.Cos(Rad(dest.Latitude)) * Math.Sin(dLng / 2) * Math.Sin(dLng / 2);
            return (float)(2 * radius * Math.Asin(Math.Min(1, Math.Sqrt(a))));
        }
    }
}
