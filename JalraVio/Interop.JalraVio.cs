/*
 * Declares the managed side of a COM image-viewing component. There is an interface of commands, a
 * creatable class that forwards them, and an event path back into managed code. Calls on
 * ImageViewClass or on the ImageView interface run no managed code; the runtime passes them to the
 * COM object by vtable slot or by dispatch ID. Events go the other way: the component calls the
 * source interface _IImageViewEvents, a sink object that implements it invokes delegates, and
 * _IImageViewEvents_Event presents those delegates as ordinary .NET events. GUIDs, dispatch IDs
 * and member order must agree with the component's type information.
 */
namespace JalraVio {
    
    
    /// <summary>
    /// Background styles for the image
    /// </summary>
    public enum BackStyle {
        
        /// <summary>
        /// Every member has an explicit value, so inserting a new style in the middle does not
        /// shift the numbers of the styles after it.
        /// </summary>
        BackStyleNone = 0,
        
        BackStyleSolid = 1,
        
        BackStyleDots = 2,
        
        BackStyleDotsDense = 3,
        
        BackStyleGrid = 4,
        
        BackStyleGridRotated = 5,
        
        BackStyleLineVertical = 6,
        
        BackStyleLineHorizontal = 7,
        
        BackStyleLineDiagonal = 8,
        
        BackStyleLineDiagonalRotated = 9,
        
        BackStyleChessBoard = 10,
        
        BackStyleDashes = 11,
        
        BackStyleSpiner = 12,
        
        BackStyleThatches = 13,
    }
    
    /// <summary>
    /// Dual interface: a caller may bind through the vtable, where slots follow declaration order,
    /// or through IDispatch, where the DispId picks the method. Moving a method breaks the first
    /// path and changing an ID breaks the second. The GUID is what the runtime asks the COM object
    /// for when it casts to this interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.GuidAttribute("FFB86F43-7B62-4AD0-8CD2-83B78EEB7EA6")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Reflection.DefaultMemberAttribute("Register")]
    public interface IImageView {
        
        /// <summary>
        /// DispId 0 is the dispatch default member and agrees with DefaultMemberAttribute, so a
        /// late-bound call made without a member name reaches Register. Both strings cross as
        /// BSTRs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        void Register([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrUser, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPassword);
        
        /// <summary>
        /// The array is passed by reference but marked In, so the marshaler copies it toward the
        /// component only. Changes the component makes to the array are not copied back into the
        /// caller's array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void SetImage([System.Runtime.InteropServices.InAttribute()] ref System.Array pPixels);
        
        /// <summary>
        /// Same shape and same one-way marshaling as SetImage, under the next dispatch ID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void SetMask([System.Runtime.InteropServices.InAttribute()] ref System.Array pPixels);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void Refresh();
        
        /// <summary>
        /// Returns an array built by the component; its element type and bounds come from the
        /// component, not from this declaration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        System.Array GetScreen();
        
