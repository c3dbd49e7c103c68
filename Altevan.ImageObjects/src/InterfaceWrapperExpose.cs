using System;

namespace Altevan.ImageObjects
{
  class InterfaceWrapperExpose : IGrabberExpose
  {
    public Altevan.IOGrabberInterfaces.IIOGrabberExpose m_comExpose;
    
    public InterfaceWrapperExpose(Object comExpose)
    {
      // The cast throws InvalidCastException if the object does not implement IIOGrabberExpose.
      // All members below forward to it.
      m_comExpose = (Altevan.IOGrabberInterfaces.IIOGrabberExpose)comExpose;
    }
    #region IGrabberExpose Members

    virtual public double ExposureTime 
    {
      get { return m_comExpose.ExposureTime; }
      set { m_comExpose.ExposureTime = value; }
    }

    virtual public double ExposureTimeMinimum
    {
      // The minimum and maximum come from MinimumExposureTime and MaximumExposureTime on the
      // wrapped interface.
      get { return m_comExpose.MinimumExposureTime; }
    }

    virtual public double ExposureTimeMaximum
    {
      get { return m_comExpose.MaximumExposureTime; }
    }

    virtual public void IncreaseExposureTime()
    {
      m_comExpose.IncrementExposureTime();
    }

    virtual public void DecreaseExposureTime()
    {
      m_comExpose.DecrementExposureTime();
    }
    #endregion
  }
}
