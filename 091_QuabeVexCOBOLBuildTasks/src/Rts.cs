/*
 * ThreadLibType picks single, multi or either threading; Rts combines static, shared or
 * dynamic-shared linking with threading, or None.
 */
namespace QuabeVex.COBOL.BuildTasks
{
	public enum ThreadLibType
	{
		SingleThreaded,
		MultiThreaded,
		Either
	}

	public enum Rts
	{
		None,
		StaticSingle,
		StaticMulti,
		SharedSingle,
		SharedMulti,
		DynamicSharedSingle,
		DynamicSharedMulti,
		DynamicSharedEither
	}
}