        /// <summary>
        /// The zoom commands use IDs 110 to 113, apart from the 0 to 4 block. Late-bound callers
        /// depend on these exact numbers, not on their place in the list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(110)]
        void ZoomIn();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(111)]
        void ZoomOut();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(112)]
        void ZoomToFit();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(113)]
        void ShrinkToFit();
    }
    
    /// <summary>
    /// Mask styles for the image
    /// </summary>
    public enum MaskStyle {
        
        /// <summary>
        /// Numbering differs from BackStyle because MaskStyleHidden takes 0 and MaskStyleBorder
        /// takes 2, which moves every shared pattern up by one. For example, Dots is 2 in BackStyle
        /// but 3 here, so a cast from one enum to the other selects a different pattern.
        /// </summary>
        MaskStyleHidden = 0,
        
        MaskStyleSolid = 1,
        
        MaskStyleBorder = 2,
        
        MaskStyleDots = 3,
        
        MaskStyleDotsDense = 4,
        
        MaskStyleGrid = 5,
        
        MaskStyleGridRotated = 6,
        
        MaskStyleLineVertical = 7,
        
        MaskStyleLineHorizontal = 8,
        
        MaskStyleLineDiagonal = 9,
        
        MaskStyleLineDiagonalRotated = 10,
        
        MaskStyleChessBoard = 11,
        
        MaskStyleDashes = 12,
        
        MaskStyleSpiner = 13,
        
        MaskStyleThatches = 14,
    }
    
    /// <summary>
    /// Mouse Cursor Values for MousePointer Property
    /// </summary>
    public enum MousePointer {
        
        ccDefault = 0,
        
        ccArrow = 1,
        
        ccCross = 2,
        
        ccIBeam = 3,
        
        ccIcon = 4,
        
        ccSize = 5,
        
        ccSizeNESW = 6,
        
        ccSizeNS = 7,
        
        ccSizeNWSE = 8,
        
        ccSizeWE = 9,
        
        ccUpArrow = 10,
        
        ccHourglass = 11,
        
        ccNoDrop = 12,
        
        ccArrowHourglass = 13,
        
        ccArrowQuestion = 14,
        
        ccSizeAll = 15,
        
        /// <summary>
        /// ccCustom is 99 even though it is declared before 95 to 98. The values are explicit, so
        /// declaration order has no effect, and 95 to 99 form a block separate from 0 to 15.
        /// </summary>
        ccCustom = 99,

        ccZoomIn = 95,

        ccZoomOut = 96,

        ccCenterView = 97,

        ccSelect = 98
    }

    public enum WindowStyle {
        
        WindowStyleNormal = 0,
        
        WindowStyleModal = 1,
        
        WindowStyleClient = 2,
        
        WindowStyleStatic = 3,
    }
    
    /// <summary>
    /// The FCanCreate flag marks this class as creatable, and its GUID is the class ID used to
    /// create the COM object. ClassInterfaceType.None generates no class interface, so COM sees
    /// only the listed interfaces. The ComSourceInterfaces string is a null-separated list of
    /// source interfaces that ends with a double null; here it names one interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.GuidAttribute("858CB9FB-21B3-4557-93E2-3C41A438E6CB")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("JalraVio._IImageViewEvents\0\0")]
    [System.Reflection.DefaultMemberAttribute("Register")]
    public class ImageViewClass : IImageView, ImageView, _IImageViewEvents_Event {
        /// <summary>
        /// An extern InternalCall member has no managed body; the runtime routes each call to the
        /// matching member on the wrapped COM object. For that reason the DispIds here repeat the
        /// ones on IImageView and must stay in step with them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        public virtual extern void Register([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrUser, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPassword);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void SetImage([System.Runtime.InteropServices.In] ref System.Array pPixels);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern void SetMask([System.Runtime.InteropServices.In] ref System.Array pPixels);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern void Refresh();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern System.Array GetScreen();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(110)]
        public virtual extern void ZoomIn();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(111)]
        public virtual extern void ZoomOut();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(112)]
        public virtual extern void ZoomToFit();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(113)]
        public virtual extern void ShrinkToFit();

        /// <summary>
        /// These events implement _IImageViewEvents_Event. Adding or removing a handler goes
        /// through the event provider named on that interface, which connects a sink to the
        /// component.
        /// </summary>
        public virtual extern event _IImageViewEvents_MouseDownEventHandler MouseDown;

        public virtual extern event _IImageViewEvents_MouseUpEventHandler MouseUp;

        public virtual extern event _IImageViewEvents_MouseMoveEventHandler MouseMove;
    }
    
    /// <summary>
    /// Shares IImageView's GUID and names ImageViewClass as its coclass. Because of this, new
    /// ImageView() in C# creates an ImageViewClass and returns it typed as this interface. That one
    /// type then carries both the commands and the events.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("FFB86F43-7B62-4AD0-8CD2-83B78EEB7EA6")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(ImageViewClass))]
    public interface ImageView : IImageView, _IImageViewEvents_Event {
    }
    
    /// <summary>
    /// Presents the component's outgoing calls as .NET events. ComEventInterfaceAttribute pairs
    /// this interface with the source interface and with the provider type the runtime uses to add
    /// and remove handlers. The interface is hidden in the type library and not visible to COM.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(_IImageViewEvents), typeof(_IImageViewEvents_EventProvider))]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public interface _IImageViewEvents_Event {
        
        event _IImageViewEvents_MouseDownEventHandler MouseDown;
        
        event _IImageViewEvents_MouseUpEventHandler MouseUp;
        
        event _IImageViewEvents_MouseMoveEventHandler MouseMove;
    }
    
    /// <summary>
    /// Source interface that the component calls into. It is IDispatch-only, so calls arrive by
    /// dispatch IDs 2001 to 2003, and those IDs, not member order, must match the component.
    /// PreserveSig keeps the signatures exactly as declared, with no HRESULT translation.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("CBE18C26-CC39-428E-87D8-03FE8B4809F0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _IImageViewEvents {
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2001)]
        void MouseDown([System.Runtime.InteropServices.InAttribute()] int Button, [System.Runtime.InteropServices.InAttribute()] int Shift, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.R8)] double dX, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.R8)] double dY);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2002)]
        void MouseUp([System.Runtime.InteropServices.InAttribute()] int Button, [System.Runtime.InteropServices.InAttribute()] int Shift, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.R8)] double dX, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.R8)] double dY);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2003)]
        void MouseMove([System.Runtime.InteropServices.InAttribute()] int Button, [System.Runtime.InteropServices.InAttribute()] int Shift, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.R8)] double dX, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.R8)] double dY);
    }
    
    /// <summary>
    /// All three delegates share one shape: button and shift as integers, then X and Y as 8-byte
    /// doubles, matching the R8 marshaling on the source interface.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IImageViewEvents_MouseDownEventHandler([System.Runtime.InteropServices.InAttribute()] int Button, [System.Runtime.InteropServices.InAttribute()] int Shift, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.R8)] double dX, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.R8)] double dY);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IImageViewEvents_MouseMoveEventHandler([System.Runtime.InteropServices.InAttribute()] int Button, [System.Runtime.InteropServices.InAttribute()] int Shift, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.R8)] double dX, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.R8)] double dY);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IImageViewEvents_MouseUpEventHandler([System.Runtime.InteropServices.InAttribute()] int Button, [System.Runtime.InteropServices.InAttribute()] int Shift, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.R8)] double dX, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.R8)] double dY);

    /// <summary>
    /// The component calls this object when it raises an event, and each method hands its arguments
    /// to one delegate. The null check means an event with no handler assigned is simply dropped
    /// rather than throwing NullReferenceException back into the component.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    internal sealed class _IImageViewEvents_SinkHelper : _IImageViewEvents {
        public _IImageViewEvents_MouseMoveEventHandler m_MouseMoveDelegate;
        public _IImageViewEvents_MouseUpEventHandler m_MouseUpDelegate;
        public _IImageViewEvents_MouseDownEventHandler m_MouseDownDelegate;
        /// <summary>
        /// Set to 0 by the constructor; no code in this class reads or changes it afterwards.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Arguments pass through in the same order and unchanged, so a handler receives exactly
        /// the button, shift and coordinates the component sent.
        /// </summary>
        public void MouseMove(int button, int shift, System.Double dX, System.Double dY) {
            if (this.m_MouseMoveDelegate != null) {
                this.m_MouseMoveDelegate(button, shift, dX, dY);
            }
        }
        public void MouseUp(int button, int shift, System.Double dX, System.Double dY) {
            if (this.m_MouseUpDelegate != null) {
                this.m_MouseUpDelegate(button, shift, dX, dY);
            }
        }
        public void MouseDown(int button, int shift, System.Double dX, System.Double dY) {
            if (this.m_MouseDownDelegate != null) {
                this.m_MouseDownDelegate(button, shift, dX, dY);
            }
        }
        /// <summary>
        /// Internal, so only this assembly creates sinks. A new sink starts with all three
        /// delegates null and a zero cookie, which means it ignores every incoming event until its
        /// delegate fields are assigned.
        /// </summary>
        internal _IImageViewEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_MouseMoveDelegate = null;
            this.m_MouseUpDelegate = null;
            this.m_MouseDownDelegate = null;
        }
    }
}
