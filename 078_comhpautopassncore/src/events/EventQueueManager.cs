using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using com.hp.autopassn.common.message;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.config.xml;
using com.hp.autopassn.core.license;
using com.hp.autopassn.exception.license;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.util;

namespace com.hp.autopassn.core.events
{
	/// <summary>
	/// This class provides methods to manage events and hand over to appropriate event handlers
	/// </summary>
	internal class EventQueueManager
	{
		/// <summary>
		/// Assembly used to look up the message source.
		/// </summary>
		///
		/// <remarks>
		/// This field does not need synchronization because we initialized here and never updated.
		/// </remarks>
		///
		/// <since>2.6.0.0</since>
		private static readonly Assembly PACKAGE = typeof(EventQueueManager).Assembly;

		/// <summary>
		/// Class name for logging
		/// </summary>
		///
		/// <remarks>
		/// This field does not need synchronization because we initialized here and never updated.
		/// </remarks>
		///
		/// <since>2.6.0.0</since>
		private static readonly string CLASS = typeof(EventQueueManager).FullName;


		/// <summary>
		/// Message source to use
		/// </summary>
		///
		/// <remarks>
		/// This object does not need synchronization because we initialized here and never updated.
		///  MessageImpl has internal synchronization.
		/// </remarks>
		///
		/// <since>2.6.0.0</since>
		private static MessageImpl MESSAGES = MessageFactory.getMessageSource(PACKAGE);

		/// <summary>
		/// Logger instance to use
		/// </summary>
		///
		/// <remarks>
		/// This object does not need synchronization because we initialized here and never updated.
		/// Logger has internal synchronization.
		/// </remarks>
		///
		/// <since>2.6.0.0</since>
		private static Logger LOG = Logger.getLogger(CLASS);


		/// <summary>
		/// Thread safe queue implementation.
		/// </summary>
		///
		/// <remarks>
		///System.Collections.Concurrent.BlockingCollection is internally synchronized.
		/// </remarks>
		///
		/// <since>2.6.0.0</since>
		private static BlockingCollection<AutopassEvent> blockingEventQueue = new BlockingCollection<AutopassEvent>();

		/// <summary>
		/// Lock object, used for ensuring only one instance of this class is created.
		/// </summary>
		///
		/// <remarks>
		/// This is only used as lock object.
		/// </remarks>
		///
		/// <since>2.6.0.0</since>
		private static volatile object lockObject = new object();

		/// <summary>
		/// A flag for VM to let it know when this thread can be shut down.
		/// </summary>
		/// <remarks>
		/// This object does need synchronization because we update from multiple other threads also.
		/// Synchronized using <see cref="#lockObject">lockObject</see>:
		/// it should be shut down only when there are no events in the queue.
		/// </remarks>
		///
		/// <since>2.6.0.0</since>
		private volatile bool shouldShutDown = false;

		/// <summary>
		/// Contains the only instance of <see cref="#EventQueueManager">EventQueueManager</see>.
		/// </summary>
		///
		/// <remarks>
		/// This object does not need synchronization because we initialized in the constructor.
		/// </remarks>
		///
		/// <since>2.6.0.0</since>
		private static volatile EventQueueManager theInstance;

		/// <summary>
		/// Milliseconds in One Minute.
		/// </summary>
		///
		/// <remarks>
		/// This object does not need synchronization because we initialized here and never updated.
		/// </remarks>
		///
		/// @since 3.5.1
		private static int MILLISECS_IN_MIN;

		/// <summary>
		/// Milliseconds in One Second.
		/// </summary>
		///
		/// <remarks>Thie object does not need synchronization because we initialized here and never updated.
		/// </remarks>
		///
		/// @since 3.5.1
		private static int MILLISECS_IN_SEC;

		/// <summary>
		/// IDs of the license that has received notifications
		/// </summary>
		///
		/// <remarks>
		/// This object does not need synchronization because:
		/// - we initialized in the constructor and clear this set, as required.
		/// - This will not be updated from any other thread.
		/// </remarks>
		///
		/// <since>2.6.0.0</since>
		private HashSet<String> notifiedPreExpiryLicenseSet;

