using System.Runtime.InteropServices;

namespace Altevan.ImageObjects
{
    /// <summary>
    /// Allocation of the native blocks the managed classes hold, on the process heap.
    /// </summary>
    internal static unsafe class NativeMethods
    {
        public static void* New(uint size)
        {
            return Marshal.AllocHGlobal((int) size).ToPointer();
        }

        public static CIOFileValues* ConstructFileValues(CIOFileValues* pValues)
        {
            *pValues = new CIOFileValues();
            return pValues;
        }

        public static void Delete(void* p)
        {
            Marshal.FreeHGlobal((System.IntPtr) p);
        }
    }
}
