// Stand-in for the native image compare component (CLSID 67541047-483b-4e56-b7b5-c6383510def0).
// Each enabled check measures a difference between the two images in [0, 1]; the images match
// when no measure is above CheckLevel.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using MelsaLio;

namespace Stubs
{
    [Guid("67541047-483b-4e56-b7b5-c6383510def0")]
    public class ImageCompareStub : StubComponent, IImageCompare
    {
        /// <summary>
        /// A luminance step above this between neighbours is an edge.
        /// </summary>
        private const double EdgeStep = 32;

        public ImageCompareStub()
        {
            Preset(PresetType.PresetNormal);
        }

        public bool CheckBorders { get; set; }

        public bool CheckColors { get; set; }

        public bool CheckSizes { get; set; }

        public bool CheckSmooth { get; set; }

        public bool CheckNoise { get; set; }

        public bool CheckMaximals { get; set; }

        public double CheckLevel { get; set; }

        /// <summary>
        /// Exact: every check, nothing let through. Normal: every check, a tenth let through.
        /// Loose: colours and smoothed images only, a quarter let through.
        /// </summary>
        public void Preset(PresetType type)
        {
            bool all = type != PresetType.PresetLoose;
            CheckSizes = CheckBorders = CheckNoise = CheckMaximals = all;
            CheckColors = CheckSmooth = true;
            CheckLevel = type == PresetType.PresetExact ? 0 : type == PresetType.PresetNormal ? 0.1 : 0.25;
        }

        public bool Compare(ref Array pPixels1, ref Array pPixels2)
        {
            var a = (int[,])pPixels1;
            var b = (int[,])pPixels2;
            int width = Math.Min(a.GetLength(0), b.GetLength(0));
            int height = Math.Min(a.GetLength(1), b.GetLength(1));
            double[,] la = Pixels.Lumas(a, width, height), lb = Pixels.Lumas(b, width, height);
            double[,] sa = Smooth(la), sb = Smooth(lb);
            var measures = new List<double>();
            if (CheckSizes)
                measures.Add(a.GetLength(0) == b.GetLength(0) && a.GetLength(1) == b.GetLength(1) ? 0 : 1);
            if (CheckColors)
                measures.Add(Mean(width, height, (x, y) =>
                    (Math.Abs(Pixels.R(a[x, y]) - Pixels.R(b[x, y])) + Math.Abs(Pixels.G(a[x, y]) - Pixels.G(b[x, y]))
                    + Math.Abs(Pixels.B(a[x, y]) - Pixels.B(b[x, y]))) / (3 * 255.0)));
            if (CheckBorders)
                measures.Add(Mean(width, height, (x, y) => IsEdge(la, x, y) != IsEdge(lb, x, y) ? 1 : 0));
            if (CheckSmooth)
                measures.Add(Mean(width, height, (x, y) => Math.Abs(sa[x, y] - sb[x, y]) / 255));
            if (CheckNoise)
                measures.Add(Mean(width, height, (x, y) => Math.Abs((la[x, y] - sa[x, y]) - (lb[x, y] - sb[x, y])) / 255));
            if (CheckMaximals)
                measures.Add(Mean(width, height, (x, y) => IsMaximum(la, x, y) != IsMaximum(lb, x, y) ? 1 : 0));
            return measures.TrueForAll(m => m <= CheckLevel);
        }

        private static double Mean(int width, int height, Func<int, int, double> difference)
        {
            double sum = 0;
            for (int x = 0; x < width; x++)
                for (int y = 0; y < height; y++)
                    sum += difference(x, y);
            return width * height == 0 ? 0 : sum / (width * height);
        }

        /// <summary>
        /// The mean over each pixel's 3x3 neighbourhood, clipped at the edges.
        /// </summary>
        private static double[,] Smooth(double[,] l)
        {
            int width = l.GetLength(0), height = l.GetLength(1);
            var smooth = new double[width, height];
            for (int x = 0; x < width; x++)
                for (int y = 0; y < height; y++)
                {
                    double sum = 0;
                    int n = 0;
                    foreach (var (nx, ny) in Neighbours(x, y, width, height, true))
                    {
                        sum += l[nx, ny];
                        n++;
                    }
                    smooth[x, y] = sum / n;
                }
            return smooth;
        }

        private static bool IsEdge(double[,] l, int x, int y)
        {
            foreach (var (nx, ny) in Neighbours(x, y, l.GetLength(0), l.GetLength(1), false))
                if (Math.Abs(l[nx, ny] - l[x, y]) > EdgeStep)
                    return true;
            return false;
        }

        /// <summary>
        /// Brighter than every neighbour.
        /// </summary>
        private static bool IsMaximum(double[,] l, int x, int y)
        {
            bool any = false;
            foreach (var (nx, ny) in Neighbours(x, y, l.GetLength(0), l.GetLength(1), false))
            {
                if (l[nx, ny] >= l[x, y])
                    return false;
                any = true;
            }
            return any;
        }

        private static IEnumerable<(int, int)> Neighbours(int x, int y, int width, int height, bool withCentre)
        {
            for (int dx = -1; dx <= 1; dx++)
                for (int dy = -1; dy <= 1; dy++)
                {
                    int nx = x + dx, ny = y + dy;
                    if ((withCentre || dx != 0 || dy != 0) && nx >= 0 && ny >= 0 && nx < width && ny < height)
                        yield return (nx, ny);
                }
        }
    }
}
