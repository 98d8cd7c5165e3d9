/*
 * Schedules periodic heartbeats to every server in a HeartBeatServerList. start arms a repeating
 * timer, and on each tick startHeartBeat reads connect and read timeouts from configuration. The
 * tick then cancels this manager's items still waiting from the previous tick and queues one
 * HeartBeat per server on a cancellable wrapper around the .NET thread pool. Waiting items sit in
 * a static FIFO list and executing ones in a static dictionary, both shared by all managers and
 * guarded by one lock on the list. Each item runs Run, which executes the heartbeat only while the
 * status is RUNNING or STARTING and stops the timer once stop has set STOP.
 */
using System;
using System.Collections.Generic;
using com.hp.autopassn.common.message;
using com.hp.autopassn.core.config;
using com.hp.autopassn.services.logger;
using System.Threading;
using System.Timers;

namespace com.hp.autopassn.net
{
    public class HeartBeatManager
    {
        // two minutes
        public const long DEFAULT_HEART_BEAT_FREQUENCY = 120000;

        /// <summary>
        /// Timer interval in milliseconds; the constructors without a frequency argument pass
        /// DEFAULT_HEART_BEAT_FREQUENCY.
        /// </summary>
        private long m_heartBeatFreqency;

        /// <summary>
        /// Volatile because it is written by start/stop callers and the timer thread and read on
        /// pool threads.
        /// </summary>
        private volatile WorkItemStatus m_status;

        private static com.hp.autopassn.services.logger.Logger LOG=com.hp.autopassn.services.logger.Logger.getLogger(
            typeof(HeartBeatManager).FullName);

        /// <summary>
        /// Maps each executing item to its thread so Cancel can find and optionally abort it;
        /// static and shared across managers.
        /// </summary>
        private static Dictionary<WorkItem, Thread> _threads=new Dictionary<WorkItem, Thread>();

        private HeartBeatServerList m_heartBeatServer;

        /// <summary>
        /// Waiting items in queue order; it is also the lock object for both static collections.
        /// </summary>
        private static LinkedList<WorkItem> _callbacks=new LinkedList<WorkItem>();

        private static com.hp.autopassn.common.message.MessageImpl MESSAGES = com.hp.autopassn.common.message.MessageFactory
            .getMessageSource();

        private string m_autopassGroup;

        private static readonly String CLASS = typeof(HeartBeatManager).FullName;

        /// <summary>
        /// Stays false after start until the first timer tick, because start does not change the
        /// status.
        /// </summary>
        public virtual bool Running
        {
            get
            {
                return WorkItemStatus.RUNNING == m_status;
            }
        }

        public HeartBeatManager(HeartBeatServerList argHeartBeatServerList, System.Net.IWebProxy argProxy)
            : this(argHeartBeatServerList, DEFAULT_HEART_BEAT_FREQUENCY, argProxy)
        { }

        public HeartBeatManager(HeartBeatServerList argHeartBeatServerList, System.Net.IWebProxy argProxy,string argAutopassGroup)
            : this(argHeartBeatServerList, DEFAULT_HEART_BEAT_FREQUENCY, argProxy,argAutopassGroup)
        { }

        /// <summary>
        /// List of worker items created.
        /// </summary>
        private System.Collections.Generic.List<WorkItem> m_workItemsList = new System.Collections.Generic.List<WorkItem>();

        private System.Collections.Generic.List<HeartBeatListener> m_heartBeatListenersList = null;

        /// <summary>
        /// Holds the reference to the timer that triggers the heart beats.
        /// </summary>
        private System.Timers.Timer aTimer = null;

        private System.Net.IWebProxy m_proxy = null;

        /// <summary>
        /// Holds only the HeartBeat created for the last server on the latest tick, so setProxy can
        /// update that one at once.
        /// </summary>
        private HeartBeat m_heartBeat = null;

        private AutopassNConfigData m_autopassJConfigData;

