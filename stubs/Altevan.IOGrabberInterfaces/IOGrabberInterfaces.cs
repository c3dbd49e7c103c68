// Stand-in for the Altevan.IOGrabberInterfaces COM interop assembly, which can't be had: the grabber
// interfaces that Altevan.ImageObjects calls, declared as plain managed interfaces with their own IIDs.
// Only the members ImageObjects uses, plus Open, Close and Read, which GrabberCOM acquires through.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Altevan.IOGrabberInterfaces
{
	/// <summary>
	/// Progress sink handed to IIOGrabber.Read; a false return asks the grabber to stop.
	/// </summary>
	[ComVisible(true), Guid("72152E94-0047-4F06-8794-569940635967"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IIOGrabProgress
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool Progress(float fraction);
	}

	/// <summary>
	/// A COM grabber: a source, or an improver reading its Input.
	/// </summary>
	[ComVisible(true), Guid("7D300505-A0CF-4D5A-AAE7-67C3BCF6DB16"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IIOGrabber
	{
		/// <summary>
		/// Frame size along an axis: 0 X, 1 Y, 2 Z, 3 T, 4 B.
		/// </summary>
		[IndexerName("Size")]
		int this[short axis] { get; }
		IIOGrabber Input { get; set; }
		/// <summary>
		/// Pixel type number as in Altevan.ImageObjects.PixelTypes.
		/// </summary>
		short PixelType { get; }
		double RangeMin { get; }
		double RangeMax { get; }
		/// <summary>
		/// Returns in ppvObject the interface riid of this grabber, or fails with E_NOINTERFACE.
		/// </summary>
		void FindInterface(ref Guid riid, ref IntPtr ppvObject);
		bool IsOpen { [return: MarshalAs(UnmanagedType.U1)] get; }
		void Open();
		void Close();
		/// <summary>
		/// Acquires one frame and returns its pixels, X varying fastest, then Y, Z, T and B. Calls
		/// progress as it goes and stops early when it returns false.
		/// </summary>
		Array Read(IIOGrabProgress progress);
	}

	/// <summary>
	/// Binning modes; mode n x n is the bit 1 &lt;&lt; (n - 1).
	/// </summary>
	[Flags]
	public enum GrabberBinningModes
	{
		GRABBER_BINNING_1X1 = 1,
		GRABBER_BINNING_2X2 = 2,
		GRABBER_BINNING_3X3 = 4,
		GRABBER_BINNING_4X4 = 8,
		GRABBER_BINNING_5X5 = 16,
		GRABBER_BINNING_6X6 = 32,
		GRABBER_BINNING_7X7 = 64,
		GRABBER_BINNING_8X8 = 128
	}

	[ComVisible(true), Guid("A8F19F2C-893E-425E-87E0-A9AA501D8EF4"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IIOGrabberBinning
	{
		GrabberBinningModes binningMode { get; set; }
		GrabberBinningModes AvailableBinningModes();
	}

	[ComVisible(true), Guid("1D151BA7-EEB6-465E-A781-DBB0FC594743"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IIOGrabCameraID
	{
		string cameraID { get; }
	}

	[ComVisible(true), Guid("DF058460-63FF-4992-AFCE-FE564E3B2F78"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IIOGrabberExpose
	{
		double ExposureTime { get; set; }
		double MinimumExposureTime { get; }
		double MaximumExposureTime { get; }
		void IncrementExposureTime();
		void DecrementExposureTime();
	}

	[ComVisible(true), Guid("55004D7C-7BD7-4BBF-A7FE-80733DF9D8E6"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IIOGrabberSensorTemperature
	{
		double SensorTemperature { get; set; }
		double MaximumSensorTemperature { get; }
		double MinimumSensorTemperature { get; }
		double CurrentSensorTemperature { get; }
		void IncrementSensorTemperature();
		void DecrementSensorTemperature();
	}

	[ComVisible(true), Guid("B5737142-DFAA-4EEE-868B-C1DA95EE65DC"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IIOGrabberShutterControl
	{
		bool EnableShutter { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
	}
}
