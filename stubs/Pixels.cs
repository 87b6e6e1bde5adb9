// Helpers the stand-ins share for the image format of the components: int[x, y] of OLE colours
// 0x00BBGGRR, converted to and from System.Drawing bitmaps where a stand-in draws or encodes.
using System;
using System.Drawing;

namespace Stubs
{
    internal static class Pixels
    {
        public static int R(int ole) => ole & 0xFF;

        public static int G(int ole) => (ole >> 8) & 0xFF;

        public static int B(int ole) => (ole >> 16) & 0xFF;

        public static int Clamp(double value) => (int)Math.Max(0, Math.Min(255, Math.Round(value)));

        public static int Ole(double r, double g, double b) => Clamp(r) | (Clamp(g) << 8) | (Clamp(b) << 16);

        public static int Gray(double level) => Ole(level, level, level);

        public static double Luma(int ole) => 0.299 * R(ole) + 0.587 * G(ole) + 0.114 * B(ole);

        public static double[,] Lumas(int[,] image, int width, int height)
        {
            var lumas = new double[width, height];
            for (int x = 0; x < width; x++)
                for (int y = 0; y < height; y++)
                    lumas[x, y] = Luma(image[x, y]);
            return lumas;
        }

        public static Bitmap ToBitmap(int[,] image)
        {
            var bitmap = new Bitmap(image.GetLength(0), image.GetLength(1));
            for (int x = 0; x < bitmap.Width; x++)
                for (int y = 0; y < bitmap.Height; y++)
                    bitmap.SetPixel(x, y, ColorTranslator.FromOle(image[x, y]));
            return bitmap;
        }

        public static int[,] FromBitmap(Bitmap bitmap)
        {
            var image = new int[bitmap.Width, bitmap.Height];
            for (int x = 0; x < bitmap.Width; x++)
                for (int y = 0; y < bitmap.Height; y++)
                    image[x, y] = ColorTranslator.ToOle(bitmap.GetPixel(x, y)) & 0xFFFFFF;
            return image;
        }
    }
}
