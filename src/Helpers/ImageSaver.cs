using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;

namespace DocConverter.Helpers
{
    /// <summary>
    /// Writes page images: JPEG with the given quality, PNG otherwise, with the DPI recorded.
    /// </summary>
    public static class ImageSaver
    {
        public static void Save(Image image, string outputFile, string outputFormat, int quality, int dpi, Action<string, bool> updateLog = null)
        {
            string format = (outputFormat ?? "").TrimStart('.').ToLowerInvariant();
            bool jpeg = format == "jpg" || format == "jpeg";
            if (quality < 1 || quality > 100) quality = 85;

            // A bitmap is saved as it is; only another kind of image is copied first.
            Bitmap bitmap = image as Bitmap ?? new Bitmap(image);
            try
            {
                if (dpi > 0)
                    bitmap.SetResolution(dpi, dpi);

                if (jpeg)
                {
                    var encoder = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
                    using (var parameters = new EncoderParameters(1))
                    {
                        parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)quality);
                        bitmap.Save(outputFile, encoder, parameters);
                    }
                }
                else
                {
                    bitmap.Save(outputFile, ImageFormat.Png);
                }
            }
            finally
            {
                if (bitmap != image)
                    bitmap.Dispose();
            }
        }
    }
}
