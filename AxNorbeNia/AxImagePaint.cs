/*
 * Exposes a COM drawing component to Windows Forms through AxHost, forwarding each public call
 * unchanged to the component's interface. AttachInterfaces casts the created object to that
 * interface and stores it in ocx. CreateSink then uses the stored interface to connect an event
 * sink, and DetachSink disconnects it through the saved cookie. Until the cast succeeds, every
 * drawing, print, image or register call throws InvalidActiveXStateException instead of reaching
 * the component.
 */
namespace AxNorbeNia {
    /// <summary>
    /// Wraps the image paint component. The GUID here and the string passed to the base
    /// constructor must name the same class, as for the other wrappers.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{8a0b4883-176c-4654-9dc7-73b31c3e9a9b}")]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    public class AxImagePaint : System.Windows.Forms.AxHost {

        /// <summary>
        /// Null until AttachInterfaces casts the created control; every member checks it first.
        /// </summary>
        private NorbeNia.IImagePaint ocx;

        /// <summary>
        /// Sink object passed to the connection point in CreateSink, held here so it stays
        /// reachable while the connection exists.
        /// </summary>
        private AxNorbeNia.AxImagePaintEventMulticaster eventMulticaster;

        /// <summary>
        /// Connection handle from CreateSink that DetachSink uses to disconnect; it stays null if
        /// CreateSink failed.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// The class ID goes to the base constructor as a string without braces; AxHost uses it to
        /// create the component instance.
        /// </summary>
        public AxImagePaint() :
                base("8a0b4883-176c-4654-9dc7-73b31c3e9a9b") {
        }

        /// <summary>
        /// pPoints is passed by reference, so the component may replace the array the caller's
        /// variable refers to; read the variable again after the call.
        /// </summary>
        public virtual void DrawPoints(ref System.Array pPoints, int nStyle) {
            // Same guard as in every public method below: ocx is null until AttachInterfaces
            // succeeds, so the call fails with the member name and the MethodInvoke kind rather
            // than with a NullReferenceException.
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DrawPoints", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DrawPoints(ref pPoints, nStyle);
        }

        public virtual void DrawPoint(int nX, int nY, int nStyle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DrawPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DrawPoint(nX, nY, nStyle);
        }

        public virtual void DrawText(int nX, int nY, string strString) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DrawText", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DrawText(nX, nY, strString);
        }

        /// <summary>
        /// colorBoundary goes through as a raw unsigned value; the wrapper does no conversion from
        /// a .NET color type.
        /// </summary>
        public virtual void FloodFill(int nX, int nY, uint colorBoundary) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FloodFill", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.FloodFill(nX, nY, colorBoundary);
        }

        /// <summary>
        /// The pixel array and bounds reach the component exactly as given; neither this method nor
        /// the other drawing methods check coordinate ranges or array sizes.
        /// </summary>
        public virtual void DrawImage(ref System.Array pPixels, int nLeft, int nTop, int nRight, int nBottom) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DrawImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DrawImage(ref pPixels, nLeft, nTop, nRight, nBottom);
        }

        public virtual void DrawPolygon(ref System.Array pPoints) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DrawPolygon", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DrawPolygon(ref pPoints);
        }

        public virtual void DrawPolyline(ref System.Array pPoints) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DrawPolyline", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DrawPolyline(ref pPoints);
        }

        public virtual void DrawTriangle(int nX1, int nY1, int nX2, int nY2, int nX3, int nY3) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DrawTriangle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DrawTriangle(nX1, nY1, nX2, nY2, nX3, nY3);
        }

        public virtual void DrawLine(int nX1, int nY1, int nX2, int nY2) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DrawLine", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DrawLine(nX1, nY1, nX2, nY2);
        }

        public virtual void DrawCircle(int nX, int nY, int nRadius) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DrawCircle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DrawCircle(nX, nY, nRadius);
        }

        public virtual void DrawEllipse(int nLeft, int nTop, int nRight, int nBottom) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DrawEllipse", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DrawEllipse(nLeft, nTop, nRight, nBottom);
        }

        public virtual void DrawRoundRect(int nLeft, int nTop, int nRight, int nBottom, int nEllipseWidth, int nEllipseHeight) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DrawRoundRect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DrawRoundRect(nLeft, nTop, nRight, nBottom, nEllipseWidth, nEllipseHeight);
        }

        public virtual void DrawRect(int nLeft, int nTop, int nRight, int nBottom) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DrawRect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DrawRect(nLeft, nTop, nRight, nBottom);
        }

        public virtual void Clear() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Clear", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Clear();
        }

        /// <summary>
        /// Returns the boolean the component reports; the wrapper adds no handling of its own
        /// around the dialog or the printer.
        /// </summary>
        public virtual bool Print(bool showPrintDialog) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Print", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Print(showPrintDialog);
        }

        /// <summary>
        /// The array comes straight from the component, so its element type and layout are set by
        /// the component, not here.
        /// </summary>
        public virtual System.Array GetImage() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetImage();
        }

        public virtual void EndPaint() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EndPaint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.EndPaint();
        }

        public virtual void BeginPaint(int nWidth, int nHeight) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BeginPaint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.BeginPaint(nWidth, nHeight);
        }

        /// <summary>
        /// Both strings are forwarded unchanged, and the wrapper keeps no copy of them.
        /// </summary>
        public virtual void Register(string strUser, string strPassword) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Register", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Register(strUser, strPassword);
        }

        /// <summary>
        /// Connects the sink to ocx for the _IImagePaintEvents interface. This depends on
        /// AttachInterfaces having already set ocx. Any failure, including a null ocx, is
        /// swallowed, so cookie stays null and the control raises no events.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxNorbeNia.AxImagePaintEventMulticaster(this);
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(NorbeNia._IImagePaintEvents));
            }
            catch (System.Exception ) {
            }
        }

        /// <summary>
        /// Disconnects the sink. If CreateSink failed and cookie is null, the resulting exception
        /// is caught too, so teardown continues.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }

        /// <summary>
        /// Gets the underlying object from AxHost and casts it to the component's interface. If the
        /// cast throws, the exception is swallowed and ocx stays null, so every public method then
        /// throws InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((NorbeNia.IImagePaint)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
    }

    /// <summary>
    /// Event sink for the component's event interface, created only by CreateSink.
    /// </summary>
    public class AxImagePaintEventMulticaster : NorbeNia._IImagePaintEvents {

        private AxImagePaint parent;

        /// <summary>
        /// Stores the wrapper once at construction, so the sink stays tied to the single control it
        /// was built for.
        /// </summary>
        public AxImagePaintEventMulticaster(AxImagePaint parent) {
            this.parent = parent;
        }
    }
}
