namespace QuabeVex.COBOL.Runtime
{
    /// <summary>
    /// The enum is uint-backed so None can be 0xFFFFFFFF, higher than every real level.
    /// </summary>
    enum CTFTraceLevel : uint
    {
        Debug = 0,
        Info = 1,
        Warning = 2,
        Error = 3,
        Fatal = 4,
        // Names of the levels as CBL_CTF_TRACE event records give them.
        Verbose = Debug,
        Information = Info,
        CriticalError = Fatal,
        None = 0xFFFFFFFF
    }
}
