/*
 * Path segments for the license server's REST service root and its license and lock endpoints.
 */
using System;

namespace com.hp.autopassn.core.license.lms
{
    public class LMSPaths
    {
        internal const String LMS_RS_PATH = "/autopass/services/v1";
        internal const String GET_LICENSE_PATH = "/license";
        internal const String GET_LOCK_PATH = "/lock";
    }
}
