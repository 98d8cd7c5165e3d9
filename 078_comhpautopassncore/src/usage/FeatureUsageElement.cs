using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using com.hp.autopassn.common.message;
using com.hp.autopassn.core.license;
using com.hp.autopassn.exception;
using com.hp.autopassn.services.logger;

using Assembly = System.Reflection.Assembly;
using StringBuilder = System.Text.StringBuilder;
/// <summary>
/// Class to represent Store Element stored in feature Usage Store for a given
/// feature ID and version
/// 
/// </summary>

using MessageSource = com.hp.autopassn.common.message.MessageImpl;
using MessageFactory = com.hp.autopassn.common.message.MessageFactory;

using MetricsLock = com.hp.autopassn.core.license.Lock;


namespace com.hp.autopassn.core.usage
{
    using com.hp.autopassn.common.util;

    /// <summary>
    /// Holds the parsed usage entries of one feature record and rebuilds its signed text form. An
    /// entry is "usage,lock" followed by a tab; the signature follows the last tab.
    /// </summary>
    class FeatureUsageElement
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
      /// Stores the MessageSource of AutopassN.
      /// </summary>
      private static MessageSource MESSAGES;

      /// <summary>
      /// Logs messages from the class to the configured logs.
      /// </summary>
      private static Logger LOG;

      /// <summary>
      /// separator to be used while storing the lock and corresponding usage
      /// </summary>
      private static readonly char CAPACITY_LOCK_SEPARATOR;


      static FeatureUsageElement()
      {
        // Splits one entry into usage and lock. The first comma is the split point, so the usage
        // part must contain no comma.
        CAPACITY_LOCK_SEPARATOR = ',';
        // Ends every entry, including the last one. Signature checking takes everything after the
        // last tab as the signature.
        USAGE_DELIMITER = '\t';
        PACKAGE = typeof(AutopassN).Assembly;
        CLASS = typeof(FeatureUsageUtility).FullName;
        MESSAGES = MessageFactory.getMessageSource(PACKAGE);

        LOG = Logger.getLogger(CLASS);
      }

    /// <summary>
    /// delimiter to be used to separate lock and usage entries
    /// </summary>
    private static readonly char USAGE_DELIMITER;



    /// <summary>
    /// A list rather than a dictionary, so the stored order is kept and the rebuilt string matches
    /// what was signed.
    /// </summary>
    private readonly List<Tuple<MetricsLock, long>> lockCapacityList = new List<Tuple<MetricsLock, long>>();

    private string featureStr;

    private int featureId;

    private string featureVersion;

    /// <summary>
    /// Parses the passed featureStr and usageStr to store feature and corresponding usage details 
    /// </summary>
    /// <param name="featureStr"> featureid:featureversion </param>
    /// <param name="usageStr">
    ///            usage and lock separated by comma, each entry followed by a tab,
    ///            and signature added at the end in the form USAGE,LOCK(tab)SIGNATURE </param>
    /// <exception cref="AutopassNException"> on signature mismatch </exception>
    public FeatureUsageElement(string featureStr, string usageStr)
    {
        // A null usage string means the feature has no record yet. The element then starts empty
        // and no signature is checked.
        if (usageStr != null)
        {
            // The signature is checked before any parsing, so a tampered record is rejected as a
            // whole and never half-loaded.
            if (!checkSignature(featureStr, usageStr))
            {
                String errorMessage = MESSAGES.getFormattedMessage("exception.feature.usage.store.element.value.signature.check.failed", featureStr, usageStr);
                LOG.error("FeatureUsageElement", errorMessage);
                throw new AutopassNException(13010, errorMessage);
            }

            // Parsing runs on the full string, signature included. The signature segment holds no
            // comma and is skipped as an entry.
            parseUsage(usageStr);
        }

        // Runs on every path, so a missing feature string fails here even when there is no usage.
        parseFeature(featureStr);
    }

    /// <summary>
    /// Fetch featureId
    /// 
    /// </summary>
    /// <returns> featureId </returns>
    public int FeatureId
    {
        get
        {
            return featureId;
        }
    }

    /// <summary>
    /// Fetch featureVersion
    /// 
    /// </summary>
    /// <returns> featureVersion </returns>
    public string FeatureVersion
    {
        get
        {
            return featureVersion;
        }
    }


