namespace QuabeVex.COBOL.Runtime.Common
{
    /// <summary>Run-time errors of the one-cycle (intermediate code) data moves.</summary>
    internal enum OnecycleErrors
    {
        // a descriptor of a kind the runtime no longer supports
        defunctDescriptor = 107
    }
}
