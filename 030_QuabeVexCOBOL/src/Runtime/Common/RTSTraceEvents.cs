/*
 * Numbers the runtime trace events, each member with an explicit value, so the numbers stay fixed
 * whatever the member order. Values 0 to 74 run without gaps. AdHoc sits alone at 127, values 128
 * to 141 form a second run, and values 245 to 255 fill the top of the byte range.
 */
using System;

namespace QuabeVex.COBOL.Runtime.Common
{
    /* DO NOT ADD NEW TYPES IN THE MIDDLE. ONLY ADD ON THE END */
    enum RTSTraceEvents
    {
        RHSTART_RC = 0,
        RHRESP_RC = 1,
        RHEND_RC = 2,
        MainProgramLoadFail = 3,
        PackageLoadFail = 4,
        SyncpointFail = 5,
        ProgramEntry = 6,
        ProgramExit = 7,
        ProgramChain = 8,
        PreExec = 9,
        StartApp = 10,
        PostExec = 11,
        DebugKill = 12,
        MemoryAlloc = 13,
        MemoryFree = 14,
        MemoryRealloc = 15,
        MemoryFreeRealloc = 16,
        MemoryNotFreed = 17,
        ProgramLink = 18,
        ProgramLoad = 19,
        LogicalCancel = 20,
        PhysicalCancel = 21,
        Uncancel = 22,
        DllLoad = 23,
        DllUnload = 24,

        RH_TRACE_POINT = 25,
        ExternalDataCreated = 26,
        ExternalDataDestroyed = 27,
        ExternalDataMismatch = 28,

        MFPM_REGISTER_ABSMEM = 29,
        MFPM_REGISTER_EXTMEM = 30,
        MFPM_REGISTER_MEM = 31,
        MFPM_REGISTER_WS = 32,
        MFPM_DEREGISTER_EXTMEM = 33,
        MFPM_DEREGISTER_MEM = 34,
        MFPM_CANCEL = 35,
        MFPM_REGISTER_LOCALSTG = 36,
        MFPM_DEREGISTER_LOCALSTG = 37,
        LibraryLoad = 38,
        LibraryUnload = 39,
        SRV_INIT = 40,
        SRV_DEINIT = 41,
        SRV_CXT_INIT = 42,
        SRV_CALLBACK = 43,
        JSEM_FUNC_ENTRY = 44,
        JSEM_FUNC_EXIT = 45,

        ContainerLoadService = 46,
        AllocPLILowMemory = 47,
        NoPLILowMemory = 48,

        RequestHandlerFunc = 49,
        Subsystem = 50,
        ExecRunUnit = 51,

        FsysFunctionEntry = 52,
        FsysFunctionExit = 53,

        FsysFunction = 54,
        MFENTMAP = 55,
        APIEntry = 56,
        APIExit = 57,
        SearcherEntry = 58,
        SearcherExit = 59,

        Environment = 60,
        TraceEventConfig = 61,
        JsemFunc = 62,
        ProcessExec = 63,
        ProcessWait = 64,
        LicensingError = 65,
        Licensing = 66,
        MemoryStrategy = 67,
        MemoryInfo = 68,
        CommandLine = 69,
        ContextAdded = 70,
        ContextDeleted = 71,
        DbgFifo = 72,
        RunUnitResource = 73,
        /// <summary>
        /// RtsVersionInfo, at 74, is the highest value in the low run; the next event in this run
        /// would take 75.
        /// </summary>
        RtsVersionInfo = 74,

        /// <summary>
        /// AdHoc at 127 leaves 75 to 126 free, so the low run can grow without moving it.
        /// </summary>
        AdHoc = 127,

        /// <summary>
        /// The second run starts at 128, directly above AdHoc; the values 142 to 244 are unused.
        /// </summary>
        RTSInitialising = 128,
        RTSInitialised = 129,
        RTSDeinitialising = 130,
        RTSDeinitialised = 131,
        ContainerEntered = 132,
        ContainerExited = 133,
        LinkLevelEntered = 134,
        LinkLevelExited = 135,
        MemoryValidating = 136,
        MemoryValidated = 137,
        RunUnitCreated = 138,
        EnvironmentExit = 139,
        SectionEntered = 140,
        SectionExited = 141,

        /// <summary>
        /// The top run ends at 255; DeInitReason at 245 is its lowest member.
        /// </summary>
        DeInitReason = 245,
        ShmemError = 246,
        SignalSigInfo = 247,
        NoMemory = 248,
        MemoryStomp = 249,
        MFPMError = 250,
        ProgramLoadError = 251,
        SignalHoldApply = 252,
        Signal = 253,
        StopRun = 254,
        /// <summary>
        /// RTSError holds 255, the largest value; a member added after it without an explicit value
        /// would get 256.
        /// </summary>
        RTSError = 255,
    }
}