    /// <summary>
    /// Parses the featureStr to get featureID and featureVersion
    /// </summary>
    /// <param name="argfeatureStr"> featureStr in the form featureId:featureVersion </param>
    private void parseFeature(string argfeatureStr)
    {

        // Trim runs on the argument first, so a null feature string throws here and the null check
        // below never applies to it.
        string tempFeatureStr = argfeatureStr.Trim();

        if (tempFeatureStr != null && tempFeatureStr.Length > 0)
        {
            // The id must parse as an int, and a colon must be present, or indexing the second
            // part throws.
            string[] splitArray = tempFeatureStr.Split(new char[] { ':' }); 
            this.featureId = Convert.ToInt32(splitArray[0]);
            this.featureVersion = splitArray[1];
            this.featureStr = tempFeatureStr;
        }
    }

    /// <summary>
    /// Parses the passed usage string to retrieve
    /// list of usages and its corresponding lock 
    /// </summary>
    /// <param name="argUsageStr"> usageStr to be parsed </param>
    private void parseUsage(string argUsageStr)
    {
      if (argUsageStr != null && argUsageStr.Length > 0)
      {
        string trimmedUsageStr = argUsageStr.Trim();
        // Splitting on the tab gives the usage entries plus the signature as the last piece.
        string[] splitArray = trimmedUsageStr.Split(new string[] { USAGE_DELIMITER +""}, StringSplitOptions.None);
        foreach (string capacityLockStr in splitArray)
        {
                int sepLoc = capacityLockStr.IndexOf(CAPACITY_LOCK_SEPARATOR + "");
                // Pieces without a comma, such as the signature or an empty piece, are skipped
                // without error.
                if (sepLoc != -1)
                {
                    string usagestr = capacityLockStr.Substring(0, sepLoc);
                   // Throws if the part before the comma is not a valid long.
                   long usage =  Convert.ToInt64(usagestr);
                    string lockStr = capacityLockStr.Substring(sepLoc + 1);
                    MetricsLock lockObj = new MetricsLock();
                    lockObj.parse(lockStr);
                    Tuple<MetricsLock, long> usageLockTuple = new Tuple<MetricsLock,long>(lockObj, usage);
                    lockCapacityList.Add(usageLockTuple);
                }
        }
      }
    }

    /// <summary>
    /// Gets the Usage for a given lock and nodeType from the store
    /// </summary>
    /// <param name="argNodeType"> the type of node: GN or IP based</param>
    /// <param name="argLock"> lock to be used </param>
    /// <returns> a tuple with a dictionary between lock and corresponding usage, and  total usage </returns>
    public Tuple<Dictionary<MetricsLock, long>, long> getUsage(int argNodeType, Lock argLock)
    {
        // All matching entries are summed into the total. The dictionary keeps only the first
        // usage seen for each distinct lock.
        Dictionary<MetricsLock, long> dictBetwLockAndUsage = new Dictionary<MetricsLock, long>();
        long totalUsageForGivenLockAndNodeType = 0;
        long usage = 0;

        foreach (Tuple<MetricsLock, long> lockUsageTuple in lockCapacityList)
        {
            MetricsLock lockFromList = lockUsageTuple.K;
            if (doesLocksMatch(argNodeType, argLock, lockFromList))
            {
               usage = lockUsageTuple.V;
               totalUsageForGivenLockAndNodeType = totalUsageForGivenLockAndNodeType + usage;

               // Duplicate locks add to the total but not to the dictionary. For example, entries
               // 5 and 3 under the same lock give a total of 8 and a dictionary value of 5.
               if (!dictBetwLockAndUsage.ContainsKey(lockFromList))  
                    dictBetwLockAndUsage.Add(lockFromList, usage); 
            }
        }
        return new Tuple<Dictionary<MetricsLock, long>, long>(dictBetwLockAndUsage, totalUsageForGivenLockAndNodeType);
    }

