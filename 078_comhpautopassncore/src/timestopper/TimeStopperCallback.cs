using com.hp.autopassn.exception;

namespace com.hp.autopassn.core.timestopper
{
    /// <summary>
    /// Invoked on the thread that detected the stopper. Any blocking here stalls detection, so hand
    /// off long work.
    /// </summary>
    public interface TimeStopperCallback
    {

        /// <summary>
        /// This method informs the invoker of the time stopper occured. This method has to return immediately.
        /// There should not be any blocking operation in this method.
        /// </summary>
        void onTimeStopperOccured(ErrorDetails errorReasons);
    }
}
