/*
 * Periodically scans one autopass group's floating and commuter license stores and removes each
 * license whose expiry check fails, skipping the clock-tamper license. The constructor reads an
 * optional minute frequency from the group's configuration. call() then starts a timer that runs
 * run at once and on that period, and requestStop disposes it. run carries leftover time between
 * passes in static state, so floating licenses without clock expiry get an elapsed-seconds value
 * before their check. removeExpiredLicense does the same scan once, without lock or carry-over,
 * and only while stopTask is false.
 */
using System;
using System.Threading;
using System.Collections.Generic;


using com.hp.autopassn.services.logger;
using com.hp.autopassn.common.task.scheduler;
using com.hp.autopassn.common.interfaces;

using com.hp.autopassn.core.license;
using com.hp.autopassn.core.notify;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.license.server;
using LicenseStore = com.hp.autopassn.core.license.server.LicenseStore;
using com.hp.autopassn.core.license.commuter;

using com.hp.autopassn.util;


namespace com.hp.autopassn.core.config.scheduler
{
    /// <summary>
    /// The timer, the running flag and the carried ticks are static and shared by every instance,
    /// while the group, frequency and lock belong to each instance.
    /// </summary>
    public class LicenseRemovalAfterExpiry : ICallable, RequestStop
    {
        /// <summary>
        /// frequency
        /// </summary>
        public static long DEFAULT_LICENSE_REMOVAL_AFTER_EXPIRY_FREQUENCY_FREQUENCY = 2; // 2 seconds;
        private static readonly String CLASS = typeof(LicenseRemovalAfterExpiry).FullName;
        /// <summary>
        /// A later call() on any instance replaces this reference, and requestStop on any instance
        /// disposes whichever timer was stored last.
        /// </summary>
        public static System.Threading.Timer stateTimer = null;
        TimerCallback licRemoveTimerCallBack = null;
        private static com.hp.autopassn.services.logger.Logger LOG =
            com.hp.autopassn.services.logger.Logger.getLogger(CLASS);

        private bool stopTask = true;
        private String m_autopassGroup;
        /// <summary>
        /// Minutes between runs. -1 means not configured, and any value of 0 or below makes call()
        /// use the 2-second default.
        /// </summary>
        private long m_license_removal_after_expiry_frequency = -1;

        /// <summary>
        /// Set while a pass is in progress so that overlapping timer ticks return at once. Being
        /// static, it also skips ticks of instances for other groups during that pass.
        /// </summary>
        private static volatile bool isTimerTaskRunning = false;
        /// <summary>
        /// Milliseconds a pass ran beyond its last in-loop sample plus the 2-second default, added
        /// into the next pass's elapsed-seconds value.
        /// </summary>
        private static long ticksElapsed = 0;
        private Object lockObj = new Object();

        public LicenseRemovalAfterExpiry(String argAutopassGroup)
        {
            m_autopassGroup = argAutopassGroup;
            checkForLicenseRemovalAfterExpirySchedulerFrequency();
        }

        private void checkForLicenseRemovalAfterExpirySchedulerFrequency()
        {
            // The constructor calls this method, so the group's configuration must be loadable
            // when the object is built.
            String licenseRemovalAfterExpiryFrequency = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData().getValue("autopassn.license.client.licenseremovalafterexpiry.frequency.in.mins");

            if (!String.IsNullOrEmpty(licenseRemovalAfterExpiryFrequency) && !String.IsNullOrWhiteSpace(licenseRemovalAfterExpiryFrequency))
            {
                // On failure, long.TryParse writes 0 into the field, so a value such as "abc" ends
                // as 0 and call() uses the default. A null or blank value leaves -1.
                if (!long.TryParse(licenseRemovalAfterExpiryFrequency, out m_license_removal_after_expiry_frequency))
                    LOG.info("checkForLicenseRemovalAfterExpirySchedulerFrequency", "Invalid value provided: " + licenseRemovalAfterExpiryFrequency + ". Default scheduler frequency will be used");
            }
        }

        /**
         * This method is for canceling the License Removal Scheduler Gracefully.
         * Once called, the pending tasks exits gracefully and end the thread. This
         * method just trigger the cancellation of next Thread.
         */	
        public void requestStop()
        {
            // Timer.Dispose stops further ticks but does not wait for a pass already running.
            // Clearing the reference lets a later call() start a new timer.
            this.stopTask = true;
            if (stateTimer != null)
            {
                stateTimer.Dispose();
                stateTimer = null;
            }
        }

