/*
 * Enumerates twelve COBOL dialect values, numbered from zero in declaration order.
 */
namespace QuabeVex.COBOL.BuildTasks
{
	public enum Dialect
	{
		MVS,
		COBOL371,
		VSC24,
		VSC23,
		VSC22,
		OSVS,
		MF,
		DOSVS,
		OS390,
		ENTCOBOL,
		SOLBENOR,
		RM
	}
}
