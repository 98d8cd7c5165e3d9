using System;

namespace QuabeVex.COBOL.Runtime.Utility
{
    /// <summary>
    /// Where the installer's messages go: the console (ConsoleMessages) or the dialog's list
    /// (SQLInstallerDialog), each kind in its own colour.
    /// </summary>
    public interface IMessages
    {
        ConsoleColor ErrorColour { get; set; }
        ConsoleColor WarningColour { get; set; }
        ConsoleColor InfoColour { get; set; }

        void WriteErrorMessage(string message, params Object[] args);
        void WriteWarningMessage(string message, params Object[] args);
        void WriteInfoMessage(string message, params Object[] args);
    }
}
