// Stand-in for the native image view component (CLSID 858CB9FB-21B3-4557-93E2-3C41A438E6CB), a
// renderer, so it stays plain: it draws the image at its zoom into a screen array, the mask over
// it, and turns the mouse stand-in's screen points into image coordinates for its events.
using System;
using System.Runtime.InteropServices;
using JalraVio;

namespace Stubs
{
    [Guid("858CB9FB-21B3-4557-93E2-3C41A438E6CB")]
    public class ImageViewStub : StubComponent, ImageView
    {
        /// <summary>
        /// Masked pixels are drawn halfway toward this colour (red).
        /// </summary>
        private const int MaskColour = 0x0000FF;

        private int[,] image = new int[0, 0];
        private byte[,] mask;
        private int[,] screen = new int[0, 0];
        private double zoom = 1;

        public ImageViewStub()
            : base(typeof(_IImageViewEvents))
        {
            Mouse = new MouseStub(this);
        }

        /// <summary>
        /// The mouse over the viewer's screen.
        /// </summary>
        public MouseStub Mouse { get; }

        public event _IImageViewEvents_MouseDownEventHandler MouseDown
        {
            add { Events<_IImageViewEvents_Event>().MouseDown += value; }
            remove { Events<_IImageViewEvents_Event>().MouseDown -= value; }
        }

        public event _IImageViewEvents_MouseUpEventHandler MouseUp
        {
            add { Events<_IImageViewEvents_Event>().MouseUp += value; }
            remove { Events<_IImageViewEvents_Event>().MouseUp -= value; }
        }

        public event _IImageViewEvents_MouseMoveEventHandler MouseMove
        {
            add { Events<_IImageViewEvents_Event>().MouseMove += value; }
            remove { Events<_IImageViewEvents_Event>().MouseMove -= value; }
        }

        public void SetImage(ref Array pPixels) => image = (int[,])pPixels.Clone();

        public void SetMask(ref Array pPixels) => mask = (byte[,])pPixels.Clone();

        /// <summary>
        /// Redraws the screen from the image and the mask at the current zoom.
        /// </summary>
        public void Refresh()
        {
            int width = (int)(image.GetLength(0) * zoom), height = (int)(image.GetLength(1) * zoom);
            bool masked = mask != null && mask.GetLength(0) == image.GetLength(0) && mask.GetLength(1) == image.GetLength(1);
            screen = new int[width, height];
            for (int x = 0; x < width; x++)
                for (int y = 0; y < height; y++)
                {
                    int ix = (int)(x / zoom), iy = (int)(y / zoom), c = image[ix, iy];
                    screen[x, y] = masked && mask[ix, iy] != 0
                        ? Pixels.Ole((Pixels.R(c) + Pixels.R(MaskColour)) / 2.0, (Pixels.G(c) + Pixels.G(MaskColour)) / 2.0,
                            (Pixels.B(c) + Pixels.B(MaskColour)) / 2.0)
                        : c;
                }
        }

        public Array GetScreen() => (int[,])screen.Clone();

        public void ZoomIn() => Zoom(zoom * 2);

        public void ZoomOut() => Zoom(zoom / 2);

        /// <summary>
        /// Scales the image to the window's client area.
        /// </summary>
        public void ZoomToFit() => Zoom(Fit());

        /// <summary>
        /// As ZoomToFit, but never enlarges.
        /// </summary>
        public void ShrinkToFit() => Zoom(Math.Min(1, Fit()));

        private double Fit()
        {
            if (Window == null || image.Length == 0)
                return zoom;
            return Math.Min((double)Window.ClientSize.Width / image.GetLength(0), (double)Window.ClientSize.Height / image.GetLength(1));
        }

        private void Zoom(double value)
        {
            zoom = value;
            Refresh();
        }

        /// <summary>
        /// Stand-in for the mouse, a device: a caller presses, moves and releases a button at a
        /// screen point, and the viewer raises its events with the point in image coordinates.
        /// </summary>
        public sealed class MouseStub
        {
            private readonly ImageViewStub view;
            private int button;
            private int shift;

            internal MouseStub(ImageViewStub view)
            {
                this.view = view;
            }

            public void Press(int button, int shift, int x, int y)
            {
                this.button = button;
                this.shift = shift;
                view.Fire<_IImageViewEvents>(sink => sink.MouseDown(button, shift, x / view.zoom, y / view.zoom));
            }

            public void Move(int x, int y) =>
                view.Fire<_IImageViewEvents>(sink => sink.MouseMove(button, shift, x / view.zoom, y / view.zoom));

            public void Release(int x, int y)
            {
                view.Fire<_IImageViewEvents>(sink => sink.MouseUp(button, shift, x / view.zoom, y / view.zoom));
                button = shift = 0;
            }
        }
    }
}
