/*
 * Checks the transform control by loading an int image indexed [x, y], applying one operation at a
 * time and comparing the whole result. Each check reads the state the previous call left, so the
 * order of calls matters. Masks limit later operations to selected pixels and follow flips.
 */
using System;
using AxLanleRia;
using LanleRia;
using Stubs;
using Xunit;

namespace Tests
{
    public class ImageTransformTests
    {
        private readonly AxImageTransform transform = new AxImageTransform();

        public ImageTransformTests()
        {
            ComHost.Attach(transform);
        }

        /// <summary>
        /// Copies one level into all three bytes, so Gray(100) is 0x646464.
        /// </summary>
        internal static int Gray(int level) => level | (level << 8) | (level << 16);

        /// <summary>
        /// A grey image from rows of levels, written top row first.
        /// </summary>
        internal static int[,] Grays(int[][] rows)
        {
            // Width is the first row's length and height the row count, so every row must be at
            // least as long as the first.
            var image = new int[rows[0].Length, rows.Length];
            for (int x = 0; x < image.GetLength(0); x++)
                for (int y = 0; y < image.GetLength(1); y++)
                    image[x, y] = Gray(rows[y][x]);
            return image;
        }

        private void Set(int[,] image)
        {
            Array pixels = image;
            transform.SetImage(ref pixels);
        }

        private int[,] Image => (int[,])transform.GetImage();

        [Fact]
        public void ColourAndLevelOperationsChangeEachPixel()
        {
            Set(new[,] { { 0x1E140A }, { Gray(100) } });
            transform.Invert();
            // Invert turns each byte b into 255 minus b: 0x1E, 0x14 and 0x0A become 0xE1, 0xEB and
            // 0xF5, and grey 100 becomes 155.
            Assert.Equal(new[,] { { 0xE1EBF5 }, { Gray(155) } }, Image);
            transform.Posterize(2);
            Assert.Equal(new[,] { { 0xFFFFFF }, { Gray(255) } }, Image);
            transform.Brightness(-255);
            Assert.Equal(new[,] { { 0 }, { 0 } }, Image);
            transform.Red(300);
            // Only the low byte changes here, and adding 300 is clamped to 0xFF.
            Assert.Equal(new[,] { { 0xFF }, { 0xFF } }, Image);
            transform.Hue(85.333);
            Assert.Equal(new[,] { { 0xFF00 }, { 0xFF00 } }, Image);
        }

        [Fact]
        public void GeometryFlipsRotatesAndResizes()
        {
            Set(new[,] { { 1, 4 }, { 2, 5 }, { 3, 6 } });
            transform.Flip(false);
            Assert.Equal(new[,] { { 3, 6 }, { 2, 5 }, { 1, 4 } }, Image);
            transform.Rotate(90);
            Assert.Equal(new[,] { { 1, 2, 3 }, { 4, 5, 6 } }, Image);
            transform.CtlResize(4, 6, ResampleMethod.ResampleMethodNone);
            // Doubling both sizes with ResampleMethodNone repeats each pixel as a 2-by-2 block.
            Assert.Equal(new[,] { { 1, 1, 2, 2, 3, 3 }, { 1, 1, 2, 2, 3, 3 }, { 4, 4, 5, 5, 6, 6 }, { 4, 4, 5, 5, 6, 6 } }, Image);
        }

        [Fact]
        public void SamplesAreTakenSetAndReproduced()
        {
            Set(Grays(new[] { new[] { 10, 10, 10 }, new[] { 10, 20, 20 } }));
            Assert.Equal(new[,] { { Gray(10), Gray(20) } }, transform.GetSample(1, 0, 2, 2));
            Array sample = new[,] { { Gray(30) } };
            transform.SetSample(ref sample, 0, 0, 1, 1);
            Assert.Equal(Grays(new[] { new[] { 30, 10, 10 }, new[] { 10, 20, 20 } }), Image);
            transform.Reproduce(1);
            // Only the pixels that were level 10 take the sample's level 30, while the 20s stay.
            Assert.Equal(Grays(new[] { new[] { 30, 30, 30 }, new[] { 30, 20, 20 } }), Image);
        }

        [Fact]
        public void MasksSelectThePixelsThatChange()
        {
            Set(Grays(new[] { new[] { 0, 50, 200, 250 } }));
            Assert.False(transform.IsMaskValid());
            transform.CreateMaskThreshold(100, 255);
            Assert.True(transform.IsMaskValid());
            Assert.Equal(new byte[,] { { 0 }, { 0 }, { 255 }, { 255 } }, transform.GetMask());
            transform.InvertMask();
            transform.Brightness(10);
            // After InvertMask only levels 0 and 50 are selected, so only they gain 10.
            Assert.Equal(Grays(new[] { new[] { 10, 60, 200, 250 } }), Image);
            transform.RemoveMask();
            Assert.False(transform.IsMaskValid());

            Set(Grays(new[] { new[] { 10, 12, 200, 10 }, new[] { 11, 200, 200, 200 } }));
            transform.CreateMaskMagicWand(0, 0, 5);
            // Tolerance 5 selects 10, 12 and 11 around (0, 0); (3, 0) is also 10 but is cut off by
            // the 200s, so the selection must be connected.
            Assert.Equal(new byte[,] { { 255, 255 }, { 255, 0 }, { 0, 0 }, { 0, 0 } }, transform.GetMask());
            transform.DilateMask(false);
            // With false, only edge neighbours join: (1, 1) and (2, 0) are added, while (2, 1),
            // touching the old mask only diagonally at (1, 0), stays out.
            Assert.Equal(new byte[,] { { 255, 255 }, { 255, 255 }, { 255, 0 }, { 0, 0 } }, transform.GetMask());
            transform.Flip(false);
            // Flipping the image mirrors the mask along x as well.
            Assert.Equal(new byte[,] { { 0, 0 }, { 255, 0 }, { 255, 255 }, { 255, 255 } }, transform.GetMask());
        }
    }
}