		/// <summary>
		/// IDs of the license that has received notifications
		/// </summary>
		///
		/// <remarks>
		/// This object does not need synchronization because:
		/// - we initialized in the constructor and clear this set, as required.
		/// - This will not be updated from any other thread.
		/// </remarks>
		///
		/// <since>2.6.0.0</since>
		private HashSet<String> notifiedExpiredLicenseSet;

		/// <summary>
		/// IDs of the license that has received notifications
		/// </summary>
		///
		/// <remarks>
		/// This object does not need synchronization because:
		/// - we initialized in the constructor and clear this set, as required.
		/// - This will not be updated from any other thread.
		/// </remarks>
		///
		/// <since>2.6.0.0</since>
		private HashSet<String> notifiedPostExpiryLicenseSet;

		/// <summary>
		/// Contains the licnese expiration check time.
		/// </summary>
		///
		/// <remarks>
		/// This object is only updated from the event notifier thread.
		/// </remarks>
		///
		/// <since>4.00.0315</since>
		private static long lastLicenseExpiryCheckTime;

		/// <summary>
		/// Contains number of milliseconds to wait in between license expiration checks.
		/// </summary>
		///
		/// <remarks>
		/// This object does not need synchronization because we initialized in static block and NEVER update it.
		/// </remarks>
		///
		/// <since>4.00.0315</since>
		private static int WAIT_TIME_BETWEEN_LICENSE_EXPIRY_CHECKS;

		/// <summary>
		/// Contains the limit past which we won't notify the LICENSE_EXPIRED event.
		/// </summary>
		///
		/// <remarks>
		/// This object does not need synchronization because we initialized here and never update it.
		/// </remarks>
		///
		/// <since>4.00.0315</since>
		private static int LICENSE_EXPIRY_TIME_LIMIT;

		/// <summary>
		/// AutoResetEvent object used for synchronization.
		/// </summary>
		///
		/// <remarks>
		/// We are using a static variable for this. The DisposeService makes sure that the EventNotifierThread is finished before it initializes
		///  this variable. There for no one will wait on this variable after that. But new thread started also us this variable. This can
		/// result into deadlock only if DisposeService completes before the new thread started. With required synchronization, DisposeService
		/// will be done only at the applcation is uninstalled or upgraded. ANd after that, no one calls started AutoPass. So deadlock will
		/// not occur.
		/// </remarks>
		///
		/// <since>4.00.0323</since>
		private static volatile AutoResetEvent autoEvent = new AutoResetEvent(true);

		public static AutoResetEvent AutoEvent
		{
			get
			{
				return autoEvent;
			}
			set
			{
				EventQueueManager.autoEvent = value;
			}
		}

		/// <summary>
		/// Reference to the event notifier thread.
		/// </summary>
		private Thread eventNotifierThread;

		/// <summary>
		/// Initializes this class.
		/// </summary>
		///
		/// <since>2.6.0.0</since>
		static EventQueueManager()
		{
			// With these values checks run every 60000 ms and the expired event window is 3600000
			// ms, one hour.
			MILLISECS_IN_SEC = 1000;
			MILLISECS_IN_MIN = 60 * MILLISECS_IN_SEC;
			WAIT_TIME_BETWEEN_LICENSE_EXPIRY_CHECKS = MILLISECS_IN_MIN;
			LICENSE_EXPIRY_TIME_LIMIT = 60 * MILLISECS_IN_MIN;
		}

		/// <summary>
		/// Default private constructor, to restrict creation of objects.
		/// </summary>
		///
		/// <since>2.6.0.0</since>
		private EventQueueManager()
		{
			// Constructing the singleton starts the notifier thread at once.
			runEvent();
		}

		/// <summary>
		/// Thread for executing run event.
		/// </summary>
		///
		/// <since>4.00.0323</since>
		private void runEvent()
		{
			eventNotifierThread = new Thread(new ThreadStart(run));
			this.notifiedPreExpiryLicenseSet = new HashSet<string>();
			this.notifiedExpiredLicenseSet = new HashSet<string>();
			this.notifiedPostExpiryLicenseSet = new HashSet<string>();
			// The lock and the three sets must exist before Start, since the thread reads them in
			// checkforLicenseExpiry.
			this.notificationLock = new Object();
			// As a background thread it does not keep the process alive if shutDown is never
			// called.
			eventNotifierThread.IsBackground = true;
			eventNotifierThread.Start();
		}