        /// <summary>
        /// Resolved again on every tick from configuration.
        /// </summary>
        private int heartbeatTimeOut;
        private int heartbeatreadTimeOut;

        /// <summary>
        /// Constructor that creates the HeartBeat manager.
        /// </summary>
        /// <param name="argHeartBeatServerList">A list of servers a heart beat must be sent to</param>
        /// <param name="argheartBeatFreqency">Frequency of the heart beat</param>
        /// <param name="argProxy">An instance of HttpWebProxy, that helps discover proxies</param>
        public HeartBeatManager(HeartBeatServerList argHeartBeatServerList, long argheartBeatFreqency, System.Net.IWebProxy argProxy)
        {
            m_heartBeatServer = argHeartBeatServerList;
            m_heartBeatFreqency = argheartBeatFreqency;
            m_status = WorkItemStatus.NOT_STARTED;
            m_proxy = argProxy;
            m_heartBeatListenersList = new System.Collections.Generic.List<HeartBeatListener>();
        }

        /// <summary>
        /// Constructor that creates the HeartBeat manager.
        /// </summary>
        /// <param name="argHeartBeatServerList">A list of servers a heart beat must be sent to</param>
        /// <param name="argheartBeatFreqency">Frequency of the heart beat</param>
        /// <param name="argProxy">An instance of HttpWebProxy, that helps discover proxies</param>
        public HeartBeatManager(HeartBeatServerList argHeartBeatServerList, long argheartBeatFreqency,
                System.Net.IWebProxy argProxy, string argAutopassGroup)
        {
            m_heartBeatServer = argHeartBeatServerList;
            m_heartBeatFreqency = argheartBeatFreqency;
            m_status = WorkItemStatus.NOT_STARTED;
            m_proxy = argProxy;
            m_heartBeatListenersList = new System.Collections.Generic.List<HeartBeatListener>();
            m_autopassGroup = argAutopassGroup;
        }

        public void addHeartBeatListener(HeartBeatListener argHeartBeatListener)
        {
            m_heartBeatListenersList.Add(argHeartBeatListener);
        }

        public System.Collections.Generic.List<HeartBeatListener> getHeartBeatListeners()
        {
            return m_heartBeatListenersList;
        }

        /// <summary>
        /// The first tick fires one interval after this call, not immediately, and repeats every
        /// interval because AutoReset defaults to true. Calling start again creates a second timer
        /// while the first one keeps firing.
        /// </summary>
        public virtual void start()
        {

            aTimer = new System.Timers.Timer();
            aTimer.Elapsed += new ElapsedEventHandler(startHeartBeat);
            aTimer.Interval = m_heartBeatFreqency;
            aTimer.Enabled = true;
        }

        /// <summary>
        /// Setting STOP before disabling the timer lets items already queued see it in Run and skip
        /// their heartbeat.
        /// </summary>
        public virtual void stop()
        {
            LOG.debug("stop", MESSAGES.getMessage("Trying.to.stop.heart.beat"));

            // Without a timer from start there is nothing to stop.
            if (aTimer != null)
            {
                m_status = WorkItemStatus.STOP;
                aTimer.Enabled = false;
                aTimer.Stop();
            }
        }

        /// <summary>
        /// Returns the current status of the heart beat.
        /// </summary>
        public virtual WorkItemStatus getStatus()
        {
            return m_status;
        }

        public System.Net.IWebProxy getProxy()
        {
            return m_proxy;
        }

        /// <summary>
        /// Heartbeats created on later ticks pick up the new proxy; the one held in m_heartBeat is
        /// updated in place.
        /// </summary>
        public void setProxy(System.Net.IWebProxy m_proxy)
        {
            this.m_proxy = m_proxy;
            if(m_heartBeat!=null)m_heartBeat.Proxy = m_proxy;
        }

