using System.ComponentModel;
using System.Threading;

namespace QuabeVex.IDE.Util
{
    /// <summary>
    /// This class extends the base background worker class. 
    /// 
    /// This class provides a means of abortting the background process by spawning a thread 
    /// to perform background operations and provides a mechanism for abortting this thread.
    /// 
    /// **WARNING** this is only required if 'real' thread abortting is essential. 
    /// 
    /// Most operations within the IDE will simply need to Cancel() the task and wait for the
    /// task to complete on its own.
    /// </summary>
    public class AbortableBackgroundWorker : BackgroundWorker
    {
        private Thread _workerThread;

        public AbortableBackgroundWorker()
        {
            WorkerSupportsCancellation = true;
        }

        /// <summary>
        /// Records the thread running DoWork so Abort can target it. An abort that reaches here is
        /// reported as a cancelled result instead of propagating.
        /// </summary>
        protected override void OnDoWork(DoWorkEventArgs e)
        {
            _workerThread = Thread.CurrentThread;
            try
            {
                base.OnDoWork(e);
            }
            catch (ThreadAbortException)
            {
                e.Cancel = true;
                // Without ResetAbort the abort would be raised again at the end of this catch
                // block.
                Thread.ResetAbort();
            }
            finally
            {
                _workerThread = null;
            }
        }

        /// <summary>
        /// CancelAsync comes first so handlers that poll CancellationPending also see the request.
        /// The reference is then cleared, so a second Abort does not abort again.
        /// </summary>
        public void Abort()
        {
            CancelAsync();

            Thread workerThread = _workerThread;
            if (workerThread != null)
            {
                workerThread.Abort();
                _workerThread = null;
            }
        }
    }
}
