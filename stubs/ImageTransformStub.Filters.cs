// Stand-in for the native image transform component: its filters and effects (see
// ImageTransformStub.cs). Kernel filters share one table and one convolution; every result is
// committed inside the mask when one is valid.
using System;
using System.Collections.Generic;
using System.Linq;
using LanleRia;

namespace Stubs
{
    public partial class ImageTransformStub
    {
        private static readonly double Root2 = Math.Sqrt(2);

        /// <summary>
        /// The 3x3 kernels, rows from the top. A kernel summing to zero finds edges and gives the
        /// size of its response; any other is divided by its sum.
        /// </summary>
        private static readonly Dictionary<Enum, double[]> Kernels = new Dictionary<Enum, double[]>
        {
            [DifferenceFilter.DifferenceNorth] = new double[] { 0, 1, 0, 0, -1, 0, 0, 0, 0 },
            [DifferenceFilter.DifferenceNorthWest] = new double[] { 1, 0, 0, 0, -1, 0, 0, 0, 0 },
            [DifferenceFilter.DifferenceWest] = new double[] { 0, 0, 0, 1, -1, 0, 0, 0, 0 },
            [DifferenceFilter.DifferenceSouthWest] = new double[] { 0, 0, 0, 0, -1, 0, 1, 0, 0 },
            [DifferenceFilter.DifferenceSouth] = new double[] { 0, 0, 0, 0, -1, 0, 0, 1, 0 },
            [DifferenceFilter.DifferenceSouthEast] = new double[] { 0, 0, 0, 0, -1, 0, 0, 0, 1 },
            [DifferenceFilter.DifferenceEast] = new double[] { 0, 0, 0, 0, -1, 1, 0, 0, 0 },
            [DifferenceFilter.DifferenceNortheast] = new double[] { 0, 0, 1, 0, -1, 0, 0, 0, 0 },
            [HighPassFilter.HighPassHigh] = new double[] { -1, -1, -1, -1, 9, -1, -1, -1, -1 },
            [HighPassFilter.HighPassMedium] = new double[] { 0, -1, 0, -1, 5, -1, 0, -1, 0 },
            [HighPassFilter.HighPassLow] = new double[] { 0, -1, 0, -1, 10, -1, 0, -1, 0 },
            [LowPassFilter.LowPassHigh] = new double[] { 1, 1, 1, 1, 1, 1, 1, 1, 1 },
            [LowPassFilter.LowPassMedium] = new double[] { 1, 2, 1, 2, 4, 2, 1, 2, 1 },
            [LowPassFilter.LowPassLow] = new double[] { 1, 1, 1, 1, 12, 1, 1, 1, 1 },
            [LaplasFilter.LaplasHigh] = new double[] { -1, -1, -1, -1, 8, -1, -1, -1, -1 },
            [LaplasFilter.LaplasLow] = new double[] { 0, -1, 0, -1, 4, -1, 0, -1, 0 },
            [SobelFilter.SobelVertical] = new double[] { -1, 0, 1, -2, 0, 2, -1, 0, 1 },
            [SobelFilter.SobelHorizontal] = new double[] { -1, -2, -1, 0, 0, 0, 1, 2, 1 },
            [PrewittFilter.PrewittVertical] = new double[] { -1, 0, 1, -1, 0, 1, -1, 0, 1 },
            [PrewittFilter.PrewittHorizontal] = new double[] { -1, -1, -1, 0, 0, 0, 1, 1, 1 },
            [RobertsFilter.RobertsDiagonal1] = new double[] { 0, 0, 0, 0, 1, 0, 0, 0, -1 },
            [RobertsFilter.RobertsDiagonal2] = new double[] { 0, 0, 0, 0, 0, 1, 0, -1, 0 },
            [IsotropicFilter.IsotropicVertical] = new double[] { -1, 0, 1, -Root2, 0, Root2, -1, 0, 1 },
            [IsotropicFilter.IsotropicHorizontal] = new double[] { -1, -Root2, -1, 0, 0, 0, 1, Root2, 1 },
            [LineDetectionFilter.LineDetectionVertical] = new double[] { -1, 2, -1, -1, 2, -1, -1, 2, -1 },
            [LineDetectionFilter.LineDetectionHorizontal] = new double[] { -1, -1, -1, 2, 2, 2, -1, -1, -1 },
            [LineDetectionFilter.LineDetectionDiagonal1] = new double[] { -1, -1, 2, -1, 2, -1, 2, -1, -1 },
            [LineDetectionFilter.LineDetectionDiagonal2] = new double[] { 2, -1, -1, -1, 2, -1, -1, -1, 2 },
        };

