namespace QuabeVex.COBOL.Tracing
{
    public enum TracerEventType
    {
        /// <summary>
        /// Implicit values in declaration order: Binary is 0 and SignedC5 is 7.
        /// </summary>
        Binary,

        Text,

        Pointer,

        Comp5,

        CompX,

        UTF8,

        SignedCX,

        SignedC5
    }
}
