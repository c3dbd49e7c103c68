/*
 * Noise distribution choices: exponential, uniform or Gaussian.
 */
namespace Altevan.ImageObjects
{
    public enum NoiseTypes
    {
        Exponential = 0,
        Uniform = 1,
        Gaussian = 2
    }
}
