using System;

namespace com.hp.autopassn.core
{
    /// <summary>
    /// Lock keys of a usage node: the node's IP address, and the group name (GN) it counts under.
    /// </summary>
    public enum NodeType
    {
        IP = 1,
        GN = 2
    }
}
