using com.hp.autopassn.common.interfaces;

namespace com.hp.autopassn.net
{
    /// <summary>
    /// This interface has method which will be called before and after sending heart beat message.
    /// </summary>
    public interface HeartBeatListener
    {
        /// <summary>
        /// This method will be called before sending heart beat message.
        /// </summary>
        void beforeHeartBeat(HeartBeat argHeartBeat, Request argRequest);

        /// <summary>
        /// This method will be called after sending heart beat message.
        /// </summary>
        void afterHeartBeat(HeartBeat argHeartBeat, Response argResponse);

    }
}
