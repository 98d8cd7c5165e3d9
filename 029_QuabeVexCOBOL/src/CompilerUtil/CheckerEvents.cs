using System;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Logger;

namespace QuabeVex.COBOL.CompilerUtil
{
#if CHECKER_EVENTS_STUBS // Tag: the built copy is CompilerUtil/Tag.cs (the full class).
    /// <summary>
    /// Represents source Tag
    /// </summary>
    public class Tag
    {
        public int lineNum;
        public string text;
    }
#endif

    /// <summary>
    /// Syntax listener that ignores all syntax events.
    /// </summary>
    internal class DummySyntaxListener : ISyntaxListener
    {
        public virtual void StartFile(string filename)
        {
        }

        public virtual void CloseFile()
        {
        }

        public virtual void PushTag(Tag tag)
        {
        }

        public virtual void PopTag()
        {
        }
    }

#if CHECKER_EVENTS_STUBS // CheckerMessageSeverity: the built copy is CompilerUtil/CheckerMessageSeverity.cs (the full enum).
    /// <summary>
    /// Defines the severity of a checker message.
    /// </summary>
    public enum CheckerMessageSeverity : uint
    {
        Debug       = 0x00000000,
        Information = 0x00000001,
        Warning     = 0x00000002,
        Error       = 0x00000003,
        Fatal       = 0x00000004
    };
#endif

    internal class DummyCheckerEventHandler : ICheckerEventHandler
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsBreak()
        {
            // Never asks the checker to stop.
            return false;
        }

        public virtual void Message(string mainfile, string copyfile, int seqno, int copyLine, int colStart, int colEnd, string message, CheckerMessageSeverity severity, int errorNum, string componentCode)
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool ProgramComplete(IntPtr cdi2handle, uint dGuess)
        {
            // Always returns false.
            return false;
        }

        public virtual void DialectUpdated(uint dialect, uint mflevel)
        {
        }

        public virtual void SourceLineEvent(int sourceLine, CheckerSourceLineEventCode eventCode)
        {
        }
    }
}
