namespace QuabeVex.COBOL.Logger
{
    /// <summary>
    /// ILogErrorListener Interface - Implementing objects of this interface will be passed to 
    /// calls to LogFactory.SetLogErrorListener.
    /// 
    /// Implementing objects will recieve a call to the OnLogError(...) method when an ERROR message has been
    /// written to a logger, whose output has been handed off to this listener object.
    /// </summary>
    public interface ILogErrorListener
    {
        /// <summary>
        /// Recieve a notification that an error has been logged to the log output.
        /// Details of the output will be passed as an arguemnt
        /// </summary>
        /// <param name="args"></param>
        void OnLogError(LogErrorEventArgs args);
    }
}
