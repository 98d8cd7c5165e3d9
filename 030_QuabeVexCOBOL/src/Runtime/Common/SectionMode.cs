namespace QuabeVex.COBOL.Runtime.Common
{
    /// <summary>
    /// Normal is zero, so a default SectionMode value reads as Normal.
    /// </summary>
    internal enum SectionMode
    {
        Normal,    // normal override
        Container, // container implicit override
    }
}
