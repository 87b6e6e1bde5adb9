/*
 * Exposes a COM image-processing object to .NET. The class is a ComImport declaration whose
 * methods have no managed bodies, so each call is forwarded by the runtime to the COM object
 * created from the CLSID in its Guid attribute. Pixels enter through SetImage, SetMask and
 * SetSample as arrays and come back through GetImage, GetMask and GetSample. Most other methods
 * take only scalar or enum arguments, so their effect lands on image and mask state kept inside
 * that one COM instance. The enums below carry filter, texture and resampling choices across the
 * boundary as their integer values.
 */
namespace LanleRia {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // Summary:
    // CoClass ImageTransformClass; when implemented this object can be cast to LanleRia.IImageTransform or LanleRia.ImageTransform.
    // CLSID: 8F10EDF3-5404-407E-8FB3-6D7979B8DA16
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("8F10EDF3-5404-407E-8FB3-6D7979B8DA16")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("LanleRia._IImageTransformEvents\0\0")]
    [ComImport]
    [DefaultMember("Register")]
    public class ImageTransformClass : IImageTransform, ImageTransform, _IImageTransformEvents_Event {
        /// <summary>
        /// Register has DispId 0, the default member for late-bound callers, which the
        /// DefaultMember attribute on the class mirrors. Both strings are marshaled as BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        public virtual extern void Register([In][MarshalAs(UnmanagedType.BStr)] string strUser, [In][MarshalAs(UnmanagedType.BStr)] string strPassword);
        /// <summary>
        /// The array is passed by reference as a SAFEARRAY but marked In, so it is marshaled only
        /// into the call. The element type and layout the COM object accepts are not expressed in
        /// this signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void SetImage([In] ref Array pPixels);
        /// <summary>
        /// Returns the pixels held by the COM instance as an untyped Array, so callers must cast it
        /// to the element type and rank the object produces.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern Array GetImage();
        /// <summary>
        /// Mask pixels travel the same way as in SetImage. IsMaskValid, the CreateMask methods and
        /// RemoveMask work on this same mask held by the instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void SetMask([In] ref Array pPixels);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern Array GetMask();
        /// <summary>
        /// DispIds group the operations into ranges: 99 to 119 for tonal and colour adjustments,
        /// 201 to 215 for filters, 301 to 314 for effects, 401 to 410 for geometry and 500 to 506
        /// for the mask. Late-bound callers bind by these numbers, so changing one breaks them even
        /// if the name stays.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(99)]
        public virtual extern void Autocrop();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(100)]
        public virtual extern void Autocontrast();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(101)]
        public virtual extern void Autolevels();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(102)]
        public virtual extern void Brightness([In] int nLevel);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(103)]
        public virtual extern void Contrast([In] double dLevel);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(104)]
        public virtual extern void Gamma([In] double dLevel);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(105)]
        public virtual extern void Hue([In] double dHue);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(106)]
        public virtual extern void Lightness([In] double dLightness);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(107)]
        public virtual extern void Saturation([In] double dSaturation);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(108)]
        public virtual extern void BalanceHLS([In] double dHue, [In] double dLightness, [In] double dSaturation);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(109)]
        public virtual extern void Red([In] int nRed);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(110)]
        public virtual extern void Green([In] int nGreen);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(111)]
        public virtual extern void Blue([In] int nBlue);
        /// <summary>
        /// Each channel is a byte, so values are limited to 0 to 255 before they reach the COM
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(112)]
        public virtual extern void Colorize([In] byte byRed, [In] byte byGreen, [In] byte byBlue);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(113)]
        public virtual extern void Desaturate();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(114)]
        public virtual extern void Intensity();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(115)]
        public virtual extern void Invert();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(116)]
        public virtual extern void Equalize([In] double dLevel);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(117)]
        public virtual extern void Threshold([In] byte byCenter);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(118)]
        public virtual extern void ThresholdEx([In] byte byLeftWhite, [In] byte byRightWhite);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(119)]
        public virtual extern void Posterize([In] int nLevels);
        /// <summary>
        /// Each Filter method here takes one of the enums below by value, and that value crosses as
        /// its integer. FilterMinimal, FilterMaximal, FilterBlur and FilterSharpen take plain
        /// numbers instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(201)]
        public virtual extern void FilterDifference([In] DifferenceFilter Filter);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(202)]
        public virtual extern void FilterHighPass([In] HighPassFilter Filter);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(203)]
        public virtual extern void FilterLowPass([In] LowPassFilter Filter);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(204)]
        public virtual extern void FilterLaplas([In] LaplasFilter Filter);
        /// <summary>
        /// Declaration order does not follow DispId here. 205 belongs to FilterLineDetection
        /// further down, and 213 and 214 sit on FilterSharpen and FilterBlur in reverse order.
        /// Late-bound calls use the DispId attribute, not the position in this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(206)]
        public virtual extern void FilterSobel([In] SobelFilter Filter);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(207)]
        public virtual extern void FilterPrewitt([In] PrewittFilter Filter);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(208)]
        public virtual extern void FilterRoberts([In] RobertsFilter Filter);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(209)]
        public virtual extern void FilterIsotropic([In] IsotropicFilter Filter);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(210)]
        public virtual extern void FilterMinimal([In] int nSize);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(211)]
        public virtual extern void FilterMaximal([In] int nSize);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(205)]
        public virtual extern void FilterLineDetection([In] LineDetectionFilter Filter);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(212)]
        public virtual extern void FilterMedian([In] MedianFilter Filter);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(214)]
        public virtual extern void FilterBlur([In] double dLevel);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(213)]
        public virtual extern void FilterSharpen([In] double dLevel);
        /// <summary>
        /// Both filter arguments use PositionalFilter, whose zero value is PositionalFilterNone.
        /// The dLevel double is passed alongside them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(215)]
        public virtual extern void FilterPositional([In] double dLevel, [In] PositionalFilter FilterLess, [In] PositionalFilter FilterGreater);
        /// <summary>
        /// The effects range starts here at DispId 301. Erosion (311) is declared after Dilation
        /// (312), which is harmless because dispatch goes by number.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(301)]
        public virtual extern void MotionBlur([In] double dAngle, [In] int nAmount);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(302)]
        public virtual extern void GaussianBlur([In] int nAmount);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(303)]
        public virtual extern void RadialBlur([In] double dAmount);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(304)]
        public virtual extern void ZoomBlur([In] double dAmount);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(305)]
        public virtual extern void AddNoise([In] int nLevel, [In] bool bMonochromatic);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(306)]
        public virtual extern void Diffuse([In] int nDistance, [In] double dPenetration);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(307)]
        public virtual extern void Emboss([In] double dAngle, [In] int nHeight, [In] double dAmount);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(308)]
        public virtual extern void Relief([In] double dAngle, [In] double dAmount, [In] double dSmoothess);
        /// <summary>
        /// The Type argument is the Texture enum, so its integer value is what the COM object
        /// receives.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(309)]
        public virtual extern void Texturize([In] double dAngle, [In] double dAmount, [In] Texture Type);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(310)]
        public virtual extern void Mosaic([In] int nSize, [In] bool bSimple);
        /// <summary>
        /// Dilation and Erosion share the same byte value, byte threshold and bSquare signature.
        /// The bytes restrict both numeric arguments to 0 to 255.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(312)]
        public virtual extern void Dilation([In] byte byValue, [In] byte byThreshold, [In] bool bSquare);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(311)]
        public virtual extern void Erosion([In] byte byValue, [In] byte byThreshold, [In] bool bSquare);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(313)]
        public virtual extern void TraceContours([In] byte byLevel, [In] byte byThreshold, [In] bool bGrayscale);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(314)]
        public virtual extern void Halftones([In] int nSize, [In] double dContrast);
        /// <summary>
        /// Geometry operations begin at DispId 401. Flip, Perspective and Skew choose their axis
        /// with a single bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(401)]
        public virtual extern void Flip([In] bool bVertically);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(402)]
        public virtual extern void Rotate([In] double dAngle);
        /// <summary>
        /// The Resampling choice crosses as a ResampleMethod integer. The two sizes are plain ints
        /// with no range enforced on this side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(403)]
        public virtual extern void Resize([In] int nNewWidth, [In] int nNewHeight, [In] ResampleMethod Resampling);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(404)]
        public virtual extern void Shift([In] int nOffsetX, [In] int nOffsetY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(405)]
        public virtual extern void Perspective([In] bool bVertical, [In] double dAngle);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(406)]
        public virtual extern void Skew([In] bool bVertical, [In] double dAngle);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(407)]
        public virtual extern void Twirl([In] double dAngle);
        /// <summary>
        /// The rectangle is given as four separate ints: left, top, right, bottom. The pixels come
        /// back as an untyped Array like GetImage.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(408)]
        public virtual extern Array GetSample([In] int nLeft, [In] int nTop, [In] int nRight, [In] int nBottom);
        /// <summary>
        /// Uses the same four rectangle parameters as GetSample, with the array first, passed by
        /// reference and marked In.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(409)]
        public virtual extern void SetSample([In] ref Array arrSample, [In] int nLeft, [In] int nTop, [In] int nRight, [In] int nBottom);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(410)]
        public virtual extern void Reproduce([In] int nTimes);
        /// <summary>
        /// Mask operations occupy DispIds 500 to 506. The bool result is produced by the COM
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(500)]
        public virtual extern bool IsMaskValid();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(501)]
        public virtual extern void CreateMaskMagicWand([In] int nPixelX, [In] int nPixelY, [In] byte byThreshold);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(502)]
        public virtual extern void CreateMaskThreshold([In] byte byLeftWhite, [In] byte byRightWhite);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(503)]
        public virtual extern void RemoveMask();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(504)]
        public virtual extern void InvertMask();
        /// <summary>
        /// DilateMask and ErodeMask take only the bSquare flag, unlike Dilation and Erosion, which
        /// also take a value and a threshold. Their DispIds 506 and 505 are declared in reverse
        /// order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(506)]
        public virtual extern void DilateMask([In] bool bSquare);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(505)]
        public virtual extern void ErodeMask([In] bool bSquare);
    }

    // Summary:
    // Enum IsotropicFilter
    public enum IsotropicFilter {
        /// <summary>
        /// Values are explicit because only the integer crosses into the COM object. Renumbering a
        /// member changes which choice the native side receives.
        /// </summary>
        IsotropicVertical = 0,
        IsotropicHorizontal = 1,
    }

    // Summary:
    // Enum LaplasFilter
    public enum LaplasFilter {
        /// <summary>
        /// Passed to FilterLaplas, and zero, the value of a default LaplasFilter, is LaplasHigh.
        /// </summary>
        LaplasHigh = 0,
        LaplasLow = 1,
    }

    // Summary:
    // Enum LineDetectionFilter
    public enum LineDetectionFilter {
        /// <summary>
        /// Passed to FilterLineDetection, whose DispId is 205. The four values 0 to 3 select one
        /// direction each.
        /// </summary>
        LineDetectionVertical = 0,
        LineDetectionHorizontal = 1,
        LineDetectionDiagonal1 = 2,
        LineDetectionDiagonal2 = 3,
    }

    // Summary:
    // Enum LowPassFilter
    public enum LowPassFilter {
        /// <summary>
        /// Zero is LowPassHigh, so a default-initialised LowPassFilter variable selects it.
        /// </summary>
        LowPassHigh = 0,
        LowPassMedium = 1,
        LowPassLow = 2,
    }

    // Summary:
    // Enum MedianFilter
    public enum MedianFilter {
        /// <summary>
        /// Passed to FilterMedian, and a default MedianFilter holds MedianFilterCross.
        /// </summary>
        MedianFilterCross = 0,
        MedianFilterSquare = 1,
        MedianFilterSquare5 = 2,
    }

    // Summary:
    // Enum PositionalFilter
    public enum PositionalFilter {
        /// <summary>
        /// Numbering is not grouped by strength. HighPassMedium is 1, HighPassHigh 2 and
        /// HighPassLow 3, while the low-pass members run High, Medium and Low from 4 to 6. Code
        /// must use the names rather than assume an order.
        /// </summary>
        PositionalFilterNone = 0,
        PositionalFilterHighPassMedium = 1,
        PositionalFilterHighPassHigh = 2,
        PositionalFilterHighPassLow = 3,
        PositionalFilterLowPassHigh = 4,
        PositionalFilterLowPassMedium = 5,
        PositionalFilterLowPassLow = 6,
        PositionalFilterMedianLow = 7,
        PositionalFilterMedianHigh = 8,
    }

    // Summary:
    // Enum PrewittFilter
    public enum PrewittFilter {
        /// <summary>
        /// Passed to FilterPrewitt as an integer. Zero is PrewittVertical.
        /// </summary>
        PrewittVertical = 0,
        PrewittHorizontal = 1,
    }

    // Summary:
    // Enum ResampleMethod
    public enum ResampleMethod {
        /// <summary>
        /// Zero is ResampleMethodNone, which is also what a default ResampleMethod variable holds
        /// and what Resize receives if none is set.
        /// </summary>
        ResampleMethodNone = 0,
        ResampleMethodBillinear = 1,
        ResampleMethodBicubic = 2,
    }

    // Summary:
    // Enum RobertsFilter
    public enum RobertsFilter {
        /// <summary>
        /// Passed to FilterRoberts, and the two diagonals are 0 and 1.
        /// </summary>
        RobertsDiagonal1 = 0,
        RobertsDiagonal2 = 1,
    }

    // Summary:
    // Enum SobelFilter
    public enum SobelFilter {
        /// <summary>
        /// Passed to FilterSobel, and zero is SobelVertical.
        /// </summary>
        SobelVertical = 0,
        SobelHorizontal = 1,
    }

    // Summary:
    // Enum Texture
    public enum Texture {
        /// <summary>
        /// Used as the Type argument of Texturize. Zero is TextureNoise, the value of a default
        /// Texture.
        /// </summary>
        TextureNoise = 0,
        TextureNoiseSoft = 1,
        TextureNoiseDense = 2,
        TextureNoiseWaves = 3,
        TextureNoiseWavesSoft = 4,
        TextureNoiseWavesDense = 5,
    }
}
