using com.hp.autopassn.common.message;
using com.hp.autopassn.core;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.events;
using com.hp.autopassn.core.usage;
using com.hp.autopassn.exception;
using com.hp.autopassn.services.logger;

using System;
using System.Collections.Generic;
using System.Reflection;



namespace com.hp.autopassn.persistence.sync.facilitator
{
	/// <summary>
	/// Query and purge front end over the handler's store; every call except purgeBefore waits
	/// until the store exists.
	/// </summary>
	public class UsageStoreManager
	{
		private static readonly Assembly PACKAGE;
		private static readonly string CLASS;
		private static MessageImpl MESSAGES;
		private static Logger LOG;
		private UsagePersistanceHandler usagePerisistenceHandler;

		static UsageStoreManager()
		{
			// Messages and logger use the ConfigurationManager name, so log entries from this
			// class appear under that category.
			PACKAGE = typeof(ConfigurationManager).Assembly;
			CLASS = typeof(ConfigurationManager).FullName;
			MESSAGES = MessageFactory.getMessageSource();
			LOG = Logger.getLogger(CLASS);
		}

		public UsageStoreManager(UsagePersistanceHandler usagePerisistenceHandler)
		{
			this.usagePerisistenceHandler = usagePerisistenceHandler;
		}

		public List<CustomEvent> retrieveCustomEvents(String argCustomEventType, String argCustomerId, String argUserId, String argModule, String argActivity, DateTime argFrom, DateTime argTo)
		{
			return getUsagePersistenceStore().retrieveCustomEvents(argCustomEventType, argCustomerId, argUserId, argModule, argActivity, argFrom, argTo);
		}

		/// <summary> Retrieves the AutoPass events produced according to the following parameters for filtering the results. If an argument
		/// is either null or an empty string, the filtering for this argument will be disabled.
		/// 
		/// </summary>
		/// <param name="argFeatureSet">
		///            Contains the list of Features
		/// </param>
		/// <param name="argFrom">
		///            The start date for filtering the results
		/// </param>
		/// <param name="argTo">
		///            The end date for filtering the results
		/// </param>
		/// <returns> the list of events </returns>
		/// <seealso cref= AutopassEvent </seealso>

		public List<AutopassEvent> retrieveUsageEvents(HashSet<Feature> argFeatureSet, DateTime argFrom, DateTime argTo, HashSet<EventType> argEventTypeSet)
		{
			return getUsagePersistenceStore().retrieveUsageEvents(argFeatureSet, argFrom, argTo, argEventTypeSet);
		}

		/// <summary> Retrieves the AutoPass events produced according to the following parameters for filtering the results.
		/// 
		/// </summary>
		/// <param name="argLicense">
		///            Contains the list of license strings
		/// </param>
		/// <param name="argFrom">
		///            The start date for filtering the results
		/// </param>
		/// <param name="argTo">
		///            The end date for filtering the results
		/// </param>
		/// <param name="argEventTypeSet">
		///            The set of event types
		/// </param>
		/// <returns> the list of events
		/// </returns>
		/// <seealso cref= AutopassEvent </seealso>
		public List<AutopassEvent> retrieveLicenseUsageEvents(HashSet<String> argLicense, DateTime argFrom, DateTime argTo, HashSet<EventType> argEventTypeSet)
		{
			return getUsagePersistenceStore().retrieveLicenseUsageEvents(argLicense, argFrom, argTo, argEventTypeSet);
		}

		/// <summary> Purges from the database all the events, except the last
		/// <code>argNumberOfRecords</code> ones.
		/// 
		/// </summary>
		/// <param name="argNumberOfRecords">
		///            The number of events to be kept inside the database after
		///            performing the purge.
		/// </param>
		/// <exception cref="AutopassNException">
		///             Thrown in case of error </exception>
		public void purgeOthers(int argNumberOfRecords)
		{
			getUsagePersistenceStore().purgeOthers(argNumberOfRecords);
		}

		/// <summary> Purges from the database all the events older than the specified
		/// date.
		/// 
		/// </summary>
		/// <param name="argDate">
		///            The fixed date: I.e. all events with date less than this one
		///            will be removed from the events
		/// </param>
		/// <exception cref="AutopassNException">
		///             Thrown in case of error </exception>
		public void purgeBefore(DateTime argDate)
		{
			// Unlike the other methods this one does not wait, so it throws NullReferenceException
			// if the store is not yet created.
			usagePerisistenceHandler.getUsagePersistenceStore().purgeBefore(argDate);
		}

		/// <summary>
		/// Method to get the UsagePersistence, waiting until it has been created
		/// </summary>
		public AutoPassUsagePersistence getUsagePersistenceStore()
		{
			while (true)
			{
			if (usagePerisistenceHandler.getUsagePersistenceStore() != null)
			{
				return usagePerisistenceHandler.getUsagePersistenceStore();
			}
			else
			{
				// An exception recorded by the handler ends the wait; otherwise polling continues
				// with no upper limit.
				if (usagePerisistenceHandler.getUsageException() != null)
				{
					throw new AutopassNException(new ErrorDetails()
					{
						CustomMessage = MESSAGES.getMessage("exception.usagedb.notcreated"),
						ErrorCode = 14521,
						ErrorMessage = MESSAGES.getMessage("exception.usagedb.notcreated")
					});
				}
				// Polls once a second in a loop, so a long wait does not deepen the stack.
				System.Threading.Thread.Sleep(1000);
			}
			}
		}
	}

}
