using System;

namespace com.hp.autopassn.core
{
    /// <summary>
    /// Lock keys of a node that meters daily usage: the node ID (an IP pattern), its location and its CPU UUID.
    /// </summary>
    public enum NodeTypes
    {
        NODE_ID = 1,
        LOCATION = 2,
        CPU_UUID = 4
    }
}
