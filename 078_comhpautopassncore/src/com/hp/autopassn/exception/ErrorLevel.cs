using System;

namespace com.hp.autopassn.exception
{
    /// <summary>
    /// Error codes of failures of the local file system.
    /// </summary>
    public static class ErrorLevel
    {
        public const int SEVERE = 7001;
        public const int OS_SPECIFIC = 7002;
        public const int OS_CRITICAL = 7003;
        public const int VISTA_VIRTUAL_FILE_DELETE_FAILURE = 7004;
    }
}
