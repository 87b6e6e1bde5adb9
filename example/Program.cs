/*
 * Loads the image named by the first argument, runs it through the transform, compare, view and
 * paint wrappers, and saves the framed result under the second argument. Each step hands a pixel
 * array to the next: the transformed array goes to the compare, the view and the paint steps. Main
 * returns 2 on a wrong argument count, 1 when loading fails and 0 otherwise. Component errors are
 * printed from the Error event rather than thrown.
 */
using System;
using System.Drawing;
using AxJalraVio;
using AxLanleRia;
using AxMelsaLio;
using AxNorbeNia;
using SolvaNex;
using Stubs;

namespace Example
{
    /// <summary>
    /// Loads an image, transforms, compares, views and frames it, and saves the framed copy:
    /// Example input-image output-image.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: Example input-image output-image");
                return 2;
            }
            var file = (ImageFile)ComHost.CreateObject(typeof(ImageFileClass).GUID);
            file.Error += code => Console.WriteLine("error: " + (niErrorCodes)code);
            var transform = new AxImageTransform();
            var view = new AxImageView { Size = new Size(320, 240) };
            var compare = new AxImageCompare();
            var paint = new AxImagePaint();
            // Attach has to come before any call: each wrapper member throws while its control is
            // unset, as AxImageView shows.
            ComHost.Attach(transform);
            ComHost.Attach(view);
            ComHost.Attach(compare);
            ComHost.Attach(paint);

            Array original = file.LoadImage(args[0]);
            // A null array means the failure was already printed by the Error handler.
            if (original == null)
                return 1;
            // The arrays are indexed [x, y], so dimension 0 is the width and dimension 1 the
            // height.
            int width = original.GetLength(0), height = original.GetLength(1);
            Console.WriteLine($"loaded {args[0]}: {width}x{height}");

            // A separate variable is passed by ref, so original stays untouched for the comparison
            // below.
            Array image = original;
            transform.SetImage(ref image);
            transform.Autolevels();
            transform.FilterSharpen(50);
            Array result = transform.GetImage();
            Console.WriteLine("transformed: Autolevels, FilterSharpen(50)");

            compare.Preset(MelsaLio.PresetType.PresetNormal);
            Console.WriteLine("matches the original: " + compare.Compare(ref original, ref result));

            view.SetImage(ref result);
            view.ZoomToFit();
            Array screen = view.GetScreen();
            Console.WriteLine($"viewed to fit {view.ClientSize.Width}x{view.ClientSize.Height}: screen {screen.GetLength(0)}x{screen.GetLength(1)}");

            paint.BeginPaint(width, height);
            paint.DrawImage(ref result, 0, 0, width, height);
            // The rectangle spans the whole canvas, so the frame lies on its border over the drawn
            // image.
            paint.DrawRect(0, 0, width, height);
            paint.EndPaint();
            Array framed = paint.GetImage();
            Console.WriteLine("painted a frame into a copy");

            // Any other name, such as out.jpg, is saved in the component's default format and not
            // as JPEG.
            if (args[1].EndsWith(".png", StringComparison.OrdinalIgnoreCase))
                file.SetFormatPNG();
            else
                file.ResetDefaults();
            file.SaveImage(args[1], ref framed);
            Console.WriteLine("saved " + args[1]);
            return 0;
        }
    }
}
