/*
 * Holds the numeric codes shared by the JSON runtime: JSON value type codes, the mode bits taken
 * by MFJSON and JSSetMode, the reader option bits they are turned into, the characters the parser
 * deals with, node and generic type flags, and the return codes of the API. The FG and FG_JSRD
 * groups give similarly named options different bit positions, so a mode value cannot be passed to
 * the reader as it is and must be mapped bit by bit, as JSReadBegin does.
 */
namespace QuabeVex.IMRT.JSON
{
    /// <summary>
    /// JSON value type codes; DmCblSet keeps the low 9 bits of its jsonType argument as one of
    /// these, and jsValidate branches on JSON_STRING, JSON_NUMBER and JSON_INTEGER.
    /// </summary>
    internal struct EFT
    {
        internal const uint GEN_STRUCT = 2;

        internal const uint JSON_STRING = 384;
        internal const uint JSON_NUMBER = 385;
        internal const uint JSON_INTEGER = 386;
        internal const uint JSON_BOOLEAN = 387;
        internal const uint JSON_LINK = 388;
    };

    /// <summary>
    /// Mode bits stored in MFJson.jsFlags; when a mode is stored, CHECK_VALID_ALL also switches on
    /// CHECK_VALID, the only bit jsValidate tests.
    /// </summary>
    internal struct FG
    {
        internal const uint EBCDIC = 0x0001;
        internal const uint WARN_ON_ERROR = 0x00010000;
        internal const uint CHECK_VALID = 0x00000100;
        internal const uint CONTINUE = 0x00000200;
        internal const uint CHECK_VALID_ALL = 0x00000400;
    };

    /// <summary>
    /// Option bits handed to the JSonReader constructor; JSReadBegin maps FG.EBCDIC to
    /// CHARSET_EBCDIC, FG.WARN_ON_ERROR to WARN_ON_ERROR and FG.CHECK_VALID to IBM_VALIDATION.
    /// </summary>
    internal struct FG_JSRD
    {
        internal const uint WARN_ON_ERROR = 0x0001;
        internal const uint EBCDIC = 0x0002;
        internal const uint SOURCE = 0x0004;
        internal const uint WHITESPACE = 0x0008;
        internal const uint IBM_VALIDATION = 0x0010;
        internal const uint CHARSET_EBCDIC = 0x0020;
    };

    internal struct JS_CH
    {
        internal const char NULL = '\0';
        internal const char QUOTE = '"';
        internal const char COLON = ':';
        internal const char BACKSLASH = '\\';
        internal const char SLASH = '/';
        internal const char OPEN_BRACKET = '[';
        internal const char CLOSE_BRACKET = ']';
        internal const char OPEN_BRACE = '{';
        internal const char CLOSE_BRACE = '}';
        internal const char COMMA = ',';
        internal const char B = 'b';
        internal const char F = 'f';
        internal const char N = 'n';
        internal const char R = 'r';
        internal const char T = 't';
        internal const char U = 'u';
        internal const char X = 'x';
        internal const char OTHER = 'ÿ';
    };
    internal struct NFG
    {
        internal const uint LEAF = 0x00000001;
        internal const uint STRUCT = 0x00000002;
        internal const uint ARRAY = 0x00000004;
        internal const uint FREEDATA = 0x00000008;
        internal const uint FREENAME = 0x00000010;
        internal const uint TEXT = 0x00000020;
        internal const uint READ = 0x00000040;
    }
    internal struct IFT_GEN
    {
        internal const uint UNSUPPORTED = 0x00000000;
        internal const uint UNKNOWN = 0x00000001;
        internal const uint STRUCT = 0x00000002;
        internal const uint ARRAY = 0x00000003;
        internal const uint SYSDAT = 0x00000004;
    }
    internal struct JS_FLAGS
    {
        internal const uint CASE_INSENSITIVE = 0x00000001;
    }

    /// <summary>
    /// Return codes; MFJson itself returns OK, INVALID_HANDLE and INVALID_VALUE, and keeps the
    /// reader's code in the handle's error info.
    /// </summary>
    internal struct JS_ERR
    {
        internal const int OK = 0;
        internal const int INVALID_HANDLE = 2;
        internal const int NAME_NOT_FOUND = 10;
        internal const int INVALID_VALUE = 11;
        internal const int NO_COLON = 20;
        internal const int NO_BRACE = 22;
        internal const int NO_BRACKET = 23;
        internal const int SYNTAX = 24;
        internal const int ILLEGAL_STRING = 25;
        internal const int UNEXECTED_EOF = 26;
    }
}
