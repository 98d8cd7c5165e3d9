using System;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime
{
    /// <summary>
    ///    This class is used route IO for all system 
    ///    consoles like Input, Output and Error
    ///    to the appropriate window. For legacy support,
    ///    this is typically the Windows class instance
    ///    (see the Runtime class for the various
    ///    system defintions).
    ///    
    ///    This class also handles converting the byte inputs 
    ///    into the runtime address space into the managed string
    ///    types used with the .NET framework.
    ///    
    ///    Internally, the IRuntimeWindow is providing the synchonization
    ///    across all threads.
    /// </summary>
    internal class WindowRouterConsole : ISystemConsole
    {
        /// <summary>
        /// Only trailing spaces and NULs are removed; tabs and line breaks are kept.
        /// </summary>
        private readonly static char[] trimWhiteSpace = new char[] { ' ', '\0' };

        internal WindowRouterConsole()
        {           
        }

        #region ISystemConsole Members

        public void Write(string message, bool trimOutput)
        {
            RunUnit runUnit = RunUnit.GetCurrentRunUnit();
            IRuntimeWindow window = runUnit.CurrentWindow;

            if (trimOutput)
                message = message.TrimEnd(trimWhiteSpace);

            // The text is encoded with the run unit's current code page, so characters missing
            // from that page are converted by that encoding's fallback.
            byte[] data = runUnit.CurrentCodePage.GetBytes(message);

            window.Display(data, 0, data.Length);            
        }

        public void WriteLine(string message, bool trimOutput)
        {
            // The newline is appended before trimming, so trailing spaces in the message are kept
            // when trimOutput is set.
            Write(message + "\r\n", trimOutput);
        }

        public void WriteObject(object message)
        {
            if (message is String) {
                Write((String)message, false);
                return;
            }
            // A null message throws NullReferenceException here.
            Write(message.ToString(), false);
        }

        public void WriteObjectLine(object message)
        {
            WriteObject(message);
            WriteObject("\r\n");
        }

        public void WriteError(string message, bool trimOutput)
        {
            // Currently (as of Dec/2007) there is no separate error output
            // stream in use by the runtime rather all output is sent to
            // the exact same stream using the same runtime window.
            // When that changes, this should update to use a runtime window
            // registered for error inputs.
            Write(message, trimOutput);
        }

        public void WriteErrorLine(string message, bool trimOutput)
        {
            WriteLine(message, trimOutput);
        }

        public void WriteErrorObject(object message)
        {
            WriteObject(message);
        }

        public void WriteErrorObjectLine(object message)
        {
            WriteObjectLine(message);
        }

        public string ReadLine()
        {
            RunUnit runUnit = RunUnit.GetCurrentRunUnit();
            IRuntimeWindow window = runUnit.CurrentWindow;

            // The buffer holds one full screen; for example, 80 by 25 gives 2000 bytes, which is
            // the longest line that can be read.
            byte[] data = new byte[window.ScreenSize.Width * window.ScreenSize.Height];
            int read = window.Accept(data, 0, data.Length, false);

            return runUnit.CurrentCodePage.GetString(data, 0, read);
        }

        #endregion
    }
}
