/*
 * Declares the managed COM interop surface for an image file component that loads, saves and
 * exchanges images through the clipboard as arrays. Callers create an object through the ImageFile
 * interface, which the runtime maps to ImageFileClass, and the runtime forwards each extern call
 * to the COM object by its dispatch id. Error notifications come back through the
 * _IImageFileEvents source interface. Subscribing to the Error event goes through
 * _IImageFileEvents_EventProvider. The enums give names to the numeric codes for image types,
 * compression settings and status results.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace SolvaNex
{
	/// <summary>
	/// Receives the COM Error callback and passes the code to m_ErrorDelegate. m_dwCookie starts at
	/// 0 and the delegate starts as null.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	internal sealed class _IImageFileEvents_SinkHelper : _IImageFileEvents
	{
		public _IImageFileEvents_ErrorEventHandler m_ErrorDelegate;

		public int m_dwCookie;

		public void Error(int code)
		{
			// If no handler is attached, the callback is ignored rather than throwing a
			// NullReferenceException.
			if (this.m_ErrorDelegate == null)
			{
				return;
			}
			this.m_ErrorDelegate(code);
		}

		internal _IImageFileEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_ErrorDelegate = null;
		}
	}
	/// <summary>
	/// A dual interface, so late-bound callers reach each method by its DispId. These ids must
	/// match the component's type library. DefaultMember makes Register the member that a call
	/// without a name resolves to.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("0E2D0B08-B91F-489B-9533-CF84C54DA2F4"), DefaultMember("Register")]
	public interface IImageFile
	{
		[DispId(0)]
		void Register([In, MarshalAs(UnmanagedType.BStr)] string bstrUser, [In, MarshalAs(UnmanagedType.BStr)] string bstrPassword);

		[DispId(1)]
		Array LoadImage([In, MarshalAs(UnmanagedType.BStr)] string fileName, [In] int Frame = 0, [In] int ShrinkFactor = 1, [In] bool AsGrayscale = false);

		[DispId(2)]
		void SaveImage([In, MarshalAs(UnmanagedType.BStr)] string fileName, [In] ref Array saImage);

		[DispId(3)]
		void SetFormatBMP();

		[DispId(4)]
		void SetFormatJPEG();

		[DispId(5)]
		void SetFormatPNG();

		[DispId(6)]
		void SetFormatGIF();

		[DispId(7)]
		void SetFormatTIFF();

		[DispId(8)]
		void SetFormatICON();

		[DispId(9)]
		void SetFormatCUR();

		[DispId(10)]
		void SetFormatWMF();

		[DispId(11)]
		void SetFormatEMF();

		[DispId(12)]
		void SetFormatCLP();

		[DispId(19)]
		void ResetDefaults();

		/// <summary>
		/// Here ShrinkFactor defaults to 0, while LoadImage defaults it to 1.
		/// </summary>
		[DispId(42)]
		Array GetClipboard([In] int ShrinkFactor = 0, [In] bool AsGrayscale = false, [In] int Frame = 0);

		[DispId(43)]
		void PutClipboard([In] ref Array saImage, [In] int Bitdepth = 0, [In] bool Grayscale = false, [In] bool Progressive = false);
	}
	/// <summary>
	/// The methods are extern and have no managed body; because of ComImport, the runtime sends
	/// every call to the underlying COM object. ComSourceInterfaces names the interface whose
	/// events this class raises.
	/// </summary>
	[ComImport, Guid("6A10A80B-D0F7-4380-BD8D-285728A1142D"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), DefaultMember("Register"), ComSourceInterfaces(typeof(_IImageFileEvents))]
	public class ImageFileClass : IImageFile, ImageFile, _IImageFileEvents_Event
	{
		[DispId(0)]
		public virtual extern void Register([In, MarshalAs(UnmanagedType.BStr)] string bstrUser, [In, MarshalAs(UnmanagedType.BStr)] string bstrPassword);

		[DispId(1)]
		public virtual extern Array LoadImage([In, MarshalAs(UnmanagedType.BStr)] string fileName, [In] int Frame = 0, [In] int ShrinkFactor = 1, [In] bool AsGrayscale = false);

		[DispId(2)]
		public virtual extern void SaveImage([In, MarshalAs(UnmanagedType.BStr)] string fileName, [In] ref Array saImage);

		[DispId(3)]
		public virtual extern void SetFormatBMP();

		[DispId(4)]
		public virtual extern void SetFormatJPEG();

		[DispId(5)]
		public virtual extern void SetFormatPNG();

		[DispId(6)]
		public virtual extern void SetFormatGIF();

		[DispId(7)]
		public virtual extern void SetFormatTIFF();

		[DispId(8)]
		public virtual extern void SetFormatICON();

		[DispId(9)]
		public virtual extern void SetFormatCUR();

		[DispId(10)]
		public virtual extern void SetFormatWMF();

		[DispId(11)]
		public virtual extern void SetFormatEMF();

		[DispId(12)]
		public virtual extern void SetFormatCLP();

		[DispId(19)]
		public virtual extern void ResetDefaults();

		[DispId(42)]
		public virtual extern Array GetClipboard([In] int ShrinkFactor = 0, [In] bool AsGrayscale = false, [In] int Frame = 0);

		[DispId(43)]
		public virtual extern void PutClipboard([In] ref Array saImage, [In] int Bitdepth = 0, [In] bool Grayscale = false, [In] bool Progressive = false);

		public virtual extern event _IImageFileEvents_ErrorEventHandler Error;
	}
	/// <summary>
	/// Shares the GUID of IImageFile, and CoClass lets C# code write new ImageFile(), which creates
	/// an ImageFileClass instance.
	/// </summary>
	[ComImport, Guid("0E2D0B08-B91F-489B-9533-CF84C54DA2F4"), CoClass(typeof(ImageFileClass))]
	public interface ImageFile : IImageFile, _IImageFileEvents_Event
	{
	}
	[ComEventInterface(typeof(_IImageFileEvents), typeof(_IImageFileEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface _IImageFileEvents_Event
	{
		event _IImageFileEvents_ErrorEventHandler Error;
	}
	internal sealed partial class _IImageFileEvents_EventProvider
	{
		/// <summary>
		/// Implemented explicitly, so adding or removing an Error handler through the interface
		/// goes to add_Error and remove_Error.
		/// </summary>
		event _IImageFileEvents_ErrorEventHandler _IImageFileEvents_Event.Error
		{
			add { add_Error(value); }
			remove { remove_Error(value); }
		}
	}
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("9053824D-EF16-4F36-BAEE-B29789FD633B")]
	public interface _IImageFileEvents
	{
		[DispId(1), PreserveSig]
		void Error([In] int Code);
	}
	[ComVisible(false)]
	public delegate void _IImageFileEvents_ErrorEventHandler([In] int Code);

	/// <summary>
	/// Members without an explicit value take the previous value plus one. For example,
	/// niImageResource is -2, niImagePng is 5, niImageJpeg is 6 and niImageTiff is 7.
	/// </summary>
	public enum niImageTypes
	{
		niImageClipboard = -3,
		niImageResource,
		niImageUnknown = -1,
		niImageNone,
		niImageBitmap,
		niImageMetafile,
		niImageEnhMetafile = 9,
		niImageIcon = 3,
		niImageCursor = 8,
		niImageGif = 4,
		niImagePng,
		niImageJpeg,
		niImageTiff
	}
	public enum niStripTileSizes
	{
		/// <summary>
		/// The strip sizes count up from the default: niStripSize4K is 0, 8K is 1 and 16K is 2.
		/// Each has the same value as the tile size declared after it, so the two kinds cannot be
		/// told apart by value.
		/// </summary>
		niStripTileSizeDefault = -1,
		niStripSize4K,
		niTileSize256x32 = 0,
		niStripSize8K,
		niTileSize128x32 = 1,
		niStripSize16K,
		niTileSize128x64 = 2
	}
	public enum niErrorCodes
	{
		niStsPROPSADJUSTED = 5,
		niStsPROPINCONSISTENT = 4,
		niStsWARNDECODE = 3,
		niStsWARNENCODE = 2,
		niStsCANCEL = 1,
		niStsOK = 0,
		niErrINVALIDARG = -1,
		niErrFILEACCESS = -2,
		niErrUNKNOWNFORMAT = -3,
		niErrNOMEMORY = -4,
		niErrINTERNAL = -5,
		niErrDECODE = -6,
		niErrENCODE = -7,
		niErrFILEREAD = -8,
		niErrFILESAVE = -9,
		niErrMODULENOTFOUND = -10
	}
	public enum niFileFormats
	{
		/// <summary>
		/// Two pairs of names share a value, 0 and 1. Enum.ToString on such a value may return
		/// either name.
		/// </summary>
		niFileFormatWindows = 0,
		niFileFormat87a = 0,
		niFileFormatOS2 = 1,
		niFileFormat89a = 1
	}
	public enum niPlanarTypes
	{
		niPlanarConfigContig = 0,
		niPlanarConfigSeparate = 1
	}
	public enum niCompressionTypes
	{
		/// <summary>
		/// niCompressionCCITTRLE and niCompressionBitmapRLE are both 1. The implicit members then
		/// count on from 1, from CCITTFAX3 at 2 up to Deflate at 9.
		/// </summary>
		niCompressionDefault = -1,
		niCompressionCCITTRLE = 1,
		niCompressionNone = 0,
		niCompressionBitmapRLE = 1,
		niCompressionCCITTFAX3,
		niCompressionCCITTFAX4,
		niCompressionCCITTRLEW,
		niCompressionLZW,
		niCompressionOJPEG,
		niCompressionJPEG,
		niCompressionPackBits,
		niCompressionDeflate
	}
	public enum niByteFormats
	{
		/// <summary>
		/// The values are implicit: PC is 0, Mac is 1 and Host is 2.
		/// </summary>
		niByteOrderPC,
		niByteOrderMac,
		niByteOrderHost
	}
}
