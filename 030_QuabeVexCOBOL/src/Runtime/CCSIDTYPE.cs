/*
 * Ten public enumeration values, numbered zero through nine in declaration order.
 */
namespace QuabeVex.COBOL.Runtime
{
    public enum CCSIDTYPE
    {
        SB,
        DB,
        SU,
        US,
        MEU,
        UME,
        MAU,
        UMA,
        DU,
        UD
    }
}
