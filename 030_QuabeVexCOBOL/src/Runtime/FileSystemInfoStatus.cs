/*
 * Public status codes for file-system queries; OK is an alias for NO_ERROR as zero, and the
 * failures run from 1 to 7.
 */
namespace QuabeVex.COBOL.Runtime
{
    public enum FileSystemInfoStatus
    {
        NO_ERROR = 0,
        OK = NO_ERROR,
        INVALID_OR_UNRESOLVABLE_PATH = 1,
        INVALID_PARAMETER = 2,
        NOT_ENOUGH_PERMISSIONS = 3,
        NETWORK_NAME_NOT_FOUND = 4,
        NETWORK_PATH_NOT_FOUND = 5,
        DRIVE_NOT_READY = 6,
        RESULT_IS_INDETERMINATE = 7
    }
}
