/*
 * Adapts a camera-ID interface to IGrabberID, reading cameraID from the wrapped object each time
 * ID is read.
 */
using Altevan.IOGrabberInterfaces;
using Altevan.IOLib;

namespace Altevan.ImageObjects
{
    internal class InterfaceWrapperID : IGrabberID
    {
        private IIOGrabCameraID m_comID;

        public InterfaceWrapperID(IIOGrabCameraID comID)
        {
            m_comID = comID;
        }

        public virtual string ID
        { get { return m_comID.cameraID;} }
    }
}
