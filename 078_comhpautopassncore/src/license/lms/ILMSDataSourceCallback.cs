/*
 * Callback receiving license string lists to persist or delete, each returning a bool.
 */
using System;
using System.Collections.Generic;

namespace com.hp.autopassn.core.license.lms
{
    public interface ILMSDataSourceCallback
    {
        bool persistLicenses(List<String> argFetchedLicenseList);
        bool deleteLicenses(List<String> argDeletedLicenseList);
    }
}
