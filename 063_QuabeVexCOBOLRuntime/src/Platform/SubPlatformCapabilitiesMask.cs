namespace QuabeVex.COBOL.Runtime.Platform
{
    /// <summary>
    /// The sub-platform bits a platform module adds to the run-time capabilities that
    /// CBL_GET_OS_INFO reports (OsInfoAPI's OSINFO_RTSCAP_SUBPLATFORM_* values).
    /// </summary>
    public enum SubPlatformCapabilitiesMask : uint
    {
        SQLServer = 0x01000000
    }
}
