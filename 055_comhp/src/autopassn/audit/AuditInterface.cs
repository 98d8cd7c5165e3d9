/*
 * Declares a store that takes a batch of audit events through write and returns them through read,
 * plus a separate interface that supplies a list of LicenseServer entries.
 */
using com.hp.autopassn.bean;
using System.Collections.Generic;

namespace com.hp.autopassn.audit
{
    public interface AuditInterface
    {
        void write(List<AuditEvent> auditBeanList);

        List<AuditEvent> read();
    }
}

namespace com.hp.autopassn.net
{
    public interface HeartBeatServerList
    {
        List<LicenseServer> getServerList();
    }
}
