using System;
using System.Collections.Generic;
using System.Threading;

namespace QuabeVex.IMRT.JSON
{
    /// <summary>
    /// A value of a parsed JSON text: an object (STRUCT), an array, or a leaf (string, number,
    /// integer, boolean or null). Navigation returns JNull where there is no such value, and marks
    /// each value it returns as read.
    /// </summary>
    [CLSCompliant(false)]
    public class JSNode
    {
        private static int lastNodeID = 0;

        /// <summary>
        /// The "no value" node; its ID is 0, the null pointer a COBOL caller sees.
        /// </summary>
        public static readonly JSNode JNull = new JSNode(0);

        private readonly int nodeID;
        private uint flags;
        private ushort nodeType;
        private JSNode parent;
        private List<JSNode> values;
        private int position;
        private byte[] name;
        private byte[] value;
        private uint sourceOffset;
        private uint sourceLength;

        private JSNode(int id)
        {
            nodeID = id;
        }

        internal JSNode(JSNode parent, uint flags, ushort nodeType)
        {
            nodeID = Interlocked.Increment(ref lastNodeID);
            this.flags = flags;
            this.nodeType = nodeType;
            this.parent = parent;
            if ((flags & NFG.LEAF) == 0)
                values = new List<JSNode>();
            if (parent != null)
            {
                position = parent.values.Count;
                parent.values.Add(this);
            }
        }

        public int NodeID { get { return nodeID; } }

        public bool IsNull { get { return ReferenceEquals(this, JNull); } }

        public bool IsLeaf { get { return (flags & NFG.LEAF) != 0; } }

        public bool IsArray { get { return (flags & NFG.ARRAY) != 0; } }

        public bool IsLink { get { return nodeType == EFT.JSON_LINK; } }

        /// <summary>
        /// IFT_GEN.STRUCT or IFT_GEN.ARRAY for a container, an EFT.JSON_* code for a leaf.
        /// </summary>
        public ushort NodeType { get { return nodeType; } }

        public JSNode Parent { get { return parent; } }

        /// <summary>
        /// The member name of a value in an object (null for an array element or the root).
        /// </summary>
        public byte[] Name
        {
            get { return name; }
            internal set { name = value; }
        }

        public uint NameLength { get { return name == null ? 0u : (uint)name.Length; } }

        /// <summary>
        /// The text of a leaf: a string without its quotes and escapes, a number or boolean as
        /// written; null for the JSON null.
        /// </summary>
        public byte[] Value
        {
            get { return value; }
            internal set { this.value = value; }
        }

        public uint ValueLength { get { return value == null ? 0u : (uint)value.Length; } }

        /// <summary>
        /// The number of values in an object or array; 0 for a leaf.
        /// </summary>
        public uint Count { get { return values == null ? 0u : (uint)values.Count; } }

        public uint SourceOffet
        {
            get { return sourceOffset; }
            internal set { sourceOffset = value; }
        }

        public uint SourceLength
        {
            get { return sourceLength; }
            internal set { sourceLength = value; }
        }

        public bool Read
        {
            get { return (flags & NFG.READ) != 0; }
            set
            {
                if (value)
                    flags |= NFG.READ;
                else
                    flags &= ~NFG.READ;
            }
        }

        /// <summary>
        /// The first value of an object or array.
        /// </summary>
        public JSNode FirstValue
        {
            get { return this[0]; }
        }

        /// <summary>
        /// The first element of an array; JNull when this is not an array.
        /// </summary>
        public JSNode ArrayFirstValue
        {
            get { return IsArray ? this[0] : JNull; }
        }

        /// <summary>
        /// The value after this one in the same object or array.
        /// </summary>
        public JSNode NextValue
        {
            get { return parent == null ? JNull : parent[(uint)(position + 1)]; }
        }

        /// <summary>
        /// The value at a 0-based position in an object or array.
        /// </summary>
        public JSNode this[uint index]
        {
            get
            {
                if (values == null || index >= values.Count)
                    return JNull;
                return Mark(values[(int)index]);
            }
        }

        /// <summary>
        /// The member of an object whose name is the null-terminated (or array-ending) bytes at
        /// offset; flags JS_FLAGS.CASE_INSENSITIVE compares without case.
        /// </summary>
        public JSNode GetValueByName(byte[] bytes, uint offset, uint flags)
        {
            if (values == null || bytes == null)
                return JNull;
            int end = (int)offset;
            while (end < bytes.Length && bytes[end] != 0)
                end++;
            int length = end - (int)offset;
            bool ignoreCase = (flags & JS_FLAGS.CASE_INSENSITIVE) != 0;
            foreach (JSNode child in values)
            {
                byte[] n = child.name;
                if (n == null || n.Length != length)
                    continue;
                int i = 0;
                while (i < length && SameByte(n[i], bytes[offset + i], ignoreCase))
                    i++;
                if (i == length)
                    return Mark(child);
            }
            return JNull;
        }

        /// <summary>
        /// The first value at or below this one, in document order and after the value "after"
        /// (from the start when null), that no call has read; its own values are not searched,
        /// since none of them can have been read. Null when every value has been read.
        /// </summary>
        public JSNode UnreadSearch(JSNode after)
        {
            bool passed = after == null;
            return UnreadSearch(after, ref passed);
        }

        private JSNode UnreadSearch(JSNode after, ref bool passed)
        {
            if (passed && !Read)
                return this;
            if (ReferenceEquals(this, after))
            {
                passed = true;
                return null;
            }
            if (values != null)
            {
                foreach (JSNode child in values)
                {
                    JSNode found = child.UnreadSearch(after, ref passed);
                    if (found != null)
                        return found;
                }
            }
            return null;
        }

        /// <summary>
        /// The next unread value after this one in the whole tree; null when there is none.
        /// </summary>
        public JSNode UnreadNextValue
        {
            get
            {
                JSNode root = this;
                while (root.parent != null)
                    root = root.parent;
                return root.UnreadSearch(this);
            }
        }

        private static JSNode Mark(JSNode node)
        {
            node.Read = true;
            return node;
        }

        private static bool SameByte(byte a, byte b, bool ignoreCase)
        {
            if (a == b)
                return true;
            return ignoreCase && char.ToUpperInvariant((char)a) == char.ToUpperInvariant((char)b);
        }
    }
}
