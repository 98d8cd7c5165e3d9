using System.Reflection;
using System;
using System.Threading;
using System.Timers;

using com.hp.autopassn.common.message;
using com.hp.autopassn.services.logger;

namespace com.hp.autopassn.core.vuh
{

    /// <summary>
    /// Responsible for keeping track of VUH cycle start and end times
    /// Timer needs to be Lock as it can be kicked in a few places:
    ///     when vuh configuration is loaded
    ///     when a new vuh time is specified
    /// </summary>
    public class VUHCycleTracker
    {

        // 1 hour period in milliseconds
        private const long ONE_HOUR_PERIOD = 1000 * 60 * 60;

        // start minute of vuh 0-59
        private volatile int vuhStartMinuteOfHour;

        // start time of the vuh cycle
        private long vuhCycleStartTime;

        // end time of the vuh cycle
        private long vuhCycleEndTime;

        private IVUHConsumptionRefresher vuhManager;

        // Package
        private static readonly Assembly PACKAGE = typeof(VUHCycleTracker).Assembly;

        // Class name
        private static readonly String CLASS = typeof(VUHCycleTracker).FullName;

        // Message bundle
        private static MessageImpl MESSAGES = MessageFactory.getMessageSource();

        // Logger
        private static Logger LOG = Logger.getLogger(CLASS);

        // name space
        private readonly String NAMESPACE;

        private ReaderWriterLockSlim rwl;

        public virtual int VUHStartMinute
        {
            get
            {
                return vuhStartMinuteOfHour;
            }
            set
            {
                LOG.debug("VUHCycleTracker.VUHStartMinute(...)", MESSAGES.getFormattedMessage("info.vuh.start.minute.set", vuhStartMinuteOfHour));
                vuhStartMinuteOfHour = value;
                // vuh cycle has changed based on  new start minute
                initVUHCycle();
            }
        }

        /// <summary>
        /// CycleStart time of the VUH consumption cycle
        /// </summary>
        public virtual long VUHCycleStartTime
        {
            get
            {
                long retVal = 0L;
                // The read lock keeps this read from overlapping a write that is moving the start
                // and end times.
                rwl.EnterReadLock();
                retVal = vuhCycleStartTime;
                rwl.ExitReadLock();
                return retVal;
            }
        }

        /// <summary>
        /// CycleEnd time of the VUH consumption cycle
        /// </summary>
        public virtual long VUHCycleEndTime
        {
            get
            {
                long retVal = 0L;
                rwl.EnterReadLock();
                retVal = vuhCycleEndTime;
                rwl.ExitReadLock();
                return retVal;
            }
        }

        // timer that runs every hour from the first entry into a vuh timezone
        private System.Timers.Timer vuhTimer;
        private bool stopTask = true;

        /// <summary>
        /// Constructor
        /// </summary>
        public VUHCycleTracker(int vuhStartMinuteOfHour, IVUHConsumptionRefresher vuhManager)
        {
            rwl = new ReaderWriterLockSlim();
            this.vuhStartMinuteOfHour = vuhStartMinuteOfHour;
            this.vuhManager = vuhManager;
            initVUHCycle();
        }

        /// <summary>
        /// returns true if given time of consumption is within the vuh cycle
        /// </summary>
        public virtual bool isConsumedDuringCurrentCycle(long timeOfConsumption)
        {
            bool retVal = false;
            rwl.EnterReadLock();
            // The cycle is half-open: a consumption exactly at the end time belongs to the next
            // cycle.
            retVal = vuhCycleStartTime <= timeOfConsumption && timeOfConsumption < vuhCycleEndTime;
            rwl.ExitReadLock();
            return retVal;
        }

        /// <summary>
        /// Sets the VUH Start and end time for first time use
        /// </summary>
        private void initVUHCycle()
        {
            // The constructor and the VUHStartMinute setter can both re-initialise the cycle. The
            // lock keeps their stop, recompute and restart steps from interleaving, and the old
            // timer is stopped before being replaced.
            lock (this)
            {
                LOG.debug("VUHCycleTracker.initVUHCycle()", MESSAGES.getMessage("info.vuh.cycle.init"));
                if (vuhTimer != null)
                {
                    vuhTimer.Stop();
                }
                this.initVUHCycleStartAndEndTimes();
                this.startVUHTimer();
            }
        }

