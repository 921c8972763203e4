/*
 * Converts a WPF bitmap into a 16 by 16 GDI+ Icon by scaling it, encoding it as PNG and reloading
 * it as a System.Drawing bitmap.
 */
using System.Drawing;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace QuariNia.Utilities
{
    public static class ImageExtensions
    {
        public static Icon ToIcon16(this BitmapSource image)
        {
            // Each axis is scaled to 16 pixels on its own, so 32x48 gives factors 0.5 and 1/3, and
            // the aspect ratio is not kept.
            var scaled = new TransformedBitmap(image, new ScaleTransform(16d / image.PixelWidth, 16d / image.PixelHeight));
            var encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(scaled));
            using (var stream = new MemoryStream())
            {
                encoder.Save(stream);
                using (var bitmap = new Bitmap(stream))
                {
                    // The icon is made from the bitmap's handle before the bitmap and the stream
                    // are disposed.
                    return Icon.FromHandle(bitmap.GetHicon());
                }
            }
        }
    }
}
