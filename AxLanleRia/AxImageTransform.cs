/*
 * Wraps a COM image-processing control in a Windows Forms AxHost so that .NET code can place it on
 * a form and call its operations. The base constructor loads the control by its class id.
 * AttachInterfaces then keeps the control's IImageTransform interface in the ocx field, and
 * CreateSink connects an event sink object to it. Every public method checks that ocx is set and
 * then forwards its arguments unchanged to the same-named interface member, or to Resize in the
 * case of CtlResize. Because of this shared guard, no method can be used before the interface is
 * attached. If attaching fails, every method throws instead.
 */
namespace AxLanleRia
{
    /// <summary>
    /// The GUID here and the string passed to the base constructor must name the same COM class; if
    /// only one is changed, the designer and the runtime would refer to different controls.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{8f10edf3-5404-407e-8fb3-6d7979b8da16}")]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    public class AxImageTransform : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Set only by AttachInterfaces from GetOcx. It stays null until then, and also stays null
        /// if the cast fails, because that exception is swallowed. Every forwarding method checks
        /// this field first.
        /// </summary>
        private LanleRia.IImageTransform ocx;
        /// <summary>
        /// Created in CreateSink and passed to the connection point as the object that receives the
        /// control's events.
        /// </summary>
        private AxLanleRia.AxImageTransformEventMulticaster eventMulticaster;
        /// <summary>
        /// Holds the connection made in CreateSink so that DetachSink can disconnect it. It is null
        /// if CreateSink never ran or failed before the assignment.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        /// <summary>
        /// Passes the class id without braces to the AxHost base, which creates the COM control
        /// from it. The braced form appears in the attribute above.
        /// </summary>
        public AxImageTransform() :
                base("8f10edf3-5404-407e-8fb3-6d7979b8da16")
        {
        }
        
        /// <summary>
        /// Each method from here to Register is virtual, so a subclass can override an individual
        /// operation. Each one follows the same pattern: guard on ocx, then a single forwarding
        /// call with no checks on its arguments.
        /// </summary>
        public virtual void ErodeMask(bool bSquare)
        {
            // A null ocx means the control has not been attached yet, for example before the
            // handle exists or after a failed cast. Without this check, the call below would throw
            // NullReferenceException instead of the AxHost state exception.
            if ((this.ocx == null))
            {
                // The exception carries the method name and MethodInvoke, so a caller can tell
                // which operation was attempted in the wrong state. The other methods pass their
                // own names in the same way.
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ErodeMask", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The flag goes to the control unchanged; the wrapper neither decides nor checks what
            // the square and non-square variants mean.
            this.ocx.ErodeMask(bSquare);
        }
        
        /// <summary>
        /// Same guard-and-forward shape as ErodeMask, with the same bool passed through.
        /// </summary>
        public virtual void DilateMask(bool bSquare)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DilateMask", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DilateMask(bSquare);
        }
        
