using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using QuabeVex.COBOL.Logger;
using QuabeVex.Debugger.Shared;
using QuabeVex.Debugger.Shared.Properties;
using Microsoft.VisualStudio.Shared.VSCodeDebugProtocol.Messages;
using StackFrame = Microsoft.VisualStudio.Shared.VSCodeDebugProtocol.Messages.StackFrame;

namespace QuabeVex.VsCodeDebugProtocol
{
    /// <summary>
    /// One debuggee thread; caches its call stack and keeps the frames dropped by the last refresh
    /// so client requests that still name them can be answered.
    /// </summary>
    public class DebugThread
    {
        private static readonly DebugAdapterLogger.LogDebugDelegate LogDebug;

        // Debugger logger
        private static readonly ILogger g_logger = DebugAdapterLogger.GetLoggerAndDelegate(typeof(DebugThread), out LogDebug);

        /// <summary>
        /// Threads in the debug engine are identified by opaque DBIDs.
        /// </summary>
        public DBID DbId { get; }

        /// <summary>
        /// The previous stack frames are stored for use when the threads are next suspended. 
        /// This is because a client may want to see the previous stack frames, having asked for them whilst the threads were running and the 
        /// call stacks have been requested.
        /// </summary>
        private List<DebugStackFrame> _stackFrames;
        /// <summary>
        /// As the CallStack now updates whilst the Thread is suspended or not, 
        /// previous Frame objects that we have sent to the client are held to see if there are any that are held on by the client, 
        /// possibly for use by a evaluate command or a scopes request.
        /// </summary>
        private List<DebugStackFrame> _obsoleteFrames;

        /// <summary>
        /// The id of the thread is the Win32 thread identifier of the thread within the debuggee process.
        /// </summary>
        public int Id { get;  }

        internal IDebugEngine DebugEngine { get; }

        public DebugThread(DBID id, long threadId, IDebugEngine engine)
        {
            DbId = id;
            // The engine supplies a long, but the protocol thread id is an int, so the value is
            // narrowed here.
            Id = (int)threadId;
            DebugEngine = engine;
        }

        /// <summary>
        /// The stack is read lazily and then reused until ThreadSuspended refreshes it.
        /// </summary>
        public IReadOnlyList<DebugStackFrame> GetCallStack()
        {
            if (_stackFrames == null)
            {
                _stackFrames = DebugEngine.GetStackTrace(this);
            }
            return _stackFrames.AsReadOnly();
        }

        /// <summary>
        /// Attempts to retrieve a debug frame with a particular frame id
        /// </summary>
        /// <param name="id">The identifier of the frame</param>
        /// <param name="frame">The frame with the given identifier, or null if no such frame is known about</param>
        /// <param name="isObsolete">Whether or not the given frame with the given id exists, but has now been removed</param>
        /// <returns>True if a frame with the given identifier was found, otherwise false</returns>
        public bool TryGetFrame(int id, out DebugStackFrame frame, out bool isObsolete)
        {
            // Only a frame in the current stack is returned; an obsolete match reports true with a
            // null frame and isObsolete set, so callers must check both.
            bool result = false;
            isObsolete = false;

            var callStackFrames = GetCallStack();
            var selectedFrame = callStackFrames.FirstOrDefault(x => x.Id == id);
            if (selectedFrame != null)
            {
                frame = selectedFrame;
                return true;
            }

            // Expansions on Variables still need to be availble even if the the thread is resumed or frames have gone out of date
            // so that ScopeRequest and variable request still work
            if (_obsoleteFrames != null)
            {
                selectedFrame = _obsoleteFrames.FirstOrDefault(x => x.Id == id);
                if (selectedFrame != null)
                {
                    isObsolete = true;
                    result = true;
                }
            }

            frame = null;
            return result;
        }

        public IReadOnlyList<StackFrame> GetStackTrace(StackFrameFormat format)
        {
            IReadOnlyList<DebugStackFrame> callStackFrames = GetCallStack();
            List<StackFrame> stackTraces = new List<StackFrame>(callStackFrames.Count);
            foreach (DebugStackFrame stackFrame in callStackFrames)
            {
                StackFrame protocolStackFrame = stackFrame.GetFormattedStackFrame(format);
                stackTraces.Add(protocolStackFrame);
            }
            return stackTraces;
        }

        /// <summary>
        /// Called when the Thread has suspended. 
        /// The suspended state has been updated by reading the call stack. 
        /// Stack Frames from the last call stack whose handles are not in the new call stack are then declared obsolete.
        /// Stack frames which are obsolete will still have their expressions able to be expanded whilst the client requests variables.
        /// </summary>
        internal void ThreadSuspended()
        {
            // Frames made obsolete by an earlier suspension are forgotten here, so only the frames
            // dropped by this refresh stay reachable.
            _obsoleteFrames?.Clear();
            var oldStackFrames = _stackFrames;
            // A null thread id keeps the old stack, so every old frame is then found again and
            // none becomes obsolete.
            if (!DbId.IsNull())
            {
                _stackFrames = DebugEngine.GetStackTrace(this);
            }
            if (oldStackFrames != null && _stackFrames != null)
            {
                // Frames are matched by engine handle, not by id, because a replaced frame can
                // reuse a position with a new handle.
                var newFrameHandles = new HashSet<DBID>(_stackFrames.Select(x => x.Handle));
                // See which frames got removed or replaced (either mean that the old frame is obsolete now)
                foreach (var frame in oldStackFrames)
                {
                    if (!newFrameHandles.Contains(frame.Handle))
                    {
                        if (_obsoleteFrames == null)
                        {
                            _obsoleteFrames = new List<DebugStackFrame>();
                        }
                        _obsoleteFrames.Add(frame);
                        LogDebug($"Frame {frame.Id} is now obsolete and should not be used");
                    }
                    else
                    {
                        LogDebug($"WARNING: Frame {frame.Id} is in both old and new stack traces");
                    }
                }
            }
        }

        /// <summary>
        /// Converts the information about a thread into DAP as expected by the Visual Studio client.
        /// </summary>
        public Thread AsProtocolObject()
        {
            return new Thread(Id, DebugStrings.noThreadName);
        }

    }
}
