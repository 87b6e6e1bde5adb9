/*
 * Checks the image comparison control on synthetic grey pictures. Each test attaches a new control
 * and chooses a preset, then loosens one setting to show that it turns a rejection into a match.
 * Picture builds the test image, which the file tests also reuse, and Compare adapts int arrays to
 * the control's ref Array parameters.
 */
using System;
using AxMelsaLio;
using MelsaLio;
using Stubs;
using Xunit;

namespace Tests
{
    public class ImageCompareTests
    {
        /// <summary>
        /// Every test builds and attaches its own control, so settings never carry from one test to
        /// the next.
        /// </summary>
        private static AxImageCompare Attached()
        {
            var compare = new AxImageCompare();
            ComHost.Attach(compare);
            return compare;
        }

        /// <summary>
        /// A gradient with a bright square, so it has edges, detail and maxima.
        /// </summary>
        internal static int[,] Picture(int width, int height)
        {
            var image = new int[width, height];
            for (int x = 0; x < width; x++)
                for (int y = 0; y < height; y++)
                {
                    // Any pixel with both x and y in 4..7 gets 250, and the rest get (x + y) * 4.
                    // For example, (0, 0) gives 0 and (11, 11) gives 88, so in a 12 by 12 picture
                    // each level fits in one byte.
                    int level = x > 3 && x < 8 && y > 3 && y < 8 ? 250 : (x + y) * 4;
                    // The same level in all three bytes makes a grey OLE colour, so 250 gives
                    // 0xFAFAFA.
                    image[x, y] = level | (level << 8) | (level << 16);
                }
            return image;
        }

        private static bool Compare(AxImageCompare compare, int[,] first, int[,] second)
        {
            // The ref parameters need Array variables; a and b refer to the same arrays as first
            // and second and are not copies of them.
            Array a = first, b = second;
            return compare.Compare(ref a, ref b);
        }

        [Fact]
        public void ImagesMatchThemselvesAndCopiesOnlyWithinTheLevel()
        {
            var compare = Attached();
            compare.Preset(PresetType.PresetExact);
            int[,] image = Picture(12, 12);
            Assert.True(Compare(compare, image, image));
            Assert.True(Compare(compare, image, (int[,])image.Clone()));

            // Row y = 0, which is 12 of the 144 pixels, becomes 0x0000FF, pure red in OLE byte
            // order. The exact preset rejects this change, and a level of 0.5 accepts it.
            int[,] changed = (int[,])image.Clone();
            for (int x = 0; x < 12; x++)
                changed[x, 0] = 0x0000FF;
            Assert.False(Compare(compare, image, changed));
            compare.CheckLevel = 0.5;
            Assert.True(Compare(compare, image, changed));
        }

        [Fact]
        public void CheckSizesDecidesForImagesOfDifferentSizes()
        {
            var compare = Attached();
            compare.Preset(PresetType.PresetExact);
            int[,] image = Picture(12, 12);
            // Array.Copy runs through both arrays with y fastest, and the second dimension is 12
            // in both. So wider[x, y] equals image[x, y] for x below 12, and the extra columns x =
            // 12 and 13 stay 0.
            var wider = new int[14, 12];
            Array.Copy(image, wider, image.Length);
            Assert.False(Compare(compare, image, wider));
            compare.CheckSizes = false;
            Assert.True(Compare(compare, image, wider));
        }

        [Fact]
        public void PresetSetsTheSwitchesAndTheLevel()
        {
            var compare = Attached();
            compare.Preset(PresetType.PresetLoose);
            // The expected values follow the order of the switches read on the next line: sizes
            // off, colours on, borders off, smooth on, noise off, maximals off.
            Assert.Equal(new[] { false, true, false, true, false, false },
                new[] { compare.CheckSizes, compare.CheckColors, compare.CheckBorders, compare.CheckSmooth, compare.CheckNoise, compare.CheckMaximals });
            Assert.Equal(0.25, compare.CheckLevel);
            compare.Preset(PresetType.PresetExact);
            Assert.True(compare.CheckSizes && compare.CheckBorders && compare.CheckNoise && compare.CheckMaximals);
            Assert.Equal(0, compare.CheckLevel);
        }
    }
}
