using System;
using System.Collections.Generic;

namespace com.hp.autopassn.core.license
{
    /// <summary>
    /// This interface receives the licenses being added.
    /// </summary>
    public interface LicenseListener
    {
        /// <summary>
        /// Called with the licenses and the licenses that were not added.
        /// </summary>
        /// <param name="license"></param>
        /// <param name="notAddedLicense"></param>
        /// <returns></returns>
        List<License> update(List<License> license, List<String> notAddedLicense);
    }
}
