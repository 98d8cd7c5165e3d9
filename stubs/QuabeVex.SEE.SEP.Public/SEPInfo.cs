// Stand-in for Enterprise Server's public SEP information (QuabeVex.SEE.SEP.Public), the facts a
// service execution process gives about the region it runs in. Enterprise Server is a host that
// cannot be had here: the stand-in describes a process that runs in no region until its host sets one.
namespace QuabeVex.SEE.SEP.Public
{
    /// <summary>The kinds of region a SEP can run in.</summary>
    public enum SEPRegionType
    {
        None,
        CICSRegion,
        IMSRegion,
        BMPRegion,
        JCLRegion
    }

    /// <summary>The region of the current SEP.</summary>
    public static class SEPInfo
    {
        public static string RegionName { get; set; } = "";
        public static SEPRegionType RegionType { get; set; } = SEPRegionType.None;
    }
}
