using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Xml;
using Altevan.IOGrabberInterfaces;

namespace Altevan.ImageObjects
{
	/// <summary>
	/// The half of GrabberCOM that drives the COM grabber. The COM grabber is created from the CLSID
	/// on first use; it gets the managed input through a GrabberCOMInputWrapper, and its read-write
	/// properties are the settings saved as XML.
	/// </summary>
	public partial class GrabberCOM
	{
		/// <summary>
		/// There is no COM registry here: the class of the CLSID comes from GrabbersAvailable.
		/// </summary>
		private void CreateGrabberCOM()
		{
			if (m_comGrabber == null)
			{
				m_comGrabber = (IIOGrabber)Activator.CreateInstance(GrabbersAvailable.COMClass((Guid)m_ClsID));
				m_comGrabber.Input = m_comInput;
			}
		}

		private void FreeGrabberCOM()
		{
			IIOGrabber grabber_ = m_comGrabber;

			m_comGrabber = null;
			if (grabber_ != null && Marshal.IsComObject(grabber_))
				Marshal.ReleaseComObject(grabber_);
		}

		public override IGrabber Input
		{
			get { return base.Input; }
			set
			{
				IGrabber old_ = base.Input;

				if (old_ != null && m_comInput != null)
					old_.GrabberProgress -= m_comInput.InputGrabberProgress;
				base.Input = value;
				// The old wrapper is dropped, not disposed: that would dispose the grabber it wraps,
				// which the caller may link elsewhere.
				m_comInput = (value == null) ? null : new GrabberCOMInputWrapper(value);
				if (m_comGrabber != null)
					m_comGrabber.Input = m_comInput;
			}
		}

		[System.Runtime.CompilerServices.IndexerName("Size")]
		public override int this[Axes axis]
		{
			get
			{
				CreateGrabberCOM();
				return m_comGrabber[(short)axis];
			}
		}

		public override PixelTypes PixelType
		{
			get
			{
				CreateGrabberCOM();
				return (PixelTypes)m_comGrabber.PixelType;
			}
		}

		public override void Open()
		{
			CreateGrabberCOM();
			m_comGrabber.Open();
		}

		public override bool IsOpen
		{
			get { return m_comGrabber != null && m_comGrabber.IsOpen; }
		}

		public override void Close()
		{
			if (m_comGrabber != null)
				m_comGrabber.Close();
		}

		public override double RangeMinimum
		{
			get
			{
				CreateGrabberCOM();
				return m_comGrabber.RangeMin;
			}
		}

		public override double RangeMaximum
		{
			get
			{
				CreateGrabberCOM();
				return m_comGrabber.RangeMax;
			}
		}

		/// <summary>
		/// The image takes the grabber's sizes and pixel type. Progress comes back through
		/// Progress, and an abort ends the frame early.
		/// </summary>
		public override void Read(Image im)
		{
			CreateGrabberCOM();
			Array pixels_ = m_comGrabber.Read(this);

			im.Create(this[Axes.X], this[Axes.Y], this[Axes.Z], this[Axes.T], this[Axes.B], PixelType);
			im.SetPixels(pixels_);
		}

