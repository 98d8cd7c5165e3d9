/*
 * Byte codes 0 to 6 naming the text encoding used for an expression value.
 */
namespace QuabeVex.Debugger.Shared
{
    public enum ExpressionEncoding : byte
    {
        ASCII = 0x00,
        NATIVE_UNICODE = 0x01,
        PORTABLE_UNICODE = 0x02,
        EBCDIC = 0x03,
        UNISYS = 0x04,
        UTF8 = 0x05,
        UTF8_BYTE_LEN = 0x06
    }
}
