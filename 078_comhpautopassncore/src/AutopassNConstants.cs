using System;

namespace com.hp.autopassn.core
{
    /// <summary>
    /// Response, error and type codes of the licence server protocol.
    /// </summary>
    public static class AutopassNConstants
    {
        public const int RESPONSE_SUCCESS = 200;
        public const int NO_LICENSES_FOUND = 5001;
        public const int NO_LICENSES_ISSUED = 5002;
        public const int ERR_LICENSE_SERVER_NOT_CONFIGURED = 5003;

        /// <summary>Password type of a licence issued by a licence server.</summary>
        public const int PWD_TYPE_FLOATING_LICENSE = 101;

        /// <summary>What a successful check-in removes (CheckInData.setRemove): the mapping, the explicit feature or the licence.</summary>
        public const int CHECK_IN_SUCCESS_EXPLICIT_CHECK_IN_FALSE = 1;
        public const int CHECK_IN_SUCCESS_EXPLICIT_CHECK_IN_TRUE = 2;
        public const int CHECK_IN_SUCCESS_LIST_CLEANUP = 3;

        /// <summary>Server lock types of the product definition (ProductLock.LockType values).</summary>
        public const int LOCK_TYPE_IP_ADDRESS = 1;
        public const int LOCK_TYPE_HOST_NAME = 2;
        public const int LOCK_TYPE_HOST_ADDRESS = 4;
        public const int LOCK_TYPE_MAC = 8;

        public const string RE_VERSION_10 = "10";
    }
}
