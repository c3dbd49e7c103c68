// Stand-in for a camera (a COM grabber component), which is a device: a plain class that computes
// each frame from its settings. A 320 x 240 sensor, 12-bit counts (Pixel2Byte); sensor pixel (x, y)
// collects (x + y) % 256 counts per millisecond of exposure, an n x n binned pixel the sum of its
// n x n sensor pixels, clipped at 4095. A disabled shutter stays closed: the frame is dark. Each
// Read moves the sensor temperature up to 5 degrees toward its target. Found by
// GrabbersAvailable through its [Guid] (CLSID), [ProgId] (name) and [Category] (grabber type).
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Altevan.IOGrabberInterfaces
{
	[ComVisible(true), Guid("F290A10E-CDA2-4B70-ACFB-97C88D82C0E6"), ProgId("StandIn.Camera"), Category("Source")]
	public class StandInCamera : IIOGrabber, IIOGrabberExpose, IIOGrabberBinning, IIOGrabCameraID, IIOGrabberSensorTemperature, IIOGrabberShutterControl
	{
		private const int SensorX = 320, SensorY = 240;
		private const int E_NOINTERFACE = unchecked((int)0x80004002);

		private bool m_open;
		private double m_exposureTime = 10.0;
		private GrabberBinningModes m_binningMode = GrabberBinningModes.GRABBER_BINNING_1X1;
		private double m_targetTemperature = -10.0;
		private double m_currentTemperature = 20.0;
		private bool m_enableShutter = true;

		#region IIOGrabber
		public int this[short axis]
		{
			get
			{
				switch (axis)
				{
					case 0: return SensorX / Binning;
					case 1: return SensorY / Binning;
					default: return 1;
				}
			}
		}

		[Browsable(false)]
		public IIOGrabber Input { get; set; }

		public short PixelType { get { return 4; } }
		public double RangeMin { get { return 0.0; } }
		public double RangeMax { get { return 4095.0; } }

		public void FindInterface(ref Guid riid, ref IntPtr ppvObject)
		{
			foreach (Type type_ in GetType().GetInterfaces())
				if (type_.GUID == riid)
				{
					ppvObject = Marshal.GetComInterfaceForObject(this, type_);
					return;
				}
			Marshal.ThrowExceptionForHR(E_NOINTERFACE);
		}

		public bool IsOpen { get { return m_open; } }
		public void Open() { m_open = true; }
		public void Close() { m_open = false; }

		public Array Read(IIOGrabProgress progress)
		{
			if (!m_open)
				throw new InvalidOperationException("The camera is not open");

			int binning_ = Binning, sizeX_ = this[0], sizeY_ = this[1];
			ushort[] pixels_ = new ushort[sizeX_ * sizeY_];

			m_currentTemperature += Math.Max(-5.0, Math.Min(5.0, m_targetTemperature - m_currentTemperature));
			for (int y = 0; y < sizeY_; ++y)
			{
				for (int x = 0; x < sizeX_; ++x)
				{
					double counts_ = 0.0;
					if (m_enableShutter)
						for (int j = 0; j < binning_; ++j)
							for (int i = 0; i < binning_; ++i)
								counts_ += ((x * binning_ + i + y * binning_ + j) % 256) * m_exposureTime;
					pixels_[y * sizeX_ + x] = (ushort)Math.Min(RangeMax, counts_);
				}
				if (progress != null && !progress.Progress((y + 1) / (float)sizeY_))
					break;
			}
			return pixels_;
		}
		#endregion

		#region IIOGrabberExpose (milliseconds)
		public double ExposureTime
		{
			get { return m_exposureTime; }
			set { m_exposureTime = Math.Max(MinimumExposureTime, Math.Min(MaximumExposureTime, value)); }
		}
		public double MinimumExposureTime { get { return 1.0; } }
		public double MaximumExposureTime { get { return 1000.0; } }
		public void IncrementExposureTime() { ExposureTime = m_exposureTime + 1.0; }
		public void DecrementExposureTime() { ExposureTime = m_exposureTime - 1.0; }
		#endregion

		#region IIOGrabberBinning
		public GrabberBinningModes binningMode
		{
			get { return m_binningMode; }
			set
			{
				if ((value & AvailableBinningModes()) != value || value == 0)
					throw new ArgumentException("Binning mode not available", "value");
				m_binningMode = value;
			}
		}

		public GrabberBinningModes AvailableBinningModes()
		{
			return GrabberBinningModes.GRABBER_BINNING_1X1 | GrabberBinningModes.GRABBER_BINNING_2X2 | GrabberBinningModes.GRABBER_BINNING_4X4;
		}

		private int Binning
		{
			get { return m_binningMode == GrabberBinningModes.GRABBER_BINNING_4X4 ? 4 : m_binningMode == GrabberBinningModes.GRABBER_BINNING_2X2 ? 2 : 1; }
		}
		#endregion

		#region IIOGrabCameraID
		public string cameraID { get { return "StandIn " + SensorX + "x" + SensorY; } }
		#endregion

		#region IIOGrabberSensorTemperature (degrees Celsius)
		public double SensorTemperature
		{
			get { return m_targetTemperature; }
			set { m_targetTemperature = Math.Max(MinimumSensorTemperature, Math.Min(MaximumSensorTemperature, value)); }
		}
		public double MaximumSensorTemperature { get { return 20.0; } }
		public double MinimumSensorTemperature { get { return -40.0; } }
		public double CurrentSensorTemperature { get { return m_currentTemperature; } }
		public void IncrementSensorTemperature() { SensorTemperature = m_targetTemperature + 1.0; }
		public void DecrementSensorTemperature() { SensorTemperature = m_targetTemperature - 1.0; }
		#endregion

		#region IIOGrabberShutterControl
		public bool EnableShutter
		{
			get { return m_enableShutter; }
			set { m_enableShutter = value; }
		}
		#endregion
	}
}
