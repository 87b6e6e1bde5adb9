/*
 * Forwards the image view's mouse move, up and down callbacks to the owning AxImageView, wrapping
 * each callback's arguments in an event object that the parent raises as its own.
 */
using System.Windows.Forms;

namespace AxJalraVio
{
    public class AxImageViewEventMulticaster : JalraVio._IImageViewEvents
    {
        /// <summary>
        /// Set once by the constructor; it receives every forwarded event and is also passed as the
        /// sender.
        /// </summary>
        private AxImageView parent;

        public AxImageViewEventMulticaster(AxImageView parent)
        {
            this.parent = parent;
        }

        public virtual void MouseMove(int button, int shift, double dX, double dY)
        {
            // The arguments go into the event object unchanged, in the callback's order.
            _IImageViewEvents_MouseMoveEvent mouseMoveEvent = new _IImageViewEvents_MouseMoveEvent(button, shift, dX, dY);
            parent.RaiseOnMouseMoveEvent(parent, mouseMoveEvent);
        }

        public virtual void MouseUp(int button, int shift, double dX, double dY)
        {
            _IImageViewEvents_MouseUpEvent mouseUpEvent = new _IImageViewEvents_MouseUpEvent(button, shift, dX, dY);
            parent.RaiseOnMouseUpEvent(parent, mouseUpEvent);
        }

        public virtual void MouseDown(int button, int shift, double dX, double dY)
        {
            _IImageViewEvents_MouseDownEvent mouseDownEvent = new _IImageViewEvents_MouseDownEvent(button, shift, dX, dY);
            parent.RaiseOnMouseDownEvent(parent, mouseDownEvent);
        }
    }

}
