/*
 * Grabber ability to set a binning factor directly or step it up or down, with the supported
 * factors listed.
 */
using System.Runtime.InteropServices;
using System.Collections.ObjectModel;

namespace Altevan.ImageObjects
{
    public interface IGrabberBinning
    {
        System.UInt16 BinningFactor {get; set;}
        System.Collections.ObjectModel.ReadOnlyCollection<ushort> BinningFactorsSupported { get;}
        [return:MarshalAs(UnmanagedType.U1)] bool IncreaseBinningFactor();
        [return:MarshalAs(UnmanagedType.U1)] bool DecreaseBinningFactor();
    }
}
