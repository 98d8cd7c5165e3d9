/*
 * Watches license state for one autopass group and turns the differences between successive
 * license snapshots into feature activation, capacity-change and expiry events. The constructor
 * records which features the product definition marks explicit, takes a baseline snapshot from the
 * group's license handler and starts a background worker. Each event handed to notifyAutopassEvent
 * goes onto a small queue. The worker takes it, rebuilds the snapshot, compares it with the stored
 * one, queues any resulting events on the event manager and then keeps the new snapshot as the
 * baseline. stopListenerTask ends the worker by clearing its loop flag and interrupting it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.license;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.exception;
using com.hp.autopassn.services.logger;

namespace com.hp.autopassn.core.events
{
    public class AutopassFeatureEventListener : AutopassEventListener
    {
        private AutopassEventManager autopassEventManager;
        private string autopassGroup;
        private string productDefinitionPath;
        /// <summary>
        /// License handler from the group's configuration, fetched once in the constructor;
        /// buildFeatureDetailsMap reads both the explicit and the implicit license lists from it.
        /// </summary>
        private LicenseHandler aLicHandler = null;
        /// <summary>
        /// Shared by all instances and filled once by the static constructor, then passed as the
        /// filter argument to every getLicenseDetailSet call.
        /// </summary>
        private static Lock wildCardLock = new Lock();
        private Thread theWorkerThread;
        /// <summary>
        /// Bounded to two pending events, so Add blocks the notifying thread while two events are
        /// already waiting. The worker does not read the event objects; each one only triggers a
        /// fresh snapshot comparison.
        /// </summary>
        private BlockingCollection<AutopassEvent> featureChangeEventQueue = new BlockingCollection<AutopassEvent>(2);
        /// <summary>
        /// Snapshot from the previous comparison, or from the constructor, keyed by feature. After
        /// construction only the worker thread reads and replaces it.
        /// </summary>
        private IDictionary<Feature,License> origFeatureDetailsMap = null;
        /// <summary>
        /// Features the product definition marks explicit; membership here decides whether
        /// activation and expiry events get the explicit or the implicit event type.
        /// </summary>
        private HashSet<Feature> explicitFeatureSet = new HashSet<Feature>();
        /// <summary>
        /// Loop condition of the worker: run keeps going while this is true, and stopListenerTask
        /// sets it to false.
        /// </summary>
        private bool stopTask = true;

        private static readonly Logger LOG = Logger.getLogger(typeof(AutopassFeatureEventListener).FullName);

        /// <summary>
        /// Keys 1, 2 and 4 receive their values before any instance exists, so every snapshot query
        /// uses the same filter.
        /// </summary>
        static AutopassFeatureEventListener()
        {
            wildCardLock.putValue(1, "*.*.*.*");
            wildCardLock.putValue(2, "any");
            wildCardLock.putValue(4, "any");
        }

        /// <summary> 
        /// Creates a new AutopassFeatureEventListener
        /// </summary>
        /// <param name="argAutopassEventManager"> The Event Manager to which the listener is created </param>
        /// <param name="argProductDefinition"> The product definition </param>
        /// <param name="argProductDefinitionPath"> The product definition file path </param>
        /// <param name="argAutopassGroup"> The auto pass group to which this listener is attached </param>
        public AutopassFeatureEventListener(AutopassEventManager argAutopassEventManager, ProductDefinition argProductDefinition, String argProductDefinitionPath, String argAutopassGroup)
        {
            autopassEventManager = argAutopassEventManager;
            productDefinitionPath = argProductDefinitionPath;
            autopassGroup = argAutopassGroup;
            aLicHandler = ConfigurationManager.getConfiguration(autopassGroup).getLicenseHandler();

            //Build an explicit feature set.
            buildExplicitFeatureSet(argProductDefinition);

            //start the capacity event listener thread
            stopTask = true;
            // The baseline snapshot is built before Start, so the worker's first comparison always
            // has a map to compare against rather than null.
            theWorkerThread = new Thread(new ThreadStart(this.run));
            // A background thread, so it does not keep the process alive if stopListenerTask is
            // never called.
            theWorkerThread.IsBackground = true;
            origFeatureDetailsMap = buildFeatureDetailsMap();
            theWorkerThread.Start();

        }

        /// <summary>       
        /// Listener thread loop that takes events off the events queue
        /// </summary>
        public void run()
        {
             try
             {
                // stopTask is only checked after Take returns. A worker blocked in Take is
                // therefore ended by the interrupt from stopListenerTask, which makes Take throw
                // ThreadInterruptedException.
                while (stopTask)
                {
                    // Blocks until an event is queued; the event itself is discarded and serves
                    // only as a trigger.
                    AutopassEvent aEvent = featureChangeEventQueue.Take();
                    checkForFeatureChanges();
                }
            }
            catch (ThreadInterruptedException) 
            {
                // Only ThreadInterruptedException is caught here, and catching it ends the thread.
                LOG.debug( "AutopassFeatureEventWorkerThread.run()","Feature Capacity Event listener thread is interrupted.");
            }
        }

        /// <summary>
        /// Collects the explicit features of the product definition.
        /// </summary>
        /// <param name="argProductDefinition"></param>
        private void buildExplicitFeatureSet(ProductDefinition argProductDefinition)
        {
            // Uses the two-argument Feature constructor, while the snapshot keys built in
            // buildFeatureDetailsMap also carry the explicit flag.
            List<com.hp.autopassn.core.Feature> feaList = argProductDefinition.Features;
            foreach (com.hp.autopassn.core.Feature eachFeature in feaList)
            {
                if (eachFeature.IsExplicit)
                {
                    explicitFeatureSet.Add(new Feature(eachFeature.FeatureID, eachFeature.FeatureVersion));
                }
            }
        }

        /// <summary>
        /// Adds events to the queue for processing
        /// </summary>
        /// <param name="argAnAutopassEvent">The event that is queued </param>
        public void notifyAutopassEvent(AutopassEvent argAnAutopassEvent)
        {
            try
            {
                // The event is added only when the worker's ThreadState is anything other than
                // Running; Add may block while the queue already holds two events.
                if (theWorkerThread.ThreadState != ThreadState.Running)
                {
                    featureChangeEventQueue.Add(argAnAutopassEvent);
                }
            }
            catch (Exception)
            {
                // Any exception from the state check or from Add interrupts the worker and waits
                // for it to finish, which stops further snapshot comparisons.
                LOG.info("stopTask()","Stopping the Feature Capacity Event listener thread...");
                try
                {
                    theWorkerThread.Interrupt();
                    theWorkerThread.Join();
                }
                catch (ThreadInterruptedException)
                {
                    LOG.debug("AutopassFeatureEventWorkerThread.notifyAutopassEvent()", "theWorkerThread interruption exception");
                }
                
            }
        }

        /// <summary>
        /// Stops this listener thread
        /// </summary>
        public void stopListenerTask()
        {
            LOG.debug("stopTask()","Stopping the Feature Capacity Event listener thread...");
            try
            {
                // Cleared before the interrupt. Interrupt wakes a worker blocked in Take, and Join
                // then waits until run has returned.
                stopTask = false;
                theWorkerThread.Interrupt();
                theWorkerThread.Join();
            }
            catch (ThreadInterruptedException)
            {
                LOG.debug("AutopassFeatureEventWorkerThread.stopListenerTask()", "theWorkerThread interruption exception");
            }
        }

        /// <summary>
        /// Check for the feature capacity changes and iterate through the capacity listener rules defined for that feature.
        /// </summary>
        private void checkForFeatureChanges() 
        {
            // listeningToContract tracks explicit activation listeners and listeningToNonContract
            // tracks implicit ones; each event family is checked separately.
            bool listeningToContract = autopassEventManager.isListeningTo(EventType.EXPLICIT_FEATURE_ACTIVATION);
            bool listeningToNonContract = autopassEventManager.isListeningTo(EventType.IMPLICIT_FEATURE_ACTIVATION);
            bool isListeningForFeaturePurchaseEvent = listeningToContract || listeningToNonContract;
            bool isListeningForExplicitFeatureExpiry = autopassEventManager.isListeningTo(EventType.EXPLICIT_FEATURE_EXPIRY);
            bool isListeningForImplicitFeatureExpiry = autopassEventManager.isListeningTo(EventType.IMPLICIT_FEATURE_EXPIRY);
            bool isListeningForFeatureExpiryEvent = isListeningForExplicitFeatureExpiry || isListeningForImplicitFeatureExpiry;
            bool isListeningForFeatureCapacityChangedEvent = autopassEventManager.isListeningTo(EventType.FEATURE_CAPACITY_CHANGED);

            // With no interested listeners the snapshot is neither rebuilt nor replaced, so a
            // later comparison is made against the older baseline.
            if (isListeningForFeaturePurchaseEvent || isListeningForFeatureCapacityChangedEvent || isListeningForFeatureExpiryEvent)
            {
                IDictionary<Feature, License> newFeatureDetailsMap = buildFeatureDetailsMap();
                
                if (isListeningForFeaturePurchaseEvent || isListeningForFeatureCapacityChangedEvent)
                {
                    foreach (KeyValuePair<Feature, License> newDetailEntry in newFeatureDetailsMap)
                    {
                        Feature aNewFeature = newDetailEntry.Key;
                        License newFeatureDetailRecord = newDetailEntry.Value;
                        License origFeatureDetailRecord = null;
                        // A feature absent from the baseline leaves origFeatureDetailRecord null.
                        origFeatureDetailsMap.TryGetValue(aNewFeature, out origFeatureDetailRecord);
                        // A missing old record or one at zero capacity counts as an activation. In
                        // the else branch prvCapacity is therefore nonzero, which keeps the later
                        // division by prvCapacity defined.
                        if (origFeatureDetailRecord == null || origFeatureDetailRecord.CapacityLong == 0)
                        {
                            //This means it is a new feature capability which is getting available for the first time or it was not available in the previously read system snapshot
                            if (isListeningForFeaturePurchaseEvent)
                            {
                                //Create the Event Type
                                EventType anEventType = (EventType)(explicitFeatureSet.Contains(aNewFeature) ? EventType.EXPLICIT_FEATURE_ACTIVATION : EventType.IMPLICIT_FEATURE_ACTIVATION);
                                // An activation is queued only when someone listens for that
                                // specific kind; for example, an implicit feature yields nothing
                                // when only explicit activation listeners exist.
                                if ((anEventType.Equals(EventType.EXPLICIT_FEATURE_ACTIVATION) && listeningToContract) || (anEventType.Equals(EventType.IMPLICIT_FEATURE_ACTIVATION) && listeningToNonContract))
                                {
                                    // The FEATURE_TYPE value is chosen from the feature's
                                    // isExplicit flag.
                                    FeatureActivationEvent anAutopassEvent = new FeatureActivationEvent(anEventType, autopassGroup, autopassEventManager.getProductCode(), autopassEventManager.getProductVersion(), autopassEventManager.getProductDescription(), aNewFeature.FeatureID, aNewFeature.FeatureVersion,(FEATURE_TYPE) (aNewFeature.isExplicit()?1:0), aNewFeature, null);
                                    autopassEventManager.queueEvent(anAutopassEvent);
                                }
                            }
                        }
                        else
                        {
                            if (isListeningForFeatureCapacityChangedEvent)
                            {
                                try
                                {
                                    // The read lock guards the manager's rule map during lookup
                                    // and iteration, and the finally releases it even if building
                                    // or queueing the event throws.
                                    autopassEventManager.featureCapacityChangeListenerReadLock();
                                    IDictionary<Feature, HashSet<FeatureChangePercentListener>> anEventRuleMap = autopassEventManager.FeatureCapacityChangeListenerMap;
                                    HashSet<FeatureChangePercentListener> anEventRuleSet = null;
                                    anEventRuleMap.TryGetValue(aNewFeature, out anEventRuleSet);

                                    // Features without registered percent rules produce no
                                    // capacity events.
                                    if (anEventRuleSet != null)
                                    {

                                        //Compare the capacities and build the event if it changed
                                        long newCapacity = newFeatureDetailRecord.CapacityLong;
                                        long prvCapacity = origFeatureDetailRecord.CapacityLong;

                                        // Equal capacities produce nothing, and a drop to zero is
                                        // left to the expiry pass below.
                                        if (newCapacity != prvCapacity && newCapacity != 0)
                                        {
                                            // The percent is rounded away from zero. From 3 to 4
                                            // gives 33.33, ceiling 34; from 3 to 2 gives -33.33,
                                            // floor -34; from 200 to 250 gives exactly 25.
                                            double divisionResult = ((double)(newCapacity - prvCapacity) / prvCapacity) * 100;
                                            int changePercent = (int) (divisionResult > 0 ? Math.Ceiling(divisionResult) : Math.Floor(divisionResult));

                                            // Created only when a rule matches. Being a HashSet,
                                            // it collapses a listener registered under several
                                            // matching rules into one entry.
                                            HashSet<AutopassEventListener> listenerSet = null;

                                            foreach (FeatureChangePercentListener anEventRule in anEventRuleSet)
                                            {
                                                int ruleChangePercent = anEventRule.getPercentChange();
                                                AutopassEventListener listener = anEventRule.getFeatureCapacityChangeEventListener();

                                                // Negative rules watch decreases and fire when the
                                                // change is at or below them: rule -20 fires for -25
                                                // but not for -10. Zero and positive rules fire when
                                                // the change is at or above them, so a rule of 0
                                                // fires for any increase.
                                                if (ruleChangePercent < 0)
                                                {
                                                    if (changePercent <= ruleChangePercent)
                                                    {
                                                        if (listenerSet == null)
                                                        {
                                                            listenerSet = new HashSet<AutopassEventListener>();
                                                        }
                                                        listenerSet.Add(listener);
                                                    }
                                                }
                                                else
                                                {
                                                    if (changePercent >= ruleChangePercent)
                                                    {
                                                        if (listenerSet == null)
                                                        {
                                                            listenerSet = new HashSet<AutopassEventListener>();
                                                        }
                                                        listenerSet.Add(listener);
                                                    }
                                                } 
                                            }

                                                // One event per feature carries every matching
                                                // listener, and no event is queued when no rule
                                                // matched.
                                                if (listenerSet != null)
                                                {
                                                    FeatureCapacityChangedEvent anAutopassEvent = new FeatureCapacityChangedEvent(EventType.FEATURE_CAPACITY_CHANGED, autopassGroup, autopassEventManager.getProductCode(), autopassEventManager.getProductVersion(), autopassEventManager.getProductDescription(), aNewFeature.FeatureID, aNewFeature.FeatureVersion, (FEATURE_TYPE) (aNewFeature.isExplicit()?1:0), aNewFeature, prvCapacity, newCapacity, null, listenerSet);
                                                    autopassEventManager.queueEvent(anAutopassEvent);
                                                }
                                           
                                        }
                                    }

                                }
                                finally
                                {
                                  autopassEventManager.featureCapacityChangeListenerReadUnlock();
                                }
                            }
                        }
                    }
                }

                if (isListeningForFeatureExpiryEvent)
                {
                    // Iterates the old baseline, so a feature that vanished from the new snapshot
                    // is still seen. Any feature whose new record is missing or zero is reported,
                    // whatever its old capacity.
                    foreach(KeyValuePair<Feature, License> originalEntry in origFeatureDetailsMap)
                    {
                        Feature aFeature = originalEntry.Key;
                        License updatedFeatureDetail = null;
                        newFeatureDetailsMap.TryGetValue(aFeature, out updatedFeatureDetail);
                        //This means the feature capability has expired.
                        if (updatedFeatureDetail == null || updatedFeatureDetail.CapacityLong == 0)
                        {
                            //Build the event
                            EventType anEventType = (EventType)(explicitFeatureSet.Contains(aFeature) ? EventType.EXPLICIT_FEATURE_EXPIRY : EventType.IMPLICIT_FEATURE_EXPIRY);
                            if ((anEventType.Equals(EventType.EXPLICIT_FEATURE_EXPIRY) && isListeningForExplicitFeatureExpiry) || (anEventType.Equals(EventType.IMPLICIT_FEATURE_EXPIRY) && isListeningForImplicitFeatureExpiry))
                            {
                                FeatureExpiryEvent anAutopassEvent = new FeatureExpiryEvent(anEventType, autopassGroup,autopassEventManager.getProductCode(), autopassEventManager.getProductVersion(), autopassEventManager.getProductDescription(), aFeature.FeatureID, aFeature.FeatureVersion, (FEATURE_TYPE)(aFeature.isExplicit() ? 1 : 0), aFeature, null);
                                autopassEventManager.queueEvent(anAutopassEvent);
                            }
                        }
                    }

                }
                // Replaced only after all passes, so the activation, capacity and expiry checks
                // all compare against the same old snapshot.
                origFeatureDetailsMap = newFeatureDetailsMap;
            }
        }

        /**
         * Gets Feature and License details - involves reading of the licenses
         * of the product definition
         * 
         * @return - Map containing Feature and License details - empty if no
         *         license could be read.
         */
        private IDictionary<Feature, License> buildFeatureDetailsMap()
        {
            List<License> explicitLicenseDetailSet = null;
            List<License> implicitLicenseDetailSet = null;
            IDictionary<Feature, License> allExplicitAndImplicitFeaturesDetailMap = new Dictionary<Feature, License>();
            try
            {
                // Both calls share one try. If the first throws AutopassNException both lists stay
                // null; if the second throws, only the explicit list is set and the map holds
                // explicit records alone.
                explicitLicenseDetailSet = aLicHandler.getLicenseDetailSet(productDefinitionPath, wildCardLock, true);
                implicitLicenseDetailSet = aLicHandler.getLicenseDetailSet(productDefinitionPath, wildCardLock, false);
            }
            catch (AutopassNException)
            {
              //If we cannot read the license - ignore.. this is just to determine the feature and processing continues.
            }

            // Implicit records are processed only inside this block, so the result is empty when
            // no explicit license is returned, even if implicit licenses exist.
            if (explicitLicenseDetailSet != null && explicitLicenseDetailSet.Count > 0)
            {
                allExplicitAndImplicitFeaturesDetailMap = new Dictionary<Feature, License>();
                foreach (License aLicDetailRec in explicitLicenseDetailSet)
                {
                    Feature aFeature = new Feature(aLicDetailRec.FeatureID, aLicDetailRec.FeatureVersion, true);
                    // A later record with an equal key replaces the earlier one, so the last
                    // license listed for a feature wins.
                    if(allExplicitAndImplicitFeaturesDetailMap.ContainsKey(aFeature)) 
                    {
                        allExplicitAndImplicitFeaturesDetailMap[aFeature] = aLicDetailRec;
                    }
                    else
                    {
                         allExplicitAndImplicitFeaturesDetailMap.Add(aFeature, aLicDetailRec);
                    }
                    
                }

                //Proceed to implicit feature records only if the package has implicit features.
                if (implicitLicenseDetailSet != null && implicitLicenseDetailSet.Count > 0)
                {
                    foreach (License aLicDetailRec in implicitLicenseDetailSet)
                    {
                        // Implicit records are added after the explicit ones, so an implicit
                        // record whose key equals an explicit one replaces it.
                        Feature aFeature = new Feature(aLicDetailRec.FeatureID, aLicDetailRec.FeatureVersion, false);
                        if(allExplicitAndImplicitFeaturesDetailMap.ContainsKey(aFeature)) 
                        {
                            allExplicitAndImplicitFeaturesDetailMap[aFeature] = aLicDetailRec;
                        }
                        else
                        {
                            allExplicitAndImplicitFeaturesDetailMap.Add(aFeature, aLicDetailRec);
                        }
                    }
                }
            }

            // Never null: the map is empty when reading fails or when there are no explicit
            // licenses.
            return allExplicitAndImplicitFeaturesDetailMap;
        }
    }
}
