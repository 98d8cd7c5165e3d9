/*
 * Implements the checker callback interface with handlers that do nothing: messages, dialect
 * updates and source line events are ignored.
 */
using System;
using QuabeVex.COBOL.CodeDom;
using QuabeVex.COBOL.CompilerUtil;
using QuabeVex.COBOL.Logger;

namespace QuabeVex.COBOL.CodeDom
{
    internal class CheckerEventHandler : ICheckerEventHandler
    {
        public void DialectUpdated(uint dialect, uint mflevel)
        {
        }

        public bool IsBreak()
        {
            // Always returns false, whatever the checker's state.
            return false;
        }

        public void Message(
            string mainfile,
            string copyfile,
            int seqno,
            int copyLine,
            int colStart,
            int colEnd,
            string message,
            CheckerMessageSeverity severity,
            int errorNum,
            string componentCode)
        {
        }

        public bool ProgramComplete(
            IntPtr cdi2Handle,
            uint dialectGuess)
        {
            // Returns true for every completed program. The handle and the dialect guess are not
            // used.
            return true;
        }

        public void SourceLineEvent(
            int sourceLine,
            CheckerSourceLineEventCode eventCode)
        {
        }
    }
}
