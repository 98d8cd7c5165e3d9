/*
 * Sends log messages to a native trace library through function pointers, and falls back to a
 * logger that writes nothing when that library cannot be used. LogFactory builds a CTFLogger for a
 * name; its constructor asks MFCTF for a native trace handle and a threshold level, and if any
 * step throws, GetLogger returns a DefaultLogger instead. Callers usually go through
 * LoggerExtensions, which format the text, append exception details and pass a level to
 * ILogger.Log. CTFLogger sends messages at or above its threshold to MFCTF.Trace and raises
 * LogErrorEvent for ERR and above. DefaultLogger only raises that event. LogFactory relays events
 * from each CTFLogger it creates to whichever ILogErrorListener its static state currently holds.
 */
using System;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using Microsoft.Win32;

namespace QuabeVex.COBOL.Logger
{
    /// <summary>
    /// LogFactory's static constructor installs this as both the initial and the default listener;
    /// its handler takes no action on the event arguments.
    /// </summary>
    public sealed class AssertingLogErrorListener : ILogErrorListener
    {
        public void OnLogError(LogErrorEventArgs args)
        {
        }
    }

    /// <summary>
    /// The numeric order matters: CTFLogger.IsLogging and the error-event checks compare levels
    /// with &gt;=, so each level counts as more severe than every level with a smaller value. The
    /// uint base type matches the (uint) cast used when the level is handed to the native trace
    /// call.
    /// </summary>
    public enum LogLevel : uint
    {
        DEBUG = 0,
        INFO = 1,
        WARN = 2,
        ERR = 3,
        FATAL = 4,
        /// <summary>
        /// NONE is the largest uint value, so a CTFLogger whose threshold is NONE passes only
        /// messages logged at NONE itself; DEBUG through FATAL all compare as lower.
        /// </summary>
        NONE = uint.MaxValue
    }

    public delegate void LogErrorEventHandler(LogErrorEventArgs args);

    /// <summary>
    /// CTF Logger class
    /// </summary>
    public class CTFLogger : ILogger
    {
        /// <summary>
        /// Native trace handle for LoggerName, obtained once in the constructor and passed by value
        /// to every MFCTF.Trace call.
        /// </summary>
        private readonly uint _handle;

        public event LogErrorEventHandler LogErrorEvent;

        public string LoggerName { get; set; }

        /// <summary>
        /// Threshold for IsLogging, fixed at construction. Changing LoggerName later changes
        /// neither this value nor _handle.
        /// </summary>
        public LogLevel LogLevel { get; }

        /// <summary>
        /// Both the handle lookup and the level lookup can throw, either from a native error code
        /// or because MFCTF could not initialise. LogFactory.GetLogger relies on that exception to
        /// fall back to DefaultLogger.
        /// </summary>
        public CTFLogger(string loggerName)
        {
            _handle = MFCTF.GetTraceHandle(loggerName);
            LogLevel = MFCTF.GetTraceLevel(_handle);
            LoggerName = loggerName;
        }

        /// <summary>
        /// Takes the threshold from the caller instead of asking the native library, so only the
        /// handle lookup can throw here.
        /// </summary>
        public CTFLogger(LogLevel level, string loggerName)
        {
            _handle = MFCTF.GetTraceHandle(loggerName);
            LogLevel = level;
            LoggerName = loggerName;
        }

        /// <summary>
        /// Example: with a threshold of WARN (2), ERR (3) gives true and INFO (1) gives false.
        /// </summary>
        public bool IsLogging(LogLevel level)
        {
            return (level >= LogLevel);
        }

        /// <summary>
        /// Messages below the threshold are dropped silently, and neither the trace call nor the
        /// error event happens for them.
        /// </summary>
        public void Log(LogLevel level, int eventid, String logMessage)
        {
            if (IsLogging(level))
            {
                // Any exception from the native call, including one from MFCTF's return-code
                // check, is swallowed so that logging never throws into the caller.
                try
                {
                    MFCTF.Trace(_handle, level, (uint) eventid, logMessage);
                }
                catch (Exception)
                {
                    // Eat the exception...  We don't want to contaminate the caller's code
                    //   with unsolicited exceptions from the logger.
                }

                // This check runs after a separate try block, so the error event still fires for
                // ERR and FATAL even when the native trace call failed. An exception from a
                // subscriber is also swallowed.
                if (level >= LogLevel.ERR)
                    try
                    {
                        LogErrorEvent?.Invoke(new LogErrorEventArgs(logMessage));
                    }
                    catch (Exception)
                    {
                        // will eat the exception and carry on...
                    }
            }
        }
    }

