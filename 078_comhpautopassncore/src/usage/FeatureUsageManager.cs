using System.Collections.Generic;
using System.Reflection;
using com.hp.autopassn.common.message;
using com.hp.autopassn.common.util;
using com.hp.autopassn.core.license;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.core.trackingstore;
using com.hp.autopassn.exception;
using com.hp.autopassn.exception.core;
using com.hp.autopassn.services.logger;

using Feature = com.hp.autopassn.core.Feature;
using MetricsLock = com.hp.autopassn.core.license.Lock;
using ProductDefinitionStore = com.hp.autopassn.core.pdf.ProductDefinitionStore;
using OSFeature = com.hp.autopassn.core.Feature;

namespace com.hp.autopassn.core.usage
{

using Assembly = System.Reflection.Assembly;
/// <summary>
/// FeatureUsageManager allows users to update and retrieve feature usages 
/// </summary>

using MessageSource = com.hp.autopassn.common.message.MessageImpl;
using MessageFactory = com.hp.autopassn.common.message.MessageFactory;
    /// <summary>
    /// Reads and writes per-feature usage records in the tracking store. Store access is serialised
    /// through one lock object per instance.
    /// </summary>
    public sealed class FeatureUsageManager
    {

    /// <summary>
    /// Stores the Assembly instance of this class.
    /// </summary>
    private static readonly Assembly PACKAGE;

    /// <summary>
    /// Stores the Class name of this class.
    /// </summary>
    private static readonly string CLASS;


    /// <summary>
    /// May be null. Every public operation checks for it first and throws error 5812.
    /// </summary>
    private readonly TrackingStore theFeatureUsageTrackingStore;

    /// <summary>
    /// Stores the MessageSource of AutopassN.
    /// </summary>
    private static MessageSource MESSAGES;

    /// <summary>
    /// Logs messages from the class to the configured logs.
    /// </summary>
    private static Logger LOG;

    /// <summary>
    /// Stores the Autopass Group of this instance.
    /// </summary>
    private string m_autopassGroup;



    /// <summary>
    /// Caches, per product context, the feature set and node type taken from the product
    /// definition, so the definition store is read only once per context.
    /// </summary>
    private Dictionary<string, Tuple<HashSet<OSFeature>, int>> thePDFeatureSetNodeTypeMap;

    /// <summary>
    /// Lock object
    /// </summary>
    private readonly object LockObject = new object();

    /// <summary>
    /// Static initialization block.
    /// </summary>
    static FeatureUsageManager()
    {
      PACKAGE = typeof(AutopassN).Assembly;
      CLASS = typeof(FeatureUsageManager).FullName;
      MESSAGES = MessageFactory.getMessageSource(PACKAGE);

      LOG = Logger.getLogger(CLASS);

    }

    /// <summary>
    /// Initializes a new instance of the <see cref="FeatureUsageManager"/> class.
    /// </summary>
    public FeatureUsageManager(TrackingStore argTrackingStore, string argAutopassGroup)
    {
      theFeatureUsageTrackingStore = argTrackingStore;
      m_autopassGroup = argAutopassGroup;
      thePDFeatureSetNodeTypeMap = new Dictionary<string, Tuple<HashSet<OSFeature>, int>>();
    }

    /// <summary>
    /// Checks and throws exeception if feature usage tracking store is not present
    /// </summary>

    private void checkFeatureUsageTrackingStore()
    {
      if (theFeatureUsageTrackingStore == null)
      {
        throw new TrackingStoreAccessException(new ErrorDetails()
        {
          ErrorCode = 5812,
          ErrorMessage = MESSAGES.getMessage("exception.feature.usage.tracking.store.unavailable"),
        });
      }
    }

    /// <summary>
    /// Updates the usage for a given feature and lock in feature usage store.
    /// Throws Exception if the feature is not available in the given product context
    /// </summary>
    /// <param name="argProductContext"> the product context </param>
    /// <param name="argFeature"> Feature object </param>
    /// <param name="argLock"> lock to be used </param>
    /// <param name="argCapacity"> the capacity to be added</param>
    public void updateFeatureUsage(string argProductContext, OSFeature argFeature, MetricsLock argLock, long argCapacity)
    {
      // A null feature or lock makes this method a silent no-op.
      if (argFeature != null && argLock != null)
      {

        checkFeatureUsageTrackingStore();

        Tuple<HashSet<OSFeature>, int> featureSetNodeTypeTuple = getFeatureSetNodeType(argProductContext);
        HashSet<OSFeature> featureSet = featureSetNodeTypeTuple.K;

        if (featureSet.Contains(argFeature))
        {
            int nodeType = featureSetNodeTypeTuple.V;
          string featureStr = LicenseUtility.buildFeatureString(argFeature);
          string existingFeatureUsageStr = null;

          // Read, modify and write all happen inside one write transaction under the instance
          // lock, so concurrent updates to the same feature cannot lose each other's changes.
          lock (LockObject)
          {
            try
            {
              theFeatureUsageTrackingStore.beginTransaction(MODE.WRITE);
              existingFeatureUsageStr = theFeatureUsageTrackingStore.get(featureStr);
              // A record that fails its signature check throws here. The transaction is still
              // ended in the finally block.
              FeatureUsageElement usageElement = new FeatureUsageElement(featureStr, existingFeatureUsageStr);
              usageElement.updateUsage(nodeType, argLock, argCapacity);
              // The whole record is rewritten with a freshly computed signature.
              theFeatureUsageTrackingStore.put(featureStr, usageElement.getUsageString());
            }
            finally
            {
              theFeatureUsageTrackingStore.endTransaction();
            }
          }
        }
        else
        {
          string errMessage = MESSAGES.getMessage("exception.feature.not.found.in.pdfile");
          LOG.error("FeatureUsageManager.updateFeatureUsage", errMessage);
          throw new AutopassNException(7037, errMessage);
        }
      }
    }

