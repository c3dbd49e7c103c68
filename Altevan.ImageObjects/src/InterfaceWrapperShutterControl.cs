/*
 * Adapts an IIOGrabberShutterControl to IGrabberShutterControl by passing EnableShutter reads and
 * writes to the wrapped object.
 */
using System.Runtime.InteropServices;
using Altevan.IOGrabberInterfaces;

namespace Altevan.ImageObjects
{
    internal class InterfaceWrapperShutterControl : IGrabberShutterControl
    {
        private IIOGrabberShutterControl m_comSC;

        public InterfaceWrapperShutterControl(IIOGrabberShutterControl comSC)
        {
            m_comSC = comSC;
        }

        /// <summary>
        /// The U1 attributes marshal the flag as one byte, which matches the interface declaration.
        /// </summary>
        public virtual bool EnableShutter
        { [return: MarshalAs(UnmanagedType.U1)] get { return m_comSC.EnableShutter; }
            [param: MarshalAs(UnmanagedType.U1)] set { m_comSC.EnableShutter = value; }
        }
    }
}
