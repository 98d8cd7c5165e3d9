/*
 * Hands out named loggers, caches a default logger and a null logger the first time each is asked
 * for, and keeps a counter that decides whether logging an error should also assert. Loggers for a
 * type are named under the same "MF.IDE" prefix as the default.
 */
using System;
using System.Runtime.InteropServices;


namespace QuabeVex.COBOL.CompilerUtil
{
    internal partial class LogFactory
    {
        static ILogger _NullLogger = null;
        static ILogger _DefaultLogger = null;

        /// <summary>
        /// Nesting depth of DisableAssertOnLogError calls. Asserting is on only at zero, so two
        /// disables need two enables, and an unmatched enable drives it to -1, which also turns
        /// asserting off.
        /// </summary>
        static int _EnableAssertError = 0;

        public static ILogger GetLogger(Type type)
        {
            // For example, the type System.String gives the logger name "MF.IDE.System.String".
            return GetLogger("MF.IDE." + type.FullName);
        }

        public static ILogger GetDefault()
        {
            if (_DefaultLogger == null)
            {
                _DefaultLogger = GetLogger("MF.IDE");
            }
            return _DefaultLogger;
        }

        public static void DisableAssertOnLogError()
        {
            _EnableAssertError++;
        }

        public static void EnableAssertOnLogError()
        {
            _EnableAssertError--;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsAssertOnLogError()
        {
            return _EnableAssertError == 0;
        }

        static ILogger GetNullLogger()
        {
            if (_NullLogger == null)
            {
                _NullLogger = new Logger(0u, LogLevel.NONE);
            }
            return _NullLogger;
        }

    }
}
