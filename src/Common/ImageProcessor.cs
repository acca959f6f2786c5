/*
 * Rescales images with GDI+ and writes them to disk. ResizeAndSave shrinks a picture to fit within
 * a maximum width and height while keeping its shape. GenerateThumbnail makes a fixed-size copy
 * only when no file of that name exists yet. Neither method disposes the caller's stream, and both
 * build the output path by plain concatenation, so the folder argument needs its trailing
 * separator.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

namespace PridaRia.Common
{
    public class ImageProcessor
    {
        #region ResizeAndSave
        public static void ResizeAndSave(Stream fileStream, string fileName, string finalPath, int maxWidth, int maxHeight)
        {
            using (Bitmap bitmap = new Bitmap(fileStream))
            {
                // In the two tests below, each division sits behind a check that its limit is
                // nonzero, and a limit of 0 places no bound on that side.
                int imageWidth = bitmap.Width;
                int imageHeight = bitmap.Height;
                // For example, 1600x900 with limits 800x600 gives ratios of 2 and 1.5, so width
                // rules and the result is 800x450; equal ratios take the height branch.
                bool biggerWidth = maxWidth > 0 && imageWidth > maxWidth && (maxHeight == 0 || (decimal)imageWidth / maxWidth > (decimal)imageHeight / maxHeight);
                bool biggerHeight = maxHeight > 0 && imageHeight > maxHeight && (maxWidth == 0 || (decimal)imageHeight / maxHeight >= (decimal)imageWidth / maxWidth);
                // When the image already fits, neither flag is set and it is re-encoded at its
                // original size.
                if (biggerWidth || biggerHeight)
                {
                    if (biggerWidth)
                    {
                        decimal ratio = Math.Abs((decimal)imageWidth / maxWidth);
                        imageWidth = maxWidth;
                        // Height is divided by the same ratio and rounded to the nearest pixel,
                        // which keeps the aspect.
                        imageHeight = (int)Math.Round(imageHeight / ratio);
                    }
                    else
                    {
                        var ratio = Math.Abs((decimal)imageHeight / maxHeight);
                        imageHeight = maxHeight;
                        imageWidth = (int)Math.Round(imageWidth / ratio);
                    }
                }
                // The Bitmap constructor already produces a scaled copy, which is then painted
                // over from the original with bicubic interpolation before saving.
                using (var newImage = new Bitmap(bitmap, imageWidth, imageHeight))
                {
                    using (var g = Graphics.FromImage(newImage))
                    {
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        g.DrawImage(bitmap, 0, 0, imageWidth, imageHeight);
                        newImage.Save(string.Format("{0}{1}", finalPath, fileName));
                    }
                }
            }
        }
        #endregion
        #region GenerateThumbnail
        /// <summary>
        /// This Function is used to 
        /// 1) read the image file stream.
        /// 2) generate thumb image.
        /// 3) Save the thumb image on specified path.
        /// </summary>
        /// <param name="fileStream"></param>
        /// <param name="fileName"></param>
        /// <param name="thumbnailImagePath"></param>
        /// <param name="height"></param>
        /// <param name="width"></param>
        public static void GenerateThumbnail(Stream fileStream, string fileName, string thumbnailImagePath, int height, int width)
        {
            // An existing file with this name is left as it is, and the stream is not read at all.
            if (!File.Exists(string.Format("{0}{1}", thumbnailImagePath, fileName)))
            {
                // The parameters arrive as height then width, and the output is exactly width by
                // height with no aspect kept.
                using (Image fullImage = Image.FromStream(fileStream), img = fullImage.GetThumbnailImage(width, height, ThumbnailCallback, IntPtr.Zero))
                {
                    using (Graphics g = Graphics.FromImage(img))
                    {
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        g.DrawImage(fullImage, 0, 0, width, height);
                        img.Save(string.Format("{0}{1}", thumbnailImagePath, fileName));
                    }
                }
            }
        }
        /// <summary>
        /// Passed to GetThumbnailImage, whose signature requires an abort delegate.
        /// </summary>
        public static bool ThumbnailCallback()
        {
            return false;
        }
        #endregion
    }
}
