using System;

namespace com.hp.autopassn.core.license
{
    /// <summary>
    /// Type of a license that is not reported.
    /// </summary>
    public enum UnReportedLicenseType
    {
        /// <summary>
        /// Explicit values keep a stored type stable. Add new entries after INVALID_LICENSE = 3.
        /// </summary>
        DEPENDS_ON = 0,
        OVERRIDDEN = 1,
        ALL = 2,
        INVALID_LICENSE = 3
    }
}
