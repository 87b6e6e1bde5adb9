/*
 * Wraps an ActiveX image view control in a Windows Forms AxHost and defines the delegates and
 * argument classes for its mouse-down, mouse-up and mouse-move events. AttachInterfaces casts the
 * created control to JalraVio.IImageView and stores it in ocx. Every public method then checks ocx
 * and forwards the call, so they can only work after that cast succeeds. CreateSink reads ocx, so
 * it relies on AttachInterfaces having run first. It connects a multicaster built around this
 * wrapper to the control's event interface, and the internal Raise methods pass events on to
 * subscribers of the three public events.
 */
namespace AxJalraVio
{
    /// <summary>
    /// Wraps the image view component. The GUID here and the string passed to the base
    /// constructor must name the same class, as for the other wrappers.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{858cb9fb-21b3-4557-93e2-3c41a438e6cb}")]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    public class AxImageView : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Null until AttachInterfaces casts the created control; every member checks it first.
        /// </summary>
        private JalraVio.IImageView ocx;

        /// <summary>
        /// Created in CreateSink with this wrapper, and handed to the connection point as the
        /// object that receives the control's events.
        /// </summary>
        private AxJalraVio.AxImageViewEventMulticaster eventMulticaster;

        /// <summary>
        /// Kept so DetachSink can disconnect; if CreateSink failed before assigning it, it stays
        /// null and the NullReferenceException from Disconnect is swallowed there.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// AxHost creates the control from this CLSID string.
        /// </summary>
        public AxImageView() :
                base("858cb9fb-21b3-4557-93e2-3c41a438e6cb")
        {
        }

        /// <summary>
        /// Null while nothing is subscribed, which is why the Raise methods test it before
        /// invoking.
        /// </summary>
        public event _IImageViewEvents_MouseDownEventHandler MouseDownEvent;

        public event _IImageViewEvents_MouseUpEventHandler MouseUpEvent;

        public event _IImageViewEvents_MouseMoveEventHandler MouseMoveEvent;

        /// <summary>
        /// The same guard opens every forwarding method: a null ocx means the control was never
        /// created or the cast in AttachInterfaces failed, and the caller gets an invalid ActiveX
        /// state exception naming the method instead of a NullReferenceException.
        /// </summary>
        public virtual void ShrinkToFit()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShrinkToFit", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShrinkToFit();
        }

        public virtual void ZoomToFit()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ZoomToFit", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ZoomToFit();
        }

        public virtual void ZoomOut()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ZoomOut", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ZoomOut();
        }

        public virtual void ZoomIn()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ZoomIn", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ZoomIn();
        }

        /// <summary>
        /// Returns the array the control gives back, unchanged; the example reads its two
        /// dimensions as width and height.
        /// </summary>
        public virtual System.Array GetScreen()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetScreen", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetScreen();
        }

        /// <summary>
        /// Named CtlRefresh rather than Refresh because Control already has a Refresh method; the
        /// COM method it reaches is still ocx.Refresh.
        /// </summary>
        public virtual void CtlRefresh()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlRefresh", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Refresh();
        }

        /// <summary>
        /// The array is passed by ref, so after the call the caller's variable refers to whatever
        /// array the control leaves there.
        /// </summary>
        public virtual void SetMask(ref System.Array pPixels)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetMask", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetMask(ref pPixels);
        }

        /// <summary>
        /// Also by ref: the example goes on to paint with the same variable, so it paints whatever
        /// array this call leaves in it.
        /// </summary>
        public virtual void SetImage(ref System.Array pPixels)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetImage(ref pPixels);
        }

        public virtual void Register(string bstrUser, string bstrPassword)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Register", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Register(bstrUser, bstrPassword);
        }

        /// <summary>
        /// The multicaster must exist before the cookie is made, since it is the sink being
        /// connected; the empty catch means a failed connection raises nothing and events simply
        /// never arrive.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxJalraVio.AxImageViewEventMulticaster(this);
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(JalraVio._IImageViewEvents));
            }
            catch (System.Exception )
            {
            }
        }

        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (System.Exception )
            {
            }
        }

        /// <summary>
        /// GetOcx gives the created control object; if it does not implement IImageView the cast
        /// fails, the exception is swallowed, and ocx stays null, so each method then throws its
        /// invalid-state exception.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = ((JalraVio.IImageView)(this.GetOcx()));
            }
            catch (System.Exception )
            {
            }
        }

        /// <summary>
        /// The sender comes from the caller and is passed through as given, not replaced with this
        /// wrapper.
        /// </summary>
        internal void RaiseOnMouseDownEvent(object sender, _IImageViewEvents_MouseDownEvent e)
        {
            if ((this.MouseDownEvent != null))
            {
                this.MouseDownEvent(sender, e);
            }
        }

        internal void RaiseOnMouseUpEvent(object sender, _IImageViewEvents_MouseUpEvent e)
        {
            if ((this.MouseUpEvent != null))
            {
                this.MouseUpEvent(sender, e);
            }
        }

        internal void RaiseOnMouseMoveEvent(object sender, _IImageViewEvents_MouseMoveEvent e)
        {
            if ((this.MouseMoveEvent != null))
            {
                this.MouseMoveEvent(sender, e);
            }
        }
    }

    public delegate void _IImageViewEvents_MouseDownEventHandler(object sender, _IImageViewEvents_MouseDownEvent e);

    /// <summary>
    /// Each argument class copies its four constructor parameters unchanged into public fields; the
    /// three classes have the same shape.
    /// </summary>
    public class _IImageViewEvents_MouseDownEvent
    {
        public int button;

        public int shift;

        public double dX;

        public double dY;

        public _IImageViewEvents_MouseDownEvent(int button, int shift, double dX, double dY)
        {
            this.button = button;
            this.shift = shift;
            this.dX = dX;
            this.dY = dY;
        }
    }

    public delegate void _IImageViewEvents_MouseUpEventHandler(object sender, _IImageViewEvents_MouseUpEvent e);

    public class _IImageViewEvents_MouseUpEvent
    {
        public int button;

        public int shift;

        public double dX;

        public double dY;

        public _IImageViewEvents_MouseUpEvent(int button, int shift, double dX, double dY)
        {
            this.button = button;
            this.shift = shift;
            this.dX = dX;
            this.dY = dY;
        }
    }

    public delegate void _IImageViewEvents_MouseMoveEventHandler(object sender, _IImageViewEvents_MouseMoveEvent e);

    public class _IImageViewEvents_MouseMoveEvent
    {
        public int button;

        public int shift;

        public double dX;

        public double dY;

        public _IImageViewEvents_MouseMoveEvent(int button, int shift, double dX, double dY)
        {
            this.button = button;
            this.shift = shift;
            this.dX = dX;
            this.dY = dY;
        }
    }
}
