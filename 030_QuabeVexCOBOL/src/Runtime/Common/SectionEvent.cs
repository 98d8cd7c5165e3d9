namespace QuabeVex.COBOL.Runtime.Common
{
    // Tracer events posted to the sections tracer.
    internal enum SectionEvent
    {
        /// <summary>
        /// Values are implicit: ExitProcExec is 0 through CancelSystem at 4, so reordering
        /// renumbers them.
        /// </summary>
        ExitProcExec,   // self explanatory
        CancelProcExec, // self explanatory
        ErrorProcExec,  // self explanatory
        CancelUser,     // self explanatory
        CancelSystem,   // self explanatory
    }
}
