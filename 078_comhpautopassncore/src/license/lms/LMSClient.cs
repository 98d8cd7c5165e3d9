using System;
using System.Collections.Generic;

namespace com.hp.autopassn.core.license.lms
{
    /// <summary>
    /// LMSClient interface is the contract to get the licenses from LMS server.
    /// </summary>
    public interface LMSClient
    {
        /// <summary>
        /// This method gets the licenses from LMS server.
        /// </summary>
        List<String> getLicenses();

        /// <summary>
        /// This method returns the LMS lock object which in turn acts as lock implementation 
        /// during synchronizes the local licenses with the server licenses.
        /// Add, remove licenses only after loading the licenses as it will be useless otherwise.
        /// </summary>
        /// <returns></returns>
        Lock getLock();
    }
}
