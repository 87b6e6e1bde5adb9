// Stand-in for the native image transform component (CLSID 8F10EDF3-5404-407E-8FB3-6D7979B8DA16).
// Holds one image and one mask and changes them as the interface's doc comments say, in the
// plainest way. While the mask is valid, operations that change pixel values change only the
// pixels inside it; geometric operations move the mask with the image.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using LanleRia;

namespace Stubs
{
    [Guid("8F10EDF3-5404-407E-8FB3-6D7979B8DA16")]
    public partial class ImageTransformStub : StubComponent, ImageTransform
    {
        /// <summary>
        /// What geometric operations show where no source pixel falls.
        /// </summary>
        private const int Background = 0xFFFFFF;

        private static readonly Func<int, int>[] Channels = { Pixels.R, Pixels.G, Pixels.B };

        private int[,] image = new int[0, 0];
        private byte[,] mask;

        /// <summary>
        /// Each colour SetSample replaced, to the colour that replaced it.
        /// </summary>
        private readonly Dictionary<int, int> substitution = new Dictionary<int, int>();

        public ImageTransformStub()
            : base(typeof(_IImageTransformEvents))
        {
        }

        private int Width => image.GetLength(0);

        private int Height => image.GetLength(1);

        public void SetImage(ref Array pPixels) => image = (int[,])pPixels.Clone();

        public Array GetImage() => (int[,])image.Clone();

        public void SetMask(ref Array pPixels) => mask = (byte[,])pPixels.Clone();

        public Array GetMask() => (byte[,])mask?.Clone();

        public bool IsMaskValid() => mask != null && mask.GetLength(0) == Width && mask.GetLength(1) == Height;

        // Colour and levels

        /// <summary>
        /// Moves the mean luminance to 127 and stretches the levels around it as far as the range
        /// allows.
        /// </summary>
        public void Autocontrast()
        {
            double[] lumas = Selection().Select(Pixels.Luma).ToArray();
            if (lumas.Length == 0)
                return;
            double mean = lumas.Average();
            double k = Math.Min(Stretch(127, mean - lumas.Min()), Stretch(128, lumas.Max() - mean));
            MapChannels(v => 127 + (v - mean) * k);
        }

        public void Autolevels()
        {
            int[] colours = Selection().ToArray();
            if (colours.Length == 0)
                return;
            int[] low = Channels.Select(c => colours.Min(c)).ToArray();
            int[] high = Channels.Select(c => colours.Max(c)).ToArray();
            Map(c => Pixels.Ole(Level(c, 0), Level(c, 1), Level(c, 2)));

            double Level(int colour, int channel)
            {
                int v = Channels[channel](colour);
                return high[channel] > low[channel] ? (v - low[channel]) * 255.0 / (high[channel] - low[channel]) : v;
            }
        }

        public void Brightness(int nLevel) => MapChannels(v => v + nLevel);

        public void Contrast(double dLevel) => MapChannels(v => 128 + (v - 128) * dLevel);

        public void Gamma(double dLevel) => MapChannels(v => 255 * Math.Pow(v / 255.0, dLevel));

        public void Hue(double dHue) => BalanceHLS(dHue, 0, 0);

        public void Lightness(double dLightness) => BalanceHLS(0, dLightness, 0);

        public void Saturation(double dSaturation) => BalanceHLS(0, 0, dSaturation);

        /// <summary>
        /// 128 turns the hue half round; for lightness and saturation 128 goes all the way up
        /// and -128 all the way down.
        /// </summary>
        public void BalanceHLS(double dHue, double dLightness, double dSaturation)
        {
            Map(c =>
            {
                Color colour = ColorTranslator.FromOle(c);
                return FromHls(colour.GetHue() + dHue / 128 * 180,
                    Toward(colour.GetBrightness(), dLightness / 128), Toward(colour.GetSaturation(), dSaturation / 128));
            });
        }

        public void Red(int nRed) => Map(c => Pixels.Ole(Pixels.R(c) + nRed, Pixels.G(c), Pixels.B(c)));

