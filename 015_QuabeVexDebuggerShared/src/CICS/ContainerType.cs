/*
 * Distinguishes bit from character containers; Bit is 0 and Char is 1.
 */
namespace QuabeVex.Debugger.Shared.CICS
{
    public enum ContainerType
    {
        Bit,
        Char,
    }
}
