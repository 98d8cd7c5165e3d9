/*
 * Lists the status codes the licensing interfaces report, grouped by range: small positive codes,
 * a 997 to 999 block, codes above 1000, and a set of large negative values.
 */
namespace QuabeVex.COBOL.CES.Interfaces
{
    /// <summary>
    /// The numbering has gaps (19, 20, 25). A raw code cast to this enum can therefore be an
    /// unnamed value, so a switch over it needs a default branch.
    /// </summary>
    public enum LicenseResult
    {
        /// <summary>
        /// Zero is the only success value; every other member, whether positive or negative,
        /// reports a non-success condition.
        /// </summary>
        MFCES_ERROR_SUCCESS = 0,
        MFCES_ERROR_INVALID_PARAMETER = 1,
        MFCES_ERROR_NOT_YET_IMPLMENTED = 2,
        MFCES_ERROR_BLOCKSIZE = 3,
        MFCES_ERROR_HASH_FAILURE = 4,
        MFCES_ERROR_SECURITY_UNCONFIRMED = 5,
        MFCES_ERROR_INI_NOT_FOUND = 6,
        MFCES_ERROR_INI_PATH_TOO_LONG = 7,
        MFCES_ERROR_OUT_OF_MEMORY = 8,
        MFCES_ERROR_ALREADY_INITIALIZED = 9,
        MFCES_ERROR_LSHOST_NOT_INITIALIZED = 10,
        MFCES_ERROR_INVALID_HANDLE = 11,
        MFCES_ERROR_LOAD_LIBRARY = 12,
        MFCES_ERROR_END_OF_COLLECTION = 13,
        MFCES_ERROR_INI_FOLDER = 14,
        MFCES_ERROR_NOT_INITIALIZED = 15,
        MFCES_ERROR_SYNC_FUNC_FAILED = 16,
        MFCES_ERROR_LS_HOST_TOO_LONG = 17,
        MFCES_ERROR_IS_TRIAL_LICENSE = 18,
        MFCES_ERROR_INI_PARSER_LINE_LENGTH = 21,
        MFCES_ERROR_INI_PARSER_SYNTAX = 22,
        MFCES_ERROR_INI_PARSER_MEMORY = 23,
        MFCES_ERROR_LOADING_CES = 24,
        MFCES_ERROR_LAUNCH_TOOL_FAILED = 26,
        MFCES_ERROR_INI_NO_ENV = 27,
        MFCES_ERROR_INI_ACCESS = 28,
        MFCES_ERROR_THREAD_CREATE = 29,
        MFCES_ERROR_THREAD_TIMEOUT = 30,
        MFCES_ERROR_IPC_FAIL = 31,
        MFCES_ERROR_TERM_DISALLOWED = 32,
        MFCES_ERROR_EVENT_CREATE = 33,
        MFCES_ERROR_FULFILL_AUTHORIZATION_ON_SERVER = 34,
        MFCES_ERROR_FULFILL_AUTH_FAIL = 35,
        MFCES_WARN_LICENSESERVER_NO_PORT = 36,
        MFCES_ERROR_LICENSE_IN_GRACE = 37,
        /// <summary>
        /// Values 997 to 999 sit apart from the contiguous small codes, so a range check over the
        /// low block has to stop at 37.
        /// </summary>
        MFCES_ERROR_DAEMON_NOT_RUNNING = 997, 
        MFCES_ERROR_INSTALLING_LICENSES = 998,
        MFCES_ERROR_UNKNOWN = 999,
        MFCES_VLS_HOST_UNKNOWN = 1027,
        MFCES_VLS_NO_SERVER_RUNNING = 1029,
        MFCES_VLS_NO_SUCH_FEATURE = 1042,
        MFCES_VLS_CLK_TAMP_FOUND = 1050,
        MFCES_VLS_LIBRARY_ALREADY_INITIALIZED = 1156,
        MFCES_NET_SERVER_NOT_LOCAL = 2048,
        /// <summary>
        /// These four values are negative and lie within a span of 11, so a failure check has to
        /// compare against MFCES_ERROR_SUCCESS rather than test for a positive value, or these
        /// codes are missed.
        /// </summary>
        MFCES_LS_INSUFFICIENTUNITS = -939519998,
        MFCES_LS_NOAUTHORIZATIONAVAILABLE = -939519995,
        MFCES_LS_NOLICENSESAVAILABLE = -939519994,
        MFCES_LS_LICENSE_EXPIRED = -939519987
    }
}
