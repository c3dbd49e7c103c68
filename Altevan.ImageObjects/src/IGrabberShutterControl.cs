/*
 * Grabber ability with a single flag that turns the shutter on or off.
 */
using System.Runtime.InteropServices;

namespace Altevan.ImageObjects
{
    public interface IGrabberShutterControl
    {
        bool EnableShutter { [return:MarshalAs(UnmanagedType.U1)] get; [param:MarshalAs(UnmanagedType.U1)] set; }
    }
}
