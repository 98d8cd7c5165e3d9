/*
 * Device kinds numbered in order; NullDevice is an alias for NULL at 11, so DISK_REDIR is 12 and
 * NO_MAP is 13.
 */
namespace QuabeVex.COBOL.Runtime
{
    public enum DeviceId
    {
        NORMAL,
        DEVICE,
        STDIN,
        STDOUT,
        STDERR,
        BADNAME,
        INPUT_PIPE,
        OUTPUT_PIPE,
        I_O_PIPE,
        LIBRARY,
        DISK_FILE,
        NULL,
        NullDevice = NULL,
        DISK_REDIR,
        NO_MAP
    }
}
