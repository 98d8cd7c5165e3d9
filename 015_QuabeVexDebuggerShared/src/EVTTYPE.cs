using System.Linq;

namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// Numbers are fixed by the engine; 3 and 24 are not defined, so do not renumber.
    /// </summary>
    public enum EVTTYPE
    {
        EVT_PROCESS_CREATE = 1,
        EVT_THREAD_CREATE = 2,
        EVT_STEP_COMPLETE = 4,
        EVT_LOAD_COMPLETE = 5, /* pseudo event */
        EVT_DEBUG_COMPLETED = 6, /* At completion of init */
        EVT_MODULE_LOAD = 7, /* New Module has been loaded */
        EVT_THREAD_DESTROY = 8, /* Thread has terminated */
        EV_PROCESS_DESTROY = 9, /* Process has terminated and is about to exit */
        EVT_BREAKPOINT_BOUND = 10, /* Breakpoint bound to non-deferred code */
        EVT_BREAKPOINT_ERROR = 11, /* Breakpoint could not be bound */
        EVT_BREAKPOINT_HIT = 12, /* Breakpoint hit */
        EVT_BREAK_INTERRUPT = 13, /* Attention key pressed asynchronously/User Interrupt */
        EVT_RTS_ERROR = 14, /* A runtime error has occurred (file completion) */
        EVT_EXCEPTION = 15, /* generic exception occurred evt.additionalInfo = exception code */
        EVT_FUNC_ERROR = 16, /* An error returned by the function requested was received */
        EVT_START_FAILED = 17, /* Failed to start animation */
        EVT_UPDATE_EXEC_POINT = 18, /* Told by debugged that we just stopped moving to a new source file/line */
        EVT_MODULE_UNLOAD = 19, /* Dynamic object unloaded, animated events forwarded */
        EVT_OUTPUT_DEBUG_STRING = 20, /* Outoput debug Message received*/
        EVT_REMOTE_CONNECTED = 21,   /* Connected to remote debug host */
        EVT_REMOTE_FAILED = 22, /* Connect request failed */
        EVT_STOPRUNHIT = 23, /* Stop Run hit */
        EVT_BREAKPOINT_UNBOUND = 25, /* Breakpoint has been unbound from its code site */
        EVT_COREDUMP_LOADED = 26,   /* Coredump loaded */
        EVT_PROCESS_DETACH = 27,
        EVT_USER_INFORMATION = 33,

        EVT_CICS_CC_CHANGED_EVENT = 34,
        // Names under which the debug adapter (084) reads these values.
        EVT_INITIALIZE = EVT_PROCESS_CREATE,
        EVT_CREATE_PROCESS_PROCEED = EVT_THREAD_CREATE,
        EVT_CREATE_THREAD = EVT_THREAD_DESTROY,
        EVT_LOAD_DLL = EVT_MODULE_LOAD,
        EVT_UNLOAD_DLL = EVT_MODULE_UNLOAD,
        EVT_DESTROY_PROCESS = EV_PROCESS_DESTROY,
        EVT_DESTROY_PROCESS_PROCEED = EVT_STOPRUNHIT,
        EVT_BP_BOUND = EVT_BREAKPOINT_BOUND,
        EVT_BP_BOUND_ERROR = EVT_BREAKPOINT_ERROR,
        EVT_BP_UNBOUND = EVT_BREAKPOINT_UNBOUND,
        EVT_BREAK = EVT_BREAKPOINT_HIT,
        EVT_USER_BREAK = EVT_BREAK_INTERRUPT,
        EVT_NOTIFY_RTS_ERROR = EVT_RTS_ERROR,
        EVT_NOTIFY_FUNC_ERROR = EVT_FUNC_ERROR,
        EVT_NOTIFY_DEBUGGEE_START_FAILED = EVT_START_FAILED,
        EVT_REFRESH_POSITION = EVT_UPDATE_EXEC_POINT,
        EVT_DEBUG_OUTPUT = EVT_OUTPUT_DEBUG_STRING,
        EVT_REMOTE_DISCONNECTED = EVT_REMOTE_FAILED,
        EVT_CLEAR_SYNC_SINGLE = EVT_PROCESS_DETACH,
        EVT_EXEC_PROG = EVT_USER_INFORMATION,
        // No other part names a value for these three; they take the next free numbers.
        EVT_USER_BP_HIT = 28,
        EVT_CONTINUE_RUNUNIT_RELEASE = 29,
        EVT_CLEAR_SYNC_ALL = 30,
    }
}
