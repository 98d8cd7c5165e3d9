using System;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.Runtime.Common
{
    /// <summary>
    /// Texts of run-time errors, read from the runtime's message file (group MFLANG, rts.ERR,
    /// set 1), and the error and status of a failed file operation read from its FCD.
    /// </summary>
    internal static class ErrorMessage
    {
        private const int RtsMessageSet = 1;

        /// <summary>"nnn text" for the error, or null when no message file is there.</summary>
        internal static string GetMessage(RunUnit runUnit, int errno)
        {
            MessageFile messages = MessageFile.GetCachedMessageFile(runUnit, MessageFile.DEF_GRPNAME, "rts", "ERR");
            if (messages == null || messages.MessageSetEmpty)
                return null;
            string text = messages.Read(RtsMessageSet, errno);
            return text == null ? null : errno.ToString("000") + " " + text;
        }

        /// <summary>
        /// The error number of the file status at the start of the FCD: for status 9x the
        /// run-time error number in its second byte, else the two status digits.
        /// </summary>
        internal static int GetFileError(byte[] bytes, int fcdoffset)
        {
            byte key1 = bytes[fcdoffset];
            byte key2 = bytes[fcdoffset + 1];
            if (key1 == (byte)'9')
                return key2;
            return (key1 - '0') * 10 + (key2 - '0');
        }

        /// <summary>The file status as it is shown: "9/nnn" for status 9x, else the two digits.</summary>
        internal static string GetFileStatus(byte[] bytes, int fcdoffset, RunUnit runUnit)
        {
            byte key1 = bytes[fcdoffset];
            byte key2 = bytes[fcdoffset + 1];
            if (key1 == (byte)'9')
                return "9/" + key2.ToString("000");
            return ((char)key1).ToString() + (char)key2;
        }
    }
}