        /// <summary>
        /// Takes no arguments, so the only way this wrapper can fail before the call is the
        /// null-interface guard.
        /// </summary>
        public virtual void InvertMask()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InvertMask", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.InvertMask();
        }
        
        /// <summary>
        /// Forwards directly; the wrapper keeps no mask state of its own, so nothing here needs
        /// resetting alongside the call.
        /// </summary>
        public virtual void RemoveMask()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RemoveMask", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RemoveMask();
        }
        
        /// <summary>
        /// Both bounds are bytes, so each lies between 0 and 255 by type alone. A caller holding an
        /// int must cast it; in an unchecked context (byte)300 becomes 44, because 300 − 256 = 44.
        /// The wrapper does not check whether the left bound is below the right one.
        /// </summary>
        public virtual void CreateMaskThreshold(byte byLeftWhite, byte byRightWhite)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CreateMaskThreshold", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CreateMaskThreshold(byLeftWhite, byRightWhite);
        }
        
        /// <summary>
        /// The pixel coordinates are plain ints and go through without any bounds check against the
        /// image size. Any negative or out-of-range point is left to the control to handle.
        /// </summary>
        public virtual void CreateMaskMagicWand(int nPixelX, int nPixelY, byte byThreshold)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CreateMaskMagicWand", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CreateMaskMagicWand(nPixelX, nPixelY, byThreshold);
        }
        
        /// <summary>
        /// Returns the control's answer unchanged. The wrapper caches nothing, so each call asks
        /// the control again.
        /// </summary>
        public virtual bool IsMaskValid()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsMaskValid", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.IsMaskValid();
        }
        
        /// <summary>
        /// The count is forwarded as is, so zero and negative values reach the control untouched.
        /// </summary>
        public virtual void Reproduce(int nTimes)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Reproduce", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Reproduce(nTimes);
        }
        
        /// <summary>
        /// The array is passed by ref, so if the interface call assigns a different array to the
        /// parameter, the caller's variable sees that array after return. The four edges go through
        /// without checks that left is below right or top is below bottom.
        /// </summary>
        public virtual void SetSample(ref System.Array arrSample, int nLeft, int nTop, int nRight, int nBottom)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetSample", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetSample(ref arrSample, nLeft, nTop, nRight, nBottom);
        }
        
        /// <summary>
        /// Returns whatever System.Array the control produces. Its element type, rank and length
        /// are decided there, and callers must inspect or cast the array themselves.
        /// </summary>
        public virtual System.Array GetSample(int nLeft, int nTop, int nRight, int nBottom)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSample", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetSample(nLeft, nTop, nRight, nBottom);
        }
        
        /// <summary>
        /// The angle is a double passed through unchanged. Its unit and any wrapping past a full
        /// turn are left to the control.
        /// </summary>
        public virtual void Twirl(double dAngle)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Twirl", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Twirl(dAngle);
        }
        
        /// <summary>
        /// The bool picks the axis and the angle is forwarded as given. Perspective below takes the
        /// same pair of arguments in the same order.
        /// </summary>
        public virtual void Skew(bool bVertical, double dAngle)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Skew", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Skew(bVertical, dAngle);
        }
        
        public virtual void Perspective(bool bVertical, double dAngle)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Perspective", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Perspective(bVertical, dAngle);
        }
        
        /// <summary>
        /// Both offsets are signed ints, so negative values reach the control unchanged for shifts
        /// in the opposite direction.
        /// </summary>
        public virtual void Shift(int nOffsetX, int nOffsetY)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Shift", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Shift(nOffsetX, nOffsetY);
        }
        
        /// <summary>
        /// The wrapper exposes this as CtlResize because System.Windows.Forms.Control already
        /// declares a member named Resize. The call below still goes to the interface's own Resize.
        /// </summary>
        public virtual void CtlResize(int nNewWidth, int nNewHeight, LanleRia.ResampleMethod resampling)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlResize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The wrapper does not check the new width and height, so zero or negative sizes reach
            // the control unchanged. The resampling enum value is passed through as given.
            this.ocx.Resize(nNewWidth, nNewHeight, resampling);
        }
        
        /// <summary>
        /// Like Twirl, this takes a single double angle and adds no checks of its own.
        /// </summary>
        public virtual void Rotate(double dAngle)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Rotate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Rotate(dAngle);
        }
        
        /// <summary>
        /// The bool picks the flip axis and is forwarded as is.
        /// </summary>
        public virtual void Flip(bool bVertically)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Flip", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Flip(bVertically);
        }
        
        /// <summary>
        /// An int size and a double contrast are passed in the order the interface expects.
        /// </summary>
        public virtual void Halftones(int nSize, double dContrast)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Halftones", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Halftones(nSize, dContrast);
        }
        
        /// <summary>
        /// Two byte levels limited to 0–255 by type, plus a grayscale flag, all forwarded without
        /// checks.
        /// </summary>
        public virtual void TraceContours(byte byLevel, byte byThreshold, bool bGrayscale)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TraceContours", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.TraceContours(byLevel, byThreshold, bGrayscale);
        }
        
        /// <summary>
        /// Dilation below takes the same byte, byte, bool signature in the same order, so swapping
        /// the two byte arguments at a call site would still compile.
        /// </summary>
        public virtual void Erosion(byte byValue, byte byThreshold, bool bSquare)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Erosion", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Erosion(byValue, byThreshold, bSquare);
        }
        
        public virtual void Dilation(byte byValue, byte byThreshold, bool bSquare)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Dilation", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Dilation(byValue, byThreshold, bSquare);
        }
        
        /// <summary>
        /// The int size and the bool go through unchanged. The wrapper does not reject a size of
        /// zero.
        /// </summary>
        public virtual void Mosaic(int nSize, bool bSimple)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Mosaic", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Mosaic(nSize, bSimple);
        }
        
        /// <summary>
        /// The texture kind is an enum from the interop assembly. An int cast to that enum type
        /// also compiles, and the wrapper forwards any such value.
        /// </summary>
        public virtual void Texturize(double dAngle, double dAmount, LanleRia.Texture type)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Texturize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Texturize(dAngle, dAmount, type);
        }
        
        /// <summary>
        /// The three doubles are forwarded positionally, so callers must keep the angle, amount,
        /// smoothness order shown in the parameter names.
        /// </summary>
        public virtual void Relief(double dAngle, double dAmount, double dSmoothess)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Relief", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Relief(dAngle, dAmount, dSmoothess);
        }
        
        /// <summary>
        /// Unlike Relief, the middle argument here is an int height, not a double.
        /// </summary>
        public virtual void Emboss(double dAngle, int nHeight, double dAmount)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Emboss", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Emboss(dAngle, nHeight, dAmount);
        }
        
        /// <summary>
        /// An int distance and a double penetration, forwarded as given.
        /// </summary>
        public virtual void Diffuse(int nDistance, double dPenetration)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Diffuse", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Diffuse(nDistance, dPenetration);
        }
        
        /// <summary>
        /// The int level goes through unchanged, with nothing in the wrapper limiting its range.
        /// </summary>
        public virtual void AddNoise(int nLevel, bool bMonochromatic)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddNoise", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AddNoise(nLevel, bMonochromatic);
        }
        
        /// <summary>
        /// ZoomBlur and RadialBlur each take one double amount, and the wrapper does no more than
        /// forward it.
        /// </summary>
        public virtual void ZoomBlur(double dAmount)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ZoomBlur", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ZoomBlur(dAmount);
        }
        
        public virtual void RadialBlur(double dAmount)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RadialBlur", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RadialBlur(dAmount);
        }
        
        /// <summary>
        /// GaussianBlur takes an int amount, while the other blur methods here take doubles.
        /// Passing a fractional value requires an explicit conversion, which truncates toward zero:
        /// (int)2.7 gives 2.
        /// </summary>
        public virtual void GaussianBlur(int nAmount)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GaussianBlur", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GaussianBlur(nAmount);
        }
        
        /// <summary>
        /// The angle and amount are forwarded in that order. The amount is an int here.
        /// </summary>
        public virtual void MotionBlur(double dAngle, int nAmount)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MotionBlur", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.MotionBlur(dAngle, nAmount);
        }
        
        /// <summary>
        /// Takes one level and two filter enum values for the two cases named by the parameters.
        /// Both enum values are passed through without checks.
        /// </summary>
        public virtual void FilterPositional(double dLevel, LanleRia.PositionalFilter filterLess, LanleRia.PositionalFilter filterGreater)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FilterPositional", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.FilterPositional(dLevel, filterLess, filterGreater);
        }
        
        /// <summary>
        /// FilterSharpen and FilterBlur each take a single double level and forward it unchanged.
        /// </summary>
        public virtual void FilterSharpen(double dLevel)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FilterSharpen", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.FilterSharpen(dLevel);
        }
        
        public virtual void FilterBlur(double dLevel)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FilterBlur", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.FilterBlur(dLevel);
        }
        
        /// <summary>
        /// From here through FilterDifference, most filters take one interop enum that selects a
        /// variant. The wrapper passes that value through without checking it.
        /// </summary>
        public virtual void FilterMedian(LanleRia.MedianFilter filter)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FilterMedian", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.FilterMedian(filter);
        }
        
        public virtual void FilterLineDetection(LanleRia.LineDetectionFilter filter)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FilterLineDetection", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.FilterLineDetection(filter);
        }
        
        /// <summary>
        /// FilterMaximal and FilterMinimal take an int neighbourhood size. The wrapper does not
        /// check whether the size is positive or odd.
        /// </summary>
        public virtual void FilterMaximal(int nSize)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FilterMaximal", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.FilterMaximal(nSize);
        }
        
        public virtual void FilterMinimal(int nSize)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FilterMinimal", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.FilterMinimal(nSize);
        }
        
        public virtual void FilterIsotropic(LanleRia.IsotropicFilter filter)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FilterIsotropic", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.FilterIsotropic(filter);
        }
        
        public virtual void FilterRoberts(LanleRia.RobertsFilter filter)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FilterRoberts", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.FilterRoberts(filter);
        }
        
        public virtual void FilterPrewitt(LanleRia.PrewittFilter filter)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FilterPrewitt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.FilterPrewitt(filter);
        }
        
        public virtual void FilterSobel(LanleRia.SobelFilter filter)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FilterSobel", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.FilterSobel(filter);
        }
        
        public virtual void FilterLaplas(LanleRia.LaplasFilter filter)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FilterLaplas", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.FilterLaplas(filter);
        }
        
        public virtual void FilterLowPass(LanleRia.LowPassFilter filter)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FilterLowPass", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.FilterLowPass(filter);
        }
        
        public virtual void FilterHighPass(LanleRia.HighPassFilter filter)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FilterHighPass", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.FilterHighPass(filter);
        }
        
        public virtual void FilterDifference(LanleRia.DifferenceFilter filter)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FilterDifference", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.FilterDifference(filter);
        }
        
        /// <summary>
        /// The level count goes through unchanged, so values such as 0 or 1 reach the control as
        /// given.
        /// </summary>
        public virtual void Posterize(int nLevels)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Posterize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Posterize(nLevels);
        }
        
        /// <summary>
        /// Has the same byte-pair signature as CreateMaskThreshold, but calls a different interface
        /// member.
        /// </summary>
        public virtual void ThresholdEx(byte byLeftWhite, byte byRightWhite)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ThresholdEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ThresholdEx(byLeftWhite, byRightWhite);
        }
        
        /// <summary>
        /// A single byte center value, limited to 0–255 by type alone.
        /// </summary>
        public virtual void Threshold(byte byCenter)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Threshold", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Threshold(byCenter);
        }
        
        /// <summary>
        /// Forwards a double level, as Gamma and Contrast do further down.
        /// </summary>
        public virtual void Equalize(double dLevel)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Equalize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Equalize(dLevel);
        }
        
        /// <summary>
        /// Invert, Intensity and Desaturate take no arguments. Each one fails only through the
        /// null-interface guard.
        /// </summary>
        public virtual void Invert()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Invert", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Invert();
        }
        
        public virtual void Intensity()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Intensity", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Intensity();
        }
        
        public virtual void Desaturate()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Desaturate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Desaturate();
        }
        
        /// <summary>
        /// Three bytes in red, green, blue order, each limited to 0–255 by type.
        /// </summary>
        public virtual void Colorize(byte byRed, byte byGreen, byte byBlue)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Colorize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Colorize(byRed, byGreen, byBlue);
        }
        
        /// <summary>
        /// Blue, Green and Red each forward one signed int, so negative adjustments pass through
        /// unchanged.
        /// </summary>
        public virtual void Blue(int nBlue)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Blue", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Blue(nBlue);
        }
        
        public virtual void Green(int nGreen)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Green", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Green(nGreen);
        }
        
        public virtual void Red(int nRed)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Red", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Red(nRed);
        }
        
        /// <summary>
        /// Three doubles in hue, lightness, saturation order. Hue, Lightness and Saturation below
        /// forward the same quantities one at a time.
        /// </summary>
        public virtual void BalanceHLS(double dHue, double dLightness, double dSaturation)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BalanceHLS", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.BalanceHLS(dHue, dLightness, dSaturation);
        }
        
        public virtual void Saturation(double dSaturation)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Saturation", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Saturation(dSaturation);
        }
        
        public virtual void Lightness(double dLightness)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Lightness", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Lightness(dLightness);
        }
        
        public virtual void Hue(double dHue)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hue", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Hue(dHue);
        }
        
        public virtual void Gamma(double dLevel)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Gamma", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Gamma(dLevel);
        }
        
        public virtual void Contrast(double dLevel)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Contrast", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Contrast(dLevel);
        }
        
        /// <summary>
        /// Brightness takes an int, while Contrast and Gamma take doubles. A fractional brightness
        /// needs a cast, which truncates toward zero.
        /// </summary>
        public virtual void Brightness(int nLevel)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Brightness", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Brightness(nLevel);
        }
        
        /// <summary>
        /// Autolevels, Autocontrast and Autocrop take no arguments and return nothing, so any
        /// effect can only be seen through the control's state, for example GetImage.
        /// </summary>
        public virtual void Autolevels()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Autolevels", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Autolevels();
        }
        
        public virtual void Autocontrast()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Autocontrast", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Autocontrast();
        }
        
        public virtual void Autocrop()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Autocrop", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Autocrop();
        }
        
        /// <summary>
        /// Returns the control's mask array unchanged. Its shape and element type are decided
        /// there.
        /// </summary>
        public virtual System.Array GetMask()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMask", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetMask();
        }
        
        /// <summary>
        /// The array is passed by ref, so any array the interface call assigns to the parameter
        /// replaces the caller's reference.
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
        /// GetImage and SetImage use the same array conventions as GetMask and SetMask, but act on
        /// the image itself.
        /// </summary>
        public virtual System.Array GetImage()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetImage();
        }
        
        public virtual void SetImage(ref System.Array pPixels)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetImage(ref pPixels);
        }
        
        /// <summary>
        /// Both strings are forwarded as given, including null or empty values. The wrapper neither
        /// stores nor checks them.
        /// </summary>
        public virtual void Register(string strUser, string strPassword)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Register", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Register(strUser, strPassword);
        }
        
        /// <summary>
        /// AxHost calls this to connect event handling. It relies on ocx already being set by
        /// AttachInterfaces, because the connection point is created on that object.
        /// </summary>
        protected override void CreateSink()
        {
            // Any failure is swallowed, including a null ocx. If the multicaster was created but
            // the connection failed, cookie stays null and no events arrive.
            try
            {
                this.eventMulticaster = new AxLanleRia.AxImageTransformEventMulticaster(this);
                // Registers the multicaster as the sink for the control's _IImageTransformEvents
                // connection point. The cookie returned here is what DetachSink later uses to
                // disconnect.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(LanleRia._IImageTransformEvents));
            }
            catch (System.Exception )
            {
            }
        }
        
        /// <summary>
        /// AxHost calls this to undo CreateSink. Failures are swallowed here too.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                // If cookie is null because CreateSink failed, the resulting exception is caught,
                // and detaching still completes without error.
                this.cookie.Disconnect();
            }
            catch (System.Exception )
            {
            }
        }
        
        /// <summary>
        /// AxHost calls this once the underlying control exists. It is the only place that assigns
        /// ocx.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // If GetOcx returns an object that does not implement IImageTransform, the cast
                // throws. The exception is caught and ocx stays null, so every later method throws
                // InvalidActiveXStateException.
                this.ocx = ((LanleRia.IImageTransform)(this.GetOcx()));
            }
            catch (System.Exception )
            {
            }
        }
    }
    
    /// <summary>
    /// This is the object passed to the connection point in CreateSink. Apart from the constructor,
    /// it declares only the field that keeps a reference to its owning control.
    /// </summary>
    public class AxImageTransformEventMulticaster : LanleRia._IImageTransformEvents
    {
        /// <summary>
        /// Set once in the constructor to the control that created this sink.
        /// </summary>
        private AxLanleRia.AxImageTransform parent;
        
        public AxImageTransformEventMulticaster(AxLanleRia.AxImageTransform parent)
        {
            this.parent = parent;
        }
    }
}
