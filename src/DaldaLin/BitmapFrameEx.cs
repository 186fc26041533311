/*
 * Decodes image files into frozen WPF bitmaps on the thread pool, at full size or scaled so the
 * longer side equals a given pixel count. Each public overload fills in default options and a
 * token that never cancels, then runs the matching private Create through Task.Run. Decode errors
 * are traced and give a null result.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace DaldaLin
{
    public static class BitmapFrameEx
    {
        public static Task<BitmapSource> CreateAsync(string path)
            => CreateAsync(path, BitmapCreateOptions.None);
        public static Task<BitmapSource> CreateAsync(string path, BitmapCreateOptions createOptions)
			=> CreateAsync(path, createOptions, CancellationToken.None);
        public static Task<BitmapSource> CreateAsync(string path, BitmapCreateOptions createOptions, CancellationToken cancellationToken)
			=> Task.Run(() => Create(path, createOptions, cancellationToken));

        private static BitmapSource Create(string path, BitmapCreateOptions createOptions, CancellationToken cancellationToken)
        {
            // A missing or locked file throws here, outside the try, so the task faults instead of
            // returning null.
            using (var stream = File.Open(path, FileMode.Open, System.IO.FileAccess.Read, FileShare.Read))
            {
                // Cancelling disposes the open stream, so the decode throws, is caught below, and
                // the result is null; an already-cancelled token disposes it at once.
                cancellationToken.Register(() => stream.Dispose());

                try
                {
                    // OnLoad reads every pixel before the using block closes the stream. Freeze
                    // lets a bitmap built on a pool thread be used on the UI thread.
                    var result = BitmapFrame.Create(
                        stream,
                        createOptions,
                        BitmapCacheOption.OnLoad
                        );
                    result.Freeze();
                    return result;
                }
                catch(Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(ex.Message);
                }
                return null;
            }
        }

        public static Task<BitmapSource> CreateAsync(string path,int maxPixel)
            => CreateAsync(path, maxPixel, BitmapCreateOptions.None);
        public static Task<BitmapSource> CreateAsync(string path, int maxPixel, BitmapCreateOptions createOptions)
            => CreateAsync(path,maxPixel, createOptions, CancellationToken.None);
        public static Task<BitmapSource> CreateAsync(string path, int maxPixel, BitmapCreateOptions createOptions, CancellationToken cancellationToken)
            => Task.Run(() => Create(path, maxPixel, createOptions, cancellationToken));

        private static BitmapSource Create(string path, int maxPixel, BitmapCreateOptions createOptions, CancellationToken cancellationToken)
        {
            using (var stream = File.Open(path, FileMode.Open, System.IO.FileAccess.Read, FileShare.Read))
            {
                cancellationToken.Register(() => stream.Dispose());
                try
                {
                    // With no caching, decoding is deferred until the CachedBitmap below pulls
                    // pixels through the transform, while the stream is still open.
                    var originalFrame = BitmapFrame.Create(
                        stream,
                        createOptions,
                        BitmapCacheOption.None
                        );
                    int maxPix = Math.Max(originalFrame.PixelWidth, originalFrame.PixelHeight);
                    // A 4000x3000 picture with maxPixel 800 gives 800/4000 = 0.2, so 800x600; a
                    // smaller picture is enlarged.
                    double scale = maxPixel / (double)maxPix;
                    var result = new CachedBitmap(new TransformedBitmap(originalFrame, new ScaleTransform(scale, scale)),
                        BitmapCreateOptions.None,
                        BitmapCacheOption.OnLoad
                        );
                    result.Freeze();
                    return result;
                }
                catch(Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(ex.Message);
                }
                return null;
            }
        }
    }
}
