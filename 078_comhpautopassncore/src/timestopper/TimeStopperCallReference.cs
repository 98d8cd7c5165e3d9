/*
 * Runs once as a scheduled task to detect a stalled system clock. It reads the UTC tick count,
 * sleeps three seconds, reads it again, and reports error 8022 through the assigned
 * TimeStopperCallback when both readings match. After the check the task removes itself from the
 * scheduler of its configuration group, so it runs a single time per scheduling.
 * TheTimeStopperCallback must be set before the task runs.
 */
using System.Reflection;
using System.Threading;
using com.hp.autopassn.common.interfaces;
using com.hp.autopassn.common.message;
using com.hp.autopassn.common.task.scheduler;
using com.hp.autopassn.core.config;
using com.hp.autopassn.exception;
using com.hp.autopassn.services.logger;
using System;

namespace com.hp.autopassn.core.timestopper
{
	internal class TimeStopperCallReference : ICallable
	{
		private static readonly Assembly PACKAGE = typeof(TimeStopperCallReference).Assembly;
		
		private static readonly String CLASS;
		
        private static MessageImpl MESSAGES = null;
		
        private static Logger LOG = null;

        private TimeStopperCallback theTimeStopperCallback;

		static TimeStopperCallReference()
		{
			PACKAGE = typeof(TimeStopperCallReference).Assembly;
			CLASS = typeof(TimeStopperCallReference).FullName;
            MESSAGES = MessageFactory.getMessageSource();
            LOG = Logger.getLogger(CLASS);
		}
		
        /// <summary>
        /// Volatile so that a stop requested from another thread is seen by the scheduler thread
        /// that runs call.
        /// </summary>
        private volatile bool stopTask = false;

        private string m_AutopassGroup = null;

        public TimeStopperCallReference(string argAutopassGroup)
        {
            m_AutopassGroup = argAutopassGroup;
        }
		
		public TimeStopperCallback TheTimeStopperCallback
		{
            get { return theTimeStopperCallback; }
            set { theTimeStopperCallback = value; }
		}
		
		public void call()
		{
			// Once requestStop has been called, call does no check and also leaves the task
			// registered with the scheduler.
			if ( !stopTask)
			{
				// After a real 3000 ms sleep the two readings should differ by about 30,000,000
				// ticks of 100 ns each; equal readings mean the clock did not advance.
				long lStartTime = DateTime.UtcNow.Ticks;
                
                System.Threading.Thread.Sleep(3000);
				long lEndTime = DateTime.UtcNow.Ticks;
				
				if (lStartTime == lEndTime)
				{
					String errormsg = MESSAGES.getMessage("exception.config.autopass.timestopper.issue.found");
					ErrorDetails errorDetails = new ErrorDetails();
					errorDetails.ErrorCode=8022;
					errorDetails.ErrorMessage=errormsg;
					errorDetails.CustomMessage=errormsg;
					
					theTimeStopperCallback.onTimeStopperOccured(errorDetails);
				}

                SchedulerStarter starter = ConfigurationManager.getConfiguration(m_AutopassGroup).getSchedulerStarter();
				// Removal passes this instance, so the group's scheduler must hold the same object
				// that was registered.
				starter.removeTask((ICallable)this);
			}
		}

		public void requestStop()
		{
            stopTask = true;
		}
	}
}