        public void call()
        {
            licRemoveTimerCallBack = new System.Threading.TimerCallback(run);
            if (m_license_removal_after_expiry_frequency > 0)
            {
                // Due time 0 makes the first pass run immediately. The period converts minutes to
                // milliseconds, e.g. "5" gives 5*60*1000 = 300,000 ms.
                stateTimer = new System.Threading.Timer(licRemoveTimerCallBack, null, 0, m_license_removal_after_expiry_frequency * 60 * 1000);
                LOG.info("LicenseRemovalAfterExpiry:Call()", "removeExpiredLicense scheduler started with " + m_license_removal_after_expiry_frequency + " Mins frequency.");
            }
            else
            {
                // Fallback period of 2 * 1000 = 2,000 ms, also starting immediately.
                stateTimer = new System.Threading.Timer(licRemoveTimerCallBack, null, 0, DEFAULT_LICENSE_REMOVAL_AFTER_EXPIRY_FREQUENCY_FREQUENCY * 1000);
                LOG.info("LicenseRemovalAfterExpiry:Call()", "removeExpiredLicense scheduler started with default " + DEFAULT_LICENSE_REMOVAL_AFTER_EXPIRY_FREQUENCY_FREQUENCY + " secs frequency.");
            }
        }

        public void run(object o)
        {
            // A tick that arrives while a pass is still scanning is dropped, not queued.
            if (isTimerTaskRunning)
            {
                return;
            }

            bool bLockTaken = false;
            // Monitor.Enter sets bLockTaken only once the lock is held, so the finally block
            // releases only a lock that was actually taken.
            Monitor.Enter(lockObj, ref bLockTaken);

            isTimerTaskRunning = bLockTaken;

            // For local time elapse calculation
            long timeDiff = 0;
            long initTime = AutopassNDate.dateTimeInEpocMillis(DateTime.Now);
            long currentTime;
            long totTimeElapsed;
            // Changes ends for local time elapse calculation

            try
            {
                LicenseStore objLicStore = ConfigurationManager.getConfiguration(m_autopassGroup).getFloatingLicenseStore();
                List<License> lList = objLicStore.getAllLicenses();
                
                

                foreach (License lic in lList)
                {
                    License checkLicense = (License)lic;
                    /*Exclude clock tamper license */
                    if (checkLicense.FeatureID != ClockTamper.CLOCK_TAMPER_FEATURE_ID)
                    {
                        // Check for License elapse
                        if (checkLicense is FloatingLicense)
                        {
                            FloatingLicense floatLic = (FloatingLicense)checkLicense;
                            if (!floatLic.ClockExpiryEnabled)
                            {
                                // Calculate additional time elapsed
                                long expTimeInSecs = LicenseRemovalAfterExpiry.DEFAULT_LICENSE_REMOVAL_AFTER_EXPIRY_FREQUENCY_FREQUENCY;

                                // First validate ticks elapsed
                                if (ticksElapsed > 0)
                                {
                                    // Adds whole seconds carried from the previous pass. Integer
                                    // division drops the remainder, e.g. 1,800 ms adds 1.
                                    expTimeInSecs += (ticksElapsed / 1000);
                                }

                                // Resampled for each such license. Only the last value survives,
                                // and the finally block uses it.
                                timeDiff = AutopassNDate.dateTimeInEpocMillis(DateTime.Now) - initTime;
                                if (timeDiff > 0)
                                {
                                    expTimeInSecs += (timeDiff / 1000);
                                }

                                // Example: 3,000 ms carried and 1,500 ms spent so far give 2 + 3 +
                                // 1 = 6 seconds. This is set before the expiry check below.
                                floatLic.ElapsedTimeInSeconds = expTimeInSecs;

                            }
                        }

                        // A license failing the check is removed from the floating store with the
                        // EXPIRY action.
                        if (!LicenseUtility.validateExpDate(checkLicense))
                        {
                            objLicStore.removeLicense(checkLicense, FloatingLicenseStatusManager.LicenseAction.EXPIRY);
                        }
                    }
                }


                // reset the ticksElapsed
                ticksElapsed = 0;

                CommuterLicenseStore objCommLicStore = ConfigurationManager.getConfiguration(m_autopassGroup).getCommuterLicenseStore();
                // The commuter store may be absent. Its licenses get only the expiry check, with
                // no elapsed-time update.
                if (objCommLicStore != null)
                {
                    lList = objCommLicStore.getAllLicenses();

                    foreach (License lic in lList)
                    {
                        License checkLicense = (License)lic;
                        /*Exclude clock tamper license */
                        if (checkLicense.FeatureID != ClockTamper.CLOCK_TAMPER_FEATURE_ID)
                        {
                            if (!LicenseUtility.validateExpDate(checkLicense))
                            {
                                objCommLicStore.removeLicense(checkLicense, FloatingLicenseStatusManager.LicenseAction.EXPIRY);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure ends this pass and is only logged. The timer keeps firing, so the
                // next tick scans again.
                LOG.error("LicenseRemovalAfterExpiry.run", e.ToString());
            }
            finally
            {

                // The carry-over is recomputed only if some license set timeDiff above zero.
                // Otherwise ticksElapsed stays as reset after the floating loop, or keeps its old
                // value if an exception skipped that reset.
                currentTime = AutopassNDate.dateTimeInEpocMillis(DateTime.Now);

                // Time Elapsed calculation
                if (timeDiff > 0)
                {
                    totTimeElapsed = currentTime - initTime;
                               
                    // Example: a 5,000 ms pass whose last sample was 1,200 ms carries 5,000 -
                    // 1,200 - 2,000 = 1,800 ms. A pass of 2,000 ms or less carries nothing.
                    if (totTimeElapsed > (LicenseRemovalAfterExpiry.DEFAULT_LICENSE_REMOVAL_AFTER_EXPIRY_FREQUENCY_FREQUENCY * 1000))
                        ticksElapsed = totTimeElapsed - timeDiff - (LicenseRemovalAfterExpiry.DEFAULT_LICENSE_REMOVAL_AFTER_EXPIRY_FREQUENCY_FREQUENCY * 1000); // Extra time elapsed
                    else
                        ticksElapsed = 0;
                }

                // The lock is released before the flag is cleared, and only the pass that took the
                // lock clears the flag.
                if (bLockTaken)
                {
                    Monitor.Exit(lockObj);
                    // Reset flag to allow timer to call once again
                    isTimerTaskRunning = false;
                }

                LOG.debug("LicenseRemovalAfterExpiry.run() : Total time taken", (currentTime - initTime).ToString());
                LOG.debug("LicenseRemovalAfterExpiry.run() : tickdifference", timeDiff.ToString());
                LOG.debug("LicenseRemovalAfterExpiry.run() : ticksElapsed", ticksElapsed.ToString());

            }

        }

        /// <summary>
        /// Each floating license's elapsed value here is 2 seconds plus whole seconds since this
        /// call began. Failures are logged and swallowed, so callers see no exception.
        /// </summary>
        public void removeExpiredLicense()
        {
            if (!stopTask)
            {
                try
                {

                    long initTime = AutopassNDate.currentTimeMillis();
                    
                    LicenseStore objLicStore = ConfigurationManager.getConfiguration(m_autopassGroup).getFloatingLicenseStore();
                    List<License> lList = objLicStore.getAllLicenses();

                    foreach (License lic in lList)
                    {
                        License checkLicense = (License)lic;
                        /*Exclude clock tamper license */
                        if (checkLicense.FeatureID != ClockTamper.CLOCK_TAMPER_FEATURE_ID)
                        {
                            if (checkLicense is FloatingLicense)
                            {
                                FloatingLicense floatLic = (FloatingLicense)checkLicense;
                                if (!floatLic.ClockExpiryEnabled)
                                {
                                    // Calculate additional time elapsed
                                    long expTimeInSecs = LicenseRemovalAfterExpiry.DEFAULT_LICENSE_REMOVAL_AFTER_EXPIRY_FREQUENCY_FREQUENCY;
                                    long timeDiff = AutopassNDate.currentTimeMillis() - initTime;
                                    if (timeDiff > 0)
                                    {
                                        expTimeInSecs += (timeDiff / 1000);
                                    }

                                    floatLic.ElapsedTimeInSeconds = expTimeInSecs;
                                }

                            }

                            if (!LicenseUtility.validateExpDate(checkLicense))
                            {
                                objLicStore.removeLicense(checkLicense, FloatingLicenseStatusManager.LicenseAction.EXPIRY);
                            }
                        }
                    }

                    CommuterLicenseStore objCommLicStore = ConfigurationManager.getConfiguration(m_autopassGroup).getCommuterLicenseStore();
                    if (objCommLicStore != null)
                    {
                        lList = objCommLicStore.getAllLicenses();

                        foreach (License lic in lList)
                        {
                            License checkLicense = (License)lic;
                            /*Exclude clock tamper license */
                            if (checkLicense.FeatureID != ClockTamper.CLOCK_TAMPER_FEATURE_ID)
                            {
                                if (!LicenseUtility.validateExpDate(checkLicense))
                                {
                                    objCommLicStore.removeLicense(checkLicense, FloatingLicenseStatusManager.LicenseAction.EXPIRY);
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    LOG.error("LicenseRemovalAfterExpiry.run", e.ToString());
                }
            }
        }
    }
}