    /// <summary>
    /// Updates the usage against the specificed lock for a given nodeType
    /// </summary>
    /// <param name="argNodeType"> the type of node: GN or IP based</param>
    /// <param name="argLock"> lock to be used</param>
    /// <param name="argCapacity"> capacity to be updated </param>
    public void updateUsage(int argNodeType, MetricsLock argLock, long argCapacity)
    {
        // Replaces the value of the first matching entry rather than adding to it, so the stored
        // usage is the latest capacity. Later matching entries are left as they are.
        foreach (Tuple<MetricsLock, long> lockUsageTuple in lockCapacityList)
        {
            MetricsLock lockFromList = lockUsageTuple.K;
            if (doesLocksMatch(argNodeType, argLock, lockFromList))
            {
                lockUsageTuple.V = argCapacity;
                return;
            }
        }
        // No match found, so the lock gets a new entry at the end, keeping the existing order.
        Tuple<MetricsLock, long> usageLockTuple = new Tuple<MetricsLock, long>(argLock, argCapacity);
        lockCapacityList.Add(usageLockTuple);
    }

    /// <summary>
    /// Fetch featureString
    /// 
    /// </summary>
    /// <returns> featureString in the form featureId:featureVersion </returns>
    public string FeatureString
    {
        get
        {
            return featureStr;
        }
    }

    /// <summary>
    /// Builds the usage String in the form 
    /// usage,lock (tab) signature
    /// </summary>
    /// <returns> the usage string built </returns>
    public String getUsageString()
    {
        return buildUsageString();
    }


    /// <summary>
    /// Builds the usage string from the feature usage details 
    /// </summary>
    /// <returns>the usage string built </returns>
    private String buildUsageString()
    {
        StringBuilder usageStrBldr = new StringBuilder();
        foreach (Tuple<MetricsLock, long> capacityLockEntry in lockCapacityList)
        {
            MetricsLock lock1 = capacityLockEntry.K;
            long capacity = capacityLockEntry.V;

            // Each entry is written as "capacity,lock" plus a tab. This is the same layout
            // parseUsage reads back.
            usageStrBldr.Append(capacity);
            usageStrBldr.Append(CAPACITY_LOCK_SEPARATOR);
            usageStrBldr.Append(lock1.ToString());
            usageStrBldr.Append(USAGE_DELIMITER);
        }

        //Append signature
        usageStrBldr.Append(computeSignature(featureStr, usageStrBldr.ToString()));

        return usageStrBldr.ToString();
    }



    /// <summary>
    /// IP locks use IP matching; every other node type is compared by LicenseUtility for that node
    /// type.
    /// </summary>
    private bool doesLocksMatch(int nodeType, Lock lock1, Lock lock2)
    {
        bool matched = false;
        if (nodeType == (int)NodeType.IP)
            matched = LicenseUtility.doesLocksIPMatch(lock1, lock2);
        else
            matched = LicenseUtility.doesLocksNonIPMatch(nodeType, lock1, lock2);

        return matched;
    }


      /// <summary>
      /// Computes the signature for the content this element encapsulates and 
      /// matches it against the signature stored within it
      /// </summary>
      /// <returns></returns>
      private bool checkSignature(string featureStr, string usageStr)
      {
          bool isSignatureMatched = false;

          // With no tab there is no signature boundary, so the check fails.
          int lastIndexOfDelimiter = usageStr.LastIndexOf(USAGE_DELIMITER);
          if (lastIndexOfDelimiter != -1)
          {
              // The tab stays in the signed part and is not counted as part of the signature.
              lastIndexOfDelimiter = lastIndexOfDelimiter + 1;
              string usageStrWithoutSignature = usageStr.Substring(0, lastIndexOfDelimiter);
              string existingSignature = usageStr.Substring(lastIndexOfDelimiter);

              string computedSignature = computeSignature(featureStr, usageStrWithoutSignature);

              // If computeSignature returned null, Equals is called on null and throws a
              // NullReferenceException instead of returning false.
              if (computedSignature.Equals(existingSignature))
              {
                  isSignatureMatched = true;
              }
          }
          return isSignatureMatched;
      }



       /// <summary>
      /// Compute the signature
      /// </summary>
      private string computeSignature(string featureStr, string usageStr)
      {
          string signature = null;

         try
         {
             // Any failure here leaves the signature null. The caller compares against that null
             // value.
             signature = SignatureCalculator.signature(featureStr + usageStr);
         }
         catch (Exception)
         { 
         }
         return signature;
      }


    }
}
