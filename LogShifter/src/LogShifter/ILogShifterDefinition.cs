using System.Collections.Generic;

namespace LogShifter
{
    /// <summary>
    /// How much a definition asks the dialog to search for: the few newest files, or everything.
    /// </summary>
    public enum LogDetails
    {
        Compact,
        Full,
    }

    /// <summary>
    /// The app-specific part of the log collector: the dialog's title and instructions, where to
    /// search, the address to send the zip to, and text added to the zip's summary.
    /// </summary>
    public interface ILogShifterDefinition
    {
        string Title { get; }
        string EmailAddress { get; }
        string GetInstructions(LogDetails details);
        List<LogLocation> GetLocations(LogDetails details);
        string GetAdditionalSummary(LogDetails details);
    }
}
