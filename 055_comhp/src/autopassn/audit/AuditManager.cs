using System.Threading;
using System.Collections.Generic;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.common.util;
using com.hp.autopassn.common.message;
using AutopassNCommon.src.com.hp.autopassn.audit;

namespace com.hp.autopassn.audit
{
    /// <summary>
    /// A class that represents the max size of the audit log (or store).
    /// Default is 200, but the user can set a max size.
    ///  This was done to mimic the LogStore SPI (or API) where the default max size of log is 200.
    /// @since autopass 9.1
    /// 
    /// A class that represents the threshold that needs to reached before the log (store) will be purged and written to file.
    /// Default value is 100.
    /// @since autopass 9.1
    /// 
    /// A class that represents amount of time that will be taken to write all log store entries that reach the threshold.
    /// This timeout will prevent any long lasting writes to a file.
    /// Default is 10 seconds
    /// @since autopass 9.1
    /// 
    /// </summary>
    public class AuditManager
    {

        private int m_bufferSize;

        private int m_bufferThreshold;

        private long m_timeOut;

        private WaitHandle m_emptyBuffer;
        private static Logger LOG = Logger.getLogger(typeof(AuditManager).FullName);
        private int WAIT_TIME = 0;
        private volatile bool m_isRunning = false;
        /// <summary>
        /// Holding the timer in a field keeps it referenced, so it is not garbage collected while
        /// it still needs to fire.
        /// </summary>
        public static Timer audtiTimer = null;


        private static MessageImpl MESAAGES = MessageFactory.getMessageSource();

        private AuditBlockingQueue<AuditEvent> m_auditBuffer = null;
        private AuditInterface m_auditWriteImpl = null;
        private TimerCallback auditCallBack = null;
        
        /// <summary>
        /// Constructor sets three class variables
        /// m_BufferSize - the maximum size of the audit store (memory)
        /// m_BufferThreshold - the amount or size of the audit store that will be used
        /// before the log is flushed down to file 
        /// timeOut - is the amount of time for the Audit reader thread to timeout checking 
        /// the audit store.
        /// </summary>
        /// <param name="argBufferSize"></param>
        /// <param name="argThreshold"></param>
        /// <param name="argTimedOut"></param>
        public AuditManager(int argBufferSize, int argThreshold, long argTimedOut)
        {

            this.m_bufferSize = argBufferSize;

            this.m_bufferThreshold = argThreshold;

            this.m_timeOut = argTimedOut;
            // The queue capacity is argBufferSize, and events beyond it are dropped, so the
            // threshold is meant to stay below it (defaults 200 and 100).
            m_auditBuffer = new AuditBlockingQueue<AuditEvent>(m_bufferSize,WAIT_TIME);
        }

        /// <summary>
        /// Constructor sets class variables to default values
        /// m_BufferSize - to 200
        /// m_BufferThreshold -  to 100 
        /// timeOut - to 10,000 - 1 0 seconds 
        /// </summary>
        public AuditManager() : this(AuditConstants.DEFAULT_BUFFER_SIZE, AuditConstants.DEFAULT_BUFFER_THRESHOLD, AuditConstants.DEFAULT_TIME_OUT)
        {
        }

