// Stand-in for the package Magick.NET.SystemDrawing (MagickImage.ToBitmap), which is not served here.
// It hands the work on to Magick.NET: the image is written as PNG and read back as a Bitmap.
using System.Drawing;
using System.IO;

namespace ImageMagick
{
    public static class MagickBitmapExtensions
    {
        public static Bitmap ToBitmap(this IMagickImage<byte> image)
        {
            using (var ms = new MemoryStream())
            {
                image.Write(ms, MagickFormat.Png);
                ms.Position = 0;
                using (var bmp = new Bitmap(ms))
                {
                    // A copy, so that the Bitmap no longer needs the stream.
                    return new Bitmap(bmp);
                }
            }
        }
    }
}
