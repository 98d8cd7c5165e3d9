/*
 * Conversion kinds, with explicit values zero to three.
 */
namespace QuabeVex.COBOL.Runtime
{
    enum ConversionType
    {
        BothUnicode = 0,
		OneUnicode = 1,
		Mixed = 2,
		BothChar = 3
    }
}
