/*
 * Checks ImageProcessor on PNG images built in memory, writing the results to a fresh random
 * folder under the temporary path and reading back their pixel size. ResizeAndSave is expected to
 * shrink to fit within the limits while keeping the aspect, and GenerateThumbnail to write nothing
 * when the file already exists.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using PridaRia.Common;
using Xunit;

namespace PridaRia.Tests
{
    public class ImageProcessorTests
    {
        private static readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName + Path.DirectorySeparatorChar;

        private static MemoryStream Image(int width, int height)
        {
            var stream = new MemoryStream();
            using (var bitmap = new Bitmap(width, height))
                bitmap.Save(stream, ImageFormat.Png);
            // Rewound so the processor reads the PNG from its start.
            stream.Position = 0;
            return stream;
        }

        private static Size SizeOf(string path)
        {
            using (var bitmap = new Bitmap(path))
                return bitmap.Size;
        }

        /// <summary>
        /// Traced: 1600x900 into 800x600 scales by 800/1600 = 0.5 to 800x450; 2000x1000 into
        /// 1500x600 takes the smaller of 0.75 and 0.6, giving 1200x600; smaller images and limits
        /// of 0 keep their size.
        /// </summary>
        [Theory]
        [InlineData(1600, 900, 800, 600, 800, 450)]
        [InlineData(2000, 1000, 1500, 600, 1200, 600)]
        [InlineData(1000, 1000, 800, 800, 800, 800)]
        [InlineData(100, 100, 800, 800, 100, 100)]
        [InlineData(100, 100, 0, 0, 100, 100)]
        public void ResizeAndSave_FitsTheOverflowingSideAndKeepsTheAspect(int width, int height, int maxWidth, int maxHeight, int newWidth, int newHeight)
        {
            string fileName = Path.GetRandomFileName() + ".png";
            ImageProcessor.ResizeAndSave(Image(width, height), fileName, Folder, maxWidth, maxHeight);
            Assert.Equal(new Size(newWidth, newHeight), SizeOf(Folder + fileName));
        }

        [Fact]
        public void GenerateThumbnail_WritesTheSize_UnlessTheThumbnailExists()
        {
            string fileName = Path.GetRandomFileName() + ".png";
            ImageProcessor.GenerateThumbnail(Image(300, 200), fileName, Folder, 40, 60);
            Assert.Equal(new Size(60, 40), SizeOf(Folder + fileName));
            ImageProcessor.GenerateThumbnail(Image(300, 200), fileName, Folder, 10, 10);
            Assert.Equal(new Size(60, 40), SizeOf(Folder + fileName));
        }
    }
}