    /// <summary>
    /// Fetches the usage from the feature usage store against a given lock.
    /// Throws exception if the supplied feature is not present in the given product context
    /// </summary>
    /// <param name="argProductContext"> the product context </param>
    /// <param name="argFeature"> the Feature object </param>
    /// <param name="argLock"> the lock object </param>
    /// <returns>FeatureUsageDetails object </returns>
    public FeatureUsageDetails getFeatureUsage(string argProductContext, OSFeature argFeature, MetricsLock argLock)
    {
      // Stays null when the feature or lock argument is null.
      FeatureUsageDetails usageDetails = null;
      if (argFeature != null && argLock != null)
      {
        checkFeatureUsageTrackingStore();

        Tuple<HashSet<OSFeature>, int> featureSetNodeTypeTuple = getFeatureSetNodeType(argProductContext);
        HashSet<OSFeature> featureSet = featureSetNodeTypeTuple.K;

        if (featureSet.Contains(argFeature))
        {
            int nodeType = featureSetNodeTypeTuple.V;
          // Rejects a lock that does not have exactly one value, and fills an empty value with
          // this host's details. Wildcards are not checked on reads.
          argLock = FeatureUsageUtility.checkAndProcessLock(nodeType, argLock, false );       
          string featureStr = LicenseUtility.buildFeatureString(argFeature);
          string usageDetailsStr = null;
          lock (LockObject)
          {
            try
            {
              theFeatureUsageTrackingStore.beginTransaction(MODE.READ);
              usageDetailsStr = theFeatureUsageTrackingStore.get(featureStr);
            }
            finally
            {
              theFeatureUsageTrackingStore.endTransaction();
            }
          }
          // Parsing and signature checking happen outside the lock, on the string already read.
          FeatureUsageElement usageElement = new FeatureUsageElement(featureStr, usageDetailsStr);


          Tuple<Dictionary<MetricsLock, long>, long> usageTuple = usageElement.getUsage(nodeType, argLock);

          usageDetails = new FeatureUsageDetails(argFeature, usageTuple.K, usageTuple.V);
        }
        else
        {
          string errMessage = MESSAGES.getMessage("exception.feature.not.found.in.pdfile");
          LOG.error("FeatureUsageManager.getFeatureUsage", errMessage);
          throw new AutopassNException(7037, errMessage);
        }
      }
      return usageDetails;
    }


    /// <summary>
    /// Not synchronised. Calls from different threads may both miss the cache and build the entry
    /// twice, which the ContainsKey guard below tolerates.
    /// </summary>
    private Tuple<HashSet<OSFeature>, int> getFeatureSetNodeType(string argProductContext)
    {
      Tuple<HashSet<OSFeature>, int> featureSetNodeTypeTuple = null;
      if (thePDFeatureSetNodeTypeMap.ContainsKey(argProductContext))
      {
          featureSetNodeTypeTuple = thePDFeatureSetNodeTypeMap[argProductContext];
      }
      else
      {
        ProductDefinitionStore pdStore = ProductDefinitionStore.Instance;

        ProductDefinition prodDef = pdStore.getProductDefinition(argProductContext);

        List<Feature> pdFeatureList = prodDef.Features;

        HashSet< OSFeature> featureSet =  new HashSet<OSFeature>();
        foreach (Feature pdFeature in pdFeatureList)
        {
            featureSet.Add(new OSFeature(pdFeature.FeatureID, pdFeature.FeatureVersion, pdFeature.Explicit));
        }

        int nodeType = FeatureUsageUtility.determineNodeType(prodDef);

        featureSetNodeTypeTuple = new Tuple<HashSet<OSFeature>, int>(featureSet, nodeType);

        // Guards against adding the same key twice if the entry appeared in the meantime.
        if(!thePDFeatureSetNodeTypeMap.ContainsKey(argProductContext))
            thePDFeatureSetNodeTypeMap.Add(argProductContext, featureSetNodeTypeTuple);
      }
      return featureSetNodeTypeTuple;
    }

    /// <summary>
    /// Clears the feature usage store
    /// </summary>
      public void  clearFeatureUsageStore()
      {
          checkFeatureUsageTrackingStore();


          lock (LockObject)
          {
              try
              {
                  theFeatureUsageTrackingStore.beginTransaction(MODE.WRITE);
                  theFeatureUsageTrackingStore.clear();
              }
              catch (TrackingStoreAccessException storeExc)
              {
                  LOG.debug("clearFeatureUsageStore", MESSAGES.getMessage("exception.feature.usage.store.clear.exception"), storeExc);
                  // Rethrows after logging. The transaction is still ended in the finally block.
                  throw storeExc;
              }
              finally
              {
                  theFeatureUsageTrackingStore.endTransaction();
              }
          }
      }

    }
}
