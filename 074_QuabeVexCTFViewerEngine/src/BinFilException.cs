/*
 * Carries a numeric reason code for a failure while decoding binary trace fields. FieldValue
 * throws it for bad field types and sizes, and ToString turns the code into a short English
 * message.
 */
using System;

namespace QuabeVex.CTF.Viewer.Engine
{
    [QuabeVex.COBOL.Info.Settings(0, 4, 0)]
    [QuabeVex.COBOL.Info.Charset("ASCII")]
    [SourceVersion("@(#) $Id$")]
    public class BinFilException : System.Exception
    {
        /// <summary>
        /// Each code is also the index of its message in _exceptionString, so the codes and the
        /// messages must stay in the same order.
        /// </summary>
        public static int INVALID_HEADER_RECORD = 0;

        public static int INVALID_COMPONENT_RECORD = 1;

        public static int INVALID_TRACE_RECORD = 2;

        public static int INVALID_THREAD_ID_SIZE = 3;

        public static int INVALID_PROCESS_ID_SIZE = 4;

        public static int INVALID_COMPONENT_ID = 5;

        public static int INVALID_EVENT_ID = 6;

        public static int INVALID_FIELD_TYPE = 7;

        public static int INVALID_FIELD_SIZE = 8;

        public static int INVALID_FILE_VERSION = 9;

        public static int INVALID_APPDOMAIN_ID_SIZE = 10;

        public static int INVALID_RUNUNIT_ID_SIZE = 11;

        private int _reason;
        private readonly String[] _exceptionString;

        public BinFilException(int p_reason)
        {
	        _reason = - 1;
	        // Twelve messages, one for each code from 0 to 11.
	        _exceptionString = new String[]{"Invalid header record", "Invalid component record", "Invalid trace record", "Invalid thread identifier size", "Invalid process identifier size", "Invalid component identifier", "Invalid event identifier", "Invalid field type", "Invalid field size", "Invalid file version", "Invalid AppDomain identifier size", "Invalid run-unit identifier size"};
	        _reason = p_reason;
        }
        
        public virtual int GetReason()
        {
            return _reason;
        }
        
        /// <summary>
        /// Codes 0 to 11 map to their message, and any other reason, such as -1 or 12, falls back
        /// to the base exception text.
        /// </summary>
        public override String ToString()
        {
            String l_toReturn;
            if (_reason >= 0 && _reason < _exceptionString.Length)
            {
                l_toReturn = _exceptionString[_reason];
            }
            else
            {
                l_toReturn = base.ToString();
            }
            return l_toReturn;
        }
    }
}
