/*
 * Loads a scheduler type by name through reflection when run as a scheduled task, calls its static
 * getInstance with the group name and listener, and stores the resulting scheduler in the group's
 * configuration. The setters must be called before the task runs; the owner passes itself through
 * setReturnTo and is told of the outcome through onUsageConfiguration, with the scheduler
 * (possibly null) and any exception. requestStop sets a flag that makes later runs of call do
 * nothing.
 */
using com.hp.autopassn.common.interfaces;
using com.hp.autopassn.common.message;
using com.hp.autopassn.common.task.scheduler;
using com.hp.autopassn.common.util;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.events;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.core.usage;
using com.hp.autopassn.exception;
using com.hp.autopassn.services.logger;
using System;
using System.Reflection;
namespace com.hp.autopassn.persistence.sync.facilitator
{
	public class SchedulerPersistance : com.hp.autopassn.common.task.scheduler.RequestStop, com.hp.autopassn.common.interfaces.ICallable
	{
		/// <summary>
		/// Set by requestStop and checked only at the start of call, so a run already in progress
		/// is not interrupted.
		/// </summary>
		private bool stopTask = false;
		private static readonly System.Reflection.Assembly PACKAGE = System.Reflection.Assembly.GetAssembly(typeof(SchedulerPersistance));
		private static readonly string CLASS = typeof(SchedulerPersistance).FullName;
		private static com.hp.autopassn.common.message.MessageImpl MESSAGES = com.hp.autopassn.common.message.MessageFactory.getMessageSource();
		private static com.hp.autopassn.services.logger.Logger LOG = com.hp.autopassn.services.logger.Logger.getLogger(CLASS);
		private UsagePersistenceCallBackInterface returnTo = null;
		private string groupName = null;
		private com.hp.autopassn.core.usage.AutoPassScheduler autoPassScheduler = null;
		private string classTypeName = null;
		private com.hp.autopassn.core.events.AutopassEventListener listnerToSynchronize = null;
		private string dataDirectory = null;
		public void setReturnTo(UsagePersistenceCallBackInterface argReturner)
		{
			returnTo = argReturner;
		}
		public void setClassTypeName(string argClassTypeName)
		{
			classTypeName = argClassTypeName;
		}
		public void setGroupName(string argGroupName)
		{
			groupName = argGroupName;
		}
		public void setDataDirectory(string argDataDir)
		{
			dataDirectory = argDataDir;
		}
		public void setListnerToSynchronize(com.hp.autopassn.core.events.AutopassEventListener argListener)
		{
			listnerToSynchronize = argListener;
		}
		public void call()
		{
			if (!stopTask && classTypeName != null && classTypeName != "")
			{
				// Used only as an argument to the warning message built in the catch below.
				string defaultListener = "com.hp.autopass.scheduler.ConfigurationFileWatcherScheduler";
				try
				{
					// Type.GetType with a name that is not assembly-qualified searches only the
					// calling assembly and mscorlib; an unknown name yields null, so the GetMethod
					// call throws and control goes to the catch below.
					System.Reflection.MethodInfo methodToInvoke = System.Type.GetType(classTypeName).GetMethod("getInstance");
					if (ConfigurationFileCheck() || EnvironmentCheck())
					{
						// Invoked with a null target, so getInstance must be static and take the
						// group name and the listener, in that order.
						this.autoPassScheduler = (com.hp.autopassn.core.usage.AutoPassScheduler)methodToInvoke.Invoke(null, new object[]{groupName, listnerToSynchronize});
						ConfigurationManager.getConfiguration(groupName).setAutoPassScheduler(autoPassScheduler);
					}
				}
				catch (System.Exception ex)
				{
					string exceptionMessage = com.hp.autopassn.persistence.sync.facilitator.SchedulerPersistance.MESSAGES.getFormattedMessage("exception.saas.sch.class.no.impl", ex.Message, defaultListener);
					com.hp.autopassn.persistence.sync.facilitator.SchedulerPersistance.LOG.warn("CallBackScheduler.call", exceptionMessage);
					returnTo.onUsageConfiguration(autoPassScheduler, ex);
				}
				returnTo.onUsageConfiguration(autoPassScheduler, null);
			}
		}
		private bool EnvironmentCheck()
		{
			bool result = false;
			// Compared after ToLower, so "TRUE" or "True" pass while "yes" or "1" do not; an unset
			// variable gives false.
			if (System.Environment.GetEnvironmentVariable("SUBSCRIPTION_ENABLED") != null && System.Environment.GetEnvironmentVariable("SUBSCRIPTION_ENABLED").ToLower() == "true")
			{
				result = true;
			}
			return result;
		}
		private bool ConfigurationFileCheck()
		{
			bool result = false;
			return result;
		}
		public void requestStop()
		{
			stopTask = true;
		}
	}
}
