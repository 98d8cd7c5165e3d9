/*
 * Bitness of a process or image; Unknown is the zero default.
 */
namespace QuabeVex.IDE.Util
{
    public enum Bitism
    {
        Unknown = 0,
        Bit32 = 1,
        Bit64 = 2
    }
}