        public void Green(int nGreen) => Map(c => Pixels.Ole(Pixels.R(c), Pixels.G(c) + nGreen, Pixels.B(c)));

        public void Blue(int nBlue) => Map(c => Pixels.Ole(Pixels.R(c), Pixels.G(c), Pixels.B(c) + nBlue));

        public void Colorize(byte byRed, byte byGreen, byte byBlue)
        {
            Map(c =>
            {
                double l = Pixels.Luma(c) / 255;
                return Pixels.Ole(byRed * l, byGreen * l, byBlue * l);
            });
        }

        /// <summary>
        /// Grey at the colour's lightness, halfway between its largest and smallest channel.
        /// </summary>
        public void Desaturate() =>
            Map(c => Pixels.Gray((Channels.Max(ch => ch(c)) + Channels.Min(ch => ch(c))) / 2.0));

        public void Intensity() => Map(c => Pixels.Gray(Pixels.Luma(c)));

        public void Invert() => MapChannels(v => 255 - v);

        /// <summary>
        /// Maps the levels by their cumulative histogram; dLevel in [0, 1] blends the result with
        /// the image.
        /// </summary>
        public void Equalize(double dLevel)
        {
            var histogram = new double[256];
            int count = 0;
            foreach (int c in Selection())
                foreach (var channel in Channels)
                {
                    histogram[channel(c)]++;
                    count++;
                }
            if (count == 0)
                return;
            var table = new double[256];
            double sum = 0;
            for (int v = 0; v < 256; v++)
                table[v] = 255 * (sum += histogram[v]) / count;
            MapChannels(v => v + dLevel * (table[v] - v));
        }

        public void Threshold(byte byCenter) => Map(c => Pixels.Luma(c) >= byCenter ? 0xFFFFFF : 0);

        public void ThresholdEx(byte byLeftWhite, byte byRightWhite) =>
            Map(c => Within(Pixels.Luma(c), byLeftWhite, byRightWhite) ? 0xFFFFFF : 0);

        public void Posterize(int nLevels)
        {
            double step = 255.0 / (nLevels - 1);
            MapChannels(v => Math.Round(v / step) * step);
        }

        // Geometry

        /// <summary>
        /// Removes the rows at the top and the bottom that are all of the top-left pixel's colour.
        /// </summary>
        public void Autocrop()
        {
            if (Width == 0 || Height == 0)
                return;
            int border = image[0, 0], top = 0, bottom = Height - 1;
            bool Plain(int y) => Enumerable.Range(0, Width).All(x => image[x, y] == border);
            while (top <= bottom && Plain(top))
                top++;
            while (bottom >= top && Plain(bottom))
                bottom--;
            if (top <= bottom)
                Warp(Width, bottom - top + 1, (x, y) => (x, y + top), ResampleMethod.ResampleMethodNone);
        }

        /// <summary>
        /// Vertically turns the image upside down; otherwise left and right change places.
        /// </summary>
        public void Flip(bool bVertically)
        {
            int w = Width, h = Height;
            Warp(w, h, (x, y) => bVertically ? (x, h - 1 - y) : (w - 1 - x, y), ResampleMethod.ResampleMethodNone);
        }

        /// <summary>
        /// Turns the image counterclockwise by dAngle degrees into the box that holds it.
        /// </summary>
        public void Rotate(double dAngle)
        {
            double a = dAngle * Math.PI / 180, cos = Math.Cos(a), sin = Math.Sin(a);
            int w = (int)Math.Round(Math.Abs(Width * cos) + Math.Abs(Height * sin));
            int h = (int)Math.Round(Math.Abs(Width * sin) + Math.Abs(Height * cos));
            double cx = (Width - 1) / 2.0, cy = (Height - 1) / 2.0, ncx = (w - 1) / 2.0, ncy = (h - 1) / 2.0;
            Warp(w, h, (x, y) => (cx + (x - ncx) * cos - (y - ncy) * sin, cy + (x - ncx) * sin + (y - ncy) * cos),
                ResampleMethod.ResampleMethodBillinear);
        }