        /// <summary>
        /// Cancel reuses these values: NOT_STARTED means dequeued before running, RUNNING still
        /// executing, STOPPED aborted, and STOP no record left.
        /// </summary>
        public enum WorkItemStatus
        {
            NOT_STARTED, STARTING, RUNNING, STOP, STOPPED
        };

        /// <summary>
        /// Runs on a timer thread for every Elapsed event; failures are logged and the next tick
        /// tries again.
        /// </summary>
        public virtual void startHeartBeat(object obj, ElapsedEventArgs e)
        {
            try
            {
                LOG.debug("startHeartBeat", MESSAGES.getMessage("Trying.to.start.HeartBeat"));
                int serverListLength = m_heartBeatServer.getServerList().Count;

                m_status = HeartBeatManager.WorkItemStatus.RUNNING;

                m_autopassJConfigData = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData();

                // Example: a connect value of "5000" gives 5000 ms. A missing, non-numeric or
                // non-positive value leaves the parsed number at 0 or below and falls back to
                // HeartBeat.DEFAULT_HEARTBEAT_TIMEOUT, which holds the last connect timeout any
                // HeartBeat constructor stored.
                string timeOut = m_autopassJConfigData.getAutopassPropertyValue("autopassn.licenseserver.heartbeat.con.timeout");
                string readtimeOut = m_autopassJConfigData.getAutopassPropertyValue("autopassn.licenseserver.heartbeat.read_timeout");
                int timeouth = 0; int.TryParse(timeOut, out timeouth);
                int timetoh = 0; int.TryParse(readtimeOut, out timetoh);
                heartbeatTimeOut = timeouth > 0 ? timeouth : HeartBeat.DEFAULT_HEARTBEAT_TIMEOUT;
                heartbeatreadTimeOut = timetoh > 0 ? timetoh : HeartBeat.DEFAULT_HEARTBEAT_READ_TIMEOUT;

                // Cancelling first means a server whose previous heartbeat has not started yet
                // gets one queued item instead of two. Items already running are left to finish.
                remove();

                for (int i = 0; i < serverListLength; i++)
                {
                    // Every HeartBeat shares the manager's listener list by reference, so a
                    // listener added later through addHeartBeatListener also reaches heartbeats
                    // that are still pending.
                    m_heartBeat = new HeartBeat(m_heartBeatServer.getServerList()[i], m_proxy, heartbeatTimeOut, heartbeatreadTimeOut);
                    m_heartBeat.setHearttBeatListener(m_heartBeatListenersList);
                    // m_workItemsList holds the items queued on the latest tick; remove clears it.
                    m_workItemsList.Add(AbortableThreadPool.QueueUserWorkItem(new WaitCallback(Run), m_heartBeat));
                }

                LOG.debug("startHeartBeat", MESSAGES.getMessage("HeartBeat.started.successfully"));

            }
            catch(Exception er)
            {
                LOG.debug("startHeartBeat", er.Message,er);
            }
            finally
            {
            }
            
            
        }

