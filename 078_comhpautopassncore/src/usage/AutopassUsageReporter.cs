/*
 * Sends usage records for one group to the license handler that ConfigurationManager returns for
 * that group. Overloads without a tenant pass null for it to the tenant-aware overloads, which do
 * the work. Those validate the arguments first, so invalid input throws to the caller. They then
 * call the handler either on the calling thread or on a new thread. In both modes any exception
 * from the lookup or the handler is logged at info level and swallowed, so a caller never learns
 * whether usage was recorded.
 */
using System;
using System.Threading;
using com.hp.autopassn.common.message;
using com.hp.autopassn.core.config;
using com.hp.autopassn.exception;
using com.hp.autopassn.services.logger;

namespace com.hp.autopassn.core.usage
{

    using MessageSource = com.hp.autopassn.common.message.MessageImpl;
    using MessageFactory = com.hp.autopassn.common.message.MessageFactory;



    public class AutopassUsageReporter  {
      
    /// <summary>
    /// Stores the MessageSource of AutopassN.
    /// </summary>
    private static readonly MessageSource MESSAGES;

    /// <summary>
    /// Logs messages from the class to the configured logs.
    /// </summary>
    private static readonly Logger LOG;


    /// <summary>
    /// Full type name of this class, used as the logger name.
    /// </summary>
    private static readonly string CLASS;



    /// <summary>
    /// CLASS must be set before LOG because the logger is created from it.
    /// </summary>
    static AutopassUsageReporter() 
    {
     
      MESSAGES = MessageFactory.getMessageSource();
      CLASS = typeof(AutopassUsageReporter).FullName;
      LOG = Logger.getLogger(CLASS);
    }


  /// <summary>
  /// Group name used on every call to look up the configuration; it is not resolved or checked at
  /// construction.
  /// </summary>
  private string autopassGroup;

///  <summary>
///Create a specific Usage Reporter to track usage for a specific autopass group.
///  </summary>
///  <param name="argAutopassGroup">name of the autopass group.
///  </param>
  public AutopassUsageReporter(string argAutopassGroup) :  base() 
  {
      autopassGroup = argAutopassGroup;
  }


  public void use(int argFeatureID, string argFeatureVersion, double argMetricValue,
      string argMetricUOM, long argUsageTime, bool isAsync)
  {
    // Passes a null tenant; otherwise identical to the tenant-aware overload.
    use(argFeatureID, argFeatureVersion, argMetricValue, argMetricUOM, argUsageTime, null, isAsync);
  }


  public void use(string argMetricName, double argMetricValue,
      string argMetricUOM, long argUsageTime, bool isAsync)
  {
    use(argMetricName, argMetricValue, argMetricUOM, argUsageTime, null, isAsync);
  }


  //Implementing multi-tenancy
  public void use(int argFeatureID, string argFeatureVersion, double argMetricValue,
      string argMetricUOM, long argUsageTime, string argTenant, bool isAsync)
  {
     //Construct the method name.
     string methodName = "AutopassUsageReporter:use() ";

     // Runs outside the try blocks, so a non-positive feature ID, blank version or negative metric
     // value throws to the caller even in async mode.
     FeatureUsageUtility.validateMandatoryFeatureUsageParameters(argFeatureID, argFeatureVersion, argMetricValue);

      if (isAsync)
        {
        // The thread is neither kept nor joined, so this method returns before usage is recorded
        // and no result or failure reaches the caller.
        new Thread(delegate() 
         {
             try
             {
                 // The metric-name slot is null for feature usage; the configuration is looked up
                 // on each call, not cached.
                 ConfigurationManager.getConfiguration(autopassGroup).getLicenseHandler().
                     use(argFeatureID, argFeatureVersion, null, argMetricValue,
                     argMetricUOM, argUsageTime, argTenant);
             }
             catch (AutopassNException ae)
             {
                 // Logs the error code and custom message carried by the exception.
                 LOG.info(methodName, "AutopassN exception occured with  error code "
                         + ae.AutopassNErrorDetails.ErrorCode + " and error message "
                         + ae.AutopassNErrorDetails.CustomMessage);
             }
             catch (Exception e)
             {
                 LOG.info(methodName, "Exception occured with error message " + e.Message);
             }
         }).Start();       
        }
        else
        {
            // Same call and logging as the async branch, but on the caller's thread, so the call
            // blocks until the handler returns.
            try
            {
                ConfigurationManager.getConfiguration(autopassGroup).getLicenseHandler().
                    use(argFeatureID, argFeatureVersion, null, argMetricValue,
                    argMetricUOM, argUsageTime, argTenant);
            }
            catch (AutopassNException ae)
            {
                LOG.info(methodName, "AutopassN exception occured with  error code "
                        + ae.AutopassNErrorDetails.ErrorCode + " and error message "
                        + ae.AutopassNErrorDetails.CustomMessage);
            }
            catch (Exception e)
            {
                LOG.info(methodName, "Exception occured with error message " + e.Message);
            }
        }

  }

  //Implementing multi-tenancy
  public void use(string argMetricName, double argMetricValue,
      string argMetricUOM, long argUsageTime, string argTenant, bool isAsync)
  {
     //Construct the method name.
     String methodName = "AutopassUsageReporter:use() ";

     // Checks only that the metric name is not blank and the value is not negative.
     FeatureUsageUtility.validateMandatoryCustomUsageParameters(argMetricName, argMetricValue);

        if (isAsync)
        {
            new Thread(delegate()
            {
                try
                {
                    // -1 and null fill the feature ID and version slots; the metric name goes in
                    // the third.
                    ConfigurationManager.getConfiguration(autopassGroup).getLicenseHandler().
                        use(-1, null, argMetricName, argMetricValue,
                        argMetricUOM, argUsageTime, argTenant);
                }
                catch (AutopassNException ae)
                {
                    LOG.info(methodName, "AutopassN exception occured with  error code "
                            + ae.AutopassNErrorDetails.ErrorCode + " and error message "
                            + ae.AutopassNErrorDetails.CustomMessage);
                }
                catch (Exception e)
                {
                    LOG.info(methodName, "Exception occured with error message " + e.Message);
                }
            }).Start();
        }
        else
        {
            try
            {
                ConfigurationManager.getConfiguration(autopassGroup).getLicenseHandler().
                    use(-1, null, argMetricName, argMetricValue,
                    argMetricUOM, argUsageTime, argTenant);
            }
            catch (AutopassNException ae)
            {
                LOG.info(methodName, "AutopassN exception occured with  error code "
                        + ae.AutopassNErrorDetails.ErrorCode + " and error message "
                        + ae.AutopassNErrorDetails.CustomMessage);
            }
            catch (Exception e)
            {
                LOG.info(methodName, "Exception occured with error message " + e.Message);
            }
        }

  }

}
}