        public void Resize(int nNewWidth, int nNewHeight, ResampleMethod Resampling)
        {
            double sx = (double)Width / nNewWidth, sy = (double)Height / nNewHeight;
            Warp(nNewWidth, nNewHeight, (x, y) => ((x + 0.5) * sx - 0.5, (y + 0.5) * sy - 0.5), Resampling);
        }

        public void Shift(int nOffsetX, int nOffsetY) =>
            Warp(Width, Height, (x, y) => (x - nOffsetX, y - nOffsetY), ResampleMethod.ResampleMethodNone);

        /// <summary>
        /// As if the image turned by dAngle degrees about its vertical axis (bVertical false: the
        /// columns shrink toward one side) or its horizontal axis (the rows shrink toward one end).
        /// </summary>
        public void Perspective(bool bVertical, double dAngle)
        {
            double k = Math.Sin(dAngle * Math.PI / 180), cx = (Width - 1) / 2.0, cy = (Height - 1) / 2.0;
            int w = Width, h = Height;
            Warp(w, h, (x, y) => bVertical
                ? (cx + (x - cx) / (1 + k * (y - cy) / h), y)
                : (x, cy + (y - cy) / (1 + k * (x - cx) / w)), ResampleMethod.ResampleMethodBillinear);
        }

        public void Skew(bool bVertical, double dAngle)
        {
            double t = Math.Tan(dAngle * Math.PI / 180), cx = (Width - 1) / 2.0, cy = (Height - 1) / 2.0;
            Warp(Width, Height, (x, y) => bVertical ? (x, y - (x - cx) * t) : (x - (y - cy) * t, y),
                ResampleMethod.ResampleMethodBillinear);
        }

        /// <summary>
        /// Turns the centre by dAngle degrees, less and less toward the edge of the inscribed
        /// circle, which stays in place.
        /// </summary>
        public void Twirl(double dAngle)
        {
            double cx = (Width - 1) / 2.0, cy = (Height - 1) / 2.0, radius = Math.Min(Width, Height) / 2.0;
            Warp(Width, Height, (x, y) =>
            {
                double dx = x - cx, dy = y - cy, d = Math.Sqrt(dx * dx + dy * dy);
                if (d >= radius)
                    return (x, y);
                double a = dAngle * Math.PI / 180 * (1 - d / radius), cos = Math.Cos(a), sin = Math.Sin(a);
                return (cx + dx * cos - dy * sin, cy + dx * sin + dy * cos);
            }, ResampleMethod.ResampleMethodBillinear);
        }

        // Samples: rectangles are given by their edges, right and bottom outside them.

        public Array GetSample(int nLeft, int nTop, int nRight, int nBottom)
        {
            var sample = new int[nRight - nLeft, nBottom - nTop];
            for (int x = nLeft; x < nRight; x++)
                for (int y = nTop; y < nBottom; y++)
                    sample[x - nLeft, y - nTop] = image[x, y];
            return sample;
        }

        /// <summary>
        /// Writes the sample, stretched to the rectangle, and keeps each substitution it made.
        /// </summary>
        public void SetSample(ref Array arrSample, int nLeft, int nTop, int nRight, int nBottom)
        {
            var sample = (int[,])arrSample;
            int w = nRight - nLeft, h = nBottom - nTop;
            for (int x = nLeft; x < nRight; x++)
                for (int y = nTop; y < nBottom; y++)
                    if (Inside(x, y))
                    {
                        int colour = sample[(x - nLeft) * sample.GetLength(0) / w, (y - nTop) * sample.GetLength(1) / h];
                        substitution[image[x, y]] = colour;
                        image[x, y] = colour;
                    }
        }

        public void Reproduce(int nTimes)
        {
            for (int i = 0; i < nTimes; i++)
                Map(c => substitution.TryGetValue(c, out int colour) ? colour : c);
        }

        // Masks

