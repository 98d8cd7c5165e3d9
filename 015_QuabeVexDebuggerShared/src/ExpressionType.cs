/*
 * Byte-sized expression kinds, from plain data at 0 to varying character at 5.
 */
namespace QuabeVex.Debugger.Shared
{
    public enum ExpressionType : byte
    {
        DATA = 0,
        NUMERIC78 = 1,
        STRING78 = 2,
        CONDITION = 3,
        FILE = 4,
        EXPRESSION_CHAR_VARYING = 5,
    }
}