        private void initVUHCycleStartAndEndTimes()
        {
            DateTime now = DateTime.UtcNow;
            int year = now.Year;
            int month = now.Month;
            int day = now.Day;
            int hour = now.Hour;
            int minute = now.Minute;
            // The start minute must be 0 to 59, or this constructor throws
            // ArgumentOutOfRangeException. With start minute 15, a time of 10:40 gives the cycle
            // 10:15 to 11:15, and 10:05 gives 09:15 to 10:15.
            DateTime tempDate = new DateTime(year, month, day, hour, vuhStartMinuteOfHour, 0, DateTimeKind.Utc);
            long startTime;
            long endTime;
            // Before the start minute, the current cycle began in the previous hour. AddHours also
            // handles day and month rollover.
            if (minute < vuhStartMinuteOfHour)
            {
                startTime = tempDate.AddHours(-1).Ticks;
                endTime = tempDate.Ticks;
            }
            else
            {
                startTime = tempDate.Ticks;
                endTime = tempDate.AddHours(1).Ticks;
            }
            // Both bounds are written under one write lock, so readers never see a start from one
            // cycle paired with an end from another.
            rwl.EnterWriteLock();
            vuhCycleStartTime = startTime;
            vuhCycleEndTime = endTime;
            rwl.ExitWriteLock();
            LOG.debug("VUHCycleTracker.initVUHCycleStartAndEndTimes()", MESSAGES.getFormattedMessage("info.vuh.start.end.times", vuhCycleStartTime, vuhCycleEndTime));
        }

        /// <summary>
        /// start the hourly timer that is used to carry forward the vuh cycle
        /// </summary>
        private void startVUHTimer()
        {
            stopTask = false;
            long currentTime = DateTime.UtcNow.Ticks;
            // This is the delay until the current cycle ends, in milliseconds. For example, 35
            // minutes left gives 2,100,000.
            long initialDelay = (vuhCycleEndTime - currentTime) / TimeSpan.TicksPerMillisecond;
            vuhTimer = new System.Timers.Timer((double)initialDelay);
            vuhTimer.Elapsed += new ElapsedEventHandler(firstTimedEvent);
            LOG.debug("VUHCycleTracker.startVUDTimer()", MESSAGES.getFormattedMessage("info.vuh.starting.VUDTimer", initialDelay, ONE_HOUR_PERIOD));
            vuhTimer.Enabled = true;
        }

        /// <summary>
        /// First timed event.
        /// 
        /// Resets the timer to fire every 1 hour instead of the initial delay
        /// Carry forward the vuh cycle times and refresh the online table for display purposes
        /// </summary>
        private void firstTimedEvent(System.Object source, ElapsedEventArgs e)
        {
            // After the first, aligned firing, the timer switches to a fixed one-hour period and
            // the handler is swapped, so the later firings go to nextTimedEvent.
            vuhTimer.Interval = ONE_HOUR_PERIOD;
            vuhTimer.Elapsed -= new ElapsedEventHandler(firstTimedEvent);
            vuhTimer.Elapsed += new ElapsedEventHandler(nextTimedEvent);
            // The flag is checked so that a firing queued after stopVUHTask neither advances the
            // cycle nor triggers a refresh.
            if (!stopTask)
            {
                carryForwardVUHCycle();
                vuhManager.refreshVUHConsumptionMap();
            }
        }

        /// <summary>
        /// Every hour the vuh cycle is recalculated
        /// This in turn kicks off the main vuh consumption process to run
        /// every hour
        /// </summary>
        private void nextTimedEvent(System.Object source, ElapsedEventArgs e)
        {
            if (!stopTask)
            {
                carryForwardVUHCycle();
                vuhManager.refreshVUHConsumptionMap();
            }
        }

        /// <summary>
        /// Carry the vuh cycle forward by 1 hour
        /// </summary>
        private void carryForwardVUHCycle()
        {
            rwl.EnterWriteLock();
            // The new cycle starts exactly where the old one ended, so consecutive cycles stay
            // contiguous without rereading the clock.
            vuhCycleStartTime = vuhCycleEndTime;
            vuhCycleEndTime += (TimeSpan.TicksPerHour);
            rwl.ExitWriteLock();
            LOG.debug("VUHCycleTracker.carryForwardVUHCycle()", MESSAGES.getFormattedMessage("info.vuh.start.end.times", vuhCycleStartTime, vuhCycleEndTime));
        }

        /// <summary>
        /// Method called when vuhManager is closed down
        /// </summary>
        public void stopVUHTask()
        {
            // The flag is set before the timer is stopped, so a handler already running or queued
            // skips its work.
            stopTask = true;
            if (vuhTimer != null)
            {
                vuhTimer.Stop();
            }
        }
    }
}
