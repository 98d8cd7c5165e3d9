/*
 * Three link levels, Lite, Base and Full, numbered zero to two.
 */
namespace QuabeVex.COBOL.BuildTasks
{
	public enum LinkLevelType
	{
		Lite,
		Base,
		Full
	}
}
