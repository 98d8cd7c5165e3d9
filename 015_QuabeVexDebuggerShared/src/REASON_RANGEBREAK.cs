/*
 * Two reason codes: RANGEBREAK is 0 and INTRTSERROR is 1.
 */
namespace QuabeVex.Debugger.Shared
{
    public enum REASON_RANGEBREAK
    {
        RANGEBREAK = 0,
        INTRTSERROR = 1,
    }
}
