/*
 * Shared defaults and property keys for auditing. AuditFactory looks up the buffer length,
 * threshold, timeout and store class under the key strings and falls back to the DEFAULT_ values,
 * and AuditManager schedules its flush timer with DEFAULT_TIME_OUT.
 */
using System;


namespace com.hp.autopassn.audit
{
    public class AuditConstants
    {
        public const int DEFAULT_BUFFER_SIZE = 200;

        public const int DEFAULT_BUFFER_THRESHOLD = 100;

        /// <summary>
        /// Milliseconds; AuditManager passes it as the Timer period, so the periodic flush runs
        /// every 10 seconds.
        /// </summary>
        public const long DEFAULT_TIME_OUT = 10000;

        /// <summary>
        /// Type name given to Type.GetType and Activator.CreateInstance when no datastore property
        /// is set; it must name a class that implements AuditInterface.
        /// </summary>
        public const String DEFAULT_STORE = "com.hp.autopassn.audit.AuditToFileImpl";

        public const String DATASTORE = "com.hp.autopass.ls.audit.datastore";

        public const String TIMEOUT = "com.hp.autopass.ls.audit.timeout";

        public const String BUFFER_THRESHOLD = "com.hp.autopass.ls.audit.buffer.threshold";

        public const String BUFFER_LENGTH = "com.hp.autopass.ls.audit.buffer.length";

        public const long WAIT_TIME = 500;

        
        public const string AUDIT_REQUIRED = "com.hp.autopass.ls.audit.audit.required";

        public const string AUDIT_TYPE = "com.hp.autopass.ls.audit.audit.type";

        public const int AUDIT_REQUEST_ONLY = 1;

        public const int AUDIT_RESPONSE_ONLY = 2;

        public const int AUDIT_REQUEST_RESPONSE = 3;
        public const string TRANS_ID = "transid";
        public const string CLIENT_HOSTNAME = "client.hostname";
        public const string REQUESTING_HOSTNAME = "requesting.client.hostName";
    }
}
