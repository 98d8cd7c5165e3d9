using System.Collections.Generic;

namespace QuabeVex.IMRT.JSON
{
    /// <summary>
    /// One parsed JSON text as the JS* entry points see it: the tree, the nodes handed out to a
    /// COBOL caller by ID, the last call's result, the parse error and the unread-value walk.
    /// </summary>
    [System.CLSCompliant(false)]
    public class JSHandle
    {
        public JSNode tree;
        internal Dictionary<int, JSNode> nodes;
        internal int Error;
        internal JSError errorInfo;
        internal JSNode urhead;
        internal JSNode urLast;
    }
}
