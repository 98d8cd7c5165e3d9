/*
 * Wraps one engine stack frame of a thread. The constructor takes the handle, the id (the handle's
 * reference), the expression context and the system-program flag from FrameInfo, and keeps the
 * owning thread's debug engine. Expression evaluation and the locals lookup go through an engine,
 * using this frame's context or handle. The locals are fetched once and cached.
 * GetFormattedStackFrame builds the protocol StackFrame from the internally set line, column,
 * source and names. The finalizer hands the handle back to the engine when the object is
 * collected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using QuabeVex.COBOL.Logger;
using QuabeVex.Debugger.Shared;
using Microsoft.VisualStudio.Shared.VSCodeDebugProtocol.Messages;

namespace QuabeVex.VsCodeDebugProtocol
{
    public class DebugStackFrame
    {
        /// <summary>
        /// Assigned through the out argument in the logger initializer on the next field.
        /// </summary>
        private static readonly DebugAdapterLogger.LogDebugDelegate LogDebug;

        // Debugger logger
        private static readonly ILogger g_logger = DebugAdapterLogger.GetLoggerAndDelegate(typeof(DebugStackFrame), out LogDebug);

        /// <summary>
        /// Keeps references to the locals in the top frames in the case of the frame 
        /// being selected during a debugging session
        /// </summary>
        private IList<DBID> _locals;
        /// <summary>
        /// Taken from the owning thread. Evaluation and the finalizer use it.
        /// </summary>
        private readonly IDebugEngine _debugEngine;

        public int Id { get; }
        public CobolExpressionContext Context { get; }
        public DBID Handle { get; }

        public string ProgramName { get; internal set; }

        public string MethodName { get; internal set; }

        public int Line { get; internal set; }

        public int Column { get; internal set; }

        public int? EndColumn { get; internal set; }

        public Source Source { get; internal set; }

        public bool IsSystemProgram { get; internal set; }

        public DebugStackFrame(FrameInfo frameInfo, DebugThread debugThread)
        {
            DBID handle = frameInfo.Handle;
            Handle = handle;
            // The handle's reference doubles as the frame id that clients send back in later
            // requests.
            Id = handle.Reference;
            Context = frameInfo.ExpressionContext;
            IsSystemProgram = frameInfo.IsSystemProgram;
            _debugEngine = debugThread.DebugEngine;
        }

        /// <summary>
        /// Destructor. Free the associated debug engine handles
        /// </summary>
        ~DebugStackFrame()
        {
            // Only a non-null handle is passed to TidyHandle.
            if (!Handle.IsNull())
            {
                LogDebug($"Freeing stack frame {Id}, handle {Handle}");
                _debugEngine.TidyHandle(Handle);
                Handle.Nullify();
            }
        }

        /// <summary>
        /// Evaluates in this frame's expression context against the engine's current process
        /// handle. dwRadix is passed through unchanged.
        /// </summary>
        public EvaluatedExpression EvaluateExpression(string expression, UInt32 dwRadix)
        {
            return _debugEngine
                    .EvaluateExpression(DebugParseFlags.Expression, dwRadix, _debugEngine.ProcessHandle, Context, expression);
        }

        public IList<DBID> GetLocals(IDebugEngine engine)
        {
            // Locals are read from the engine only on the first call. Later calls return the
            // cached list, even if a different engine is passed.
            if (_locals == null)
            {
                _locals = engine.GetExpressions(Handle);
            }
            return _locals;
        }

        /// <summary>
        /// Gets the formatted stack frame information that's sent to the client.
        /// </summary>
        /// <param name="format">Format options used to determine what to append to the stack frame name</param>
        public StackFrame GetFormattedStackFrame(StackFrameFormat format)
        {
            StackFrame protocolStackFrame = new StackFrame()
            {
                Id = this.Id,
                Column = this.Column,
                EndColumn = this.EndColumn,
                Line = this.Line,
                ModuleId = null,
                Source = this.Source
            };

            if (this.Line > 1)
            {
                protocolStackFrame.PresentationHint = StackFrame.PresentationHintValue.Normal;
            }
            else
            {
                protocolStackFrame.PresentationHint = StackFrame.PresentationHintValue.Subtle;
            }

            StringBuilder name = new StringBuilder(this.ProgramName);

            if (!string.IsNullOrWhiteSpace(this.MethodName))
            {
                name.Append(".").Append(this.MethodName);
            }

            // A null or false format.Line omits the suffix, as does a Line of 0 or less.
            if (format.Line == true && this.Line > 0)
            {
                name.AppendFormat(" Line {0}", this.Line);
            }

            protocolStackFrame.Name = name.ToString();

            return protocolStackFrame;

        }
    }
}
