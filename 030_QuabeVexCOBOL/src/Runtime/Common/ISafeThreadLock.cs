/*
 * Enter and exit calls for locking on a monitor object the caller supplies.
 */
namespace QuabeVex.COBOL.Runtime.Common
{
    public interface ISafeThreadLock
    {
        void MonitorEnter(object monitorObject);

        void MonitorExit(object monitorObject);
    }
}
