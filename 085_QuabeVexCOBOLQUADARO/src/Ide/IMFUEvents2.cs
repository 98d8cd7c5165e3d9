namespace QuabeVex.COBOL.QUADARO.Ide
{
    /// <summary>
    /// Extended events - QuadaRo 5.0 API
    /// </summary>
    public interface IMFUEvents2
    {
        /// <summary>
        /// Called immediately before a failure is logged. Gives the client a chance to abort further
        /// tests and possibly fixtures if the error level is bad enough.
        /// </summary>
        /// <returns>True if processing should be aborted. False otherwise</returns>
        bool Abort(IMFUTestFixture currentFixture, string message, string extraMessage, int errorLevel);
    }
}