    /// <summary>
    /// Default Logger class
    /// </summary>
    public class DefaultLogger : ILogger
    {
        public event LogErrorEventHandler LogErrorEvent;

        public string LoggerName { get; set; }

        /// <summary>
        /// GetLogger returns this type when a CTFLogger cannot be built. The fallback does not
        /// subscribe LoggerDefaultLogError, so this logger's event has no handler unless a caller
        /// adds one.
        /// </summary>
        public DefaultLogger(string loggerName)
        {
            LoggerName = loggerName;
        }

        /// <summary>
        /// Always true, so the extension methods format every message for this logger even though
        /// Log writes none of them anywhere.
        /// </summary>
        public bool IsLogging(LogLevel level)
        {
            return true;
        }

        /// <summary>
        /// No output is produced at any level. The only effect is raising LogErrorEvent for ERR and
        /// above, and any exception a subscriber throws is swallowed.
        /// </summary>
        public void Log(LogLevel level, int eventid, String logMessage)
        {
            if (level >= LogLevel.ERR)
                try
                {
                    LogErrorEvent?.Invoke(new LogErrorEventArgs(logMessage));
                }
                catch (Exception)
                {
                    // will eat the exception and carry on...
                }
        }
    }

    /// <summary>
    /// LogErrorEventArgs - passed to listeners of type ILogErrorListener when an Error
    /// or Severe log message is logged.
    /// </summary>
    /// <remarks>
    /// The methods in this class are not expected to be called by user code.
    /// </remarks>
    public class LogErrorEventArgs
    {
        public string LogMessage { get; set; }

        /// <summary>
        /// Constructor - The logMessage just logged - 
        /// </summary>
        /// <param name="logMessage"></param>
        public LogErrorEventArgs(string logMessage)
        {
            LogMessage = logMessage;
        }
    }

    /// <summary>
    /// LogFactory - Entry point for obtaining a reference to a ILogger instance to perform 
    /// logging of various types.
    /// </summary>
    public static class LogFactory
    {
        /// <summary>
        /// Serves as the name of the shared default logger and as the prefix for loggers named
        /// after a type.
        /// </summary>
        public const string DEFAULT_COMPONENT = "MF.IDE";

        /// <summary>
        /// Created on the first call to GetNullLogger and reused afterwards. _defaultLogger is
        /// cached the same way by GetDefaultLogger.
        /// </summary>
        private static ILogger _nullLogger;
        private static ILogger _defaultLogger;
        /// <summary>
        /// The listener that LoggerDefaultLogError forwards to. Every CTFLogger from GetLogger
        /// reads it when an event fires, not when the logger is subscribed, so replacing it affects
        /// loggers that already exist.
        /// </summary>
        private static ILogErrorListener _logErrorListener;
        private static ILogErrorListener _defaultLogErrorListener;

        /// <summary>
        /// Runs before any member of LogFactory is used, so error events raised by the first logger
        /// already reach the default listener.
        /// </summary>
        static LogFactory()
        {
            _defaultLogErrorListener = new AssertingLogErrorListener();
            _logErrorListener = _defaultLogErrorListener;
        }

        /// <summary>
        /// Get a null output logger, where all writes to the logger do nothing.
        /// </summary>
        /// <returns></returns>
        public static ILogger GetNullLogger()
        {
            if (_nullLogger == null)
                _nullLogger = new NullLogger(DEFAULT_COMPONENT);

            return _nullLogger;
        }

        /// <summary>
        /// Get the default logger
        /// </summary>
        /// <returns></returns>
        public static ILogger GetDefaultLogger()
        {
            // Builds the logger on the first call and returns the same instance afterwards,
            // whether it turned out to be a CTFLogger or the DefaultLogger fallback.
            return _defaultLogger ?? (_defaultLogger = GetLogger(DEFAULT_COMPONENT));
        }

