/*
 * Kinds of name occurrence; values 9 and 10 have no name, between modification at 8 and exec at
 * 11.
 */
namespace QuabeVex.COBOL.Garbelio
{
    public enum CsiOccurrenceType : int
    {
        definition_d = 1,
        qual_d = 2,
        reference_d = 3,
        definition = 4,
        qualification = 5,
        reference = 6,
        test = 7,
        modification = 8,
        exec = 11,
        thru = 12,
        call = 13,
    }
}
