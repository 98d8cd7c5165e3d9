using System;

namespace QuabeVex.COBOL.Tracing {

    /// <summary>
    /// A structure defining an item in a trace message.
    /// This class is the base class for TraceDescriptor and TracePointerDescriptor. It should not be used directly.
    /// </summary>
    public abstract class BaseTraceDescriptor {
        /// <summary>
        /// Length of data item.
        /// </summary>
        public int Length;
        /// <summary>
        /// Type of data item.
        /// </summary>
        public TracerEventType Type;

        /// <summary>
        /// Constructor for nothing...
        /// </summary>
        public BaseTraceDescriptor() {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name='len'>Length of the trace item</param>
        /// <param name='type'>Type of data</param>
        public BaseTraceDescriptor(int len, TracerEventType type) {
            // Length and Type are plain public fields and are not checked against the item data.
            Length = len;
            Type = type;
        }
    }

    /// <summary>
    /// A structure defining an item in a trace message.
    /// </summary>
    public class TraceDescriptor : BaseTraceDescriptor {

        /// <summary>
        /// Item.
        /// </summary>
        public TraceReference Data;

        /// <summary>
        /// Constructor for nothing...
        /// </summary>
        public TraceDescriptor() : base() {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name='len'>Length of the trace item</param>
        /// <param name='type'>Type of data, this will be marked to indicate if it is dynamic length or not</param>
        /// <param name='data'>Trace item</param>
        public TraceDescriptor(int len, TracerEventType type, TraceReference data) : base(len, type) {
            // TraceReference is a struct, so the index is copied but the byte buffer stays shared
            // with the caller.
            Data = data;
        }
    }

    /// <summary>
    /// A structure defining a trace item in a trace message.
    /// </summary>
    public class TracePointerDescriptor : BaseTraceDescriptor {

        /// <summary>
        /// Pointer.
        /// </summary>
        public TracePointer Pointer;

        /// <summary>
        /// Constructor.
        /// <param name='len'>Length of the trace item</param>
        /// <param name='type'>Type of data, this will be marked to indicate if it is dynamic length or not</param>
        /// <param name='ptr'>Trace pointer</param>
        /// </summary>
        public TracePointerDescriptor(int len, TracerEventType type, TracePointer ptr) : base(len, type) {
            // The pointer bytes array is shared, not copied.
            Pointer = ptr;
        }
    }
}
