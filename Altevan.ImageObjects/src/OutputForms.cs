/*
 * Chooses whether a result is given as a phase residual or as a cross-correlation.
 */
namespace Altevan.ImageObjects
{
    public enum OutputForms
    {
        Phaseresidual = 0,
        CrossCorrelation = 1
    }
}
