/*
 * Names three link choices, Static, Shared and Dynamic, numbered zero to two.
 */
namespace QuabeVex.COBOL.BuildTasks
{
	public enum RunLinkRTSType
	{
		Static,
		Shared,
		Dynamic
	}
}
