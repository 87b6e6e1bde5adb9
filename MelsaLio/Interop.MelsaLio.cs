using System.Reflection;
using System.Runtime.InteropServices;

namespace MelsaLio
{
    /// <summary>
    /// Dual interface of the image compare component. The property DispIds are the ones
    /// AxImageCompare gives its forwarding properties, so both sides bind to the same ids.
    /// </summary>
    [ComImport]
    [Guid("4F468862-9753-4278-A341-EC3683270A56")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Register")]
    public interface IImageCompare
    {
        [DispId(0)]
        void Register([In, MarshalAs(UnmanagedType.BStr)] string strUser, [In, MarshalAs(UnmanagedType.BStr)] string strPassword);

        /// <summary>
        /// Compares two images; true when every enabled check stays within CheckLevel.
        /// </summary>
        [DispId(1)]
        bool Compare([In] ref System.Array pPixels1, [In] ref System.Array pPixels2);

        /// <summary>
        /// Sets the six check switches and the level to the values the preset stands for.
        /// </summary>
        [DispId(2)]
        void Preset([In] PresetType type);

        [DispId(100)]
        bool CheckBorders { get; set; }

        [DispId(101)]
        bool CheckColors { get; set; }

        [DispId(102)]
        bool CheckSizes { get; set; }

        [DispId(103)]
        bool CheckSmooth { get; set; }

        [DispId(104)]
        bool CheckNoise { get; set; }

        [DispId(105)]
        bool CheckMaximals { get; set; }

        /// <summary>
        /// The largest difference, in [0, 1], that each enabled check lets through.
        /// </summary>
        [DispId(106)]
        double CheckLevel { get; set; }
    }

    /// <summary>
    /// The values are passed to the component as plain numbers, so none may change.
    /// </summary>
    public enum PresetType
    {
        PresetExact = 0,
        PresetNormal = 1,
        PresetLoose = 2,
    }
}
