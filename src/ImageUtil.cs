/*
 * Converts images to and from byte arrays and resizes them with System.Drawing. AreImagesEqual
 * compares two images by encoding both with ImageToByteArray and comparing the bytes. ResizeImage
 * draws the source onto a new bitmap whose size is either the requested box or, with the
 * KeepAspectRatio flag, the fitted size computed by getNewSizeKeepingAspectRatio.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;

// ReSharper disable CheckNamespace
namespace Renraro.Model
{
    public static class ImageUtil
    {
        /// <summary>
        /// With no format given, saves in the image's own RawFormat, or as PNG for a bitmap built in
        /// memory, whose raw format has no encoder. Returns null for a null image.
        /// </summary>
        public static byte[] ImageToByteArray(Image image, ImageFormat outputFormat = null)
        {
            if (image == null)
            {
                return null;
            }


            using (var ms = new System.IO.MemoryStream())
            {
                image.Save(ms, outputFormat ?? (image.RawFormat.Equals(ImageFormat.MemoryBmp) ? ImageFormat.Png : image.RawFormat));
                return ms.ToArray();
            }
        }

        public static Image ByteArrayToImage(byte[] byteArray)
        {
            if (byteArray == null)
            {
                return null;
            }

            // The MemoryStream is left open because GDI+ may read from it for as long as the
            // returned image lives.
            return Image.FromStream(new System.IO.MemoryStream(byteArray));
        }

        public static bool AreImagesEqual(Image x, Image y)
        {
            // A null image encodes to null here; the checks below settle the null cases before any
            // byte arrays are compared.
            byte[] xByteArray = ImageToByteArray(x);
            byte[] yByteArray = ImageToByteArray(y);
            if (x == null && y == null)
            {
                return true;
            }
            if (x == null || y == null)
            {
                return false;
            }

            // Compares the encoded bytes, so the same pixels stored in different formats count as
            // unequal.
            return xByteArray.SequenceEqual(yByteArray);
        }

        public static Bitmap ResizeImage(Image image, Size destinationSize, ResizeOptions resizeOptions)
        {
            if (image == null)
            {
                return null;
            }

            // Without KeepAspectRatio the image is stretched to exactly destinationSize; with it,
            // the size is fitted inside that box.
            Size newSize = (resizeOptions & ResizeOptions.KeepAspectRatio) > 0
                               ? getNewSizeKeepingAspectRatio(image.Size, destinationSize, resizeOptions)
                               : destinationSize;
            Rectangle rect = new Rectangle(0, 0, newSize.Width, newSize.Height);

            Bitmap newImage = new Bitmap(newSize.Width, newSize.Height);
            // Carries the source's DPI metadata over to the new bitmap.
            newImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (Graphics graphics = Graphics.FromImage(newImage))
            {
                // SourceCopy overwrites destination pixels, alpha included, instead of blending
                // them with the new bitmap's blank background.
                graphics.CompositingMode = CompositingMode.SourceCopy;
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;

                using (ImageAttributes wrapMode = new ImageAttributes())
                {
                    // Mirroring at the edges gives the bicubic filter real pixels to sample past
                    // the border, which avoids a faded or dark rim on the result.
                    wrapMode.SetWrapMode(WrapMode.TileFlipXY);
                    graphics.DrawImage(image, rect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel
                                      , wrapMode);
                }
            }

            // The caller owns the returned Bitmap and must dispose it.
            return newImage;
        }

        /// <summary>
        /// Fits the source inside the box. Without AllowUpsizing the box is first capped at the source
        /// size, so the image never grows. Example: 400x200 into 100x100 gives ratio 0.25 and a
        /// result of 100x50.
        /// </summary>
        private static Size getNewSizeKeepingAspectRatio(Size sourceSize, Size destinationSize,
                                                         ResizeOptions resizeOptions)
        {
            // Without AllowUpsizing, a 50x40 source in a 100x100 box gives maxWidth 50, maxHeight
            // 40, ratio 1 and a result of 50x40.
            int maxWidth = (resizeOptions & ResizeOptions.AllowUpsizing) > 0
                               ? destinationSize.Width
                               : System.Math.Min(destinationSize.Width, sourceSize.Width);
            int maxHeight = (resizeOptions & ResizeOptions.AllowUpsizing) > 0
                                ? destinationSize.Height
                                : System.Math.Min(destinationSize.Height, sourceSize.Height);
            // Math.Round on decimal rounds halves to even, so 10x5 into 5x5 gives ratio 0.5 and
            // 5x2.5, which becomes 5x2.
            decimal ratio = System.Math.Min((decimal)maxWidth / sourceSize.Width
                                       , (decimal)maxHeight / sourceSize.Height);

            return new Size((int)System.Math.Round(sourceSize.Width * ratio)
                          , (int)System.Math.Round(sourceSize.Height * ratio));
        }
    }
}
