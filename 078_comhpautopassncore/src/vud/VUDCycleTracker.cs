/*
 * Tracks a one-day usage cycle that begins every day at a configured UTC minute of day, and moves
 * it forward with a timer. The constructor and the VUDStartMinute setter both call initVUDCycle,
 * which stops any running timer, computes the current cycle's start and end as DateTime ticks, and
 * starts a timer that fires at the cycle end. Each later firing moves the cycle forward one day
 * and has the refresher rebuild its consumption map. Readers of the bounds take a read lock so
 * they see a start and end written together, and stopVUDTask halts further advancing.
 */
namespace com.hp.autopassn.core.vud {
    using com.hp.autopassn.common.message;
    using com.hp.autopassn.services.logger;
    using System;
    using System.Reflection;
    using System.Threading;

    using ElapsedEventArgs = System.Timers.ElapsedEventArgs;
    using ElapsedEventHandler = System.Timers.ElapsedEventHandler;
    using Timer = System.Timers.Timer;

    public class VUDCycleTracker {

        private static readonly Assembly PACKAGE = typeof(VUDCycleTracker).Assembly;
        private static readonly string CLASS = typeof(VUDCycleTracker).FullName;
        private static MessageImpl MESSAGES = MessageFactory.getMessageSource();
        private static Logger LOG = Logger.getLogger(CLASS);
        private readonly String NAMESPACE;

        public virtual int VUDStartMinute {
            get { return vudStartMinuteOfDay; }
            set {
                LOG.debug("VUDCycleTracker.VUDStartMinute(...)",
                          MESSAGES.getFormattedMessage("info.vud.start.minute.set", vudStartMinuteOfDay));
                this.vudStartMinuteOfDay = value;
                // Setting the minute rebuilds the current cycle at once and replaces the running
                // timer.
                initVUDCycle();
            }
        }

        /// <summary>
        /// The value is in DateTime ticks (100 ns units), not milliseconds.
        /// </summary>
        public virtual long VUDCycleStartTime {
            get { 
                long result = 0;

                rwl.EnterReadLock();
                result = vudCycleStartTime;
                rwl.ExitReadLock();

                return result;
            }
        }
        public virtual long VUDCycleEndTime
        {
            get
            {
                long result = 0;
                rwl.EnterReadLock();
                result = vudCycleEndTime;
                rwl.ExitReadLock();
                return result;
            }
        }

        //----------------------------------------
        //  INSTANCE FIELDS
        //----------------------------------------

        private long vudCycleStartTime;

        /// <summary>
        /// This is in milliseconds because it serves as a System.Timers.Timer interval, unlike the
        /// tick-based cycle bounds.
        /// </summary>
        private const long ONE_DAY_PERIOD = 1000 * 60 * 60 * 24; // One day in miliseconds

        private long vudCycleEndTime; // just represents start time + 1 day for now.

        /// <summary>
        /// Minute of day in UTC. Values 0 to 1439 map to 00:00 through 23:59; larger values make
        /// the DateTime constructor throw ArgumentOutOfRangeException, since the hour would exceed
        /// 23.
        /// </summary>
        private volatile int vudStartMinuteOfDay;

        private VUDConsumptionRefresher vudManager;

        private System.Threading.ReaderWriterLockSlim rwl;

        //----------------------------------------
        //  CONSTRUCTOR
        //----------------------------------------

        public VUDCycleTracker(int vudStartMinuteOfDay, VUDConsumptionRefresher vudManager) {
            rwl = new ReaderWriterLockSlim();
            this.vudStartMinuteOfDay = vudStartMinuteOfDay;
            this.vudManager = vudManager;
            initVUDCycle();
        }
        //----------------------------------------
        //  INSTANCE METHODS
        //----------------------------------------

        public virtual Boolean isConsumedDuringCurrentCycle(long timeOfConsumption) {
            bool result = false;
            rwl.EnterReadLock();
            // The range is half-open, so a consumption exactly at the end tick belongs to the next
            // cycle. The argument must be in ticks.
            result= (vudCycleStartTime <= timeOfConsumption) && (timeOfConsumption < vudCycleEndTime);
            rwl.ExitReadLock();
            return result;
        }

        private void initVUDCycle() {
            // Locking makes the stop, recompute and restart steps run as one unit per tracker.
            lock (this) {
                LOG.debug("VUDCycleTracker.initVUDCycle()", MESSAGES.getMessage("info.vud.cycle.init"));
                // The old timer is stopped before the field is replaced, so it no longer advances
                // the cycle.
                if (vudTimer != null) {
                    vudTimer.Stop();
                }
                initVUDCycleStartAndEndTimes();
                startVUDTimer();
            }
        }

