using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime
{
    /// <summary>
    /// An in-memory file of the virtual file and stream routines (CBL_OPEN_VFILE, CBL_STREAM_OPEN):
    /// bytes that grow as they are written. Reading past the end gives zero bytes. The status
    /// variable, when there is one, gets "00" after each read and write. A file registered with
    /// its handle is closed, and the handle freed, when the program that opened it is cancelled.
    /// </summary>
    internal class VirtualFile
    {
        private readonly RunUnit runUnit;
        private readonly Reference status;
        private byte[] data = new byte[0];
        private int length;
        private bool closed;

        internal VirtualFile(RunUnit runUnit, Reference status)
            : this(runUnit, status, true)
        {
        }

        /// <param name="hasStatus">false when the file keeps no status variable</param>
        internal VirtualFile(RunUnit runUnit, Reference status, bool hasStatus)
        {
            this.runUnit = runUnit;
            this.status = hasStatus && status != null && !status.IsNull ? status : null;
        }

        internal void Read(uint offset, uint len, Reference buffer)
        {
            lock (this)
            {
                int available = Math.Max(0, Math.Min((int)len, length - (int)offset));
                if (available > 0)
                    Buffer.BlockCopy(data, (int)offset, buffer.Bytes, buffer.Index, available);
                Array.Clear(buffer.Bytes, buffer.Index + available, (int)len - available);
                SetStatus();
            }
        }

        internal void Write(uint offset, uint len, Reference buffer)
        {
            lock (this)
            {
                Grow((int)offset + (int)len);
                Buffer.BlockCopy(buffer.Bytes, buffer.Index, data, (int)offset, (int)len);
                SetStatus();
            }
        }

        internal void CopyTo(VirtualFile target, int sourceOffset, int targetOffset, int len)
        {
            byte[] copy = new byte[len];
            lock (this)
            {
                int available = Math.Max(0, Math.Min(len, length - sourceOffset));
                if (available > 0)
                    Buffer.BlockCopy(data, sourceOffset, copy, 0, available);
            }
            target.Write((uint)targetOffset, (uint)len, new Reference(copy, 0, len));
        }

        /// <param name="release">true drops the file's contents</param>
        internal void Close(bool release)
        {
            lock (this)
            {
                closed = true;
                if (release)
                {
                    data = new byte[0];
                    length = 0;
                }
            }
        }

        /// <summary>
        /// Closes the file and frees its handle when the program that is running now is cancelled.
        /// </summary>
        internal void RegisterCancelProc(int handle)
        {
            SaveArea saveArea = runUnit.GetCurrentProgramSaveArea();
            if (saveArea == null)
                return;
            using (new SafeThreadLock(saveArea))
            {
                saveArea.CancelProcList.Add(new CloseOnCancel(this, handle), 255);
            }
        }

        private void Grow(int size)
        {
            if (size > data.Length)
            {
                byte[] bigger = new byte[Math.Max(size, data.Length * 2)];
                Buffer.BlockCopy(data, 0, bigger, 0, length);
                data = bigger;
            }
            if (size > length)
                length = size;
        }

        private void SetStatus()
        {
            if (status != null)
            {
                status[0] = (byte)'0';
                status[1] = (byte)'0';
            }
        }

        private class CloseOnCancel : IPrioritizable
        {
            private readonly VirtualFile file;
            private readonly int handle;

            internal CloseOnCancel(VirtualFile file, int handle)
            {
                this.file = file;
                this.handle = handle;
            }

            public int Action(object actionData)
            {
                if (!file.closed)
                {
                    file.Close(true);
                    file.runUnit.X2Handles.FreeHandle(handle);
                }
                return 0;
            }

            public int CompareTo(object obj)
            {
                CloseOnCancel other = obj as CloseOnCancel;
                return other != null && other.file == file ? 0 : 1;
            }
        }
    }
}
