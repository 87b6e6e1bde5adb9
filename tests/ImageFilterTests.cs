/*
 * Runs the transform control's filters and effects on tiny grey pictures and checks chosen pixels.
 * The constructor attaches a new control for each test, Set loads a picture that Grays builds from
 * rows of levels, and Image reads the result back. Every filter call directly follows a Set, so no
 * result carries into the next check. The indices used, up to [5, 1] for the two rows of six in
 * Step, show that each inner array is one row y with x running along it.
 */
using System;
using AxLanleRia;
using LanleRia;
using Stubs;
using Xunit;
using static Tests.ImageTransformTests;

namespace Tests
{
    public class ImageFilterTests
    {
        private readonly AxImageTransform transform = new AxImageTransform();

        public ImageFilterTests()
        {
            ComHost.Attach(transform);
        }

        private void Set(int[][] rows)
        {
            Array pixels = Grays(rows);
            transform.SetImage(ref pixels);
        }

        private int[,] Image => (int[,])transform.GetImage();

        /// <summary>
        /// Both rows are dark at x 0..2 and 200 at x 3..5, giving one vertical edge between x = 2
        /// and x = 3.
        /// </summary>
        private static readonly int[][] Step = { new[] { 0, 0, 0, 200, 200, 200 }, new[] { 0, 0, 0, 200, 200, 200 } };

        [Fact]
        public void FiltersFindEdgesRemoveDotsAndSplitByLevel()
        {
            Set(Step);
            transform.FilterSobel(SobelFilter.SobelVertical);
            int[,] edges = Image;
            // The flat areas at x = 0 and x = 5 give 0, and both pixels beside the edge give 255;
            // for these two, only the low byte is checked.
            Assert.Equal(new[] { 0, 255, 255, 0 }, new[] { edges[0, 0], edges[2, 0] & 0xFF, edges[3, 1] & 0xFF, edges[5, 1] });

            Set(new[] { new[] { 50, 50, 50 }, new[] { 50, 250, 50 }, new[] { 50, 50, 50 } });
            transform.FilterMedian(MedianFilter.MedianFilterSquare);
            // The nine values around the centre are eight 50s and one 250, and their median is 50,
            // so the single bright dot disappears.
            Assert.Equal(Grays(new[] { new[] { 50, 50, 50 }, new[] { 50, 50, 50 }, new[] { 50, 50, 50 } }), Image);

            Set(Step);
            transform.FilterPositional(100, PositionalFilter.PositionalFilterLowPassHigh, PositionalFilter.PositionalFilterNone);
            int[,] split = Image;
            // Level 100 lies between the two sides. The bright pixels stay at 200, the far dark
            // pixel stays at 0, and the dark pixel at the edge becomes Gray(67).
            Assert.Equal(new[] { 0, Gray(67), Gray(200), Gray(200) }, new[] { split[0, 0], split[2, 0], split[3, 0], split[5, 1] });
        }

        [Fact]
        public void EffectsMakeBlocksSpreadDotsAndGrowOrShrinkWhiteAreas()
        {
            Set(new[] { new[] { 0, 40, 100, 100 }, new[] { 80, 120, 100, 100 } });
            transform.Mosaic(2, false);
            // With blocks of 2, the left block averages (0 + 40 + 80 + 120) / 4 = 60, and the
            // right block, all 100, is unchanged.
            Assert.Equal(Grays(new[] { new[] { 60, 60, 100, 100 }, new[] { 60, 60, 100, 100 } }), Image);

            var dot = new int[9][];
            for (int y = 0; y < 9; y++)
                dot[y] = new int[9];
            dot[4][4] = 255;
            Set(dot);
            transform.GaussianBlur(1);
            int[,] blurred = Image;
            // The picture is a single 255 dot at the centre of 9 by 9. The blur must lower the dot
            // and give some level to [5, 4] and [4, 3] equally, and the corner, four pixels away,
            // must stay at 0.
            Assert.True(blurred[4, 4] < Gray(255) && blurred[5, 4] > 0 && blurred[4, 3] == blurred[5, 4]);
            Assert.Equal(0, blurred[0, 0]);

            int[][] square = { new[] { 0, 0, 0, 0, 0 }, new[] { 0, 255, 255, 255, 0 }, new[] { 0, 255, 255, 255, 0 },
                new[] { 0, 255, 255, 255, 0 }, new[] { 0, 0, 0, 0, 0 } };
            Set(square);
            transform.Erosion(0, 128, true);
            int[,] eroded = Image;
            // On the 3 by 3 white square, erosion blacks out its corner [1, 1] and its edge pixel
            // [2, 1] but keeps the centre [2, 2].
            Assert.Equal(new[] { 0, 0, Gray(255) }, new[] { eroded[1, 1], eroded[2, 1], eroded[2, 2] });
            Set(square);
            transform.Dilation(255, 128, false);
            int[,] dilated = Image;
            // Dilation whitens [0, 1] and [2, 0], which lie beside the square, while the corner
            // [0, 0], which touches it only diagonally, stays 0.
            Assert.Equal(new[] { 0, Gray(255), Gray(255) }, new[] { dilated[0, 0], dilated[0, 1], dilated[2, 0] });
        }
    }
}
