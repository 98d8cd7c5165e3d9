/*
 * Holds one audit record as plain settable fields and renders it as a single line of text.
 * AuditManager queues these objects, and AuditToFileImpl writes each non-null one to the audit
 * logger through ToString. Only the transaction id, event type and message reach that output; host
 * name, feature id and feature version are carried but not printed.
 */
using System;
using System.Text;

namespace com.hp.autopassn.audit
{
    /// <summary>
    /// The <code>AuditEvent</code> class represents a data structure to be used to store information during the audit process
    /// </summary>
    public class AuditEvent
    {

        private String transId;

        private String message;

        private String hostName;

        private String eventType;
        private int featureId;
        private String featureVersion;

        public virtual int FeatureId
        {
            get
            {
                return featureId;
            }
            set
            {
                this.featureId = value;
            }
        }

        public virtual String FeatureVersion
        {
            get
            {
                return featureVersion;
            }
            set
            {
                this.featureVersion = value;
            }
        }


        public virtual String TransId
        {
            get
            {
                return transId;
            }
            set
            {
                this.transId = value;
            }
        }


        public virtual String Message
        {
            get
            {
                return message;
            }
            set
            {
                this.message = value;
            }
        }


        public virtual String HostName
        {
            get
            {
                return hostName;
            }
            set
            {
                this.hostName = value;
            }
        }


        public virtual String EventType
        {
            get
            {
                return eventType;
            }
            set
            {
                this.eventType = value;
            }
        }

        /// <summary>
        /// Overrides String.toString method
        /// </summary>
        public override String ToString()
        {
            StringBuilder builder = new StringBuilder();
            // Each non-null part is appended in the order transId, eventType, message, and the
            // first two are followed by " - ". For example, transId "T1", eventType null and
            // message "done" give "T1 - done", while a null message leaves a trailing " - " and
            // all three null give an empty string.
            if (transId != null)
            {
                builder.Append(transId);
                builder.Append(" - ");
            }
            if (eventType != null)
            {
                builder.Append(eventType);
                builder.Append(" - ");
            }
            if (message != null)
            {
                builder.Append(message);
            }
            return builder.ToString();
        }
    }
}