        /// <summary>
        /// The radius and shape of each median filter's neighbourhood.
        /// </summary>
        private static readonly Dictionary<MedianFilter, (int, bool)> Medians = new Dictionary<MedianFilter, (int, bool)>
        {
            [MedianFilter.MedianFilterCross] = (1, false),
            [MedianFilter.MedianFilterSquare] = (1, true),
            [MedianFilter.MedianFilterSquare5] = (2, true),
        };

        /// <summary>
        /// The filter each positional value names.
        /// </summary>
        private static readonly Dictionary<PositionalFilter, Enum> Positionals = new Dictionary<PositionalFilter, Enum>
        {
            [PositionalFilter.PositionalFilterHighPassMedium] = HighPassFilter.HighPassMedium,
            [PositionalFilter.PositionalFilterHighPassHigh] = HighPassFilter.HighPassHigh,
            [PositionalFilter.PositionalFilterHighPassLow] = HighPassFilter.HighPassLow,
            [PositionalFilter.PositionalFilterLowPassHigh] = LowPassFilter.LowPassHigh,
            [PositionalFilter.PositionalFilterLowPassMedium] = LowPassFilter.LowPassMedium,
            [PositionalFilter.PositionalFilterLowPassLow] = LowPassFilter.LowPassLow,
            [PositionalFilter.PositionalFilterMedianLow] = MedianFilter.MedianFilterCross,
            [PositionalFilter.PositionalFilterMedianHigh] = MedianFilter.MedianFilterSquare5,
        };

        private readonly Random random = new Random();

        // Filters

        public void FilterDifference(DifferenceFilter Filter) => Commit(Filtered(Filter));

        public void FilterHighPass(HighPassFilter Filter) => Commit(Filtered(Filter));

        public void FilterLowPass(LowPassFilter Filter) => Commit(Filtered(Filter));

        public void FilterLaplas(LaplasFilter Filter) => Commit(Filtered(Filter));

        public void FilterSobel(SobelFilter Filter) => Commit(Filtered(Filter));

        public void FilterPrewitt(PrewittFilter Filter) => Commit(Filtered(Filter));

        public void FilterRoberts(RobertsFilter Filter) => Commit(Filtered(Filter));

        public void FilterIsotropic(IsotropicFilter Filter) => Commit(Filtered(Filter));

        public void FilterLineDetection(LineDetectionFilter Filter) => Commit(Filtered(Filter));

        public void FilterMedian(MedianFilter Filter) => Commit(Filtered(Filter));

        /// <summary>
        /// The darkest level of each channel over the nSize square around each pixel.
        /// </summary>
        public void FilterMinimal(int nSize) => Commit(Ranked(nSize / 2, true, levels => levels.Min()));

        public void FilterMaximal(int nSize) => Commit(Ranked(nSize / 2, true, levels => levels.Max()));

        /// <summary>
        /// Moves each pixel dLevel percent of the way to its 3x3 mean.
        /// </summary>
        public void FilterBlur(double dLevel) => Commit(Blend(Filtered(LowPassFilter.LowPassHigh), dLevel / 100));

        /// <summary>
        /// Moves each pixel dLevel percent of the way away from its 3x3 mean.
        /// </summary>
        public void FilterSharpen(double dLevel) => Commit(Blend(Filtered(LowPassFilter.LowPassHigh), -dLevel / 100));

        /// <summary>
        /// Pixels darker than dLevel take FilterLess's result, the others FilterGreater's.
        /// </summary>
        public void FilterPositional(double dLevel, PositionalFilter FilterLess, PositionalFilter FilterGreater)
        {
            int[,] less = Positional(FilterLess), greater = Positional(FilterGreater);
            Commit(Compute((x, y) => Pixels.Luma(image[x, y]) < dLevel ? less[x, y] : greater[x, y]));
        }

        // Effects

        /// <summary>
        /// The mean of nAmount points along the line through each pixel at dAngle degrees.
        /// </summary>
        public void MotionBlur(double dAngle, int nAmount)
        {
            double a = dAngle * Math.PI / 180, dx = Math.Cos(a), dy = -Math.Sin(a);
            Commit(Smeared(Math.Max(1, nAmount), (x, y, k) =>
            {
                double t = k - (nAmount - 1) / 2.0;
                return (x + t * dx, y + t * dy);
            }));
        }