        /// <summary>
        /// Get a logger, using the name provided to contruct the logger name
        /// </summary>
        /// <param name="loggerName"></param>
        /// <returns></returns>
        public static ILogger GetLogger(string loggerName)
        {
            // A failure anywhere in building the CTFLogger lands in the catch block, including
            // MFCTF's static initialisation (for example, the native library cannot be found).
            // Once a type initialiser has thrown, later uses of that type throw again, so every
            // later call also falls back.
            try
            {
                var logger = new CTFLogger(loggerName);
                // This subscription is what connects the logger's error events to the listener
                // chosen with SetLogErrorListener.
                logger.LogErrorEvent += LoggerDefaultLogError;
                return logger;
            }
            catch (Exception)
            {
                // eat the exception and drop on through to create the default logger    
            }

            return new DefaultLogger(loggerName);
        }

        /// <summary>
        /// Get a logger, setting the logger name to be the fully qualified name of the type passed in.
        /// </summary>
        /// <param name="typeValue"></param>
        /// <returns></returns>
        public static ILogger GetLogger(Type typeValue)
        {
            // A null typeValue throws here. Example: a type Foo.Bar gives the logger name
            // "MF.IDE.Foo.Bar".
            var name = typeValue.FullName;
            return GetLogger(DEFAULT_COMPONENT + "." + name);
        }

        /// <summary>
        /// Handler attached to every CTFLogger made by GetLogger. It does nothing when the current
        /// listener is null.
        /// </summary>
        public static void LoggerDefaultLogError(LogErrorEventArgs args)
        {
            _logErrorListener?.OnLogError(args);
        }

        /// <summary>
        /// Passing null turns off error notifications for every logger wired through
        /// LoggerDefaultLogError until SetDefaultLogErrorListener or another call here installs a
        /// listener.
        /// </summary>
        public static void SetLogErrorListener(ILogErrorListener listener)
        {
            _logErrorListener = listener;
        }

        /// <summary>
        /// Reinstates the listener created in the static constructor.
        /// </summary>
        public static void SetDefaultLogErrorListener()
        {
            _logErrorListener = _defaultLogErrorListener;
        }
    }

    /// <summary>
    /// LoggerExtensions - Extension methods to allow calling LogXXXXX(...) methods directly on an ILogger object instance.
    /// </summary>
    /// <remarks>
    /// These allow direct implementations of static methods on interfaces, such that the implementating
    /// objects instance data is provided as the 'this' parameter to the command.
    /// 
    /// See https://msdn.microsoft.com/en-us/library/bb383977.aspx
    /// 
    /// This allows for polymorphic static methods, which ordinarily are not allowed.
    /// </remarks>
    public static class LoggerExtensions
    {
        /// <summary>
        /// string.Format throws when logMessage is null or its placeholders do not match args. The
        /// callers below reach this only after their IsLogging check, so a message below the
        /// threshold is never formatted.
        /// </summary>
        private static void LogHelper(ILogger logger, LogLevel level, string logMessage, params object[] args)
        {
            var message = string.Format(logMessage, args);
            logger.Log(level, 0, message);
        }

        /// <summary>
        /// Sends event id 0, as do all the helpers in this class.
        /// </summary>
        public static void Log(this ILogger logger, LogLevel level, String logMessage)
        {
            logger.Log(level, 0, logMessage);
        }

        /// <summary>
        /// The five IsLoggingX methods differ only in the level they pass to the logger's own
        /// IsLogging check.
        /// </summary>
        public static bool IsLoggingDebug(this ILogger logger)
        {
            return logger.IsLogging(LogLevel.DEBUG);
        }

        public static bool IsLoggingInfo(this ILogger logger)
        {
            return logger.IsLogging(LogLevel.INFO);
        }

        public static bool IsLoggingWarn(this ILogger logger)
        {
            return logger.IsLogging(LogLevel.WARN);
        }

        public static bool IsLoggingError(this ILogger logger)
        {
            return logger.IsLogging(LogLevel.ERR);
        }

