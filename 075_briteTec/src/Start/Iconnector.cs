/*
 * Declares the entry point that starts processing from an array of string arguments.
 */
namespace briteTec.Start
{
    public interface IConnector
    {
        void StartProcess(string[] args);
    }
}
