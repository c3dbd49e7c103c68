using System;
using System.Runtime.InteropServices;

namespace Altevan.IOLib
{
    internal sealed partial class _IODisplayEvents_EventProvider
    {
        ~_IODisplayEvents_EventProvider()
        {
            Cleanup();
        }

        /// <summary>
        /// Unadvises every sink still connected and releases the connection point, so the control
        /// no longer calls into this provider. Runs from Dispose, or from the finalizer when
        /// Dispose was not called; errors from a control that is already gone are ignored.
        /// </summary>
        private void Cleanup()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if(m_ConnectionPoint != null)
                {
                    foreach(_IODisplayEvents_SinkHelper eventSink in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                    m_aEventSinkHelpers.Clear();
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                }
            }
            catch(Exception)
            {
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
