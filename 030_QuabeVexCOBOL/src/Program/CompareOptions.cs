using System;

namespace QuabeVex.COBOL.Program
{
    /// <summary>How an alphanumeric comparison orders bytes: Default compares the byte values.</summary>
    [Flags]
    public enum CompareOptions
    {
        Default = 0
    }
}
