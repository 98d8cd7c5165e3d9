/// <summary>
/// Declares a unit of work that a caller starts through one parameterless Run method.
/// </summary>
public interface IThreadRunnable {

	void Run();
}
