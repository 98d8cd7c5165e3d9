/*
 * Declares the types that sit on the boundary between managed code and a native checker. Unsafe
 * delegates give native call shapes, and interfaces give the managed contracts callers implement.
 * ICheckerBackgroundParse.ParseFromStream takes an IFileResolver, an ICheckerEventHandler and an
 * ISyntaxListener. The resolver's Open returns an ICheckerStream that is then read through
 * ReadNext. The NativeCppClass structs are opaque blocks with a fixed byte size, and their single
 * private field is never read from managed code.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace QuabeVex.COBOL.CompilerUtil {
    /// <summary>
    /// Most native callbacks share one shape: an opaque void* handle first, text as sbyte*
    /// pointers, and a uint result. Their names match interface methods below, such as Close,
    /// GetName, Message and Locate.
    /// </summary>
    public unsafe delegate uint CloseDelegate(void* handle);
    public unsafe delegate uint DialectUpdatedDelegate(void* handle, uint dialect, uint mflevel);
    /// <summary>
    /// The name comes back through a single sbyte* and its length through the int* pointer. Compare
    /// ReadDelegate, which takes sbyte** so the callee can hand back a pointer of its own.
    /// </summary>
    public unsafe delegate uint GetNameDelegate(void* handle, sbyte* next, int* length);

    /// <summary>
    /// Takes whole byte arrays, whereas ModelAppendChunkDelegate passes a raw sbyte* with an
    /// explicit length.
    /// </summary>
    public interface IASTDataCache {
        void AppendChunk(byte[] bytes);
    }

    /// <summary>
    /// The two overloads differ only in the extra helper object, which the second leaves out.
    /// </summary>
    public interface ICheckerBackgroundParse {
        int ParseFromStream(IFileResolver resolver, ICheckerEventHandler handler, ISyntaxListener listener, object helper, string filename, string directives, uint flags);
        int ParseFromStream(IFileResolver resolver, ICheckerEventHandler handler, ISyntaxListener listener, string filename, string directives, uint flags);
    }

    /// <summary>
    /// Size = 64 fixes the struct at 64 bytes even though only one 8-byte field is declared. The
    /// layout therefore reserves the full size while exposing no members.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 64)]
    [NativeCppClass]
    public struct ICheckerConsumer {
        private long pq;
    }

    public interface ICheckerEventHandler {
        /// <summary>
        /// Marshalled as a single byte rather than the default four-byte Win32 BOOL, so the native
        /// side must read and write one byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsBreak();

        /// <summary>
        /// Severity is typed as CheckerMessageSeverity here, but MessageDelegate carries it as a
        /// plain int, so the two must agree numerically.
        /// </summary>
        void Message(string mainfile, string copyfile, int seqno, int copyLine, int colStart, int colEnd, string message, CheckerMessageSeverity severity, int errorNum, string componentCode);

        [return: MarshalAs(UnmanagedType.U1)]
        bool ProgramComplete(IntPtr cdi2handle, uint dGuess);

        void DialectUpdated(uint dialect, uint mflevel);

        /// <summary>
        /// The line number is int here but uint in SourceLineEventDelegate, so values above
        /// int.MaxValue would not round-trip.
        /// </summary>
        void SourceLineEvent(int sourceLine, CheckerSourceLineEventCode eventCode);
    }

    [StructLayout(LayoutKind.Sequential, Size = 64)]
    [NativeCppClass]
    internal struct ICheckerEventsVtbl {
        private long pw;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    internal struct ICheckerFileResolverVtbl {
        private long pu;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct ICheckerRsvProcessorVtbl {
        private long qk;
    }

    public interface ICheckerStream {
        string ReadNext();
        void Close();
        string GetName();
        int GetEncoding();
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct ICheckerStreamVtbl {
        private long ps;
    }

    public interface IFileResolver {
        string Locate(string filename);
        /// <summary>
        /// The encoding is passed by ref, so the resolver can both read and replace it;
        /// OpenDelegate exposes the same value through a uint* pointer.
        /// </summary>
        ICheckerStream Open(string filename, ref CheckerStreamEncodings pEncoding);
    }

    /// <summary>
    /// Each level has overloads with and without an Exception and with optional params arguments.
    /// The IsLogging checks let callers skip building messages for disabled levels.
    /// </summary>
    internal interface ILogger {

        void Log(LogLevel level, Exception e, string logMessage, params object[] args);
        void Log(LogLevel level, Exception e, string logMessage);
        void Log(LogLevel level, string logMessage);
        void Log(LogLevel level, int eventid, string logMessage);

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsLogging(LogLevel level);

        void LogDebug(Exception e, string logMessage);
        void LogDebug(Exception e, string logMessage, params object[] args);
        void LogDebug(string logMessage, params object[] args);
        void LogDebug(string logMessage);


        void LogInfo(Exception e, string logMessage);
        void LogInfo(Exception e, string logMessage, params object[] args);
        void LogInfo(string logMessage, params object[] args);
        void LogInfo(string logMessage);
        void LogWarn(Exception e, string logMessage);
        void LogWarn(Exception e, string logMessage, params object[] args);
        void LogWarn(string logMessage, params object[] args);
        void LogWarn(string logMessage);
        void LogError(Exception e);
        void LogError(Exception e, string logMessage);
        void LogError(Exception e, string logMessage, params object[] args);
        void LogError(string logMessage, params object[] args);
        void LogError(string logMessage);
        void LogFatal(Exception e, string logMessage);
        void LogFatal(Exception e, string logMessage, params object[] args);
        void LogFatal(string logMessage, params object[] args);
        void LogFatal(string logMessage);

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsLoggingDebug();
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsLoggingInfo();
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsLoggingWarn();
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsLoggingError();
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsLoggingFatal();
    }

    public interface IRsvProcessor {
        void ProcessNextRsv(string name, uint dialect, uint level, uint token, uint flags);
    }

    public interface ISyntaxListener {
        void StartFile(string filename);
        void CloseFile();
        void PushTag(Tag tag);
        void PopTag();
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct IUMAutosCallbacks {
        private long qj;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct IUMCheckerConsumer {
        private long pr;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct IUMCheckerEvents {
        private long px;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct IUMCheckerFileResolver {
        private long pv;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct IUMCheckerRsvProcessor {
        private long ql;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct IUMCheckerStream {
        private long pt;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct IUMModelCallbacks {
        private long qi;
    }

    public unsafe delegate uint IsBreakDelegate(void* handle);
    public unsafe delegate uint LocateDelegate(void* handle, sbyte* filename, int bufferLength, sbyte* buffer);

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct Lock {
        private long qo;
    }

    /// <summary>
    /// Members without a value count up from zero: LogLeveL_DEBUG is 0, INFO 1, WARN 2, ERR 3 and
    /// FATAL 4. NONE is set to -1, so in a numeric comparison it sorts below DEBUG rather than
    /// above FATAL.
    /// </summary>
    internal enum LogLevel {LogLeveL_DEBUG, INFO, WARN, ERR, FATAL, NONE = -1 }

    public unsafe delegate uint MessageDelegate(void* handle, sbyte* mainfile, sbyte* copyfile, int seqno, int copyLine, int colStart, int colEnd, sbyte* message, int severity, int errorNum, sbyte* componentCode);
    /// <summary>
    /// Unlike the other callbacks, this one takes no handle and returns nothing.
    /// </summary>
    public unsafe delegate void ModelAppendChunkDelegate(sbyte* xmlChunk, int length);
    public unsafe delegate uint OpenDelegate(void* handle, sbyte* filename, IUMCheckerStream* stream, uint* encoding);
    public unsafe delegate uint OpenFileDelegate(void* handle, sbyte* name);
    public unsafe delegate uint PopDelegate(void* handle, sbyte* tagname);
    /// <summary>
    /// Carries a trailing reserved argument that IRsvProcessor.ProcessNextRsv does not take.
    /// </summary>
    public unsafe delegate void ProcessNextRsvDelegate(void* handle, sbyte* name, uint dialect, uint level, uint token, uint flags, uint reserved);
    public unsafe delegate uint ProgramCompleteDelegate(void* handle, void* idyHandle, uint dialectGuess);
    /// <summary>
    /// The attribute value comes with an explicit uint length instead of relying on a terminator.
    /// </summary>
    public unsafe delegate uint PushAttrDelegate(void* handle, sbyte* attrname, sbyte* val, uint length);
    public unsafe delegate uint PushDelegate(void* handle, sbyte* tagname);
    public unsafe delegate uint ReadDelegate(void* handle, sbyte** next, int* length);
    public unsafe delegate uint SourceLineEventDelegate(void* handle, uint sourceLine, uint eventCode);

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    internal struct wibble {
        private long rj;
    }
}
