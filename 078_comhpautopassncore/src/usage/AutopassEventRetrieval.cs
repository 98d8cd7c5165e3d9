using System;
using System.Collections.Generic;
using com.hp.autopassn.core.events;
using com.hp.autopassn.core.pdf.helper;

namespace com.hp.autopassn.core.usage
{
    /// <summary>
    /// This interface defines the set of methods which would retreive the usage event from the datasource.
    /// </summary>
    public interface AutopassEventRetrieval
    {
        /// <summary>
        /// this method retrieves with the passed properties.
        /// </summary>
        /// <param name="argFeatureSet">list of feature to be retrieved</param>
        /// <param name="argFrom">from date</param>
        /// <param name="argTo">to date</param>
        /// <param name="argEventTypeSet">list of event type to be retrieved.</param>
        /// <returns></returns>
        List<AutopassEvent> retrieveUsageEvents(HashSet<Feature> argFeatureSet, DateTime argFrom, DateTime argTo, HashSet<EventType> argEventTypeSet);


        /// <summary>
        /// this method gets the custom object excluding the custom attributes from the custom events.
        /// </summary>
        /// <param name="argCustomEventType">type of the custom event.</param>
        /// <param name="argCustomerId">customer uuid</param>
        /// <param name="argUserId">user uuid</param>
        /// <param name="module">module which triggered it.</param>
        /// <param name="activity">activity under the module.</param>
        /// <param name="argFrom">from date</param>
        /// <param name="argTo">to date</param>
        /// <returns></returns>
        List<CustomEvent> retrieveCustomEvents(String argCustomEventType, String argCustomerId, String argUserId, String module, String activity, DateTime argFrom, DateTime argTo);
        
        /// <summary>
        /// Get the usage events of seat leasing requests. Events are got from the <c> AutoPass usage service </c>
        /// Query the usage events by enum <c>EventType</c>, For license usage events Events.
        /// </summary>
        /// <param name="argLicensesSet"> set of license uuid strings</param>
        /// <param name="argFrom"> Time stamps between which the event should occur. From the </param>
        /// <param name="argTo"> Time stamps between which the event should occur.</param>
        /// <param name="argEventTypeSet">License usage seat leasing events are as follows:
        ///                               1. EventType.VUD_CONSUMPTION
        ///                               2. EventType.VUD_PEAK_CONSUMPTION
        ///                               3. EventType.VUD_RELEASE
        ///                               4. EventType.VUD_CYCLE_END */</param>
        /// 
        /// <returns>All the events of seat leasing requests for the given license in the specified time line, Events are got from the AutoPass usage services </returns>
        List<AutopassEvent> retrieveLicenseUsageEvents(HashSet<String> argLicensesSet, DateTime argFrom, DateTime argTo, HashSet<EventType> argEventTypeSet);

    }
}