        /// <summary>
        /// Convolves with a Gaussian of standard deviation nAmount pixels.
        /// </summary>
        public void GaussianBlur(int nAmount)
        {
            if (nAmount <= 0)
                return;
            int size = 6 * nAmount + 1;
            var kernel = new double[size * size];
            for (int i = 0; i < kernel.Length; i++)
            {
                double dx = i % size - size / 2, dy = i / size - size / 2;
                kernel[i] = Math.Exp(-(dx * dx + dy * dy) / (2.0 * nAmount * nAmount));
            }
            Commit(Convolved(kernel));
        }

        /// <summary>
        /// The mean along an arc of dAmount degrees about the centre.
        /// </summary>
        public void RadialBlur(double dAmount)
        {
            double cx = (Width - 1) / 2.0, cy = (Height - 1) / 2.0;
            Commit(Smeared(9, (x, y, k) =>
            {
                double a = (k - 4) / 8.0 * dAmount * Math.PI / 180, cos = Math.Cos(a), sin = Math.Sin(a);
                return (cx + (x - cx) * cos - (y - cy) * sin, cy + (x - cx) * sin + (y - cy) * cos);
            }));
        }

        /// <summary>
        /// The mean along the ray toward the centre, over dAmount percent of the distance.
        /// </summary>
        public void ZoomBlur(double dAmount)
        {
            double cx = (Width - 1) / 2.0, cy = (Height - 1) / 2.0;
            Commit(Smeared(9, (x, y, k) =>
            {
                double s = 1 - k / 8.0 * dAmount / 100;
                return (cx + (x - cx) * s, cy + (y - cy) * s);
            }));
        }

        /// <summary>
        /// Adds to each channel a random amount up to nLevel either way, the same to all three
        /// when monochromatic.
        /// </summary>
        public void AddNoise(int nLevel, bool bMonochromatic)
        {
            Map(c =>
            {
                double n = Noise(nLevel);
                return Pixels.Ole(Pixels.R(c) + n, Pixels.G(c) + (bMonochromatic ? n : Noise(nLevel)),
                    Pixels.B(c) + (bMonochromatic ? n : Noise(nLevel)));
            });
        }

        /// <summary>
        /// With probability dPenetration (0 to 1), each pixel takes a pixel up to nDistance away.
        /// </summary>
        public void Diffuse(int nDistance, double dPenetration)
        {
            Commit(Compute((x, y) =>
            {
                if (random.NextDouble() >= dPenetration)
                    return image[x, y];
                int nx = x + random.Next(-nDistance, nDistance + 1), ny = y + random.Next(-nDistance, nDistance + 1);
                return AtEdge(image, nx, ny);
            }));
        }

        /// <summary>
        /// Grey relief: 128 plus dAmount times the luminance step across 2 nHeight pixels toward
        /// the light at dAngle degrees.
        /// </summary>
        public void Emboss(double dAngle, int nHeight, double dAmount)
        {
            double[,] lumas = Pixels.Lumas(image, Width, Height);
            Commit(Compute((x, y) => Pixels.Gray(128 + dAmount * Slope(lumas, x, y, dAngle, nHeight))));
        }

        /// <summary>
        /// Coloured relief: the colours lit by dAmount times the slope of the luminance, smoothed
        /// over dSmoothess pixels, toward the light at dAngle degrees.
        /// </summary>
        public void Relief(double dAngle, double dAmount, double dSmoothess)
        {
            int[,] smooth = (int[,])image.Clone();
            for (int i = 0; i < (int)dSmoothess; i++)
                smooth = Convolved(Kernels[LowPassFilter.LowPassHigh], smooth);
            double[,] lumas = Pixels.Lumas(smooth, Width, Height);
            Commit(Compute((x, y) =>
            {
                double light = dAmount * Slope(lumas, x, y, dAngle, 1);
                int c = image[x, y];
                return Pixels.Ole(Pixels.R(c) + light, Pixels.G(c) + light, Pixels.B(c) + light);
            }));
        }

