/*
 * Grabber ability to read and set an exposure time within a minimum and maximum, or to step it.
 */
using System.Windows.Forms;


namespace Altevan.ImageObjects
{
    public interface IGrabberExpose
    {
        double ExposureTime { get; set; }
        double ExposureTimeMinimum { get; }
        double ExposureTimeMaximum { get; }
        void IncreaseExposureTime();
        void DecreaseExposureTime();
    }
}