        public static bool IsLoggingFatal(this ILogger logger)
        {
            return logger.IsLogging(LogLevel.FATAL);
        }

        /// <summary>
        /// The logger's level check happens first, so the exception text is only built for messages
        /// that will be accepted.
        /// </summary>
        public static void Log(this ILogger logger, LogLevel level, Exception e, string logMessage)
        {
            if (logger.IsLogging(level))
            {
                // The exception is converted with its ToString output, and a null exception adds
                // nothing. Example: LogError(e) passes an empty logMessage, so the text starts
                // with a line break followed by "EXCEPTION DETAILS:" and the exception text.
                var message = logMessage + Environment.NewLine + "EXCEPTION DETAILS:" +
                              e;
                logger.Log(level, 0, message);
            }
        }

        /// <summary>
        /// The level is checked before formatting. The check then runs again inside the exception
        /// overload, which adds no extra output.
        /// </summary>
        public static void Log(this ILogger logger, LogLevel level, Exception e, string logMessage, params object[] args)
        {
            if (logger.IsLogging(level))
            {
                logMessage = string.Format(logMessage, args);
                Log(logger, level, e, logMessage);
            }
        }

        /// <summary>
        /// The overloads without args skip the IsLogging check and rely on the logger's own Log to
        /// filter. The args overloads check first, which avoids string.Format for messages that
        /// would be dropped.
        /// </summary>
        public static void LogDebug(this ILogger logger, String logMessage)
        {
            logger.Log(LogLevel.DEBUG, 0, logMessage);
        }

        public static void LogDebug(this ILogger logger, String logMessage, params object[] args)
        {
            if (logger.IsLoggingDebug())
                LogHelper(logger, LogLevel.DEBUG, logMessage, args);
        }

        public static void LogDebug(this ILogger logger, Exception e, string logMessage)
        {
            Log(logger, LogLevel.DEBUG, e, logMessage);
        }

        public static void LogDebug(this ILogger logger, Exception e, string logMessage, params object[] args)
        {
            Log(logger, LogLevel.DEBUG, e, logMessage, args);
        }

        public static void LogInfo(this ILogger logger, String logMessage)
        {
            logger.Log(LogLevel.INFO, 0, logMessage);
        }

        public static void LogInfo(this ILogger logger, String logMessage, params object[] args)
        {
            if (logger.IsLoggingInfo())
                LogHelper(logger, LogLevel.INFO, logMessage, args);
        }

        public static void LogInfo(this ILogger logger, Exception e, string logMessage)
        {
            Log(logger, LogLevel.INFO, e, logMessage);
        }

        public static void LogInfo(this ILogger logger, Exception e, string logMessage, params object[] args)
        {
            Log(logger, LogLevel.INFO, e, logMessage, args);
        }

        public static void LogWarn(this ILogger logger, String logMessage)
        {
            logger.Log(LogLevel.WARN, 0, logMessage);
        }

        public static void LogWarn(this ILogger logger, String logMessage, params object[] args)
        {
            if (logger.IsLoggingWarn())
                LogHelper(logger, LogLevel.WARN, logMessage, args);
        }

        public static void LogWarn(this ILogger logger, Exception e, string logMessage)
        {
            Log(logger, LogLevel.WARN, e, logMessage);
        }

        public static void LogWarn(this ILogger logger, Exception e, string logMessage, params object[] args)
        {
            Log(logger, LogLevel.WARN, e, logMessage, args);
        }

        public static void LogError(this ILogger logger, String logMessage)
        {
            logger.Log(LogLevel.ERR, 0, logMessage);
        }

        public static void LogError(this ILogger logger, String logMessage, params object[] args)
        {
            if (logger.IsLoggingError())
                LogHelper(logger, LogLevel.ERR, logMessage, args);
        }

        public static void LogError(this ILogger logger, Exception e, string logMessage)
        {
            Log(logger, LogLevel.ERR, e, logMessage);
        }

        /// <summary>
        /// Same as the overload above it with an empty message, so only the exception details are
        /// logged.
        /// </summary>
        public static void LogError(this ILogger logger, Exception e)
        {
            Log(logger, LogLevel.ERR, e, "");
        }

