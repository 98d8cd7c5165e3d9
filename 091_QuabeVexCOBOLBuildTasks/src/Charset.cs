/*
 * Names the two character sets a build can use: ASCII and EBCDIC.
 */
namespace QuabeVex.COBOL.BuildTasks
{
	public enum Charset
	{
		ASCII,
		EBCDIC
	}
}
