/*
 * Checks the view control's rendered screen at each zoom with the mask drawn over it, and how
 * mouse input from the stub reaches handlers. The 8-by-6 wrapper holds a 2-by-2 image from the
 * constructor, and the last test uses an unwrapped object to reach the interface's own events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using AxJalraVio;
using JalraVio;
using Stubs;
using Xunit;

namespace Tests
{
    public class ImageViewTests
    {
        private readonly AxImageView view = new AxImageView { Size = new Size(8, 6) };

        public ImageViewTests()
        {
            ComHost.Attach(view);
            Array image = new[,] { { 1, 2 }, { 3, 4 } };
            view.SetImage(ref image);
        }

        private int[,] Screen => (int[,])view.GetScreen();

        [Fact]
        public void TheScreenShowsTheImageAtItsZoomWithTheMaskOver()
        {
            view.CtlRefresh();
            Assert.Equal(new[,] { { 1, 2 }, { 3, 4 } }, Screen);
            view.ZoomIn();
            Assert.Equal(new[,] { { 1, 1, 2, 2 }, { 1, 1, 2, 2 }, { 3, 3, 4, 4 }, { 3, 3, 4, 4 } }, Screen);
            view.ZoomToFit();
            // Zoom to fit gives 6 by 6, the largest whole multiple of the 2-by-2 image inside the
            // 8-by-6 control.
            Assert.Equal(new[] { 6, 6 }, new[] { Screen.GetLength(0), Screen.GetLength(1) });
            view.ShrinkToFit();
            // The image already fits, so shrinking brings it back to its own size.
            Assert.Equal(2, Screen.GetLength(0));

            Array mask = new byte[,] { { 255, 0 }, { 0, 0 } };
            view.SetMask(ref mask);
            view.CtlRefresh();
            // Only the masked pixel (0, 0) changes, from 1 to 0x80.
            Assert.Equal(new[,] { { 0x80, 2 }, { 3, 4 } }, Screen);
        }

        [Fact]
        public void PressAndReleaseReachTheControlsEventsInImageCoordinates()
        {
            var seen = new List<string>();
            view.MouseDownEvent += (sender, e) => seen.Add($"down {e.button} {e.shift} {e.dX} {e.dY} {sender == view}");
            view.MouseUpEvent += (sender, e) => seen.Add($"up {e.button} {e.shift} {e.dX} {e.dY}");
            view.ZoomIn();
            var mouse = ((ImageViewStub)view.GetOcx()).Mouse;
            mouse.Press(1, 2, 3, 2);
            mouse.Release(1, 3);
            // At zoom 2 screen points are halved, so press (3, 2) becomes (1.5, 1) and release (1,
            // 3) becomes (0.5, 1.5); the up event repeats the button and shift from the press.
            Assert.Equal(new[] { "down 1 2 1.5 1 True", "up 1 2 0.5 1.5" }, seen);
        }

        [Fact]
        public void MovesReachHandlersOfTheViewInterfaceUntilRemoved()
        {
            var viewer = (ImageView)ComHost.CreateObject(typeof(ImageViewClass).GUID);
            var moves = new List<double>();
            JalraVio._IImageViewEvents_MouseMoveEventHandler handler = (button, shift, x, y) => moves.Add(x);
            // Removing handlers that were never added must not throw.
            viewer.MouseDown -= (button, shift, x, y) => { };
            viewer.MouseUp -= (button, shift, x, y) => { };
            viewer.MouseMove += handler;
            var mouse = ((ImageViewStub)viewer).Mouse;
            mouse.Move(5, 1);
            viewer.MouseMove -= handler;
            // A second removal must be harmless too, and the move to 6 then reaches no handler.
            viewer.MouseMove -= handler;
            mouse.Move(6, 1);
            Assert.Equal(new[] { 5.0 }, moves);
        }
    }
}
