namespace QuabeVex.IDE.Util.Containers
{
    /// <summary>
    /// The importance of a message that the docker client logs.
    /// </summary>
    public enum LogImportance
    {
        High,
        Normal,
        Low
    }

    /// <summary>
    /// Receives the errors and the output of the docker commands.
    /// </summary>
    public interface IDockerClientLogger
    {
        void LogError(string message);
        void LogMessage(LogImportance importance, string message, params object[] messageArgs);
    }
}
