namespace QuabeVex.COBOL.Runtime.Common
{
    /// <summary>The reason for a run unit's end, as the de-initialisation trace event gives it.</summary>
    internal enum StopReasons
    {
        NORMAL = 0,
        ABNORMAL = 1,
        ANIM = 2,
        OSC = 3
    }

    /// <summary>Sections of stop-run processing traced with SectionEntered/SectionExited.</summary>
    internal enum RTSTraceSectionEnterAndExitTypes
    {
        DEINIT_FREE_MEMORY = 3,
        DEINIT_FREE_SYSTEM_MEMORY = 4
    }

    /// <summary>Run-unit flags (RunUnit.RUFlags) set on abnormal ends.</summary>
    internal static class ExitRunFlags
    {
        // an unhandled exception left the runtime unable to end the run unit normally
        internal const int HUNG_RUNTIME = 0x100;
    }
}
