/*
 * Internal addressing-mode choices; None is first, so a default value is None.
 */
namespace QuabeVex.COBOL.Runtime.Common
{
    internal enum Amode
    {
        None,
        Amode24,
        Amode31,
        Amode64
    }
}
