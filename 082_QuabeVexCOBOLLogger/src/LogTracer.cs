using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.Logger
{
    /// <summary>
    /// The compiled half of LogTracer: the logger's messages go to the run unit's CTF tracer of the
    /// logger's name through the CTF library routines (CBL_CTF_TRACER_GET, CBL_CTF_TRACER_LEVEL_GET,
    /// CBL_CTF_TRACE), one text item per message.
    /// </summary>
    public partial class LogTracer
    {
        private const uint CTF_FLAG_COMP_NAME_NULL_TERM = 0x40000000;
        private const int CTF_RET_SUCCESS = 0;
        private const int CTF_RET_INVALID_TRACE_HANDLE = 1;
        private const uint TRACE_EVENT_TYPE_TEXT = 1;

        /// <summary>
        /// Length of the trace event record: version, flags, event id, level, item count, then the
        /// pointers to the item lengths, types and addresses (this class is compiled with 64-bit
        /// pointers).
        /// </summary>
        internal const int TRACE_EVENT_LENGTH = 44;
        private const int TRACE_EVENT_PTR_SIZE = 8;

        public virtual void CallTrace(int codeIndex,
            string logMessage,
            string loggerName,
            LogLevel level,
            ref uint handle,
            Reference traceEvent)
        {
            RunUnitThread thread = default;
            try
            {
                thread = Control.ProgramEnter(this);
                Reference itemLength = new Reference(TRACE_EVENT_PTR_SIZE);
                Reference itemType = new Reference(4);
                Reference itemAddress = new Reference(TRACE_EVENT_PTR_SIZE);
                string message = logMessage ?? "";
                Reference itemData = new Reference(message.Length + 1);
                int dataLength = itemData.PutString(message, null);

                traceEvent.Put4Comp5(0, 0u);
                traceEvent.Put4Comp5(4, 0u);
                traceEvent.Put4Comp5(8, (uint)codeIndex);
                traceEvent.Put4Comp5(12, (uint)level);
                traceEvent.Put4Comp5(16, 1u);
                itemLength.Put4Comp5(0, (uint)dataLength);
                itemType.Put4Comp5(0, TRACE_EVENT_TYPE_TEXT);
                itemAddress.PutPointer(0, itemData, null);
                traceEvent.PutPointer(20, itemLength, null);
                traceEvent.PutPointer(20 + TRACE_EVENT_PTR_SIZE, itemType, null);
                traceEvent.PutPointer(20 + 2 * TRACE_EVENT_PTR_SIZE, itemAddress, null);

                Reference componentId = new Reference(4);
                componentId.Put4Comp5(0, handle);
                int rc = ConsolidatedTracingFacility.CBL_CTF_TRACE(0u, componentId, traceEvent);
                // The handle no longer names a tracer: get the tracer of this logger's name again and
                // keep the new handle for the next call.
                if (rc == CTF_RET_INVALID_TRACE_HANDLE && GetTracerHandle(loggerName, componentId))
                {
                    handle = componentId.Get4Comp5();
                    ConsolidatedTracingFacility.CBL_CTF_TRACE(0u, componentId, traceEvent);
                }
            }
            finally
            {
                Control.ProgramExit(thread);
            }
        }

        public virtual bool InitTrace(ref LogLevel p0, ref int p1, string loggerName)
        {
            RunUnitThread thread = default;
            try
            {
                thread = Control.ProgramEnter(this);
                Reference componentId = new Reference(4);
                if (!GetTracerHandle(loggerName, componentId))
                {
                    return false;
                }
                Reference traceLevel = new Reference(4);
                if (ConsolidatedTracingFacility.CBL_CTF_TRACER_LEVEL_GET(0u, componentId, traceLevel) != CTF_RET_SUCCESS)
                {
                    return false;
                }
                p1 = (int)componentId.Get4Comp5();
                // The all-ones value of "no tracing" is LogLevel.NONE.
                p0 = (LogLevel)traceLevel.Get4Comp5();
                return true;
            }
            finally
            {
                Control.ProgramExit(thread);
            }
        }

        private static bool GetTracerHandle(string loggerName, Reference componentId)
        {
            Reference name = new Reference(loggerName.Length + 1);
            name.PutString(loggerName, null);
            return ConsolidatedTracingFacility.CBL_CTF_TRACER_GET(CTF_FLAG_COMP_NAME_NULL_TERM, name, componentId) == CTF_RET_SUCCESS;
        }
    }
}