        public static void LogError(this ILogger logger, Exception e, string logMessage, params object[] args)
        {
            Log(logger, LogLevel.ERR, e, logMessage, args);
        }

        public static void LogFatal(this ILogger logger, String logMessage)
        {
            logger.Log(LogLevel.FATAL, 0, logMessage);
        }

        public static void LogFatal(this ILogger logger, String logMessage, params object[] args)
        {
            if (logger.IsLoggingFatal())
                LogHelper(logger, LogLevel.FATAL, logMessage, args);
        }

        public static void LogFatal(this ILogger logger, Exception e, string logMessage)
        {
            Log(logger, LogLevel.FATAL, e, logMessage);
        }

        public static void LogFatal(this ILogger logger, Exception e, string logMessage, params object[] args)
        {
            Log(logger, LogLevel.FATAL, e, logMessage, args);
        }
    }

    /// <summary>
    /// Loads the native trace library once, in its static constructor, and keeps four of its
    /// functions as delegates. GetTraceHandle, GetTraceLevel and Trace call through those delegates
    /// and turn the native return codes into exceptions.
    /// </summary>
    internal class MFCTF
    {
        private const string CBLCTF_DLL = "cblctf.dll";
        private const string COBCTF64_SO = "cobctf64.so";

        /// <summary>
        /// Passed as the flags argument to every native call in this class.
        /// </summary>
        private const uint CTF_FLAG_COMP_NAME_NULL_TERM = 0x40000000;

        /// <summary>
        /// Return codes checked by ThrowExceptionOnReturnCode; each case there is matched against
        /// these values.
        /// </summary>
        private const int CTF_RET_SUCCESS = 0;
        private const int CTF_RET_INVALID_TRACE_HANDLE = 1;
        private const int CTF_RET_INVALID_TRACE_LEVEL = 2;
        private const int CTF_RET_NOT_TRACE_ENABLED = 3;
        private const int CTF_RET_NOT_TRACING_LEVEL = 4;
        private const int CTF_RET_NOT_ENOUGH_MEMORY = 5;
        private const int CTF_RET_OUTPUT_ERROR = 6;
        private const int CTF_RET_PROPERTY_NOT_FOUND = 7;
        private const int CTF_RET_BUFFER_TOO_SMALL = 8;
        private const int CTF_RET_VALUE_NOT_INTEGER = 9;
        private const int CTF_RET_EMITTER_NOT_FOUND = 10;
        private const int CTF_RET_INVALID_EVENT_HANDLE = 11;
        private const int CTF_RET_ZERO_LENGTH_DATA = 12;
        private const int CTF_RET_INVALID_PROPERTY_NAME = 13;
        private const int CTF_RET_INVALID_COMPONENT_NAME = 14;
        private const int CTF_RET_INVALID_EMITTER_NAME = 15;
        private const int CTF_RET_INVALID_PROG_NAME = 16;
        private const int CTF_RET_CALLBACK_NOT_FOUND = 17;
        private const int CTF_RET_CALLBACK_EXISTS = 18;
        private const int CTF_RET_NO_SERVER_PROCESS = 19;
        private const int CTF_RET_ACCESS_DENIED = 20;
        private const int CTF_RET_TIMEOUT = 21;

        /// <summary>
        /// Used only on Windows, to load the trace DLL explicitly before its GET_CTF_FUNCS entry
        /// point is first called.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "LoadLibrary")]
        internal static extern IntPtr LoadLibrary(string filename);

