using System;
using System.Collections.Generic;
using System.Linq;
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.Runtime
{
    /// <summary>
    /// Virtual file and stream heap API.
    /// </summary>
    /// <remarks>
    /// This class contains simple methods to support the usual direct call by <code>CALL X'name'</code>.
    /// </remarks>
    [CLSCompliant(false)]
    [Callable]
    public class HeapAPI
    {

        /// <summary>
        /// Opens an in-memory stream with no status variable and returns its handle as the result,
        /// or 0 when no handle could be had. The flags argument is only traced.
        /// </summary>
        [Callable]
        public static Int32 CBL_STREAM_OPEN(UInt32 flags)
        {
            int Status = 0;

            var cobrun = RunUnit.GetCurrentRunUnit();
            var tracing = cobrun.RtsTrace;
            bool traceAPI = tracing.Flags.HasFlag(RTSTraceFlags.API) && tracing.Level <= 1;
            if (traceAPI)
            {
                tracing.APIEntry(APIEvents.CBL_STREAM_OPEN, flags);
            }

            try
            {
                // Won't need the varfile descriptor.
                var vf = new VirtualFile(cobrun, Reference.getNull(), false);
                try
                {
                    // The handle is narrowed to 16 bits, because the read, write and close calls
                    // take the low 16 bits of their handle argument.
                    ushort handle = (ushort)cobrun.X2Handles.AllocateHandle(vf);
                    // The cancel procedure is registered only after a handle exists, so a failed
                    // allocation leaves nothing to undo.
                    vf.RegisterCancelProc(handle);
                    Status = handle;
                }
                catch (COBOLHandleException)
                {
                    // Zero doubles as the failure result, so callers must treat a zero handle as
                    // "not opened".
                    Status = 0;
                }
            }
            catch (COBOLHandleException)
            {
                // Creation failures of the file itself also end up as result 0, the same as an
                // allocation failure.
                Status = 0;
            }

            if (traceAPI)
            {
                tracing.APIExit(APIEvents.CBL_STREAM_OPEN, Status);
            }
            return Status;
        }

        /// <summary>
        /// Returns 0 on success and 1 when the handle is unknown or not a virtual file. Other
        /// exceptions from the read are not caught.
        /// </summary>
        [Callable]
        public static Int32 CBL_STREAM_READ(IntPtr vfileid, UInt32 offset, UInt32 len, Reference buffer)
        {
            // Only the low 16 bits of the pointer value are kept, matching the 16-bit handles that
            // CBL_STREAM_OPEN hands out. For example 0x10005 becomes handle 5.
            ushort vfile_id = (ushort)vfileid.ToInt32();
            int Status = 0;

            var cobrun = RunUnit.GetCurrentRunUnit();
            var tracing = cobrun.RtsTrace;
            bool traceAPI = tracing.Flags.HasFlag(RTSTraceFlags.API) && tracing.Level <= 1;
            if (traceAPI)
            {
                tracing.APIEntry(APIEvents.CBL_STREAM_READ, vfile_id, offset, len, buffer);
            }

            try
            {
                var vf = (VirtualFile)cobrun.X2Handles.GetObject(vfile_id, typeof(VirtualFile));
                vf.Read(offset, len, buffer);
            }
            catch (COBOLHandleException)
            {
                Status = 1;
            }
            if (traceAPI)
            {
                tracing.APIExit(APIEvents.CBL_STREAM_READ, Status);
            }
            return Status;
        }

        /// <summary>
        /// Mirrors CBL_STREAM_READ, with the same handle narrowing and the same 0 or 1 result.
        /// </summary>
        [Callable]
        public static Int32 CBL_STREAM_WRITE(IntPtr vfileid, UInt32 offset, UInt32 len, Reference buffer)
        {
            ushort vfile_id = (ushort)vfileid.ToInt32();
            int Status = 0;

            var cobrun = RunUnit.GetCurrentRunUnit();
            var tracing = cobrun.RtsTrace;
            bool traceAPI = tracing.Flags.HasFlag(RTSTraceFlags.API) && tracing.Level <= 1;
            if (traceAPI)
            {
                tracing.APIEntry(APIEvents.CBL_STREAM_WRITE, vfile_id, offset, len, buffer);
            }

            try
            {
                var vf = (VirtualFile)cobrun.X2Handles.GetObject(vfile_id, typeof(VirtualFile));
                vf.Write(offset, len, buffer);
            }
            catch (COBOLHandleException)
            {
                Status = 1;
            }
            if (traceAPI)
            {
                tracing.APIExit(APIEvents.CBL_STREAM_WRITE, Status);
            }
            return Status;
        }

        /// <summary>
        /// Has no result, so a bad handle is swallowed silently and cannot be told apart from a
        /// good close.
        /// </summary>
        [Callable]
        public static void CBL_STREAM_CLOSE(IntPtr vfileid)
        {
            ushort vfile_id = (ushort)vfileid.ToInt32();

            var cobrun = RunUnit.GetCurrentRunUnit();
            var tracing = cobrun.RtsTrace;
            bool traceAPI = tracing.Flags.HasFlag(RTSTraceFlags.API) && tracing.Level <= 1;
            if (traceAPI)
            {
                tracing.APIEntry(APIEvents.CBL_STREAM_CLOSE, vfile_id);
            }

            try
            {
                var vf = (VirtualFile)cobrun.X2Handles.GetObject(vfile_id, typeof(VirtualFile));
                // The file is closed before its handle is freed, so the handle cannot be reused
                // while the file is still open.
                vf.Close(true);
                cobrun.X2Handles.FreeHandle(vfile_id); // no error handling
            }
            catch (COBOLHandleException)
            {   // ignore errors
            }

            if (traceAPI)
            {
                tracing.APIExit(APIEvents.CBL_STREAM_CLOSE);
            }
        }

        /// <summary>
        /// Open a virtual file and set its handle.
        /// </summary>
        /// <param name="vfile_id"> Virtual file identifier handle </param>
        /// <param name="vfile_status"> Virtual file status variable. </param>
        /// <returns>Return code. Return code is 1 if the virtual file could not be created or no handle could be allocated. </returns>
        [Callable]
        public static Int32 CBL_OPEN_VFILE(ref UInt16 vfile_id, Reference vfile_status)
        {
            int Status = 0;
            // The handle is cleared before any work, so a caller sees 0 when creation or
            // allocation fails.
            vfile_id = 0;
            var cobrun = RunUnit.GetCurrentRunUnit();
            var tracing = cobrun.RtsTrace;
            bool traceAPI = tracing.Flags.HasFlag(RTSTraceFlags.API) && tracing.Level <= 1;
            if (traceAPI)
            {
                tracing.APIEntry(APIEvents.CBL_OPEN_VFILE, vfile_status);
            }

            try
            {
                // The status variable goes to the file, and its first two bytes are traced on
                // exit.
                var vf = new VirtualFile(cobrun, vfile_status);
                try
                {
                    vfile_id = (UInt16)cobrun.X2Handles.AllocateHandle(vf);
                    // Registered only once the handle is known, because the cancel procedure is
                    // keyed by it.
                    vf.RegisterCancelProc(vfile_id);
                }
                catch (COBOLHandleException)
                {
                    Status = 1;
                }
            }

            catch (COBOLHandleException)
            {
                Status = 1;
            }

            if (traceAPI)
            {
                // Two bytes of the status variable are dumped as binary data, next to the handle
                // that was returned.
                tracing.APIExit(APIEvents.CBL_OPEN_VFILE, Status, vfile_id, new TraceBinaryData(vfile_status, 2));
            }

            return Status;

        }

        /// <summary>
        /// Read data from virtual file identified by vfile_id.
        /// </summary>
        /// <param name="vfile_id"> Virtual file identifier handle </param>
        /// <param name="offset"> The offset within the virtual file where the read is to begin </param>
        /// <param name="len"> The length to read. </param>
        /// <param name="buffer"> Buffer to read into. </param>
        /// <returns> Returns 1 if the file identified by vfile_id is invalid or the read fails.</returns>
        [Callable]
        public static Int32 CBL_READ_VFILE(UInt16 vfile_id, UInt32 offset, UInt32 len, Reference buffer)
        {
            int Status = 0;

            var cobrun = RunUnit.GetCurrentRunUnit();
            var tracing = cobrun.RtsTrace;
            bool traceAPI = tracing.Flags.HasFlag(RTSTraceFlags.API) && tracing.Level <= 1;
            if (traceAPI)
            {
                tracing.APIEntry(APIEvents.CBL_READ_VFILE, vfile_id, offset, len, buffer);
            }

            try
            {
                var vf = (VirtualFile)cobrun.X2Handles.GetObject(vfile_id, typeof(VirtualFile));
                vf.Read(offset, len, buffer);
            }
            catch (COBOLHandleException)
            {
                Status = 1;
            }
            if (traceAPI)
            {
                tracing.APIExit(APIEvents.CBL_READ_VFILE, Status);
            }
            return Status;
        }

        /// <summary>
        /// Write data to virtual file identified by vfile_id.
        /// </summary>
        /// <param name="vfile_id"> Virtual file identifier handle </param>
        /// <param name="offset"> The offset within the virtual file where the write is to begin </param>
        /// <param name="len"> The length of data. </param>
        /// <param name="buffer"> Buffer holding the data. </param>
        /// <returns> Returns 1 if the file identified by vfile_id is invalid. </returns>
        [Callable]
        public static Int32 CBL_WRITE_VFILE(UInt16 vfile_id, UInt32 offset, UInt32 len, Reference buffer)
        {
            int Status = 0;
            var cobrun = RunUnit.GetCurrentRunUnit();
            var tracing = cobrun.RtsTrace;
            bool traceAPI = tracing.Flags.HasFlag(RTSTraceFlags.API) && tracing.Level <= 1;
            if (traceAPI)
            {
                tracing.APIEntry(APIEvents.CBL_WRITE_VFILE, vfile_id, offset, len, buffer);
            }

            try
            {
                var vf = (VirtualFile)cobrun.X2Handles.GetObject(vfile_id, typeof(VirtualFile));
                vf.Write(offset, len, buffer);
            }
            catch (COBOLHandleException)
            {
                Status = 1;
            }

            if (traceAPI)
            {
                tracing.APIExit(APIEvents.CBL_WRITE_VFILE, Status);
            }
            return Status;
        }

        /// <summary>
        /// Close a Virtual File identified by vfile_id.
        /// </summary>
        /// <param name="vfile_id"> Virtual file identifier handle </param>
        /// <returns> Return 1 if the file identified by vfile_id is invalid.</returns>
        [Callable]
        public static Int32 CBL_CLOSE_VFILE(UInt16 vfile_id)
        {
            // A missing handle, or a handle that holds some other kind of object, both give result
            // 1, because TryGetObject is used instead of a throwing lookup.
            int Status = 0;
            VirtualFile vf = null;
            object o = null;

            var cobrun = RunUnit.GetCurrentRunUnit();
            var tracing = cobrun.RtsTrace;
            bool traceAPI = tracing.Flags.HasFlag(RTSTraceFlags.API) && tracing.Level <= 1;
            if (traceAPI)
            {
                tracing.APIEntry(APIEvents.CBL_CLOSE_VFILE, vfile_id);
            }
            if (cobrun.X2Handles.TryGetObject(vfile_id, out o))
            {
                // "as" yields null for a handle of a different type, which then falls into the
                // failure branch.
                vf = o as VirtualFile;
            }
            if (vf != null)
            {
                vf.Close(true);
                cobrun.X2Handles.FreeHandle(vfile_id); // no error handling
            }
            else
            {
                Status = 1;
            }
            if (traceAPI)
            {
                tracing.APIExit(APIEvents.CBL_CLOSE_VFILE, Status);
            }
            return Status;
        }

        /// <summary>
        /// CBL_COPY_VFILE copies up to LEN bytes at offset SRC_OFFSET in the virtual file SRC_VFILE to the virtual file specified by TGT_VFILE at the specified offset TGT_OFFSET.
        /// </summary>
        /// <param name="src_vfile"> The source virtual file identifier handle</param>
        /// <param name="src_offset"> Read data from this offset in the source file </param>
        /// <param name="tgt_vfile"> The target virtual file identifier handle.</param>
        /// <param name="tgt_offset"> Write data at this offset in the target file.</param>
        /// <param name="len"> The length of the data to copy.</param>
        /// <returns> Returns 1 if either virtual file handle is invalid or the copy fails.</returns>
        [Callable]
        public static Int32 CBL_COPY_VFILE(UInt16 src_vfile, UInt32 src_offset, UInt16 tgt_vfile, UInt32 tgt_offset, UInt32 len)
        {
            int Status = 0;
            var cobrun = RunUnit.GetCurrentRunUnit();
            var tracing = cobrun.RtsTrace;
            bool traceAPI = tracing.Flags.HasFlag(RTSTraceFlags.API) && tracing.Level <= 1;
            if (traceAPI)
            {
                tracing.APIEntry(APIEvents.CBL_COPY_VFILE, src_vfile, src_offset, tgt_vfile, tgt_offset, len);
            }
            try
            {
                // Both handles are resolved before anything is copied, so an invalid target fails
                // with no read from the source.
                var vf_src = (VirtualFile)cobrun.X2Handles.GetObject(src_vfile, typeof(VirtualFile));
                var vf_tgt = (VirtualFile)cobrun.X2Handles.GetObject(tgt_vfile, typeof(VirtualFile));
                // Offsets and length are cast to int. Values above Int32.MaxValue become negative
                // before they reach CopyTo.
                vf_src.CopyTo(vf_tgt, (int)src_offset, (int)tgt_offset, (int)len);
            }
            catch (COBOLHandleException)
            {
                Status = 1;
            }
            if (traceAPI)
            {
                tracing.APIExit(APIEvents.CBL_COPY_VFILE, Status);
            }
            return Status;
        }


    }
}
