namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// Sequential from 0; the order must match the ntfStyle byte the engine sends.
    /// </summary>
    public enum EVTSTYLE
    {
        EVT_STYLE_SYNC,         /* Event generated in response to sync. op.
                                Only one thread is allowed to run*/
        EVT_STYLE_SYNC_STOPPING,       /* The sync event is about to terminate the
                                program the debugger will take control and 
                                free all resources these events must be responded
                                synchronously.  calls to functions that change 
                                the state of the debuggee ie. GO or STEP will fail in this function */
        EVT_STYLE_ASYNC,        /* Event generated unexpectly, the thread that caused the
                                event is already running once the event has been
                                posted to the debugger, 
                                all running threads can be stopped with StopAllThreads */
        EVT_STYLE_ASYNC_STOPPING      /* Async Event indicating process is about to terminate
                                all process resources freed, 
                                Cannot call any function except DebugContinueProcess()
                                */
    }
}
