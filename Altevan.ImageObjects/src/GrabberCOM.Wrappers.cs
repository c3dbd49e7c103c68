/*
 * Bridges .NET grabbers and the COM grabber interfaces in both directions. InterfaceEquivalent is
 * a fixed table that pairs each .NET grabber interface with its wrapper class and its COM
 * interface. GrabberCOMInputWrapper presents a .NET IGrabber as an IIOGrabber: Read fills an Image
 * and returns its pixels as doubles, and progress events are forwarded to the sink passed to Read,
 * which may abort the read. GrabberCOM keeps a class id and a COM grabber and also acts as a
 * progress sink by raising its own progress event. Disposal releases the input wrapper first and
 * then the COM grabber.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Altevan.ImageObjects.Properties;
using Altevan.IOGrabberInterfaces;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace Altevan.ImageObjects
{
	internal struct InterfaceEquivalent
	{
		private Type m_dotNetInterfaceType;
		private Type m_dotNetWrapperType;
		private Type m_COMInterfaceType;

		public InterfaceEquivalent(Type dotNetInterfaceType, Type dotNetWrapperType, Type COMInterfaceType)
		{
			m_dotNetInterfaceType = dotNetInterfaceType;
			m_dotNetWrapperType = dotNetWrapperType;
			m_COMInterfaceType = COMInterfaceType;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsEquivalentTo(Type dotNetInterfaceType)
		{
			return m_dotNetInterfaceType == dotNetInterfaceType;
		}

		public Guid EquivalentGuid()
		{
			return m_COMInterfaceType.GUID;
		}

		/// <summary>
		/// Scans the table in order and returns the first row whose .NET interface matches, boxed
		/// as ValueType, or null when no row matches, so callers must test for null before
		/// unboxing.
		/// </summary>
		public static ValueType InterfaceEquivalentForType(Type typeRequested)
		{
			for (int index_ = 0; index_ < s_knownInterfaceEquivalents.GetLength(0); ++index_)
				if (s_knownInterfaceEquivalents[index_].m_dotNetInterfaceType == typeRequested)
					return s_knownInterfaceEquivalents[index_];

			return null;
		}

		/// <summary>
		/// The wrapper type needs a public constructor that takes the COM interface as its single
		/// argument, or Activator.CreateInstance throws.
		/// </summary>
		public object CreateWrapper(object comInterface)
		{
			object[] args_ = { comInterface };

			return Activator.CreateInstance(m_dotNetWrapperType, args_);
		}

		private static InterfaceEquivalent[] s_knownInterfaceEquivalents = new InterfaceEquivalent[]
		{
			new  InterfaceEquivalent(typeof(IGrabberExpose),          typeof(InterfaceWrapperExpose),            typeof(IIOGrabberExpose)),
			new  InterfaceEquivalent(typeof(IGrabberBinning),         typeof(InterfaceWrapperBinning),           typeof(IIOGrabberBinning)),
			new  InterfaceEquivalent(typeof(IGrabberID),              typeof(InterfaceWrapperID),                typeof(IIOGrabCameraID)),
			new  InterfaceEquivalent(typeof(IGrabberSensorTemperature), typeof(InterfaceWrapperSensorTemperature), typeof(IIOGrabberSensorTemperature)),
			new  InterfaceEquivalent(typeof(IGrabberShutterControl),  typeof(InterfaceWrapperShutterControl),    typeof(IIOGrabberShutterControl))
		};
	} // InterfaceEquivalent

	public class GrabberCOMInputWrapper : IIOGrabber, IDisposable
	{
		/// <summary>
		/// Written with unchecked because 0x80004002 is above int.MaxValue.
		/// </summary>
		private const int E_NOINTERFACE = unchecked((int)0x80004002);

		private IGrabber				m_input = null;
		private IIOGrabProgress			m_currentProgress = null;

		public GrabberCOMInputWrapper(IGrabber input)
		{
			m_input = input;
			if (input != null)
				m_input.GrabberProgress += InputGrabberProgress;
		}

		/// <summary>
		/// Closes the input and unhooks the progress handler before disposing it, then clears the
		/// field so that a second call does nothing.
		/// </summary>
		private void DestroyInput()
		{
			IGrabber input_ = m_input;

			if (input_ != null)
			{
				input_.Close();
				m_input.GrabberProgress -= InputGrabberProgress;

				IDisposable disposable_ = m_input;
				if (disposable_ != null)
					disposable_.Dispose();

				m_input = null;
			}
		}

		private void DestructorAction()
		{
		}

		#region IIOGrabber Members

		/// <summary>
		/// IndexerName exposes the indexer under the name Size; the short is cast straight to Axes,
		/// so 1 reads the Y size.
		/// </summary>
		[IndexerName("Size")]
		public virtual int this[short axis]
		{
			get	{ return m_input[(Altevan.ImageObjects.Axes) axis]; }
		}

		/// <summary>
		/// This wrapper has no upstream grabber: the getter always returns null and the setter
		/// ignores its value.
		/// </summary>
		public virtual IIOGrabber Input
		{
			get {return null;}
			set	{}
		}

		public virtual short PixelType
		{
			get	{ return (short) m_input.PixelType; }
		}

		public virtual double RangeMin
		{
			get	{ return m_input.RangeMinimum; }
		}

		public virtual double RangeMax
		{
			get	{ return m_input.RangeMaximum; }
		}

		/// <summary>
		/// Resolves riid as a class id, asks the input for an object of that type, then queries its
		/// IUnknown for riid and releases the temporary IUnknown reference. If any step yields
		/// nothing, ppvObject stays zero and the exception for E_NOINTERFACE is thrown.
		/// </summary>
		public virtual void FindInterface(ref Guid riid, ref IntPtr ppvObject)
		{
			ppvObject = IntPtr.Zero;
			Type type_ = Type.GetTypeFromCLSID(riid);

			if (type_ != null)
			{
				object wrapper_ = m_input.FindType(type_);

				if (null != wrapper_)
				{
					IntPtr ptr_ = Marshal.GetIUnknownForObject(wrapper_);

					if (ptr_ != IntPtr.Zero)
					{
						Marshal.QueryInterface(ptr_, ref riid, out ppvObject);
						Marshal.Release(ptr_);
					}
				}
			}

			if (ppvObject == IntPtr.Zero)
				Marshal.ThrowExceptionForHR(E_NOINTERFACE);
		}

		public virtual bool IsOpen
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get	{ return m_input.IsOpen; }
		}

		public virtual void Open()
		{
			m_input.Open();
		}

		public virtual void Close()
		{
			m_input.Close();
		}

		/// <summary>
		/// Reads the input into an image and hands back its pixels, X varying fastest. Meanwhile
		/// the input's progress goes to the caller's sink.
		/// </summary>
		public virtual Array Read(IIOGrabProgress progress)
		{
			// The sink is stored only while the read runs, and the finally clears it, so progress
			// events outside Read are dropped.
			m_currentProgress = progress;
			try
			{
				using (Image image_ = new Image())
				{
					m_input.Read(image_);
					// The buffer length is the product of the five axis sizes; for example, 640 by
					// 480 with Z, T and B all 1 gives 307200 doubles.
					double[] pixels_ = new double[image_[Axes.X] * image_[Axes.Y] * image_[Axes.Z] * image_[Axes.T] * image_[Axes.B]];
					image_.GetPixels(pixels_);
					return pixels_;
				}
			}
			finally
			{
				m_currentProgress = null;
			}
		}
		#endregion

		#region Grabber Progress handling
		public void InputGrabberProgress(IGrabber grabber, GrabberProgressEventArgs args)
		{
			// The field is copied to a local first, so clearing it at the end of Read cannot null
			// it between the check and the call.
			IIOGrabProgress progress_ = m_currentProgress;

			if (progress_ != null)
			{
				// A sink that answers false stops the input's read through args.Abort.
				if (!progress_.Progress(args.ProgressFraction))
					args.Abort();
			}
		}
		#endregion

		#region IDisposable functions
		/// <summary>
		/// With disposing true the input is released; the finalizer path releases no managed
		/// objects and runs only DestructorAction, inside a finally block.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
				DestroyInput();
			else
				try { }
				finally
				{
					DestructorAction();
				}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	} // GrabberCOMInputWrapper

	[Serializable]
	public partial class GrabberCOM : GrabberInputBase, IIOGrabProgress
	{
		private ValueType m_ClsID;
		private IIOGrabber m_comGrabber = null;
		/// <summary>
		/// Not serialized, so after deserialization this field is null until it is set again.
		/// </summary>
		[NonSerialized]
		private GrabberCOMInputWrapper m_comInput = null;
		private ValueType m_rcwHandle;

		public GrabberCOM(ValueType ClsID)
		{
			m_ClsID = ClsID;
			m_comGrabber = null;
		}

		public GrabberCOM()
		{
			m_comGrabber = null;
		}

		/// <summary>
		/// The input wrapper is disposed before the COM grabber is freed.
		/// </summary>
		private void DestroyGrabber()
		{
			IDisposable input_ = m_comInput;
			if (input_ != null)
				input_.Dispose();

			m_comInput = null;
			FreeGrabberCOM();
		}

		private void FinalizeGrabber()
		{
			FreeGrabberCOM();
		}

		public override GrabberInfoBase Info
		{
			// A new info object is built on each access and always carries the fixed category
			// text.
			get { return new GrabberInfoCOM(m_ClsID, "Unknown category"); }
		}

		public override ReadOnlyCollection<System.Windows.Forms.TabPage> PropertyTabs
		{
			get
			{
				// Called first so that m_comGrabber is set before the tab pages are built from it.
				CreateGrabberCOM();
				return GrabberCOMTabPage.GrabberCOMTabPagesFor(m_comGrabber);
			}
		}

		/// <summary>
		/// Raises this object's own progress event and returns false when a handler aborted it;
		/// GrabberCOMInputWrapper.InputGrabberProgress turns a false answer into an abort.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool Progress(float fraction)
		{
			GrabberProgressEventArgs args_ = new GrabberProgressEventArgs(fraction, false, false, "");
			OnGrabberProgress(args_);
			return !args_.Aborted;
		}

		public ValueType ClsID
		{
			get { return m_ClsID; }
			set { m_ClsID = value; }
		}

		/// <summary>
		/// base.Dispose runs in a finally block, so base cleanup still happens if releasing the
		/// grabber throws; the finalizer path only frees the COM grabber.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DestroyGrabber();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					FreeGrabberCOM();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	} // GrabberCOM
}
