using System;

namespace com.hp.autopassn.core
{
    /// <summary>
    /// Licence models a concurrent licence report can ask for.
    /// </summary>
    public static class LicenseReportTypeAPI
    {
        public const int REPORT_ALL_CONCURRENT_LICENSE = 1;
        public const int REPORT_COMMUTER_LICENSE = 3;
        public const int REPORT_LIVE_CONCEURRENT_LICENSE = 4;
    }
}
