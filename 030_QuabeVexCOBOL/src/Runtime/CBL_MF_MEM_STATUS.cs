namespace QuabeVex.COBOL.Runtime
{
    /// <summary>Return codes of CBL_MF_ADD_MEM and CBL_MF_REMOVE_MEM.</summary>
    internal enum CBL_MF_MEM_STATUS
    {
        CBL_MF_MEM_SUCCESS = 0,
        CBL_MF_MEM_ALREADY_REGISTERED = 1,
        CBL_MF_MEM_NOT_FOUND = 2
    }

    /// <summary>Where a registered block of native memory sits: it grows down (stack) or up (heap).</summary>
    internal enum MemoryBlockKind
    {
        Heap,
        Stack
    }

    /// <summary>Run-time error numbers of the mainframe pointer routines.</summary>
    internal static class ExceptionNumber
    {
        internal const int RTS_INVALID_USE_OF_ADDRESS_SPECIFIER = 114;
    }

    /// <summary>Run-time error numbers of the threading routines.</summary>
    internal static class RuntimeError
    {
        // a parameter that must be passed by reference was passed by value
        internal const int ExpectedReference = 123;
    }
}