        /// <summary>
        /// Lights the image by the relief of a texture, dAmount its depth: noise, softened noise,
        /// dense noise, or waves across dAngle degrees with the same three kinds of noise.
        /// </summary>
        public void Texturize(double dAngle, double dAmount, Texture Type)
        {
            var kind = (Texture)((int)Type % 3);
            bool waves = Type >= Texture.TextureNoiseWaves;
            double a = dAngle * Math.PI / 180;
            var texture = new int[Width, Height];
            for (int x = 0; x < Width; x++)
                for (int y = 0; y < Height; y++)
                {
                    double wave = waves ? 64 * Math.Sin((x * Math.Cos(a) - y * Math.Sin(a)) * Math.PI / 4) : 0;
                    texture[x, y] = Pixels.Gray(128 + wave + Noise(kind == Texture.TextureNoiseDense ? 96 : 48));
                }
            if (kind == Texture.TextureNoiseSoft)
                texture = Convolved(Kernels[LowPassFilter.LowPassHigh], texture);
            double[,] depth = Pixels.Lumas(texture, Width, Height);
            Commit(Compute((x, y) =>
            {
                double light = dAmount * Slope(depth, x, y, dAngle, 1) / 4;
                int c = image[x, y];
                return Pixels.Ole(Pixels.R(c) + light, Pixels.G(c) + light, Pixels.B(c) + light);
            }));
        }

        /// <summary>
        /// Squares of nSize pixels in the colour of their top-left pixel (simple) or their mean.
        /// </summary>
        public void Mosaic(int nSize, bool bSimple)
        {
            int size = Math.Max(1, nSize);
            Commit(Compute((x, y) =>
            {
                int left = x - x % size, top = y - y % size;
                if (bSimple)
                    return image[left, top];
                var block = new List<int>();
                for (int i = left; i < Math.Min(Width, left + size); i++)
                    for (int j = top; j < Math.Min(Height, top + size); j++)
                        block.Add(image[i, j]);
                return Pixels.Ole(block.Average(Pixels.R), block.Average(Pixels.G), block.Average(Pixels.B));
            }));
        }

        /// <summary>
        /// White areas are the pixels at byThreshold or brighter; each other pixel next to one
        /// (3x3 square or cross) becomes grey byValue.
        /// </summary>
        public void Dilation(byte byValue, byte byThreshold, bool bSquare) =>
            Morph(byValue, byThreshold, bSquare, white => !white[0] && white.Skip(1).Any(w => w));

        /// <summary>
        /// Each white pixel (byThreshold or brighter) next to a darker one becomes grey byValue.
        /// </summary>
        public void Erosion(byte byValue, byte byThreshold, bool bSquare) =>
            Morph(byValue, byThreshold, bSquare, white => white[0] && white.Skip(1).Any(w => !w));

        /// <summary>
        /// Black lines where the luminance crosses byLevel by more than byThreshold between
        /// neighbours; white elsewhere, or the grey image when bGrayscale.
        /// </summary>
        public void TraceContours(byte byLevel, byte byThreshold, bool bGrayscale)
        {
            double[,] lumas = Pixels.Lumas(image, Width, Height);
            Commit(Compute((x, y) =>
            {
                double l = lumas[x, y];
                bool line = Around(x, y, 1, false).Any(p =>
                    (lumas[p.Item1, p.Item2] < byLevel) != (l < byLevel) && Math.Abs(lumas[p.Item1, p.Item2] - l) > byThreshold);
                return line ? 0 : bGrayscale ? Pixels.Gray(l) : 0xFFFFFF;
            }));
        }

        /// <summary>
        /// Black dots on white in cells of nSize pixels, each dot's area the darkness of its cell
        /// after the contrast dContrast.
        /// </summary>
        public void Halftones(int nSize, double dContrast)
        {
            int size = Math.Max(1, nSize);
            double[,] lumas = Pixels.Lumas(image, Width, Height);
            Commit(Compute((x, y) =>
            {
                int left = x - x % size, top = y - y % size;
                int right = Math.Min(Width, left + size), bottom = Math.Min(Height, top + size);
                double sum = 0;
                for (int i = left; i < right; i++)
                    for (int j = top; j < bottom; j++)
                        sum += lumas[i, j];
                double level = Math.Max(0, Math.Min(255, 128 + (sum / ((right - left) * (bottom - top)) - 128) * dContrast));
                double radius = Math.Sqrt((1 - level / 255) * size * size / Math.PI);
                double dx = x - (left + (size - 1) / 2.0), dy = y - (top + (size - 1) / 2.0);
                return dx * dx + dy * dy < radius * radius ? 0 : 0xFFFFFF;
            }));
        }

        // Helpers the filters and effects share

        private double Noise(int level) => (random.NextDouble() * 2 - 1) * level;

        /// <summary>
        /// The image filtered by the named kernel or median filter.
        /// </summary>
        private int[,] Filtered(Enum filter)
        {
            if (filter is MedianFilter median)
            {
                var (radius, square) = Medians[median];
                return Ranked(radius, square, levels => levels.OrderBy(v => v).ElementAt(levels.Count / 2));
            }
            return Convolved(Kernels[filter]);
        }

