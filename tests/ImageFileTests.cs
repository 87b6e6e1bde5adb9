/*
 * Exercises the image file object, created from its class GUID: saving and loading in two formats,
 * shrunk and grey loading, the Error event and the clipboard. Failures come back as a null result
 * plus an error code passed to the handlers on Error, and the tests collect these codes in errors.
 * xUnit builds a new instance for each test, so each test starts with a fresh object and an empty
 * list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SolvaNex;
using Stubs;
using Xunit;

namespace Tests
{
    public class ImageFileTests
    {
        private readonly ImageFile file = (ImageFile)ComHost.CreateObject(typeof(ImageFileClass).GUID);
        private readonly List<int> errors = new List<int>();

        /// <summary>
        /// The N format gives 32 hex digits without hyphens, so each call names a new file in the
        /// temp folder; the caller chooses only the extension.
        /// </summary>
        private static string TempPath(string extension) =>
            Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);

        [Fact]
        public void SavedImagesLoadBackWholeShrunkAndGrey()
        {
            Array image = ImageCompareTests.Picture(12, 10);
            // This puts a non-grey pixel into a grey picture, so the full load must give the
            // colour back and the grey load has colour to remove.
            image.SetValue(0x2040C0, 1, 2);
            file.Error += errors.Add;
            // Both rounds use a .img path, so the only difference between them is the format
            // setter that choose calls.
            foreach (Action choose in new Action[] { file.SetFormatPNG, file.SetFormatBMP })
            {
                string path = TempPath(".img");
                choose();
                file.SaveImage(path, ref image);
                Assert.Equal(image, file.LoadImage(path));
                var small = (int[,])file.LoadImage(path, 0, 2, true);
                // From 12 by 10 the result is 6 by 5, so each side is halved. small[2, 2] then
                // matches image[4, 4], a pixel at level 250 inside the bright square.
                Assert.Equal(new[] { 6, 5 }, new[] { small.GetLength(0), small.GetLength(1) });
                Assert.Equal(((int[,])image)[4, 4], small[2, 2]);
                int grey = small[0, 1];
                // Equal red, green and blue bytes mean the pixel is grey.
                Assert.True((grey & 0xFF) == ((grey >> 8) & 0xFF) && (grey & 0xFF) == (grey >> 16));
                File.Delete(path);
            }
            Assert.Empty(errors);
        }

        [Fact]
        public void FailuresReachTheErrorHandlerUntilItIsRemoved()
        {
            // The delegate is kept in a variable so that the later removal takes away this same
            // handler.
            _IImageFileEvents_ErrorEventHandler handler = errors.Add;
            file.Error += handler;
            // Loading a path that does not exist gives null and niErrFILEACCESS. Saving a 2 by 2
            // image as CUR gives niErrENCODE and leaves no file. The codes must arrive in that
            // order.
            Assert.Null(file.LoadImage(TempPath(".png")));
            Array image = new int[2, 2];
            string path = TempPath(".cur");
            file.SetFormatCUR();
            file.SaveImage(path, ref image);
            Assert.False(File.Exists(path));
            Assert.Equal(new[] { (int)niErrorCodes.niErrFILEACCESS, (int)niErrorCodes.niErrENCODE }, errors);

            // After the handler is removed, the failing load adds no code, so the count stays at
            // 2.
            file.Error -= handler;
            file.LoadImage(TempPath(".png"));
            Assert.Equal(2, errors.Count);
        }

        [Fact]
        public void RemovingOneOfTwoHandlersKeepsTheOtherAndTheLastDropsTheConnection()
        {
            var others = new List<int>();
            _IImageFileEvents_ErrorEventHandler first = errors.Add, second = others.Add;
            // Removing a handler that was never added must not throw, and adding it afterwards
            // must still work.
            file.Error -= first;
            file.Error += first;
            file.Error += second;
            file.Error -= first;
            string notAnImage = TempPath(".png");
            // Text saved under a .png name loads as null with niErrUNKNOWNFORMAT, and only second
            // sees the code because first was removed again.
            File.WriteAllText(notAnImage, "not an image");
            Assert.Null(file.LoadImage(notAnImage));
            Assert.Equal(new[] { (int)niErrorCodes.niErrUNKNOWNFORMAT }, others);
            Assert.Empty(errors);

            // The second removal of second finds no handler left. Adding first afterwards must
            // connect again, so the next failure reaches errors once and others not at all.
            file.Error -= second;
            file.Error -= second;
            file.Error += first;
            file.LoadImage(notAnImage);
            Assert.Single(others);
            Assert.Single(errors);
            File.Delete(notAnImage);
        }

        [Fact]
        public void ImagesGoToTheClipboardAndBack()
        {
            Array image = ImageCompareTests.Picture(8, 8);
            file.PutClipboard(ref image);
            Assert.Equal(image, file.GetClipboard());
        }
    }
}
