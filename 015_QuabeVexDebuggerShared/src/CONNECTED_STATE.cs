/*
 * Connection outcome codes, with 0 meaning connected and higher values for other states.
 */
namespace QuabeVex.Debugger.Shared
{
    public enum CONNECTED_STATE
    {
        CONNECTED = 0,
        CONNECTING = 1,
        USERABORT = 2,
        COMMSERROR = 3,
        PROXYSTARTFAILED = 4,
    }
}