        /// <summary>
        /// Selects the area connected to the picked pixel whose channels each stay within
        /// byThreshold of the picked colour.
        /// </summary>
        public void CreateMaskMagicWand(int nPixelX, int nPixelY, byte byThreshold)
        {
            if (nPixelX < 0 || nPixelY < 0 || nPixelX >= Width || nPixelY >= Height)
                return;
            int picked = image[nPixelX, nPixelY];
            mask = new byte[Width, Height];
            var open = new Stack<(int, int)>();
            open.Push((nPixelX, nPixelY));
            while (open.Count > 0)
            {
                var (x, y) = open.Pop();
                if (x < 0 || y < 0 || x >= Width || y >= Height || mask[x, y] != 0
                    || Channels.Any(ch => Math.Abs(ch(image[x, y]) - ch(picked)) > byThreshold))
                    continue;
                mask[x, y] = 255;
                open.Push((x + 1, y));
                open.Push((x - 1, y));
                open.Push((x, y + 1));
                open.Push((x, y - 1));
            }
        }

        /// <summary>
        /// Selects the pixels whose luminance lies from byLeftWhite to byRightWhite.
        /// </summary>
        public void CreateMaskThreshold(byte byLeftWhite, byte byRightWhite)
        {
            mask = new byte[Width, Height];
            for (int x = 0; x < Width; x++)
                for (int y = 0; y < Height; y++)
                    mask[x, y] = Within(Pixels.Luma(image[x, y]), byLeftWhite, byRightWhite) ? (byte)255 : (byte)0;
        }

        public void RemoveMask() => mask = null;

        public void InvertMask()
        {
            if (mask != null)
                mask = MaskFrom((x, y) => 255 - mask[x, y]);
        }

        public void DilateMask(bool bSquare)
        {
            if (mask != null)
                mask = MaskFrom((x, y) => Around(x, y, 1, bSquare).Max(p => mask[p.Item1, p.Item2]));
        }

        public void ErodeMask(bool bSquare)
        {
            if (mask != null)
                mask = MaskFrom((x, y) => Around(x, y, 1, bSquare).Min(p => mask[p.Item1, p.Item2]));
        }

        // Helpers the operations share

        private static bool Within(double value, byte low, byte high) => value >= low && value <= high;

        private static double Stretch(double room, double spread) => spread > 0 ? room / spread : 1;

        private static double Toward(double value, double amount) =>
            amount > 0 ? value + (1 - value) * amount : value * (1 + amount);

        private static int FromHls(double hue, double lightness, double saturation)
        {
            double q = lightness < 0.5 ? lightness * (1 + saturation) : lightness + saturation - lightness * saturation;
            double p = 2 * lightness - q, h = ((hue % 360) + 360) % 360 / 360;
            double Channel(double t)
            {
                t = (t + 1) % 1;
                return 255 * (t < 1 / 6.0 ? p + (q - p) * 6 * t : t < 0.5 ? q : t < 2 / 3.0 ? p + (q - p) * (2 / 3.0 - t) * 6 : p);
            }
            return Pixels.Ole(Channel(h + 1 / 3.0), Channel(h), Channel(h - 1 / 3.0));
        }

        /// <summary>
        /// The value at a point, a point outside moved to the nearest edge.
        /// </summary>
        private static T AtEdge<T>(T[,] pixels, int x, int y) =>
            pixels[Math.Max(0, Math.Min(pixels.GetLength(0) - 1, x)), Math.Max(0, Math.Min(pixels.GetLength(1) - 1, y))];

        private bool Inside(int x, int y) => !IsMaskValid() || mask[x, y] != 0;

        /// <summary>
        /// The colours of the pixels a pixel operation changes.
        /// </summary>
        private IEnumerable<int> Selection()
        {
            for (int x = 0; x < Width; x++)
                for (int y = 0; y < Height; y++)
                    if (Inside(x, y))
                        yield return image[x, y];
        }

        private int[,] Compute(Func<int, int, int> pixel)
        {
            var result = new int[Width, Height];
            for (int x = 0; x < Width; x++)
                for (int y = 0; y < Height; y++)
                    result[x, y] = pixel(x, y);
            return result;
        }

