/*
 * Declares the managed side of a COM painting component so .NET code can create it and call its
 * drawing methods. ImagePaintClass is the creatable coclass, and its extern methods are bound at
 * run time to the COM object through the dual IImagePaint interface. ImagePaint ties that
 * interface to the coclass. _IImagePaintEvents and its event provider wire up the component's
 * connection point, but neither declares any events. The enums list numbered pen, blit, brush,
 * layout and resize options.
 */
using System.Reflection;
using System.Runtime.InteropServices;
using System.Collections;

namespace NorbeNia
{
    /// <summary>
    /// The method bodies are supplied by the COM runtime because of ComImport, so each extern here
    /// must keep the same signature and DispId as its IImagePaint counterpart. A late-bound call
    /// with no member name goes to Register, per DefaultMember.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("NorbeNia._IImagePaintEvents\0\0")]
    [Guid("8A0B4883-176C-4654-9DC7-73B31C3E9A9B")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [DefaultMember("Register")]
    [ComImport()]
    public class ImagePaintClass : IImagePaint, ImagePaint, _IImagePaintEvents_Event
    {
        [DispId(0)]
        public virtual extern void Register([MarshalAsAttribute(UnmanagedType.BStr)][In] string strUser, [MarshalAsAttribute(UnmanagedType.BStr)][In] string strPassword);
        [DispId(1)]
        public virtual extern void BeginPaint([In] int nWidth, [In] int nHeight);
        [DispId(2)]
        public virtual extern void EndPaint();
        [DispId(3)]
        public virtual extern System.Array GetImage();
        [DispId(4)]
        public virtual extern bool Print([In] bool ShowPrintDialog = false);
        [DispId(10)]
        public virtual extern void Clear();
        [DispId(11)]
        public virtual extern void DrawRect([In] int nLeft, [In] int nTop, [In] int nRight, [In] int nBottom);
        [DispId(12)]
        public virtual extern void DrawRoundRect([In] int nLeft, [In] int nTop, [In] int nRight, [In] int nBottom, [In] int nEllipseWidth, [In] int nEllipseHeight);
        [DispId(13)]
        public virtual extern void DrawEllipse([In] int nLeft, [In] int nTop, [In] int nRight, [In] int nBottom);
        [DispId(14)]
        public virtual extern void DrawCircle([In] int nX, [In] int nY, [In] int nRadius);
        [DispId(15)]
        public virtual extern void DrawLine([In] int nX1, [In] int nY1, [In] int nX2, [In] int nY2);
        [DispId(18)]
        public virtual extern void DrawTriangle([In] int nX1, [In] int nY1, [In] int nX2, [In] int nY2, [In] int nX3, [In] int nY3);
        [DispId(16)]
        public virtual extern void DrawPolyline([In] ref System.Array pPoints);
        [DispId(17)]
        public virtual extern void DrawPolygon([In] ref System.Array pPoints);
        [DispId(21)]
        public virtual extern void DrawImage([In] ref System.Array pPixels, [In] int nLeft, [In] int nTop, [In] int nRight, [In] int nBottom);
        [DispId(23)]
        public virtual extern void FloodFill([In] int nX, [In] int nY, [In][ComAliasName("stdole.OLE_COLOR")] uint colorBoundary);
        [DispId(22)]
        public virtual extern void DrawText([In] int nX, [In] int nY, [MarshalAsAttribute(UnmanagedType.BStr)][In] string strString);
        [DispId(19)]
        public virtual extern void DrawPoint([In] int nX, [In] int nY, [In] int nStyle);
        [DispId(20)]
        public virtual extern void DrawPoints([In] ref System.Array pPoints, [In] int nStyle);
    }

    /// <summary>
    /// The interface is dual and dispatchable. Declaration order, not DispId order,
    /// sets the vtable slots. DrawTriangle (18) therefore sits before DrawPolyline (16), so do not
    /// sort or insert members.
    /// </summary>
    [Guid("83CA1934-932E-422C-BB3A-306002DE09DD")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Register")]
    [ComImport()]
    public interface IImagePaint
    {
        /// <summary>
        /// The DispIds are not contiguous: 0 to 4, then 10 to 23. Late-bound callers dispatch by
        /// these numbers, so changing one breaks existing IDispatch clients.
        /// </summary>
        [DispId(0)]
        void Register([MarshalAsAttribute(UnmanagedType.BStr)][In] string strUser, [MarshalAsAttribute(UnmanagedType.BStr)][In] string strPassword);
        [DispId(1)]
        void BeginPaint([In] int nWidth, [In] int nHeight);
        [DispId(2)]
        void EndPaint();
        [DispId(3)]
        System.Array GetImage();
        [DispId(4)]
        bool Print([In] bool ShowPrintDialog = false);
        [DispId(10)]
        void Clear();
        [DispId(11)]
        void DrawRect([In] int nLeft, [In] int nTop, [In] int nRight, [In] int nBottom);
        [DispId(12)]
        void DrawRoundRect([In] int nLeft, [In] int nTop, [In] int nRight, [In] int nBottom, [In] int nEllipseWidth, [In] int nEllipseHeight);
        [DispId(13)]
        void DrawEllipse([In] int nLeft, [In] int nTop, [In] int nRight, [In] int nBottom);
        [DispId(14)]
        void DrawCircle([In] int nX, [In] int nY, [In] int nRadius);
        [DispId(15)]
        void DrawLine([In] int nX1, [In] int nY1, [In] int nX2, [In] int nY2);
        [DispId(18)]
        void DrawTriangle([In] int nX1, [In] int nY1, [In] int nX2, [In] int nY2, [In] int nX3, [In] int nY3);
        [DispId(16)]
        void DrawPolyline([In] ref System.Array pPoints);
        [DispId(17)]
        void DrawPolygon([In] ref System.Array pPoints);
        [DispId(21)]
        void DrawImage([In] ref System.Array pPixels, [In] int nLeft, [In] int nTop, [In] int nRight, [In] int nBottom);
        [DispId(23)]
        void FloodFill([In] int nX, [In] int nY, [In][ComAliasName("stdole.OLE_COLOR")] uint colorBoundary);
        [DispId(22)]
        void DrawText([In] int nX, [In] int nY, [In][MarshalAsAttribute(UnmanagedType.BStr)] string strString);
        [DispId(19)]
        void DrawPoint([In] int nX, [In] int nY, [In] int nStyle);
        [DispId(20)]
        void DrawPoints([In] ref System.Array pPoints, [In] int nStyle);
    }


    /// <summary>
    /// This is a dispatch-only source interface with no members, so a sink built on it receives no
    /// typed callbacks.
    /// </summary>
    [ComImport]
    [Guid("7426DB0B-2E29-4EAC-9EA7-4F8E943A7921")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IImagePaintEvents
    {
    }

    /// <summary>
    /// ComEventInterface names the provider class that the runtime uses when event members of this
    /// interface are accessed. The interface declares none.
    /// </summary>
    [ComEventInterface(typeof(_IImagePaintEvents), typeof(_IImagePaintEvents_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IImagePaintEvents_Event
    {
    }

    /// <summary>
    /// This interface shares the GUID of IImagePaint. Because of CoClass, writing `new
    /// ImagePaint()` in C# creates an ImagePaintClass.
    /// </summary>
    [Guid("83CA1934-932E-422C-BB3A-306002DE09DD")]
    [CoClass(typeof(ImagePaintClass))]
    [ComImport()]
    public interface ImagePaint : IImagePaint, _IImagePaintEvents_Event
    {
    }

    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class _IImagePaintEvents_SinkHelper : _IImagePaintEvents
    {
       /// <summary>
       /// Holds the connection cookie for this sink. It is zero until set.
       /// </summary>
       public int m_dwCookie;

       internal _IImagePaintEvents_SinkHelper()
       {
           m_dwCookie = 0;
       }
    }

    internal sealed partial class _IImagePaintEvents_EventProvider : _IImagePaintEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Finds the connection point whose GUID is built from the byte array and starts an empty
        /// sink list. Until this runs, m_ConnectionPoint and m_aEventSinkHelpers stay null.
        /// </summary>
        private void Init()
        {
            System.Guid tmpGUID = new System.Guid(new byte[] { 0xB, 0xDB, 0x26, 0x74, 0x29, 0x2E, 0xAC, 0x4E, 0x9E, 0xA7, 0x4F, 0x8E, 0x94, 0x3A, 0x79, 0x21 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGUID, out m_ConnectionPoint);
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// The container argument must be a COM object that exposes connection points. The
        /// connection point itself is not looked up here.
        /// </summary>
        public _IImagePaintEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.UCOMIConnectionPointContainer)container;  //may throw InvalidCastException
        }

        /// <summary>
        /// Runs the instance's Finalize method through reflection, so cleanup happens now. It then
        /// stops the garbage collector from finalizing the object a second time.
        /// </summary>
        public void Dispose()
        {
            this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This is the COM object cast in the constructor. Init searches it for the event
        /// connection point.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Created by Init, this list holds sink helper instances.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Init fills this connection point. It is null if Init has not run.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
    }
    
    /// <summary>
    /// The values run from 0 to 8. PenSolid2, PenSolid4 and PenSolid8 are numbered 2, 3 and 4, so a
    /// member's number is not its line width.
    /// </summary>
    public enum Pen
    {
        PenHidden = 0,
        PenSolid = 1,
        PenSolid2 = 2,
        PenSolid4 = 3,
        PenSolid8 = 4,
        PenDash = 5,
        PenDot = 6,
        PenDashDot = 7,
        PenDashDotDot = 8
    }
    
    /// <summary>
    /// There are fifteen raster modes, numbered 0 to 14 without gaps.
    /// </summary>
    public enum Blit
    {
        BlitBlackness = 0,
        BlitWhiteness = 1,
        BlitInvertDestination = 2,
        BlitMergeCopy = 3,
        BlitMergePaint = 4,
        BlitCopyInvertedSource = 5,
        BlitEraseInvertedSource = 6,
        BlitCopyPattern = 7,
        BlitXorPattern = 8,
        BlitOrPattern = 9,
        BlitAndSource = 10,
        BlitCopySource = 11,
        BlitEraseSource = 12,
        BlitXorSource = 13,
        BlitOrSource = 14
    }
    
    /// <summary>
    /// There are twenty brush patterns, numbered 0 to 19. BrushHidden is 0 and BrushSolid is 1.
    /// </summary>
    public enum Brush
    {
        BrushHidden = 0,
        BrushSolid = 1,
        BrushVertical = 2,
        BrushHorizontal = 3,
        BrushCross = 4,
        BrushCrossRotated = 5,
        BrushDiagonal = 6,
        BrushDiagonalRotated = 7,
        BrushDots = 8,
        BrushDotsDense = 9,
        BrushGrid = 10,
        BrushGridRotated = 11,
        BrushLineVertical = 12,
        BrushLineHorizontal = 13,
        BrushLineDiagonal = 14,
        BrushLineDiagonalRotated = 15,
        BrushChessBoard = 16,
        BrushDashes = 17,
        BrushSpiner = 18,
        BrushThatches = 19
    }
    
    /// <summary>
    /// There are two layout modes: stretch is 0 and shrink is 1.
    /// </summary>
    public enum Layout
    {
        LayoutStretch = 0,
        LayoutShrink = 1
    }
    
    /// <summary>
    /// There are three resize modes, from ResizeFast (0) to ResizeSmooth (2).
    /// </summary>
    public enum Resize
    {
        ResizeFast = 0,
        ResizeNormal = 1,
        ResizeSmooth = 2
    }
}