        /// <summary>
        /// Audit is the way anyone would insert into the queue
        /// the AuditBean should be populated before it is sent into the audit factory.
        /// if the audit store or (log) has reached the reader should
        /// be automatically notified
        /// </summary>
        /// <param name="argAuditBean"></param>
        public virtual void audit(AuditEvent argAuditBean)
        {
            // Null events are ignored.
            if (argAuditBean != null)
            {
                LOG.info(" AuditEvent.audit() ", MESAAGES.getMessage("info.auditing.started"));
                try
                {
                    m_auditBuffer.Enqueue(argAuditBean);
                   
                    //if threshold limit reached, flush now
                    if (m_auditBuffer.Count >= m_bufferThreshold)
                    {
                        flushAuditLog(null);
                    }
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Starts a timer that periodically writes the audit store.
        /// </summary>
        private void writeAuditLog()
        {
            auditCallBack = new TimerCallback(flushAuditLog);
            // A due time of 0 runs the first flush at once, then every DEFAULT_TIME_OUT (10000
            // ms). Callbacks run on thread-pool threads and can overlap flushes started from
            // audit(). The lock in flushAuditLog serializes them.
            audtiTimer = new Timer(auditCallBack, null, 0, AuditConstants.DEFAULT_TIME_OUT);
        }

        /// <summary>
        /// Starts the internal thread
        /// </summary>
        public virtual void start()
        {
            writeAuditLog();
        }

        /// <summary>
        /// Stops the internal thread
        /// </summary>
        public virtual void stop()
        {
            // start must have run first, otherwise audtiTimer is null. Disposing before the final
            // flush stops new callbacks, but one already running can still run alongside
            // forceWrite.
            audtiTimer.Dispose();
            forceWrite();
            //Stop existing calls
            m_isRunning = false;
        }



        /// <summary>
        /// Flushes the buffered audit events to the write implementation.
        /// </summary>
        /// <param name="o"></param>
        private void flushAuditLog(object o)
        {
            List<AuditEvent> elements;
            try
            {
                // A cheap unlocked emptiness check. The drain inside the lock copes with whatever
                // is actually queued by then.
                if (m_auditBuffer.Count > 0)
                {
                    // Locks on this manager, so only one drain-and-write runs at a time across
                    // timer and caller threads.
                    lock (this)
                    {
                        m_isRunning = true;
                        elements = new List<AuditEvent>();
                        // Each flush writes at most m_bufferThreshold events. Anything above that
                        // waits for a later flush.
                        elements = m_auditBuffer.drainTo(m_bufferThreshold);
                        LOG.debug(" AuditEvent.writeMessages() ", MESAAGES.getMessage("info.writing.data.to.store"));
                        if (AuditWriteImpl != null)
                        {
                            AuditWriteImpl.write(elements);
                        }
                        m_isRunning = false;
                    }//lock ends
                }
            }
            finally
            {
                // Reset even when write throws, so isRunning does not stay true after a failed
                // flush. The exception still propagates.
                m_isRunning = false;
            }
        }

        /// <summary>
        /// Writes the audit to datastore which is file
        /// </summary>
        public virtual void forceWrite()
        {
            // Writes a single batch of up to BufferThreshold events, not necessarily the whole
            // buffer.
            flushAuditLog(null);
        }

        /// <summary>
        /// This method sets the data store for the writing of the Audit Log
        /// To provide an independant way the data store could be input here
        /// The class name is pulled from the properties so the class could be changed
        /// anywhere the properties file is used and would not require us to compile again
        /// </summary>
        /// <value> should be a {@link AuditInterface} class </value>
        public virtual AuditInterface AuditWriteImpl
        {
            set
            {
                this.m_auditWriteImpl = value;
            }
            get
            {
                return this.m_auditWriteImpl;
            }
        }
        /// <summary>
        /// Provides access the class variable m_BufferSize
        /// </summary>
        public virtual int BufferSize
        {
            get
            {
                return m_bufferSize;
            }
            // Changing this after construction does not resize the queue, whose limit is fixed in
            // the constructor.
            set
            {
                m_bufferSize = value;
            }
        }


        /// <summary>
        /// Provides access to the class variable m_BufferThreshold
        /// </summary>
        public virtual int BufferThreshold
        {
            get
            {
                return m_bufferThreshold;
            }
            // Takes effect on the next audit() check and the next drain.
            set
            {
                m_bufferThreshold = value;
            }
        }

        /// <summary>
        /// Provides access to the class variable m_timeOut
        /// </summary>
        public virtual long TimeOut
        {
            get
            {
                return m_timeOut;
            }
            set
            {
                m_timeOut = value;
            }
        }

        /// <summary>
        /// True only while a flush holds the lock and is draining or writing.
        /// </summary>
        public bool isRunning()
        {
            return m_isRunning;
        }
    }
}