		private Object notificationLock = null;

		/// <summary>
		/// Get the only instance of this class, <see cref="#EventQueueManager">EventQueueManager</see> .
		/// </summary>
		///
		/// <returns>
		/// ACTUAL instance.
		/// </returns>
		///
		/// <since>2.6.0.0</since>
		public static EventQueueManager getInstance()
		{
			// Double checked locking: the volatile read skips the lock once the instance exists,
			// and the second read inside the lock stops two threads from each starting a notifier
			// thread.
			EventQueueManager tInstance = EventQueueManager.theInstance;
			if (tInstance == null)
			{
				lock (EventQueueManager.lockObject)
				{
					tInstance = EventQueueManager.theInstance;
					if (tInstance == null)
					{
						tInstance = EventQueueManager.theInstance = new EventQueueManager();
					}
				}
			}
			return tInstance;
		}

		/// <summary>
		/// Callback for running this thread.
		/// </summary>
		///
		/// <since>2.6.0.0</since>
		private void run()
		{
			long currentTimeMillis;
			AutopassEvent localAutopassEvent;

			while (!shouldShutDown)
			{
				// The time is in milliseconds since 0001-01-01 UTC. lastLicenseExpiryCheckTime
				// starts at 0, so the first loop always checks.
				currentTimeMillis = DateTime.UtcNow.Ticks / TimeSpan.TicksPerMillisecond;

				if ((currentTimeMillis - lastLicenseExpiryCheckTime) >= WAIT_TIME_BETWEEN_LICENSE_EXPIRY_CHECKS)
				{
					checkforLicenseExpiry();
					// The check time is stored after the check, so a slow check pushes the next
					// one later by its own length.
					lastLicenseExpiryCheckTime = currentTimeMillis;
				}

				localAutopassEvent = null;

				try
				{
					// A wait of at most one minute keeps the expiry check running when no events
					// arrive.
					blockingEventQueue.TryTake(out localAutopassEvent, WAIT_TIME_BETWEEN_LICENSE_EXPIRY_CHECKS);
					// Note: If time out occurs (no event has occurred), the blockingEventQueue.TryTake () will return false.
				}
				catch (Exception e)
				{
					LOG.debug("EventNotifier.run", e.Message);
				}

				if (localAutopassEvent != null)
				{
					if (!shouldShutDown)
					{
						// Resetting before handing off makes shutDown's WaitOne block until the
						// worker calls Set in its finally.
						EventQueueManager.AutoEvent.Reset();
						notifyListeners(localAutopassEvent);
					}
				}
			}

			// Events left in the queue are drained and dropped, never delivered.
			if (shouldShutDown)
			{
				//to clean up events in queue.
				while (blockingEventQueue.Count > 0)
				{
					localAutopassEvent = null;
					blockingEventQueue.TryTake(out localAutopassEvent);
				}
			}
		}