		/// <summary>
		/// Reads a frame into im and draws its first plane at the origin of graphics. Each pixel is
		/// placed between rangeMinimum (first colour) and rangeMaximum (last colour) and coloured by
		/// interpolating between the two nearest colours of colourMap.
		/// </summary>
		public override void Preview(Image im, Graphics graphics, double rangeMinimum, double rangeMaximum, Color[] colourMap)
		{
			Read(im);

			int sizeX_ = im[Axes.X], sizeY_ = im[Axes.Y];
			double[] pixels_ = new double[sizeX_ * sizeY_];
			int[] argb_ = new int[pixels_.Length];

			im.GetPixels(0, 0, 0, 0, 0, pixels_, sizeX_, sizeY_, 1, 1, 1);
			for (int index_ = 0; index_ < pixels_.Length; ++index_)
			{
				double position_ = (pixels_[index_] - rangeMinimum) / (rangeMaximum - rangeMinimum) * (colourMap.Length - 1);
				position_ = Math.Max(0.0, Math.Min(colourMap.Length - 1, position_));
				Color low_ = colourMap[(int)position_];
				Color high_ = colourMap[Math.Min((int)position_ + 1, colourMap.Length - 1)];
				double fraction_ = position_ - (int)position_;

				argb_[index_] = Color.FromArgb(Interpolate(low_.A, high_.A, fraction_), Interpolate(low_.R, high_.R, fraction_),
					Interpolate(low_.G, high_.G, fraction_), Interpolate(low_.B, high_.B, fraction_)).ToArgb();
			}

			using (Bitmap bitmap_ = new Bitmap(sizeX_, sizeY_, PixelFormat.Format32bppArgb))
			{
				BitmapData data_ = bitmap_.LockBits(new Rectangle(0, 0, sizeX_, sizeY_), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
				Marshal.Copy(argb_, 0, data_.Scan0, argb_.Length);
				bitmap_.UnlockBits(data_);
				graphics.DrawImage(bitmap_, 0, 0, sizeX_, sizeY_);
			}
		}

		private static int Interpolate(int low, int high, double fraction)
		{
			return (int)(low + (high - low) * fraction + 0.5);
		}

		/// <summary>
		/// This object first, then the COM grabber's equivalent COM interface in its managed wrapper,
		/// then the input chain.
		/// </summary>
		public override object FindType(Type typeRequested)
		{
			if (typeRequested.IsInstanceOfType(this))
				return this;

			ValueType equivalent_ = InterfaceEquivalent.InterfaceEquivalentForType(typeRequested);

			if (equivalent_ != null)
			{
				CreateGrabberCOM();
				Guid iid_ = ((InterfaceEquivalent)equivalent_).EquivalentGuid();
				IntPtr found_ = IntPtr.Zero;

				try
				{
					m_comGrabber.FindInterface(ref iid_, ref found_);
				}
				catch (InvalidCastException)
				{
					// E_NOINTERFACE: the COM grabber lacks it.
				}

				if (found_ != IntPtr.Zero)
				{
					object comInterface_ = Marshal.GetObjectForIUnknown(found_);
					Marshal.Release(found_);
					return ((InterfaceEquivalent)equivalent_).CreateWrapper(comInterface_);
				}
			}
			return base.FindType(typeRequested);
		}

		/// <summary>
		/// Writes the CLSID, then each setting as an element named after it. The input is not
		/// written: GrabberConnection writes the chain.
		/// </summary>
		public override void WriteXml(XmlWriter writer)
		{
			CreateGrabberCOM();
			writer.WriteElementString("ClsID", m_ClsID.ToString());
			foreach (PropertyDescriptor setting_ in Settings())
				writer.WriteElementString(setting_.Name, setting_.Converter.ConvertToInvariantString(setting_.GetValue(m_comGrabber)));
		}

		/// <summary>
		/// Reads what WriteXml wrote into a new COM grabber, up to the end of the enclosing element.
		/// </summary>
		public override void ReadXml(XmlReader reader)
		{
			FreeGrabberCOM();
			m_ClsID = new Guid(reader.ReadElementString("ClsID"));
			CreateGrabberCOM();

			Dictionary<string, PropertyDescriptor> settings_ = new Dictionary<string, PropertyDescriptor>();
			foreach (PropertyDescriptor setting_ in Settings())
				settings_[setting_.Name] = setting_;

			while (reader.IsStartElement())
			{
				PropertyDescriptor setting_ = settings_[reader.Name];
				setting_.SetValue(m_comGrabber, setting_.Converter.ConvertFromInvariantString(reader.ReadElementString()));
			}
		}

		/// <summary>
		/// The settings: the read-write properties of the COM grabber that its property tab shows.
		/// </summary>
		private List<PropertyDescriptor> Settings()
		{
			List<PropertyDescriptor> settings_ = new List<PropertyDescriptor>();

			foreach (PropertyDescriptor property_ in TypeDescriptor.GetProperties(m_comGrabber, new Attribute[] { BrowsableAttribute.Yes }))
				if (!property_.IsReadOnly)
					settings_.Add(property_);
			return settings_;
		}
	} // GrabberCOM
}