        private byte[,] MaskFrom(Func<int, int, int> value)
        {
            var result = new byte[Width, Height];
            for (int x = 0; x < Width; x++)
                for (int y = 0; y < Height; y++)
                    result[x, y] = (byte)value(x, y);
            return result;
        }

        /// <summary>
        /// Takes the new pixel values inside the mask, or everywhere when there is none.
        /// </summary>
        private void Commit(int[,] result)
        {
            for (int x = 0; x < Width; x++)
                for (int y = 0; y < Height; y++)
                    if (Inside(x, y))
                        image[x, y] = result[x, y];
        }

        /// <summary>
        /// The per-pixel map every colour operation goes through.
        /// </summary>
        private void Map(Func<int, int> colour) => Commit(Compute((x, y) => colour(image[x, y])));

        private void MapChannels(Func<int, double> level) =>
            Map(c => Pixels.Ole(level(Pixels.R(c)), level(Pixels.G(c)), level(Pixels.B(c))));

        /// <summary>
        /// The pixels of a neighbourhood within the image: a square of the given radius, or the
        /// cross of its middle row and column.
        /// </summary>
        private IEnumerable<(int, int)> Around(int x, int y, int radius, bool square)
        {
            for (int dx = -radius; dx <= radius; dx++)
                for (int dy = -radius; dy <= radius; dy++)
                    if ((square || dx == 0 || dy == 0) && x + dx >= 0 && y + dy >= 0 && x + dx < Width && y + dy < Height)
                        yield return (x + dx, y + dy);
        }

        /// <summary>
        /// The inverse geometric mapping every geometric operation goes through: each new pixel
        /// takes the colour resampled at the source point, and the mask its nearest value.
        /// </summary>
        private void Warp(int width, int height, Func<int, int, (double, double)> source, ResampleMethod method)
        {
            var result = new int[width, height];
            byte[,] moved = IsMaskValid() ? new byte[width, height] : null;
            for (int x = 0; x < width; x++)
                for (int y = 0; y < height; y++)
                {
                    var (sx, sy) = source(x, y);
                    bool inImage = sx > -0.5 && sy > -0.5 && sx < Width - 0.5 && sy < Height - 0.5;
                    result[x, y] = inImage ? Sample(sx, sy, method) : Background;
                    if (moved != null && inImage)
                        moved[x, y] = mask[(int)Math.Round(sx), (int)Math.Round(sy)];
                }
            image = result;
            if (moved != null)
                mask = moved;
        }

        /// <summary>
        /// The colour at a point inside the image: the nearest pixel, or the bilinear or bicubic
        /// blend of the pixels around it, edges repeated.
        /// </summary>
        private int Sample(double x, double y, ResampleMethod method)
        {
            if (method == ResampleMethod.ResampleMethodNone)
                return image[(int)Math.Round(x), (int)Math.Round(y)];
            int reach = method == ResampleMethod.ResampleMethodBillinear ? 1 : 2;
            int x0 = (int)Math.Floor(x), y0 = (int)Math.Floor(y);
            double r = 0, g = 0, b = 0, sum = 0;
            for (int i = x0 - reach + 1; i <= x0 + reach; i++)
                for (int j = y0 - reach + 1; j <= y0 + reach; j++)
                {
                    double weight = Tap(x - i, reach) * Tap(y - j, reach);
                    int c = AtEdge(image, i, j);
                    r += weight * Pixels.R(c);
                    g += weight * Pixels.G(c);
                    b += weight * Pixels.B(c);
                    sum += weight;
                }
            return Pixels.Ole(r / sum, g / sum, b / sum);
        }

        /// <summary>
        /// The weight of a pixel at distance t: linear for reach 1, the cubic convolution kernel
        /// (a = -0.5) for reach 2.
        /// </summary>
        private static double Tap(double t, int reach)
        {
            t = Math.Abs(t);
            if (reach == 1)
                return Math.Max(0, 1 - t);
            return t < 1 ? (1.5 * t - 2.5) * t * t + 1 : t < 2 ? ((-0.5 * t + 2.5) * t - 4) * t + 2 : 0;
        }
    }
}
