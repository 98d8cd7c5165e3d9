using System;
using com.hp.autopassn.audit;
using com.hp.autopassn.common.message;
using com.hp.autopassn.services.logger;

namespace com.hp.autopassn.audit
{
    /// <summary>
    /// Type of audit data store implementation
    /// Currently, this class supports only file store. Writes list of AuditBean to  file
    /// </summary>
    /// <seealso cref= AuditInterface </seealso>
    public class AuditToFileImpl :AuditInterface
    {
        private static readonly String CLASS = typeof(AuditToFileImpl).FullName;     
        private static readonly Logger LOG = Logger.getLogger(CLASS);
        /// <summary>
        /// A separate audit logger. Each event becomes one info entry there, while LOG only gets
        /// debug progress messages.
        /// </summary>
        private static readonly Logger AUDIT_LOG = Logger.getAuditLogger(CLASS);
        private static MessageImpl MESSAGES = MessageFactory.getMessageSource();

        public AuditToFileImpl()
        {
        }

        /// <summary>
        /// Implements Audit Interface Read() method. 
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.List<AuditEvent> read() {
			return null;
		}
        /// <summary>
        /// Write's AuditBean to datastore implementation
        /// </summary>
        /// <param name="auditBeanList"></param>
        /// <seealso cref= AuditInterface#write(List) </seealso>
        public void write(System.Collections.Generic.List<AuditEvent> auditBeanList)
        {
            LOG.debug("- AuditToFileImpl.write() - ", MESSAGES.getMessage("info.writing.audit.data"));
            // A null list is ignored, and so is each null entry. An empty list logs only the start
            // and completion messages.
            if (auditBeanList != null)
            {
                foreach (AuditEvent auditBean in auditBeanList)
                {
                    if (auditBean != null)
                    {
                        // The text comes from AuditEvent.ToString, so host name and feature fields
                        // are not written.
                        AUDIT_LOG.info("", auditBean.ToString());
                    }
                }
                LOG.debug("- AuditToFileImpl.write() - ", MESSAGES.getMessage("info.writing.audit.data.completed"));
            }
        }
    }
}