        private int[,] Positional(PositionalFilter filter) =>
            filter == PositionalFilter.PositionalFilterNone ? image : Filtered(Positionals[filter]);

        /// <summary>
        /// Moves each pixel the share of the way toward the other image (away from it when
        /// negative).
        /// </summary>
        private int[,] Blend(int[,] other, double share) =>
            Compute((x, y) => Pixels.Ole(
                Pixels.R(image[x, y]) + share * (Pixels.R(other[x, y]) - Pixels.R(image[x, y])),
                Pixels.G(image[x, y]) + share * (Pixels.G(other[x, y]) - Pixels.G(image[x, y])),
                Pixels.B(image[x, y]) + share * (Pixels.B(other[x, y]) - Pixels.B(image[x, y]))));

        /// <summary>
        /// The one convolution: a square kernel, rows from the top, over each channel, edges
        /// repeated.
        /// </summary>
        private int[,] Convolved(double[] kernel, int[,] source = null)
        {
            source = source ?? image;
            int size = (int)Math.Round(Math.Sqrt(kernel.Length)), half = size / 2;
            double total = kernel.Sum();
            bool edges = Math.Abs(total) < 1e-9;
            return Compute((x, y) =>
            {
                double r = 0, g = 0, b = 0;
                for (int i = 0; i < kernel.Length; i++)
                {
                    int c = AtEdge(source, x + i % size - half, y + i / size - half);
                    r += kernel[i] * Pixels.R(c);
                    g += kernel[i] * Pixels.G(c);
                    b += kernel[i] * Pixels.B(c);
                }
                return edges ? Pixels.Ole(Math.Abs(r), Math.Abs(g), Math.Abs(b)) : Pixels.Ole(r / total, g / total, b / total);
            });
        }

        /// <summary>
        /// The one rank filter: each channel's level picked from the neighbourhood's levels.
        /// </summary>
        private int[,] Ranked(int radius, bool square, Func<List<int>, int> pick) =>
            Compute((x, y) =>
            {
                var around = Around(x, y, radius, square).Select(p => image[p.Item1, p.Item2]).ToList();
                return Pixels.Ole(pick(around.ConvertAll(c => Pixels.R(c))), pick(around.ConvertAll(c => Pixels.G(c))),
                    pick(around.ConvertAll(c => Pixels.B(c))));
            });

        /// <summary>
        /// The mean colour of the points the path gives for each pixel, points outside the image
        /// moved to its edge.
        /// </summary>
        private int[,] Smeared(int samples, Func<int, int, int, (double, double)> path) =>
            Compute((x, y) =>
            {
                double r = 0, g = 0, b = 0;
                for (int k = 0; k < samples; k++)
                {
                    var (sx, sy) = path(x, y, k);
                    int c = Sample(Math.Max(0, Math.Min(Width - 1, sx)), Math.Max(0, Math.Min(Height - 1, sy)),
                        ResampleMethod.ResampleMethodBillinear);
                    r += Pixels.R(c);
                    g += Pixels.G(c);
                    b += Pixels.B(c);
                }
                return Pixels.Ole(r / samples, g / samples, b / samples);
            });

        /// <summary>
        /// The luminance step across a pixel toward the light at the angle, reach pixels each way.
        /// </summary>
        private double Slope(double[,] lumas, int x, int y, double angle, int reach)
        {
            double a = angle * Math.PI / 180;
            int dx = (int)Math.Round(Math.Cos(a) * reach), dy = -(int)Math.Round(Math.Sin(a) * reach);
            return (AtEdge(lumas, x + dx, y + dy) - AtEdge(lumas, x - dx, y - dy)) / 2;
        }

        /// <summary>
        /// Binary morphology: a pixel becomes grey value where the test holds for the whiteness
        /// of itself (first) and its neighbours.
        /// </summary>
        private void Morph(byte value, byte threshold, bool square, Func<List<bool>, bool> test)
        {
            double[,] lumas = Pixels.Lumas(image, Width, Height);
            Commit(Compute((x, y) =>
            {
                var white = new List<bool> { lumas[x, y] >= threshold };
                white.AddRange(Around(x, y, 1, square).Select(p => lumas[p.Item1, p.Item2] >= threshold));
                return test(white) ? Pixels.Gray(value) : image[x, y];
            }));
        }
    }
}
