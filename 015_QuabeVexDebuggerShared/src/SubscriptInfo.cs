using System.Runtime.InteropServices;

namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// Subscript details of an evaluated table item: how many subscripts it takes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [ComVisible(false)]
    public struct SubscriptInfo
    {
        public COMP2X subscripts;
        public COMP2X filler;
    }
}
