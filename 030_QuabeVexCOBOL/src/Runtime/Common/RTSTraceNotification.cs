using QuabeVex.COBOL.Tracing;

namespace QuabeVex.COBOL.Runtime.Common
{
    /// <summary>
    /// Creates a notification to set the tracing levels
    /// </summary>
    class RTSTraceNotification : IChangeNotification
    {

        private RuntimeTracing tracer;
      
        /// <summary>
        /// Create a notification that will set the tracing level on this runtime tracing object
        /// </summary>
        /// <param name="t"></param>
        internal RTSTraceNotification(RuntimeTracing t)
        {
            this.tracer = t;
        }

        /// <summary>
        /// Method to handle the Level change events
        /// </summary>
        /// <param name="level"></param>
        public void LevelChange(TraceLevel level)
        {
            // Assumes TraceLevel values map directly onto CTFTraceLevel values.
            tracer.Level = (uint)level;
        }
        
        /// <summary>
        /// Method to handle the Property change events
        /// </summary>
        /// <param name="changeName"></param>
        /// <param name="changeValue"></param>
        public void PropertyChange(string changeName, object changeValue)
        {
            tracer.PropertyChange(changeName, changeValue);
        }

        /// <summary>
        /// Method to test whether the events are the same
        /// </summary>
        /// <param name="callback"></param>
        /// <returns></returns>
        public bool Equals(IChangeNotification callback)
        {
            // Always reports equal, whatever callback is passed in.
            return true;
        }
    }
}
