/*
 * Checks the paint control through its wrapper by reading the canvas back as an int array indexed
 * [x, y], where untouched pixels are White and drawn ones 0. Each batch of drawing is read only
 * after EndPaint, and a successful print must leave the painted image as the stub printer's only
 * page.
 */
using System;
using AxNorbeNia;
using Stubs;
using Xunit;

namespace Tests
{
    public class ImagePaintTests
    {
        private const int White = 0xFFFFFF;
        private readonly AxImagePaint paint = new AxImagePaint();

        public ImagePaintTests()
        {
            ComHost.Attach(paint);
        }

        private int[,] Image => (int[,])paint.GetImage();

        [Fact]
        public void LinesRectanglesFillsAndImagesLandOnTheCanvas()
        {
            paint.BeginPaint(10, 10);
            paint.DrawLine(0, 1, 9, 1);
            paint.DrawRect(2, 3, 8, 9);
            paint.EndPaint();
            int[,] drawn = Image;
            Assert.Equal(new[] { 0, 0, White }, new[] { drawn[0, 1], drawn[9, 1], drawn[0, 2] });
            // DrawRect(2, 3, 8, 9) marks (2, 3) and (7, 8) but leaves (8, 8) white, so the outline
            // stops one short of the far corner, and (5, 5) inside stays white.
            Assert.Equal(new[] { 0, 0, 0, White, White }, new[] { drawn[2, 3], drawn[7, 8], drawn[7, 5], drawn[8, 8], drawn[5, 5] });

            paint.FloodFill(5, 5, 0);
            paint.EndPaint();
            int[,] filled = Image;
            Assert.Equal(new[] { 0, 0, White, White }, new[] { filled[3, 4], filled[6, 7], filled[1, 5], filled[9, 9] });

            paint.Clear();
            Array pixels = new[,] { { 0x0000FF, 0x00FF00 } };
            // The one-by-two source is stretched to 2 by 4, so each source pixel becomes a 2-by-2
            // block: 0x0000FF covers y 0 to 1 and 0x00FF00 covers y 2 to 3.
            paint.DrawImage(ref pixels, 0, 0, 2, 4);
            paint.EndPaint();
            int[,] stretched = Image;
            Assert.Equal(new[] { 0x0000FF, 0x0000FF, 0x00FF00, 0x00FF00, White }, new[] { stretched[1, 0], stretched[0, 1], stretched[0, 2], stretched[1, 3], stretched[2, 0] });
        }

        [Fact]
        public void PrintingKeepsThePaintedImageAsAPage()
        {
            Assert.False(paint.Print(false));
            paint.BeginPaint(4, 3);
            paint.DrawLine(0, 0, 3, 0);
            paint.EndPaint();
            Assert.True(paint.Print(true));
            // Assert.Single also shows that the refused print at the start added no page.
            Assert.Equal(Image, Assert.Single(((ImagePaintStub)paint.GetOcx()).Printer.Pages));
        }
    }
}
