/*
 * Wraps a COM image-comparison control as a Windows Forms control through AxHost, so it can be
 * placed on a form and driven from managed code. The base class creates the COM object from the
 * class id given in the constructor, then calls AttachInterfaces, which stores the object's
 * IImageCompare interface in a field. Every property and method passes straight through to that
 * interface. Each one first checks that the interface is attached and throws
 * InvalidActiveXStateException if it is not, so no member can be used until the control has been
 * created.
 */
using MelsaLio;
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
namespace AxMelsaLio
{


	[DesignTimeVisible(true)]
	[System.Windows.Forms.AxHost.ClsidAttribute("{67541047-483b-4e56-b7b5-c6383510def0}")]
	public class AxImageCompare : AxHost
	{
		/// <summary>
		/// The base constructor receives the same class id as the attribute above and uses it to
		/// create the underlying COM object.
		/// </summary>
		public AxImageCompare()
			: base("67541047-483b-4e56-b7b5-c6383510def0")
		{ }

		/// <summary>
		/// Stays null until AttachInterfaces casts successfully; every member tests it before
		/// forwarding.
		/// </summary>
		private IImageCompare ocx;

		/// <summary>
		/// Hidden from designer serialization, so this value lives only in the COM object at run
		/// time and is never written into form designer code; the other Check properties are marked
		/// the same way.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(100)]
		public virtual bool CheckBorders
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CheckBorders", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CheckBorders;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CheckBorders", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.CheckBorders = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(101)]
		public virtual bool CheckColors
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CheckColors", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CheckColors;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CheckColors", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.CheckColors = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(102)]
		public virtual bool CheckSizes
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CheckSizes", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CheckSizes;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CheckSizes", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.CheckSizes = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(103)]
		public virtual bool CheckSmooth
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CheckSmooth", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CheckSmooth;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CheckSmooth", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.CheckSmooth = value;
			}
		}

		[DispId(104)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool CheckNoise
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CheckNoise", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CheckNoise;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CheckNoise", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.CheckNoise = value;
			}
		}

		[DispId(105)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool CheckMaximals
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CheckMaximals", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CheckMaximals;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CheckMaximals", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.CheckMaximals = value;
			}
		}

		/// <summary>
		/// Unlike the boolean flags this is a double, and it is passed on with no range check, so
		/// the accepted range is whatever the COM control allows.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(106)]
		public virtual double CheckLevel
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CheckLevel", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CheckLevel;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CheckLevel", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.CheckLevel = value;
			}
		}

		/// <summary>
		/// Only forwards the preset; no state is kept here, so Check properties read afterwards
		/// come straight from the control.
		/// </summary>
		public virtual void Preset(MelsaLio.PresetType type)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("Preset", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.Preset(type);
		}

		/// <summary>
		/// Both arrays are passed by ref, so the COM call may replace either reference; callers
		/// should use the variables as they stand after the call.
		/// </summary>
		public virtual bool Compare(ref System.Array pPixels1, ref System.Array pPixels2)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("Compare", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.Compare(ref pPixels1, ref pPixels2);
		}

		/// <summary>
		/// The credentials are forwarded as given and nothing is stored in this wrapper.
		/// </summary>
		public virtual void Register(string strUser, string strPassword)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("Register", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.Register(strUser, strPassword);
		}

		/// <summary>
		/// AxHost calls this once the COM object exists. If the cast throws, the exception is
		/// swallowed and ocx stays null, so the failure shows up later as
		/// InvalidActiveXStateException from whichever member is used first.
		/// </summary>
		protected override void AttachInterfaces()
		{
			try
			{
				ocx = (IImageCompare)GetOcx();
			}
			catch (Exception)
			{
			}
		}
	}
}
