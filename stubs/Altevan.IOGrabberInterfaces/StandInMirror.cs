// Stand-in for an improver COM grabber component: reads the frame of its Input and mirrors it left
// to right. Sizes, pixel type, range and open state are its Input's. Found by GrabbersAvailable
// through its [Guid] (CLSID), [ProgId] (name) and [Category] (grabber type).
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Altevan.IOGrabberInterfaces
{
	[ComVisible(true), Guid("81A02AAC-1623-4FB9-A132-1C67857C2BBB"), ProgId("StandIn.Mirror"), Category("Improver")]
	public class StandInMirror : IIOGrabber
	{
		private const int E_NOINTERFACE = unchecked((int)0x80004002);

		public int this[short axis] { get { return Input[axis]; } }

		[Browsable(false)]
		public IIOGrabber Input { get; set; }

		public short PixelType { get { return Input.PixelType; } }
		public double RangeMin { get { return Input.RangeMin; } }
		public double RangeMax { get { return Input.RangeMax; } }

		public void FindInterface(ref Guid riid, ref IntPtr ppvObject)
		{
			Marshal.ThrowExceptionForHR(E_NOINTERFACE);
		}

		public bool IsOpen { get { return Input != null && Input.IsOpen; } }
		public void Open() { Input.Open(); }
		public void Close()
		{
			if (Input != null)
				Input.Close();
		}

		public Array Read(IIOGrabProgress progress)
		{
			Array pixels_ = Input.Read(progress);
			int sizeX_ = this[0];

			for (int line_ = 0; line_ < pixels_.Length; line_ += sizeX_)
				Array.Reverse(pixels_, line_, sizeX_);
			return pixels_;
		}
	}
}
