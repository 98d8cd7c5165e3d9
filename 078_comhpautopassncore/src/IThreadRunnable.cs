/// <summary>
/// Run holds the work that a thread executes.
/// </summary>
public interface IThreadRunnable
{
	/// <summary>
	/// This method will be implemented by user, and will contain the implementation that is to be run on the thread.
	/// </summary>
	void Run();
}
