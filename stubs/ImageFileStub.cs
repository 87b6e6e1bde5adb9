// Stand-in for the native image file component (CLSID 6A10A80B-D0F7-4380-BD8D-285728A1142D).
// Loads, saves and moves images through the clipboard with System.Drawing; every failure is
// reported through the Error event, never thrown.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SolvaNex;

namespace Stubs
{
    [Guid("6A10A80B-D0F7-4380-BD8D-285728A1142D")]
    public class ImageFileStub : StubComponent, ImageFile
    {
        /// <summary>
        /// The clipboard format the component keeps its images under.
        /// </summary>
        internal const string ClipboardFormat = "SolvaNex.ImageFile.Pixels";

        /// <summary>
        /// Null for a format System.Drawing has no encoder for here.
        /// </summary>
        private ImageFormat format = ImageFormat.Bmp;

        public ImageFileStub()
            : base(typeof(_IImageFileEvents))
        {
        }

        public event _IImageFileEvents_ErrorEventHandler Error
        {
            add { Events<_IImageFileEvents_Event>().Error += value; }
            remove { Events<_IImageFileEvents_Event>().Error -= value; }
        }

        public Array LoadImage(string fileName, int Frame = 0, int ShrinkFactor = 1, bool AsGrayscale = false)
        {
            if (!File.Exists(fileName))
                return Fail(niErrorCodes.niErrFILEACCESS);
            Image image;
            try
            {
                image = Image.FromFile(fileName);
            }
            catch (Exception)
            {
                return Fail(niErrorCodes.niErrUNKNOWNFORMAT);
            }
            using (image)
            {
                var dimension = new FrameDimension(image.FrameDimensionsList[0]);
                if (Frame < 0 || Frame >= image.GetFrameCount(dimension))
                    return Fail(niErrorCodes.niErrINVALIDARG);
                image.SelectActiveFrame(dimension, Frame);
                using (var bitmap = new Bitmap(image))
                    return Adjust(Pixels.FromBitmap(bitmap), ShrinkFactor, AsGrayscale, 8);
            }
        }

        public void SaveImage(string fileName, ref Array saImage)
        {
            ImageCodecInfo codec = ImageCodecInfo.GetImageEncoders().FirstOrDefault(c => c.FormatID == format?.Guid);
            if (codec == null)
            {
                Fail(niErrorCodes.niErrENCODE);
                return;
            }
            try
            {
                using (Bitmap bitmap = Pixels.ToBitmap((int[,])saImage))
                    bitmap.Save(fileName, codec, null);
            }
            catch (Exception)
            {
                Fail(niErrorCodes.niErrFILESAVE);
            }
        }

        public void SetFormatBMP() => format = ImageFormat.Bmp;

        public void SetFormatJPEG() => format = ImageFormat.Jpeg;

        public void SetFormatPNG() => format = ImageFormat.Png;

        public void SetFormatGIF() => format = ImageFormat.Gif;

        public void SetFormatTIFF() => format = ImageFormat.Tiff;

        public void SetFormatICON() => format = ImageFormat.Icon;

        public void SetFormatCUR() => format = null;

        public void SetFormatWMF() => format = ImageFormat.Wmf;

        public void SetFormatEMF() => format = ImageFormat.Emf;

        public void SetFormatCLP() => format = null;

        public void ResetDefaults() => format = ImageFormat.Bmp;

        /// <summary>
        /// The clipboard holds one frame, so Frame 0 is the only one there is.
        /// </summary>
        public Array GetClipboard(int ShrinkFactor = 0, bool AsGrayscale = false, int Frame = 0)
        {
            if (!(Clipboard.GetData(ClipboardFormat) is int[,] image))
                return Fail(niErrorCodes.niErrUNKNOWNFORMAT);
            if (Frame != 0)
                return Fail(niErrorCodes.niErrINVALIDARG);
            return Adjust(image, ShrinkFactor, AsGrayscale, 8);
        }

        /// <summary>
        /// Bitdepth 0 keeps every level; otherwise the bits are shared among the channels (all to
        /// the one grey channel when Grayscale). Progressive only concerns JPEG files.
        /// </summary>
        public void PutClipboard(ref Array saImage, int Bitdepth = 0, bool Grayscale = false, bool Progressive = false)
        {
            int bits = Bitdepth <= 0 ? 8 : Math.Max(1, Math.Min(8, Grayscale ? Bitdepth : Bitdepth / 3));
            Clipboard.SetData(ClipboardFormat, Adjust((int[,])saImage, 1, Grayscale, bits));
        }

        private int[,] Fail(niErrorCodes code)
        {
            Fire<_IImageFileEvents>(sink => sink.Error((int)code));
            return null;
        }

        /// <summary>
        /// Keeps every ShrinkFactor-th pixel, turns it grey when asked, and keeps 2^bits levels
        /// per channel.
        /// </summary>
        private static int[,] Adjust(int[,] image, int shrinkFactor, bool grayscale, int bits)
        {
            int factor = Math.Max(1, shrinkFactor);
            double step = 255.0 / ((1 << bits) - 1);
            var result = new int[Math.Max(1, image.GetLength(0) / factor), Math.Max(1, image.GetLength(1) / factor)];
            for (int x = 0; x < result.GetLength(0); x++)
                for (int y = 0; y < result.GetLength(1); y++)
                {
                    int c = image[x * factor, y * factor];
                    double r = Pixels.R(c), g = Pixels.G(c), b = Pixels.B(c);
                    if (grayscale)
                        r = g = b = Pixels.Luma(c);
                    result[x, y] = Pixels.Ole(Math.Round(r / step) * step, Math.Round(g / step) * step, Math.Round(b / step) * step);
                }
            return result;
        }
    }
}