        /// <summary>
        /// Cancels with allowAbort false, so only items still in the static queue are removed. The
        /// returned status is not used, and the list is cleared either way.
        /// </summary>
        public virtual void remove()
        {
            try
            {
                // This manager's items that are still queued are dequeued without ever running.
                lock (_callbacks)
                {
                    int callbackslength = m_workItemsList.Count;

                    for (int i = 0; i < callbackslength; i++)
                    {
                        WorkItemStatus status = AbortableThreadPool.Cancel(this.m_workItemsList[i], false);
                        
                    }
                    m_workItemsList.Clear();
                }

            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// m_status is read again here on the pool thread, so an item queued before stop does not
        /// send its heartbeat.
        /// </summary>
        public void Run(Object argHeartBeat)
        {
                LOG.debug("run",
                MESSAGES.getFormattedMessage("Heart.beat.running", _threads.Count));
                // Any other status, such as NOT_STARTED or STOPPED, makes this call do nothing.
                if (m_status == WorkItemStatus.RUNNING || m_status == WorkItemStatus.STARTING)
                {
                    try
                    {
                        HeartBeat hearBeatobj = argHeartBeat as HeartBeat;
                        hearBeatobj.Run();
                    }
                    catch (System.Exception e)
                    {
                        System.Console.WriteLine(e.StackTrace);
                    }
                }
                else if (m_status == WorkItemStatus.STOP)
                {
                    // #kill the timer thread here. otherwise this thread will keep running forever.
                    aTimer.Stop();
                }         
        }

        /// <summary>
        /// Compared by reference, since Equals is not overridden, both in the waiting list and in
        /// the thread dictionary.
        /// </summary>
        public sealed class WorkItem
        {
            /// <summary>
            /// Internal data structure that holds the work item state.
            /// </summary>
            private WaitCallback _callback;
            private Object _state;
            private ExecutionContext _ctx;

            internal WorkItem(WaitCallback wc, Object state, ExecutionContext ctx)
            {
                _callback = wc; _state = state; _ctx = ctx;
            }
            internal WaitCallback Callback { get { return _callback; } }
            internal Object State { get { return _state; } }
            internal ExecutionContext Context { get { return _ctx; } }
        }

        public static class AbortableThreadPool
        {
            /// <summary>
            /// Adds the item to the shared queue and posts one generic HandleItem to the real pool.
            /// That pool callback does not carry the item, so it takes whatever is first in the
            /// queue.
            /// </summary>
            public static WorkItem QueueUserWorkItem(WaitCallback callback, Object state)
            {
                if (callback == null) throw new ArgumentNullException("callback");
                // The caller's ExecutionContext is captured so the callback later runs under it on
                // the pool thread.
                WorkItem item = new WorkItem(callback, state,ExecutionContext.Capture());
                lock (_callbacks) { _callbacks.AddLast(item); }
                ThreadPool.QueueUserWorkItem(new WaitCallback(HandleItem));
                return item;
            }

            /// <summary>
            /// Example: items A and B are queued and A is cancelled. The first HandleItem to run
            /// takes B, and the second finds the queue empty and returns, so each posted callback
            /// either runs one item or does nothing.
            /// </summary>
            private static void HandleItem(Object ignored)
            {
                WorkItem item = null;
                lock (_callbacks)
                {
                    if (_callbacks.Count > 0)
                    {
                        item = _callbacks.First.Value;
                        _callbacks.RemoveFirst();
                    }

                    if (item == null)
                        return;

                    // Registered inside the same lock that dequeued it, so Cancel always sees the
                    // item either queued or running, never in between.
                    _threads.Add(item, Thread.CurrentThread);
                }
                try
                {
                    ExecutionContext.Run(item.Context, delegate
                                                       {
                                                           item.Callback.Invoke(item.State);
                                                       }, null);
                }
                finally
                {
                    // item is not null here, because the null case returned earlier.
                    lock (_callbacks)
                    { if (item != null)_threads.Remove(item); }
                }
            }

            /// <summary>
            /// The order of checks matters: a queued item is removed outright, and a running one is
            /// aborted only when allowAbort is true. An item found in neither collection is treated
            /// as finished.
            /// </summary>
            public static WorkItemStatus Cancel(WorkItem item, bool allowAbort)
            {
                if (item == null) throw new ArgumentNullException("item");
                lock (_callbacks)
                {
                    LinkedListNode<WorkItem> node = _callbacks.Find(item);
                    if (node != null)
                    {
                        _callbacks.Remove(node); return WorkItemStatus.NOT_STARTED;
                    }
                    if (_threads.ContainsKey(item))
                    {
                        if (allowAbort)
                        {
                            _threads[item].Abort();
                            _threads.Remove(item);
                            return WorkItemStatus.STOPPED;
                        }
                        else
                            return WorkItemStatus.RUNNING;
                    }
                    return WorkItemStatus.STOP; // There was no record of this item: it already completed
                }
            }
        }
    }
}
