// Stand-in for the native image paint component (CLSID 8A0B4883-176C-4654-9DC7-73B31C3E9A9B).
// Paints on a white canvas with System.Drawing, in black; prints to the printer stand-in below.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NorbeNia;

namespace Stubs
{
    [Guid("8A0B4883-176C-4654-9DC7-73B31C3E9A9B")]
    public class ImagePaintStub : StubComponent, ImagePaint
    {
        /// <summary>
        /// The width each NorbeNia.Pen value draws with, by its number; the dashed pens are one
        /// pixel wide.
        /// </summary>
        private static readonly int[] PenWidths = { 0, 1, 2, 4, 8, 1, 1, 1, 1 };

        private readonly System.Drawing.Pen pen = new System.Drawing.Pen(Color.Black);
        private Bitmap canvas;
        private Graphics graphics;

        public ImagePaintStub()
            : base(typeof(_IImagePaintEvents))
        {
        }

        /// <summary>
        /// Where Print sends its pages.
        /// </summary>
        public PrinterStub Printer { get; } = new PrinterStub();

        public void BeginPaint(int nWidth, int nHeight)
        {
            graphics?.Dispose();
            canvas?.Dispose();
            canvas = new Bitmap(nWidth, nHeight);
            graphics = Graphics.FromImage(canvas);
            graphics.SmoothingMode = SmoothingMode.None;
            Clear();
        }

        public void Clear() => graphics.Clear(Color.White);

        public void EndPaint() => graphics.Flush();

        public Array GetImage() => canvas == null ? null : Pixels.FromBitmap(canvas);

        /// <summary>
        /// Prints the canvas as one page, after the print dialog when asked; false when nothing
        /// has been painted or the dialog is cancelled.
        /// </summary>
        public bool Print(bool ShowPrintDialog = false)
        {
            if (canvas == null || (ShowPrintDialog && Printer.ShowDialog() != DialogResult.OK))
                return false;
            graphics.Flush();
            Printer.Pages.Add(Pixels.FromBitmap(canvas));
            return true;
        }

        // Rectangles are given by their edges, right and bottom outside them.

        public void DrawRect(int nLeft, int nTop, int nRight, int nBottom) =>
            graphics.DrawRectangle(pen, nLeft, nTop, nRight - nLeft - 1, nBottom - nTop - 1);

        public void DrawRoundRect(int nLeft, int nTop, int nRight, int nBottom, int nEllipseWidth, int nEllipseHeight)
        {
            int right = nRight - 1, bottom = nBottom - 1, w = Math.Max(1, nEllipseWidth), h = Math.Max(1, nEllipseHeight);
            using (var path = new GraphicsPath())
            {
                path.AddArc(nLeft, nTop, w, h, 180, 90);
                path.AddArc(right - w, nTop, w, h, 270, 90);
                path.AddArc(right - w, bottom - h, w, h, 0, 90);
                path.AddArc(nLeft, bottom - h, w, h, 90, 90);
                path.CloseFigure();
                graphics.DrawPath(pen, path);
            }
        }

        public void DrawEllipse(int nLeft, int nTop, int nRight, int nBottom) =>
            graphics.DrawEllipse(pen, nLeft, nTop, nRight - nLeft - 1, nBottom - nTop - 1);

        public void DrawCircle(int nX, int nY, int nRadius) =>
            graphics.DrawEllipse(pen, nX - nRadius, nY - nRadius, 2 * nRadius, 2 * nRadius);

        public void DrawLine(int nX1, int nY1, int nX2, int nY2) => graphics.DrawLine(pen, nX1, nY1, nX2, nY2);

        public void DrawTriangle(int nX1, int nY1, int nX2, int nY2, int nX3, int nY3) =>
            graphics.DrawPolygon(pen, new[] { new Point(nX1, nY1), new Point(nX2, nY2), new Point(nX3, nY3) });

        public void DrawPolyline(ref Array pPoints) => graphics.DrawLines(pen, Points(pPoints));

        public void DrawPolygon(ref Array pPoints) => graphics.DrawPolygon(pen, Points(pPoints));

        /// <summary>
        /// Stretches the pixels into the rectangle, each canvas pixel taking the nearest one.
        /// </summary>
        public void DrawImage(ref Array pPixels, int nLeft, int nTop, int nRight, int nBottom)
        {
            var pixels = (int[,])pPixels;
            int w = nRight - nLeft, h = nBottom - nTop;
            graphics.Flush();
            for (int x = Math.Max(0, nLeft); x < Math.Min(canvas.Width, nRight); x++)
                for (int y = Math.Max(0, nTop); y < Math.Min(canvas.Height, nBottom); y++)
                    canvas.SetPixel(x, y, ColorTranslator.FromOle(pixels[(x - nLeft) * pixels.GetLength(0) / w, (y - nTop) * pixels.GetLength(1) / h]));
        }

        /// <summary>
        /// Fills black from the point through every pixel not of the boundary colour.
        /// </summary>
        public void FloodFill(int nX, int nY, uint colorBoundary)
        {
            graphics.Flush();
            int[,] pixels = Pixels.FromBitmap(canvas);
            var filled = new bool[canvas.Width, canvas.Height];
            var open = new Stack<(int, int)>();
            open.Push((nX, nY));
            while (open.Count > 0)
            {
                var (x, y) = open.Pop();
                if (x < 0 || y < 0 || x >= canvas.Width || y >= canvas.Height || filled[x, y] || pixels[x, y] == (int)colorBoundary)
                    continue;
                filled[x, y] = true;
                canvas.SetPixel(x, y, pen.Color);
                open.Push((x + 1, y));
                open.Push((x - 1, y));
                open.Push((x, y + 1));
                open.Push((x, y - 1));
            }
        }

        public void DrawText(int nX, int nY, string strString) =>
            graphics.DrawString(strString, SystemFonts.DefaultFont, Brushes.Black, nX, nY);

        public void DrawPoint(int nX, int nY, int nStyle) => DrawPoints(new[,] { { nX, nY } }, nStyle);

        public void DrawPoints(ref Array pPoints, int nStyle) => DrawPoints((int[,])pPoints, nStyle);

        /// <summary>
        /// Each point a dot as wide as the pen; a dot is too small to show the pen's dash.
        /// </summary>
        private void DrawPoints(int[,] points, int style)
        {
            int width = PenWidths[style];
            for (int i = 0; i < points.GetLength(0) && width > 0; i++)
            {
                if (width == 1)
                    graphics.FillRectangle(Brushes.Black, points[i, 0], points[i, 1], 1, 1);
                else
                    graphics.FillEllipse(Brushes.Black, points[i, 0] - width / 2f, points[i, 1] - width / 2f, width, width);
            }
        }

        private static Point[] Points(Array points)
        {
            var xy = (int[,])points;
            var result = new Point[xy.GetLength(0)];
            for (int i = 0; i < result.Length; i++)
                result[i] = new Point(xy[i, 0], xy[i, 1]);
            return result;
        }
    }

    /// <summary>
    /// Stand-in for the printer, a device: it keeps each page printed. Its print dialog answers
    /// OK.
    /// </summary>
    public sealed class PrinterStub
    {
        public List<int[,]> Pages { get; } = new List<int[,]>();

        public DialogResult ShowDialog() => DialogResult.OK;
    }
}