		/// <summary>
		/// Checks the licenses of all groups for coming, current and past expiry and queues the corresponding events.
		/// </summary>
		///
		/// <since>3.5.1</since>
		private void checkforLicenseExpiry()
		{

			IDictionary<string, ConfigurationBean> groupInfoMap = ConfigurationManager.getGroupInformation();
			ICollection<string> collection = groupInfoMap.Keys;
			// The keys are copied to a list so the loop does not enumerate the live key
			// collection.
			List<string> listOfDict = collection.ToList<string>();

			for (int j = 0; j < listOfDict.Count; j++)
			{
				String localAutopassGroup = listOfDict[j];

				if (localAutopassGroup != null)
				{
					ConfigurationBean localConfiguration = groupInfoMap[listOfDict[j]];

					if (localConfiguration != null)
					{
						ConfigurationManager localConfigurationManager = localConfiguration.getConfigurationManager();

						if (localConfigurationManager != null)
						{
							LicenseStore localLicenseStore = localConfigurationManager.LicenseStore;
							List<AutopassEventManager> eventManagerList = localConfiguration.getAllAutopassEventManagers();

							foreach (AutopassEventManager localEventManager in eventManagerList)
							{
								bool isPreExpiryEventListenning = localEventManager.isListeningTo(EventType.LICENSE_ABOUT_TO_EXPIRE);
								bool isExpiredEventListenning = localEventManager.isListeningTo(EventType.LICENSE_EXPIRY);
								bool isPostExpiryEventListenning = localEventManager.isListeningTo(EventType.LICENSE_JUST_EXPIRED);

								// The license store is only read for managers that listen to at
								// least one of the three expiry types.
								if (isPreExpiryEventListenning || isExpiredEventListenning || isPostExpiryEventListenning)
								{
									List<License> licenseList = null;

									try
									{
										licenseList = localLicenseStore.getLicenses();
									}
									catch (LicenseStoreException)
									{
										// ignore
									}
									catch (ThreadInterruptedException)
									{
										// ignore
									}

									if (licenseList != null && licenseList.Count > 0)
									{
										XMLProductConfigurationManager configMan = localConfiguration.getXMLProductConfigurationManager();
										long preExpiryNotificationCutomMinutes = 0L;
										long postExpiryNotificationCustomMinutes = 0L;
										List<License> preExpiringLicenseList = null;
										List<License> expiryLicenseList = null;
										List<License> postExpiringLicenseList = null;

										try
										{
											// The configured value is in minutes and is turned
											// into milliseconds here, e.g. 30 gives 1800000. The
											// default is used as returned; if reading fails the
											// value stays 0, which turns pre expiry notices off.
											preExpiryNotificationCutomMinutes = (configMan != null) ? (configMan.getLicensePreExpiryNotificationTime()
														* EventQueueManager.MILLISECS_IN_MIN)
													: DefaultValues.getDefaultPreLicenseExpiryNotificationMinutes();
										}
										catch (Exception)
										{
											// ignore		
										}

										try
										{
											// Converted the same way as the pre expiry window; a
											// value of 0 turns post expiry notices off.
											postExpiryNotificationCustomMinutes = (configMan != null) ? (configMan.getLicensePostExpiryNotificationTime()
														* EventQueueManager.MILLISECS_IN_MIN)
													: DefaultValues.getDefaultPostLicenseExpiryNotificationMinutes();

										}
										catch (Exception)
										{
											// ignore
										}

										// The event time uses local time, while the window checks
										// below use UTC.
										long localEventEventTimeMillis = AutopassNDate.dateTimeInEpocMillis(DateTime.Now);
										DateTime time = DateTime.UtcNow; // since the endDate and preExpiryStart are in UTCcalenderinMillis and we need to compute current time also in UTC.
										long currentTimeMillisUTC = AutopassNDate.dateTimeInEpocMillis(time); // In Epoc millis here.

										lock (notificationLock)
										{
											foreach (License license in licenseList)
											{
												long extExpiryDate = license.ExtExpiryDate;

												// Licenses with this expiry value are skipped and
												// never raise expiry events.
												if (extExpiryDate != 900703L)
												{
													// The expiry is in seconds on the license's epoch
													// and is shifted to Unix epoch milliseconds to
													// compare with UTC now.
													long endDate = (extExpiryDate - AutopassNDate.DifferenceInEpochInSeconds) * EventQueueManager.MILLISECS_IN_SEC;

													//use endDate UTC because current time and also in UTC

													if (isPreExpiryEventListenning && preExpiryNotificationCutomMinutes != 0)
													{
														// A signature is notified only once until the set is
														// cleared, so the check every minute does not repeat
														// events.
														bool isLicenseExist = notifiedPreExpiryLicenseSet.Contains(license.Signature);

														// The window runs from endDate minus the lead time
														// up to endDate, excluding endDate itself.
														if (!isLicenseExist && (endDate - preExpiryNotificationCutomMinutes) <= currentTimeMillisUTC && currentTimeMillisUTC < endDate)
														{
															if (preExpiringLicenseList == null)
															{
																preExpiringLicenseList = new List<License>();
															}

															preExpiringLicenseList.Add(license);
															notifiedPreExpiryLicenseSet.Add(license.Signature);
															// continue skips the expired and post expiry checks
															// for this license on this pass; that needs no extra
															// care, since those windows start at endDate and
															// this one ends before it.
															continue;
														}
													}

													if (isExpiredEventListenning)
													{
														lock (notifiedPreExpiryLicenseSet)
														{
															bool isLicenseExist = notifiedExpiredLicenseSet.Contains(license.Signature);

															// The expired notice only fires within one hour
															// after endDate, so licenses found later get no such
															// event.
															if (!isLicenseExist && endDate <= currentTimeMillisUTC && currentTimeMillisUTC <= (endDate + EventQueueManager.LICENSE_EXPIRY_TIME_LIMIT))
															{
																if (expiryLicenseList == null)
																{
																	expiryLicenseList = new List<License>();
																}

																expiryLicenseList.Add(license);
																notifiedExpiredLicenseSet.Add(license.Signature);
															}
														}
													}

													if (isPostExpiryEventListenning && postExpiryNotificationCustomMinutes != 0)
													{
														bool isLicenseExist = notifiedPostExpiryLicenseSet.Contains(license.Signature);

														// This runs on its own window and set, so one
														// license can raise both the expired and the post
														// expiry event on the same pass.
														if (!isLicenseExist && endDate <= currentTimeMillisUTC && currentTimeMillisUTC <= (endDate + postExpiryNotificationCustomMinutes))
														{
															if (postExpiringLicenseList == null)
															{
																postExpiringLicenseList = new List<License>();
															}

															postExpiringLicenseList.Add(license);
															notifiedPostExpiryLicenseSet.Add(license.Signature);
														}

													}
												}
											}
										}

										// generate events
										if (preExpiringLicenseList != null)
										{
											// Licenses are grouped by feature, so one event is
											// queued for each feature and holds all its licenses.
											IDictionary<Feature, List<License>> aMap = LicenseUtility.computeFeatureLicenseListMap(preExpiringLicenseList);
											foreach (KeyValuePair<Feature, List<License>> entry in aMap)
											{
												KeyValuePair<Feature, List<License>> anEntry = entry;
												Feature feature = anEntry.Key;
												List<License> localLicenseList = anEntry.Value;

												LicenseEvent licenseExpireAboutEvent = new LicenseEvent(EventType.LICENSE_ABOUT_TO_EXPIRE,
														localAutopassGroup, localEventManager.getProductCode(), localEventManager.getProductVersion(),
														localEventManager.getProductDescription(), feature.FeatureID, feature.FeatureVersion, localLicenseList,
														(Lock)null);
												licenseExpireAboutEvent.setEventTimeMillis(localEventEventTimeMillis);
												localEventManager.queueEvent(licenseExpireAboutEvent);
											}
										}

										if (expiryLicenseList != null)
										{
											IDictionary<Feature, List<License>> aMap = LicenseUtility.computeFeatureLicenseListMap(expiryLicenseList);
											foreach (KeyValuePair<Feature, List<License>> entry in aMap)
											{
												KeyValuePair<Feature, List<License>> anEntry = entry;
												Feature feature = anEntry.Key;
												List<License> localLicenseList = anEntry.Value;

												LicenseEvent licenseExpireEvent = new LicenseEvent(EventType.LICENSE_EXPIRY, localAutopassGroup,
														localEventManager.getProductCode(), localEventManager.getProductVersion(), localEventManager.getProductDescription(),
														feature.FeatureID, feature.FeatureVersion, localLicenseList, (Lock)null);
												licenseExpireEvent.setEventTimeMillis(localEventEventTimeMillis);
												localEventManager.queueEvent(licenseExpireEvent);
											}
										}

										if (postExpiringLicenseList != null)
										{
											IDictionary<Feature, List<License>> aMap = LicenseUtility.computeFeatureLicenseListMap(postExpiringLicenseList);
											foreach (KeyValuePair<Feature, List<License>> entry in aMap)
											{
												KeyValuePair<Feature, List<License>> anEntry = entry;
												Feature feature = anEntry.Key;
												List<License> localLicenseList = anEntry.Value;

												LicenseEvent licensePostExpiryEvent = new LicenseEvent(EventType.LICENSE_JUST_EXPIRED, localAutopassGroup,
														localEventManager.getProductCode(), localEventManager.getProductVersion(), localEventManager.getProductDescription(),
														feature.FeatureID, feature.FeatureVersion, localLicenseList, (Lock)null);
												licensePostExpiryEvent.setEventTimeMillis(localEventEventTimeMillis);
												localEventManager.queueEvent(licensePostExpiryEvent);
											}
										}
									}
								}
							}
						}
					}
				}
			}

		}

