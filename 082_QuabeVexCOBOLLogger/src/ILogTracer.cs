using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.Logger
{
	/// <summary>
	/// Passes log messages of a logger on to the trace facility.
    /// </summary>
    public interface ILogTracer
    {
        /// <summary>
        /// The handle is passed by reference, so the tracer may replace it and the caller has to
        /// keep the new value.
        /// </summary>
        void CallTrace(int codeIndex,
            string logMessage,
            string loggerName,
            LogLevel level,
            ref uint handle,
            Reference traceEvent);

        /// <summary>
        /// The level and the int are passed by reference so the tracer can fill in or change them
        /// for this logger name.
        /// </summary>
        bool InitTrace(ref LogLevel p0,
            ref int p1, string loggerName);

	}



    /// <summary>
    /// Implementation of ILogTracer.
    /// </summary>
	[Charset("ASCII")] 
	[Settings(16384, 4100, 0)] 
	public partial class LogTracer : ILogTracer, IObjectControl 
	{
        public virtual ObjectControl _MF_CONTROL { get; set; }

        #region LIT-BLOCK

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;
        #endregion
	}
}
