namespace LanleRia
{
using System;
using System.Runtime.InteropServices;

    /// <summary>
    /// Event sink helper for _IImageTransformEvents
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class _IImageTransformEvents_SinkHelper : LanleRia._IImageTransformEvents
    {
        
        /// <summary>
        /// _IImageTransformEvents_SinkHelper constructor
        /// </summary>
        internal _IImageTransformEvents_SinkHelper()
        {
            // Zero is also the field's default value, so this only states the starting value
            // outright.
            m_dwCookie = 0;
        }
        /// <summary>
        /// The field is public so code outside the helper can store a connection cookie here and
        /// read it back.
        /// </summary>
        public int m_dwCookie;
    }

    /// <summary>
    /// Event interface _IImageTransformEvents
    /// </summary>
    [ComImport]
    [Guid("D0F531EE-0AD7-4737-9EB2-526828C84861")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IImageTransformEvents
    {
    }

    /// <summary>
    /// Event interface _IImageTransformEvents_Event
    /// </summary>
    [ComEventInterface(typeof(_IImageTransformEvents), typeof(_IImageTransformEvents_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IImageTransformEvents_Event
    {
    }

    /// <summary>
    /// Image transform, the coclass interface of ImageTransformClass
    /// </summary>
    [ComImport]
    [Guid("D4FC78B8-BAA8-4909-A17A-F091B0247477")]
    [CoClass(typeof(ImageTransformClass))]
    public interface ImageTransform : IImageTransform, _IImageTransformEvents_Event
    {
    }

    # region Event Provider ( ComEventProvider )


    internal sealed partial class _IImageTransformEvents_EventProvider : _IImageTransformEvents_Event, IDisposable
    {

        /// <summary>
        /// This is set once from the constructor argument and used by Init to find the event
        /// connection point.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// This is null until Init has run successfully.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the connection point of the event interface
        /// </summary>
        private void Init()
        {
            // Guid(byte[]) needs exactly 16 bytes, or it throws ArgumentException. It reads the
            // first four bytes as a little-endian int and the next two pairs as little-endian
            // shorts. Reordering any of these bytes changes the interface ID that is looked up,
            // even when the same values appear in the string form.
            Guid tmpGuid = new Guid(new byte[] { 0xEE, 0x31, 0xF5, 0xD0, 0xD7, 0x0A, 0x37, 0x47, 0x9E, 0xB2, 0x52, 0x68, 0x28, 0xC8, 0x48, 0x61});
            // The container must already be set by the constructor, or this throws
            // NullReferenceException. The COM call returns a failure HRESULT when the container
            // has no connection point for this ID. Interop turns that HRESULT into a COMException,
            // so Init then never reaches the list creation below.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out m_ConnectionPoint);


            // The list is created only here, so it stays null from construction until Init has
            // run. Code that touches it earlier gets a NullReferenceException.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// This is an untyped ArrayList, so any object can be added. Items must be cast back when
        /// they are read.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;


        /// <summary>
        /// _IImageTransformEvents_EventProvider constructor
        /// </summary>
        public _IImageTransformEvents_EventProvider(System.Object pContainer)
        { // Stores the connection point container
            // The constructor only stores the container, and the connection point lookup waits
            // until Init runs. A COM object that does not support the container interface fails
            // this cast with InvalidCastException. A null argument passes the cast and is only
            // caught later, in Init.
            m_ConnectionPointContainer = (UCOMIConnectionPointContainer) pContainer;
        }

        /// <summary>
        /// Releases the event provider
        /// </summary>
        public void Dispose()
        {
            // Cleanup runs here first. Then SuppressFinalize takes the object off the finalization
            // queue, so the garbage collector does not run the finalizer again later. Swapping the
            // two calls would still work, but dropping the second one would allow cleanup to run
            // twice.
            this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // This call has no effect on objects that have no finalizer. Calling it more than once
            // is harmless.
            GC.SuppressFinalize(this);
        }
    }
	#endregion

    #region DispatchInterface IImageTransform

    /// <summary>
    /// Difference filter
    /// </summary>
    public enum DifferenceFilter
    {
        /// <summary>
        /// These values go to FilterDifference as plain integers, so each number must stay as it
        /// is. The direction turns 45 degrees counterclockwise per step from north: 0 is north, 2
        /// is west (90°), 4 is south (180°), and 6 is east (270°).
        /// </summary>
        DifferenceNorth = 0,
        DifferenceNorthWest = 1,
        DifferenceWest = 2,
        DifferenceSouthWest = 3,
        DifferenceSouth = 4,
        DifferenceSouthEast = 5,
        DifferenceEast = 6,
        DifferenceNortheast = 7,
    }

    /// <summary>
    /// High-pass filter
    /// </summary>
    public enum HighPassFilter
    {
        /// <summary>
        /// Medium level
        /// </summary>
        HighPassMedium = 0,
        /// <summary>
        /// High level
        /// </summary>
        HighPassHigh   = 1,
        /// <summary>
        /// Low level
        /// </summary>
        HighPassLow    = 2,
    }
    /// <summary>
    /// Image transform
    /// </summary>
    [ComImport]
    [System.Reflection.DefaultMemberAttribute("Register")]
    [Guid("D4FC78B8-BAA8-4909-A17A-F091B0247477")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IImageTransform
    {
        /// <summary>
        /// Registers the library and sets users parameters
        /// </summary>
        [DispId(0)]
        void Register([In, MarshalAs(UnmanagedType.BStr)] string strUser, [In, MarshalAs(UnmanagedType.BStr)] string strPassword);

        /// <summary>
        /// Feeds the transform with an image
        /// </summary>
        [DispId(1)]
        void SetImage([In] ref System.Array pPixels);

        /// <summary>
        /// Gets an altered image from the transform
        /// </summary>
        [DispId(2)]
        System.Array GetImage();

        /// <summary>
        /// Feeds the transform with a mask
        /// </summary>
        [DispId(3)]
        void SetMask([In] ref System.Array pPixels);

        /// <summary>
        /// Gets a mask from the transform
        /// </summary>
        [DispId(4)]
        System.Array GetMask();

        /// <summary>
        /// The method automatically crops the top and bottom edges of the image
        /// </summary>
        [DispId(99)]
        void Autocrop();

        /// <summary>
        /// The method adjusts the contrast in the image in such a way that medium luminance level becomes 127
        /// </summary>
        [DispId(100)]
        void Autocontrast();

        /// <summary>
        /// The method changes the levels so they occupy the whole color range
        /// </summary>
        [DispId(101)]
        void Autolevels();

        /// <summary>
        /// The method adds or subtracts a given value to all channels. The value should be within [-255, 255] range
        /// </summary>
        [DispId(102)]
        void Brightness([In] int nLevel);

        /// <summary>
        /// The method changes image's contrast according to a given coefficient. 
        /// The coefficient should be within [0, 2] range
        /// </summary>
        [DispId(103)]
        void Contrast([In] double dLevel);

        /// <summary>
        /// The method changes image's luminance according to a power f(L)=L^k, where k is a given value. 
        /// The coefficient should be within (0, 3] range
        /// </summary>
        [DispId(104)]
        void Gamma([In] double dLevel);

        /// <summary>
        /// The method changes image's hue according to a given value. 
        /// The hue represents the dominant wavelength of the light. The value should be within [-128, 128] range
        /// </summary>
        [DispId(105)]
        void Hue([In] double dHue);

        /// <summary>
        /// The method changes image's lightness according to a given value. 
        /// The lightness is the relative brightness of a surface. The value should be within [-128, 128] range
        /// </summary>
        [DispId(106)]
        void Lightness([In] double dLightness);

        /// <summary>
        /// The method changes image's saturation according to a given value. 
        /// The saturation is the amount to which the pure light color is diluted by white. The value should be within [-128, 128] range
        /// </summary>
        [DispId(107)]
        void Saturation([In] double dSaturation);

        /// <summary>
        /// The method changes image's hue, lightness, saturation according to given values. 
        /// The values should be within [-128, 128] range
        /// </summary>
        [DispId(108)]
        void BalanceHLS([In] double dHue, [In] double dLightness, [In] double dSaturation);

        /// <summary>
        /// The method changes the red channel by a given value which should be within [-255, 255] range
        /// </summary>
        [DispId(109)]
        void Red([In] int nRed);

        /// <summary>
        /// The method changes the green channel by a given value which should be within [-255, 255] range
        /// </summary>
        [DispId(110)]
        void Green([In] int nGreen);

        /// <summary>
        /// The method changes the blue channel by a given value which should be within [-255, 255] range
        /// </summary>
        [DispId(111)]
        void Blue([In] int nBlue);

        /// <summary>
        /// The method imposes color over the graysacle image
        /// </summary>
        [DispId(112)]
        void Colorize([In] byte byRed, [In] byte byGreen, [In] byte byBlue);

        /// <summary>
        /// The method removes color saturation
        /// </summary>
        [DispId(113)]
        void Desaturate();

        /// <summary>
        /// The method returns the intensity image
        /// </summary>
        [DispId(114)]
        void Intensity();

        /// <summary>
        /// The method returns negative image
        /// </summary>
        [DispId(115)]
        void Invert();

        /// <summary>
        /// The method equalizes image luminance
        /// </summary>
        [DispId(116)]
        void Equalize([In] double dLevel);

        /// <summary>
        /// The method makes image binary according to a given threshold which should be within [0, 255] range
        /// </summary>
        [DispId(117)]
        void Threshold([In] byte byCenter);

        /// <summary>
        /// The method makes image binary according to given thresholds which should be within [0, 255] range
        /// </summary>
        [DispId(118)]
        void ThresholdEx([In] byte byLeftWhite, [In] byte byRightWhite);

        /// <summary>
        /// The method posterizes the image. Valid number of levels range is [2, 256]
        /// </summary>
        [DispId(119)]
        void Posterize([In] int nLevels);

        /// <summary>
        /// The method detects edges basing on a difference
        /// </summary>
        [DispId(201)]
        void FilterDifference([In] DifferenceFilter Filter);

        /// <summary>
        /// The method high-pass filters the image
        /// </summary>
        [DispId(202)]
        void FilterHighPass([In] HighPassFilter Filter);

        /// <summary>
        /// The method low-pass filters the image
        /// </summary>
        [DispId(203)]
        void FilterLowPass([In] LowPassFilter Filter);

        /// <summary>
        /// The method applies the Laplasian filter
        /// </summary>
        [DispId(204)]
        void FilterLaplas([In] LaplasFilter Filter);

        /// <summary>
        /// The method applies the Sobel's filter
        /// </summary>
        [DispId(206)]
        void FilterSobel([In] SobelFilter Filter);

        /// <summary>
        /// The method applies the Prewitt's filter
        /// </summary>
        [DispId(207)]
        void FilterPrewitt([In] PrewittFilter Filter);

        /// <summary>
        /// The method applies the Robert's cross filter
        /// </summary>
        [DispId(208)]
        void FilterRoberts([In] RobertsFilter Filter);

        /// <summary>
        /// The method applies the Isotropic filter
        /// </summary>
        [DispId(209)]
        void FilterIsotropic([In] IsotropicFilter Filter);

        /// <summary>
        /// The method applies the Minimal filter
        /// </summary>
        [DispId(210)]
        void FilterMinimal([In] int nSize);

        /// <summary>
        /// The method applies the Maximal filter
        /// </summary>
        [DispId(211)]
        void FilterMaximal([In] int nSize);

        /// <summary>
        /// The method applies the Line Detection filter
        /// </summary>
        [DispId(205)]
        void FilterLineDetection([In] LineDetectionFilter Filter);

        /// <summary>
        /// The method applies the Median filter
        /// </summary>
        [DispId(212)]
        void FilterMedian([In] MedianFilter Filter);

        /// <summary>
        /// The method gives the image a blurred look. Valid level range is [0, 100]
        /// </summary>
        [DispId(214)]
        void FilterBlur([In] double dLevel);

        /// <summary>
        /// The method gives the image a sharpened look. Valid level range is [0, 100]
        /// </summary>
        [DispId(213)]
        void FilterSharpen([In] double dLevel);

        /// <summary>
        /// The method replaces light pixels with light ones and dark pixels with dark ones.
        /// </summary>
        [DispId(215)]
        void FilterPositional([In] double dLevel, [In] PositionalFilter FilterLess, [In] PositionalFilter FilterGreater);

        /// <summary>
        /// The method imitates motion by blurring along the given angle and amount of pixels
        /// </summary>
        [DispId(301)]
        void MotionBlur([In] double dAngle, [In] int nAmount);

        /// <summary>
        /// The method makes image appear blurred by the Gausssian law
        /// </summary>
        [DispId(302)]
        void GaussianBlur([In] int nAmount);

        /// <summary>
        /// The method makes image appear blurred radially
        /// </summary>
        [DispId(303)]
        void RadialBlur([In] double dAmount);

        /// <summary>
        /// The method makes image appear blurred by zooming out
        /// </summary>
        [DispId(304)]
        void ZoomBlur([In] double dAmount);

        /// <summary>
        /// The method adds some noise to the image
        /// </summary>
        [DispId(305)]
        void AddNoise([In] int nLevel, [In] bool bMonochromatic);

        /// <summary>
        /// The method creates diffusion effect by replacing pixels inside with pixels taken somewhere near
        /// </summary>
        [DispId(306)]
        void Diffuse([In] int nDistance, [In] double dPenetration);

        /// <summary>
        /// The method makes image look embossed
        /// </summary>
        [DispId(307)]
        void Emboss([In] double dAngle, [In] int nHeight, [In] double dAmount);

        /// <summary>
        /// The method makes image look embossed with the light having direction set by a user
        /// </summary>
        [DispId(308)]
        void Relief([In] double dAngle, [In] double dAmount, [In] double dSmoothess);

        /// <summary>
        /// The method imposes texture over the image. The texture is represented by a transform mask.
        /// </summary>
        [DispId(309)]
        void Texturize([In] double dAngle, [In] double dAmount, [In] Texture Type);

        /// <summary>
        /// The method constructs a mosaic from the image
        /// </summary>
        [DispId(310)]
        void Mosaic([In] int nSize, [In] bool bSimple);

        /// <summary>
        /// The method makes white areas larger according to the given threshold
        /// </summary>
        [DispId(312)]
        void Dilation([In] byte byValue, [In] byte byThreshold, [In] bool bSquare);

        /// <summary>
        /// The method makes white areas smaller according to the given threshold
        /// </summary>
        [DispId(311)]
        void Erosion([In] byte byValue, [In] byte byThreshold, [In] bool bSquare);

        /// <summary>
        /// The method outlines the image by black lines
        /// </summary>
        [DispId(313)]
        void TraceContours([In] byte byLevel, [In] byte byThreshold, [In] bool bGrayscale);

        /// <summary>
        /// The method imitates halftones on the image
        /// </summary>
        [DispId(314)]
        void Halftones([In] int nSize, [In] double dContrast);

        /// <summary>
        /// The method mirrors the image horizontally or vertically
        /// </summary>
        [DispId(401)]
        void Flip([In] bool bVertically);

        /// <summary>
        /// The method rotates the image by a given angle
        /// </summary>
        [DispId(402)]
        void Rotate([In] double dAngle);

        /// <summary>
        /// The method changes the image size
        /// </summary>
        [DispId(403)]
        void Resize([In] int nNewWidth, [In] int nNewHeight, [In] ResampleMethod Resampling);

        /// <summary>
        /// The method shifts the image pixels by the given offsets
        /// </summary>
        [DispId(404)]
        void Shift([In] int nOffsetX, [In] int nOffsetY);

        /// <summary>
        /// The method makes the image look as if it is rotated
        /// </summary>
        [DispId(405)]
        void Perspective([In] bool bVertical, [In] double dAngle);

        /// <summary>
        /// The method slants the image by a given angle
        /// </summary>
        [DispId(406)]
        void Skew([In] bool bVertical, [In] double dAngle);

        /// <summary>
        /// The method twirls the image like a swirling cloud
        /// </summary>
        [DispId(407)]
        void Twirl([In] double dAngle);

        /// <summary>
        /// The method acquires a sample of pixels from the image
        /// </summary>
        [DispId(408)]
        System.Array GetSample([In] int nLeft, [In] int nTop, [In] int nRight, [In] int nBottom);

        /// <summary>
        /// The method substitutes the sampled pixels in the image by the user-defined pixels
        /// </summary>
        [DispId(409)]
        void SetSample([In] ref System.Array arrSample, [In] int nLeft, [In] int nTop, [In] int nRight, [In] int nBottom);

        /// <summary>
        /// The method repeatedly substitutes all the image pixels according to the substitution scheme set
        /// previously by call to SetSample(). The resulting image can be received by the GetImage() call.
        /// </summary>
        [DispId(410)]
        void Reproduce([In] int nTimes);

        /// <summary>
        /// The method returns TRUE if the mask is valid or FALSE if the image is displayed without any mask
        /// </summary>
        [DispId(500)]
        bool IsMaskValid();

        /// <summary>
        /// The method creates mask by magic wand tool. It can be used to select areas of a single color.
        /// </summary>
        [DispId(501)]
        void CreateMaskMagicWand([In] int nPixelX, [In] int nPixelY, [In] byte byThreshold);

        /// <summary>
        /// The method creates mask by making the image binary
        /// </summary>
        [DispId(502)]
        void CreateMaskThreshold([In] byte byLeftWhite, [In] byte byRightWhite);

        /// <summary>
        /// The method removes mask completely
        /// </summary>
        [DispId(503)]
        void RemoveMask();

        /// <summary>
        /// The method inverts mask
        /// </summary>
        [DispId(504)]
        void InvertMask();

        /// <summary>
        /// The method dilates mask by its present boundary
        /// </summary>
        [DispId(506)]
        void DilateMask([In] bool bSquare);

        /// <summary>
        /// The method erodes mask by its present boundary
        /// </summary>
        [DispId(505)]
        void ErodeMask([In] bool bSquare);
    }
    #endregion
}