		/// <summary>
		/// Adds a new event in the queue.
		/// </summary>
		///
		/// <param name="anAutopassEvent">
		/// event to be added in the queue
		/// </param>
		///
		/// <since>2.6.0.0</since>
		public void queueEvent(AutopassEvent anAutopassEvent)
		{
			// After shutdown starts, new events are dropped silently.
			if (!shouldShutDown)
				blockingEventQueue.TryAdd(anAutopassEvent);
		}

		/// <summary>
		/// Notification helper method. This starts those required threads with approp params.
		/// </summary>
		///
		/// <param name="anAutopassEvent">
		/// Event to be notified.
		/// </param>
		///
		/// <since>2.6.0.0</since>
		private void notifyListeners(AutopassEvent anAutopassEvent)
		{
			AutopassEvent localAutopassEvent = anAutopassEvent;

			ThreadPool.QueueUserWorkItem(new WaitCallback(mainWorkerStateInfo =>
				{
					try
					{
						EventType eventType = localAutopassEvent.getEventType();
						String autopassGroup = localAutopassEvent.getAutopassGroup();
						String productCode = localAutopassEvent.getProductCode();
						String productVersion = localAutopassEvent.getProductVersion();

						// This is checked on the pool thread, so events taken before shutdown may
						// still be skipped.
						if (shouldShutDown)
						{
							return;
						}

						// This can block in five second retries until the group's configuration
						// exists or shutDown is asked; AutoEvent stays reset during that wait.
						ConfigurationBean configurationBean = getConfigurationBean(autopassGroup);
						if (configurationBean == null)
						{
							return;
						}
						AutopassEventManager autopassEventManager = configurationBean.getAutopassEventManagerPerProductInfo(productCode, productVersion);
						List<IPAddress> inetAddressList = autopassEventManager.getFilteredHostInetAddresses();
						localAutopassEvent.setEventGeneratedSystemInetAdresses(inetAddressList);

						// Capacity change events carry their own listener set rather than using
						// the manager's registered listeners.
						if (eventType.Equals(EventType.FEATURE_CAPACITY_CHANGED))
						{
							FeatureCapacityChangedEvent featureCapacityChangedEvent = (FeatureCapacityChangedEvent)localAutopassEvent;
							HashSet<AutopassEventListener> listeners = featureCapacityChangedEvent.getListenerSet();
							if (listeners != null && listeners.Count > 0)
							{
								foreach (AutopassEventListener listener in listeners)
								{
									AutopassEventListener localListener = listener;

									if (localListener != null)
									{
										// Each listener runs on its own pool thread and its
										// exceptions are swallowed, so one failing listener cannot
										// stop the others.
										ThreadPool.QueueUserWorkItem(new WaitCallback(featCapChgStateInfo =>
											{
												try
												{
													localListener.notifyAutopassEvent(featureCapacityChangedEvent);
												}
												catch (Exception)
												{
													// ignore
												}
											}));
									}
								}
							}
						}
						else
						{
							try
							{
								// The read lock covers only taking and queuing the listeners, not
								// the calls to them, which happen later on other threads.
								autopassEventManager.eventTypeListenerReadLock();
								HashSet<AutopassEventListener> listeners = autopassEventManager.getListeners(eventType);
								if (listeners != null && listeners.Count > 0)
								{
									foreach (AutopassEventListener listener in listeners)
									{
										AutopassEventListener localListener = listener;

										if (localListener != null)
										{
											ThreadPool.QueueUserWorkItem(new WaitCallback(stateInfo =>
												{
													try
													{
														localListener.notifyAutopassEvent(localAutopassEvent);
													}
													catch (Exception)
													{
														// ignore
													}
												}));
										}
									}
								}
							}
							finally
							{
								autopassEventManager.eventTypeListenerReadUnlock();
							}
						}
					}
					finally
					{
						// Set runs in finally so shutDown's WaitOne is released even when the
						// notification throws.
						EventQueueManager.AutoEvent.Set();
					}
				}));
		}