        private void initVUDCycleStartAndEndTimes() {
            var currentDateTime = System.DateTime.UtcNow;
            
            int currentYear = currentDateTime.Year;
            int currentMonth = currentDateTime.Month;
            int currentDay = currentDateTime.Day;
            int currentHour = currentDateTime.Hour;
            int currentMin = currentDateTime.Minute;
            var currentMins = currentHour * 60 + currentMin;

            // Example: minute 90 gives hour 1 and minute 30, which is 01:30 UTC today.
            int usedStartMin = this.vudStartMinuteOfDay % 60;
            int usedStartHour = this.vudStartMinuteOfDay / 60;

            var currentVUDStartTime = new System.DateTime(currentYear, currentMonth, currentDay, usedStartHour,
                                                          usedStartMin, 0, // seconds always set to 0
                                                          DateTimeKind.Utc);

            System.DateTime tempVudStartTime, tempVudEndTime;

            // With a start of 01:30 UTC: at 00:45 (45 < 90) the cycle runs from yesterday 01:30 to
            // today 01:30; at 02:00 it runs from today 01:30 to tomorrow 01:30.
            if (currentMins < vudStartMinuteOfDay) {
                tempVudStartTime = currentVUDStartTime.AddDays(-1);
                tempVudEndTime = currentVUDStartTime;
            }
            else {
                tempVudStartTime = currentVUDStartTime;
                tempVudEndTime = currentVUDStartTime.AddDays(1);
            }

            // Both bounds are written under one write lock so readers never see a new start paired
            // with an old end.
            rwl.EnterWriteLock();
            vudCycleStartTime = tempVudStartTime.Ticks;
            vudCycleEndTime = tempVudEndTime.Ticks;
            rwl.ExitWriteLock();

            LOG.debug("VUDCycleTracker.initVUDCycleStartAndEndTimes()",
                      MESSAGES.getFormattedMessage("info.vud.start.end.times", vudCycleStartTime, vudCycleEndTime));
        }

        //This timer starts with the calculated tme interval, and periodicity => start time to End time.
        Timer vudTimer;

        private bool stopTask = true;

        private void startVUDTimer()
        {
            stopTask = false;
            long tNow = System.DateTime.UtcNow.Ticks;

            // There are 10,000 ticks per millisecond, so this is the time in milliseconds until
            // the cycle end, where the first firing lands.
            long difference = (vudCycleEndTime-tNow)/(10*1000);

            vudTimer = new Timer(difference);
            vudTimer.Elapsed += new ElapsedEventHandler(firstTimedEvent);
            LOG.debug("VUDCycleTracker.startVUDTimer()",
                      MESSAGES.getFormattedMessage("info.vud.starting.VUDTimer", difference, ONE_DAY_PERIOD));
            // A System.Timers.Timer has AutoReset true by default, so it keeps firing at its
            // interval after the first event.
            vudTimer.Enabled = true;
        }

        //Switches the timer to a 1 day interval and hands further events to nextTimedEvent.
        private void firstTimedEvent(object source, ElapsedEventArgs e)
        {
            // From here on the timer fires once a day, which matches the cycle length.
            vudTimer.Interval = ONE_DAY_PERIOD;// change the time interval to complete the next cycles.
            // Removing a freshly made delegate works because delegates compare equal by target and
            // method.
            vudTimer.Elapsed -= new ElapsedEventHandler(firstTimedEvent);
            vudTimer.Elapsed += new ElapsedEventHandler(nextTimedEvent);
            
            // The flag lets stopVUDTask suppress an event that was already raised.
            if (!stopTask)
            {
                carryForwardVUDCycle();
                vudManager.refreshVUDConsumptionMap();
            }


        }
        //This is the same as firstTimedEvent after the first event.
        private void nextTimedEvent(object source, ElapsedEventArgs e)
        {
            if (!stopTask)
            {
                carryForwardVUDCycle();
                vudManager.refreshVUDConsumptionMap();
            }
            
        }

        private void carryForwardVUDCycle() {
            rwl.EnterWriteLock();
            vudCycleStartTime = vudCycleEndTime;
            // The new start takes the old end, so cycles stay contiguous; 864,000,000,000 ticks is
            // 24 hours.
            vudCycleEndTime = vudCycleEndTime + 864000000000; // 24 * 60 * 60 * 10 * 1000 * 1000 tickcount for 1 day period
            rwl.ExitWriteLock();
            LOG.debug("VUDCycleTracker.carryForwardVUDCycle()",
                      MESSAGES.getFormattedMessage("info.vud.start.end.times", vudCycleStartTime, vudCycleEndTime));
        }
        
        //should stop the VUDtimer loop
        public void stopVUDTask()
        {
            // The flag is set before the timer stops, so an Elapsed event still in progress skips
            // advancing.
            stopTask = true;
            if (vudTimer != null)
            {
                vudTimer.Stop();
            }
        }

    }
}
