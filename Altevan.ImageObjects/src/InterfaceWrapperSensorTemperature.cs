/*
 * Adapts an IIOGrabberSensorTemperature to IGrabberSensorTemperature by passing every member to
 * the wrapped object on each call. It caches nothing and checks no ranges, so the values and
 * limits are whatever that object reports.
 */
using Altevan.IOGrabberInterfaces;

namespace Altevan.ImageObjects
{
    internal class InterfaceWrapperSensorTemperature : IGrabberSensorTemperature
    {
        private IIOGrabberSensorTemperature m_comST;

        public InterfaceWrapperSensorTemperature(IIOGrabberSensorTemperature comST)
        {
            m_comST = comST;
        }

        /// <summary>
        /// The target maps to the wrapped object's SensorTemperature property for both reading and
        /// writing.
        /// </summary>
        public virtual double TargetTemperature 
        { get { return m_comST.SensorTemperature; }
            set { m_comST.SensorTemperature = value; }
        }

        public virtual double MaximumTargetTemperature
        {
            get { return m_comST.MaximumSensorTemperature; }
        }
        public virtual double MinimumTargetTemperature
        {
            get { return m_comST.MinimumSensorTemperature; }
        }

        /// <summary>
        /// The live reading comes from CurrentSensorTemperature and is separate from the target set
        /// above.
        /// </summary>
        public virtual double CurrentTemperature
        { get { return m_comST.CurrentSensorTemperature;}
        }

        public virtual void IncrementTargetTemperature()
        {      m_comST.IncrementSensorTemperature();
        }

        public virtual void DecrementTargetTemperature()
        {
            m_comST.DecrementSensorTemperature();
        }
    }
}
