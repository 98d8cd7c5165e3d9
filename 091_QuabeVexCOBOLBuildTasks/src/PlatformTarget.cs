namespace QuabeVex.COBOL.BuildTasks
{
    /// <summary>
    /// Compatible with the same enum type in the C# compiler managed task and "vbc" command line compiler.
    /// </summary>
    public enum PlatformTarget
    {
        /// <summary>
        /// AnyCPU is the zero member, so an unset value reads as AnyCPU.
        /// </summary>
        AnyCPU,
        x86,
        x64,
        Itanium
    }
}
