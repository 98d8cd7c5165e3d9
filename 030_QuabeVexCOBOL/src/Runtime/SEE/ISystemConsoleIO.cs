namespace QuabeVex.COBOL.Runtime.SEE
{
    /// <summary>
    /// Allows platform specific implementations of console line input and output.
    /// </summary>
    public interface ISystemConsoleIO
    {
        /// <summary>
        /// Whole lines only; there is no member for single-key or partial input.
        /// </summary>
        string ReadLine();

        void WriteLine(string message);
    }
}
