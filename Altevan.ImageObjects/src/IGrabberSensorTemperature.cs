/*
 * Grabber ability to set a target sensor temperature within limits, step it, and read the current
 * temperature.
 */
namespace Altevan.ImageObjects
{
    public interface IGrabberSensorTemperature
    {
        double TargetTemperature {get; set;}
        double MaximumTargetTemperature {get;}
        double MinimumTargetTemperature {get;}
        double CurrentTemperature {get;} 
        void IncrementTargetTemperature();
        void DecrementTargetTemperature();
    }
}
