// Stand-in for the licence library's audit trail (QuabeVex.COBOL.Runtime.CES), which is not in
// this code base. Without the licence library there is no serial to record: it always refuses.
using System;

namespace QuabeVex.COBOL.Runtime.CES
{
    public static class AuditTrail
    {
        public static string GetSerialInfo()
        {
            throw new InvalidOperationException("No licence information is available.");
        }
    }
}