        [DllImport(CBLCTF_DLL, EntryPoint = "GET_CTF_FUNCS", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static unsafe extern CTFFuncs* cblctf_GET_CTF_FUNCS();

        [DllImport(COBCTF64_SO, EntryPoint = "GET_CTF_FUNCS", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static unsafe extern CTFFuncs* cobctf64_GET_CTF_FUNCS();

        /// <summary>
        /// Any exception thrown during initialisation makes every later use of MFCTF throw, which
        /// sends LogFactory.GetLogger to its DefaultLogger fallback.
        /// </summary>
        static MFCTF()
        {
            InitialiseCTF();
        }

        private static unsafe void InitialiseCTF()
        {
            CTFFuncs* ctf;
            // Windows uses the DLL, with a search of the install directory as a fallback. Every
            // other platform calls straight into the shared object and leaves loading to the
            // runtime.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // First try the normal DLL search path. Only if that fails is the registry used to
                // find the install directory and load the DLL from its bin folder, so that the
                // DllImport of the same file name can find the module that is already loaded.
                if (LoadLibrary(CBLCTF_DLL) == IntPtr.Zero)
                {
                    string cobdirBin = AutoFindCobdirBin();

                    if (cobdirBin != null)
                    {
                        // The return value is not checked. If this load fails too, the
                        // GET_CTF_FUNCS call below throws instead.
                        LoadLibrary(System.IO.Path.Combine(cobdirBin, CBLCTF_DLL));
                    }
                }

                ctf = cblctf_GET_CTF_FUNCS();
            }
            else
            {
                ctf = cobctf64_GET_CTF_FUNCS();
            }

            // The native call returns a pointer to a table of function pointers. Only these
            // entries are wrapped as delegates, and the delegate signatures must match the native
            // functions exactly.
            _fnTracerGet = Marshal.GetDelegateForFunctionPointer<FUNC_CBL_CTF_TRACER_GET>((*ctf).fn_tracer_get);
            _fnTrace = Marshal.GetDelegateForFunctionPointer<FUNC_CBL_CTF_TRACE>((*ctf).fn_trace);
            _fnTracerLevelGet = Marshal.GetDelegateForFunctionPointer<FUNC_CBL_CTF_TRACER_LEVEL_GET>((*ctf).fn_tracer_level_get);
            _fnLevel = Marshal.GetDelegateForFunctionPointer<FUNC_CBL_CTF_LEVEL>((*ctf).fn_level);
        }

        /// <summary>
        /// Mirrors the native function table returned by GET_CTF_FUNCS. The field order and Pack =
        /// 1 must stay as they are, because InitialiseCTF reads the pointers by position, and
        /// reordering or inserting a field would wrap the wrong function.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct CTFFuncs
        {
            public uint version;
            public uint reserved;
            public IntPtr fn_comp_property_get;
            public IntPtr fn_comp_property_set;
            public IntPtr fn_dest;
            public IntPtr fn_emitter;
            public IntPtr fn_emitter_property_get;
            public IntPtr fn_emitter_property_set;
            public IntPtr fn_level;
            public IntPtr fn_trace;
            public IntPtr fn_tracer_get;
            public IntPtr fn_tracer_level_get;
            public IntPtr fn_tracer_notify;
            public IntPtr fn_cobctf_trace;
            public IntPtr fn_cobctf_tracer_notify;
            public IntPtr fn_cobctf_thread_killed;
        }

        /// <summary>
        /// Native trace event record. data_count gives the length of the three parallel arrays
        /// event_len, event_type and event_data, whose entries at the same index describe the same
        /// data item.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct TraceEvent
        {
            public uint version;
            public uint flags;
            public uint event_id;
            public uint level;
            public uint data_count;

            public unsafe UInt32* event_len;
            public unsafe UInt32* event_type;
            public unsafe Byte** event_data;
        }

        /// <summary>
        /// Delegate signatures for the native functions. Each returns one of the CTF_RET codes, and
        /// the ANSI charset marshals string arguments as null-terminated byte strings.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private unsafe delegate int FUNC_CBL_CTF_TRACER_GET(uint flags, string componentId, UInt32* handle);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private unsafe delegate int FUNC_CBL_CTF_TRACE(uint flags, uint* handle, TraceEvent* traceEvent);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private unsafe delegate int FUNC_CBL_CTF_TRACER_LEVEL_GET(uint flags, uint* handle, uint* level);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private unsafe delegate int FUNC_CBL_CTF_LEVEL(uint flags, uint level, uint* handle);

        /// <summary>
        /// Set once by InitialiseCTF and read without locking afterwards.
        /// </summary>
        private static FUNC_CBL_CTF_TRACER_GET _fnTracerGet;
        private static FUNC_CBL_CTF_TRACE _fnTrace;
        private static FUNC_CBL_CTF_TRACER_LEVEL_GET _fnTracerLevelGet;
        private static FUNC_CBL_CTF_LEVEL _fnLevel;

        /// <summary>
        /// Returns the handle the native library writes into the local variable. A failing code
        /// becomes an exception, but codes 3 and 4 do not, so the handle may then still be the
        /// initial 0.
        /// </summary>
        public static unsafe uint GetTraceHandle(string componentName)
        {
            uint handle = 0;
            ThrowExceptionOnReturnCode(_fnTracerGet(CTF_FLAG_COMP_NAME_NULL_TERM, componentName, &handle));

            return handle;
        }

        /// <summary>
        /// The native level is cast to LogLevel without checking its range, so any value the
        /// library returns becomes the CTFLogger threshold.
        /// </summary>
        public static unsafe LogLevel GetTraceLevel(uint handle)
        {
            uint level;
            ThrowExceptionOnReturnCode(_fnTracerLevelGet(CTF_FLAG_COMP_NAME_NULL_TERM, &handle, &level));

            // level is only assigned by the native call. If the call returns a code that
            // ThrowExceptionOnReturnCode lets through without writing it, the value is whatever
            // the local holds.
            return (LogLevel) level;
        }

        /// <summary>
        /// Maps each known error code to an exception with a fixed message. The callers add no
        /// code-specific handling, and CTFLogger swallows exceptions raised during tracing.
        /// </summary>
        private static void ThrowExceptionOnReturnCode(int ret)
        {
            switch (ret)
            {
                case CTF_RET_INVALID_TRACE_HANDLE:
                    throw new Exception("Invalid trace handle specified");

                case CTF_RET_INVALID_TRACE_LEVEL:
                    throw new Exception("Invalid trace level specified");

                case CTF_RET_NOT_ENOUGH_MEMORY:
                    throw new Exception("Memory allocation error");

                case CTF_RET_OUTPUT_ERROR:
                    throw new Exception("Error outputting to one or more output destinations");

                case CTF_RET_PROPERTY_NOT_FOUND:
                    throw new Exception("Property not found");

                case CTF_RET_BUFFER_TOO_SMALL:
                    throw new Exception("Buffer length too small");

                case CTF_RET_VALUE_NOT_INTEGER:
                    throw new Exception("Value is not an integer");

                case CTF_RET_EMITTER_NOT_FOUND:
                    throw new Exception("Emitter not found");

                case CTF_RET_INVALID_EVENT_HANDLE:
                    throw new Exception("Invalid event handle specified");

                case CTF_RET_ZERO_LENGTH_DATA:
                    throw new Exception("Zero length data specified");

                case CTF_RET_INVALID_PROPERTY_NAME:
                    throw new Exception("Invalid property name specified");

                case CTF_RET_INVALID_COMPONENT_NAME:
                    throw new Exception("Invalid component name specified");

                case CTF_RET_INVALID_EMITTER_NAME:
                    throw new Exception("Invalid emitter name specified");

                case CTF_RET_INVALID_PROG_NAME:
                    throw new Exception("Invalid program name specified");

                case CTF_RET_CALLBACK_NOT_FOUND:
                    throw new Exception("Callback doesn't exist");

                case CTF_RET_CALLBACK_EXISTS:
                    throw new Exception("Callback already installed");

                case CTF_RET_NO_SERVER_PROCESS:
                    throw new Exception("No server process running");

                case CTF_RET_ACCESS_DENIED:
                    throw new Exception("Access denied");

                case CTF_RET_TIMEOUT:
                    throw new Exception("Buffer access timed out");

                // Codes 3 and 4 (tracing off for the component, or the level not traced) are
                // treated like success, so a message the native side chooses not to record raises
                // no error.
                case CTF_RET_SUCCESS:
                case CTF_RET_NOT_TRACE_ENABLED:
                case CTF_RET_NOT_TRACING_LEVEL:
                    break;

                // Example: a return of 22 throws "Unknown error: 22".
                default:
                    throw new Exception("Unknown error: " + ret);
            }
        }

        private const uint TRACE_EVENT_TYPE_TEXT = 0x0000_0001;
        private const int CTF_FLAG_TRACE_OUTPUT_FORCE = 0x00001000;

        /// <summary>
        /// Picks "bin64" in a 64-bit process and "bin" otherwise, so the DLL loaded matches the
        /// process bitness. It returns null only when AutoFindCobdir does.
        /// </summary>
        private static string AutoFindCobdirBin()
        {
            string cobDir = AutoFindCobdir();
            return cobDir == null
                ? null
                : System.IO.Path.Combine(cobDir, Environment.Is64BitProcess ? "bin64" : "bin");
        }

        /// <summary>
        /// Reads the DefaultVersion value, then INSTALLDIR from the subkey named after that
        /// version. Any registry exception is swallowed.
        /// </summary>
        private static string AutoFindCobdir()
        {
            try
            {
                RegistryKey local = Registry.LocalMachine;
                RegistryKey regKey = local.OpenSubKey(@"SOFTWARE\QuabeVex\Visual COBOL");
                if (regKey != null)
                {
                    // If the key or DefaultVersion is missing, control falls through to the fixed
                    // default directory at the end of this method.
                    object defaultvalue = regKey.GetValue("DefaultVersion");
                    if (defaultvalue != null)
                    {
                        regKey = local.OpenSubKey(string.Format(@"{0}\{1}", @"SOFTWARE\QuabeVex\Visual COBOL",
                            defaultvalue));
                        if (regKey != null)
                        {
                            // If the version key exists but INSTALLDIR is missing or not a string,
                            // this returns null rather than the fixed default, and
                            // AutoFindCobdirBin then returns null, so no second LoadLibrary
                            // attempt is made.
                            return regKey.GetValue("INSTALLDIR") as string;
                        }
                    }
                }
            }
            catch
            {
            }

            // Returned when the registry lookup finds nothing usable or throws.
            return @"C:\Program Files (x86)\QuabeVex\Enterprise Developer";
        }

        /// <summary>
        /// Trace out a message
        /// </summary>
        public static unsafe void Trace(uint handle, LogLevel level, uint eventId, string msg)
        {
            // Skips two frames, this method and its immediate caller, and records the name of the
            // method one level further up. If that frame is missing, the name is an empty string.
            var s = new StackTrace(2, false);
            var callingmethod = s.GetFrame(0)
                                 ?.GetMethod()
                                 ?.Name ?? "";

            // Both strings are copied to unmanaged ANSI memory with a terminating null, which is
            // why each length below adds 1.
            var cmethod = Marshal.StringToHGlobalAnsi(callingmethod);
            var cmessage = Marshal.StringToHGlobalAnsi(msg);


            var dataList = stackalloc Byte*[2];
            dataList[0] = (byte*) (cmethod.ToPointer());
            dataList[1] = (byte*) (cmessage.ToPointer());

            var dataLength = stackalloc uint[2];
            // Example: a calling method named "Main" gives a length of 5, the four characters plus
            // the terminating null.
            dataLength[0] = (uint) callingmethod.Length + 1;
            dataLength[1] = (uint) msg.Length + 1;

            var channelType = stackalloc uint[2];
            channelType[0] = TRACE_EVENT_TYPE_TEXT;
            channelType[1] = TRACE_EVENT_TYPE_TEXT;

            // The event describes two text items, the calling method's name and then the message.
            // The stack-allocated arrays it points to are valid only while this method runs.
            var traceEvent = new TraceEvent
            {
                version = 0xDEAD_BEEF,
                flags = CTF_FLAG_TRACE_OUTPUT_FORCE,
                event_id = eventId,
                level = (uint) level,
                data_count = 2,
                event_len = dataLength,
                event_type = channelType,
                event_data = dataList
            };

            // handle is this method's own parameter, so passing its address does not affect the
            // caller's copy.
            var ret = _fnTrace(CTF_FLAG_COMP_NAME_NULL_TERM, &handle, &traceEvent);
            // Both buffers are freed before the return code is checked, so a failing code still
            // releases them before the exception is thrown.
            Marshal.FreeHGlobal(cmethod);
            Marshal.FreeHGlobal(cmessage);
            ThrowExceptionOnReturnCode(ret);
        }

        
    }
}
