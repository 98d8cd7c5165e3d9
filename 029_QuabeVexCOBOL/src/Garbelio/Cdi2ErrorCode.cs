/*
 * Byte-sized error codes; values run 1 to 5, then 10 to 17, so 0 and 6 to 9 have no name.
 */
namespace QuabeVex.COBOL.Garbelio
{
    public enum Cdi2ErrorCode : byte
    {
        CSI_fail = 1,
        no_rsv_words = 2,
        not_brother = 3,
        no_more = 4,
        old_statement = 5,
        invalid = 10,
        failure = 11,
        not_found = 12,
        out_of_memory = 13,
        cant_open = 14,
        write_error = 15,
        IDY_renamed = 16,
        IDY_version = 17,
    }
}
