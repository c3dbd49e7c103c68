using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using Altevan.IOGrabberInterfaces;

namespace Altevan.ImageObjects
{
	internal partial class InterfaceWrapperBinning : IGrabberBinning
	{
		/// <summary>
		/// Factor n is assumed to be the mode bit 1 &lt;&lt; (n - 1); the getter and
		/// BinningFactorsSupported both rely on this mapping.
		/// </summary>
		private IIOGrabberBinning m_comBinning;

		public InterfaceWrapperBinning(object comBinning)
		{
			m_comBinning = (IIOGrabberBinning)comBinning;
		}

		public virtual ushort BinningFactor
		{
			get
			{
				GrabberBinningModes modes_ = m_comBinning.binningMode;
				ushort lowestBit_ = (ushort)GrabberBinningModes.GRABBER_BINNING_8X8;
				ushort binning_ = 8;

				// Scans from the 8x8 bit downwards, so if several bits are set the highest factor
				// wins. If none of the eight bits is set, the result is 1.
				for (;;)
				{
					if ((lowestBit_ & (int)modes_) != 0)
						return binning_;

					lowestBit_ >>= 1;
					--binning_;

					if (lowestBit_ == 0)
						return (ushort)1;
				}
			}
			set
			{
				// Throws ArgumentOutOfRangeException for values outside 1..8, before the COM
				// object is touched.
				m_comBinning.binningMode = BinningMode(value);
			}
		}

		private static ushort BinningFactorFromMode(GrabberBinningModes mode)
		{
			ushort lowestBit_ = (ushort)GrabberBinningModes.GRABBER_BINNING_8X8;
			ushort binning_ = 8;

			for (;;)
			{
				if ((lowestBit_ & (int)mode) != 0)
					return binning_;

				lowestBit_ >>= 1;
				--binning_;

				if (lowestBit_ == 0)
					return (ushort)1;
			}
		}

		public virtual ReadOnlyCollection<ushort> BinningFactorsSupported
		{
			get
			{
				ushort index_;
				ushort binning_;
				List<ushort> list_ = new List<ushort>();
				// Only the low 16 bits are kept, and only bits 0..7 are tested. Example: 0x0B
				// gives {1, 2, 4}.
				ushort availableModes_ = (ushort)m_comBinning.AvailableBinningModes();

				// The list is built in ascending order, which the increase/decrease steps depend
				// on.
				for (index_ = 1, binning_ = 1; index_ <= 8; ++index_, binning_ <<= 1)
					if ((binning_ & availableModes_) != 0)
						list_.Add(index_);
				
				return list_.AsReadOnly();
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool IncreaseBinningFactor()
		{
			return IncreaseDecreaseBinningFactor(true);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool DecreaseBinningFactor()
		{
			IList<ushort> list_ = BinningFactorsSupported;
			int index_ = list_.IndexOf(BinningFactor);

			// The current factor is not among the supported ones, so there is no neighbour to step
			// to and nothing changes.
			if (index_ < 0)
				return false;

			if (index_ > 0)
			{
				BinningFactor = list_[index_ - 1];
				return true;
			}
			else
				return false;
		}

		private static GrabberBinningModes BinningMode(ushort binning)
		{
			switch (binning)
			{
				case 1: return GrabberBinningModes.GRABBER_BINNING_1X1;
				case 2: return GrabberBinningModes.GRABBER_BINNING_2X2;
				case 3: return GrabberBinningModes.GRABBER_BINNING_3X3;
				case 4: return GrabberBinningModes.GRABBER_BINNING_4X4;
				case 5: return GrabberBinningModes.GRABBER_BINNING_5X5;
				case 6: return GrabberBinningModes.GRABBER_BINNING_6X6;
				case 7: return GrabberBinningModes.GRABBER_BINNING_7X7;
				case 8: return GrabberBinningModes.GRABBER_BINNING_8X8;
				default:
					throw new ArgumentOutOfRangeException("binning", "Must be in the range 1..8");
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		private bool IncreaseDecreaseBinningFactor([MarshalAs(UnmanagedType.U1)] bool increase)
		{
			IList<ushort> list_ = BinningFactorsSupported;
			// Steps one entry up or down the ascending supported list. The method returns false at
			// either end, or when the current factor is not listed.
			int index_ = list_.IndexOf(BinningFactor);

			if (index_ < 0)
				return false;

			if (increase)
			{
				if (index_ < (list_.Count - 1))
				{
					BinningFactor = list_[index_ + 1];
					return true;
				}
				else
					return false;
			}
			else
			{
				if (index_ > 0)
				{
					BinningFactor = list_[index_ - 1];
					return true;
				}
				else
					return false;
			}
		}
	} // InterfaceWrapperBinning
}