		/// <summary>
		/// This method returns the ConfigurationBean for the corresponding autopass group.
		/// This method will return after the configuration object is successfuly populated from the configuration store.
		/// 
		/// However, if the configuration object cannot be retrieved successfully (when there is NO DATA in the configuration store), 
		/// this method will sleep for 5 seconds and the retry is attempted to get the configuration.
		/// In this scenario (when there is NO DATA in the configuration store), this method WILL NOT RETURN any data ( a valid ConfigurationBean)
		/// until the end user does the required configuration. 
		/// 
		/// Events cannot be generated when there is no configuration information in the configuration. Therefore,
		/// when we are notifying the events to its registered lisners, the process is suspended until the end user does the configuration.
		/// 
		/// Note: This method assumes the autopass group is NOT NULL. 
		/// </summary>
		///
		/// <param name="autopassGroup">
		/// Autopass group.
		/// </param>
		///
		/// <returns> The configuration bean for the auotpass group. </returns>
		///
		/// <since>3.5.1</since>
		private ConfigurationBean getConfigurationBean(string autopassGroup)
		{
			// This retries while the configuration is missing, until shutDown is asked; then it
			// returns null.
			ConfigurationBean configuration = ConfigurationManager.getConfiguration(autopassGroup);
			while (configuration == null && !shouldShutDown)
			{
				try
				{
					Thread.Sleep(5000);
				}
				catch (Exception e)
				{
					LOG.error("EventQueueManager.getConfigurationBean", e.Message);
				}
				configuration = ConfigurationManager.getConfiguration(autopassGroup);
			}
			return configuration;
		}

		/// <summary>
		/// Shut down this thread.
		/// </summary>
		///
		/// <since>2.6.0.0</since>
		public static void shutDown()
		{
			if (EventQueueManager.theInstance != null)
			{
				theInstance.shouldShutDown = true;
			}

			// Waits for the worker that is currently handing off listeners. autoEvent starts
			// signalled, so when no worker is running this returns at once.
			autoEvent.WaitOne();

			try
			{
				if (EventQueueManager.theInstance != null)
				{
					// Interrupt cuts short a blocked wait so the thread sees shouldShutDown
					// without waiting out the full minute.
					theInstance.eventNotifierThread.Interrupt();
					theInstance.eventNotifierThread.Join();
				}
			}
			catch (ThreadInterruptedException)
			{
				//ignore
			}
			finally
			{
				// Cleared even on failure so a later getInstance builds a fresh instance with its
				// own thread.
				EventQueueManager.theInstance = null;
			}
		}

		/// <summary>
		/// Clear the set which have ids of license notified when about to expire.
		/// </summary>
		///
		/// <since>3.4.2.1</since>
		public void clearNotifiedPreExpiryLicenseSet()
		{
			lock (notificationLock)
			{
				// Clearing lets licenses already notified raise the about to expire event again on
				// the next check.
				notifiedPreExpiryLicenseSet.Clear();
			}
		}

		/// <summary>
		/// Clear the set which have ids of license notified upon expiry.
		/// </summary>
		///
		/// <since>4.00.0315</since>
		public void clearNotifiedExpiredLicenseSet()
		{
			lock (notificationLock)
			{
				notifiedExpiredLicenseSet.Clear();
			}
		}

		/// <summary>
		/// Clear the set which have ids of license notified upon post expiry.
		/// </summary>
		///
		/// <since>4.00.0315</since>
		public void clearNotifiedPostExpiryLicenseSet()
		{
			lock (notificationLock)
			{
				notifiedPostExpiryLicenseSet.Clear();
			}
		}
	}
}
