/*
 * Gives each run-unit thread its own buffer of a fixed size, all reached through one handle
 * allocated in the run unit's X4Handles table. Pointer2TStore creates a thread's buffer on first
 * use and records that thread in a shared list. RemoveAllTStores later drops every recorded
 * buffer, frees the handle and, when the store is tied to a program, unregisters the cancel
 * procedure set up in the constructor, so that cancelling that program runs the same cleanup.
 */
using System.Collections.Generic;

using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime
{
    class TStoreHandle 
    {
        private RunUnitThread threadCreatedOn;
        private bool associateWithProgram;
        private int x4handle;
        private uint size;
        private RunUnit runUnit;
        /// <summary>
        /// Threads that currently own a buffer; access is guarded by locking the list itself,
        /// because any thread can add itself on its first access.
        /// </summary>
        private List<RunUnitThread> tStoreMemoryAttachedTo;
        private SaveArea saveAreaForCancelProc;
        private IPrioritizable cancelProc;
        private ProcedurePointer pointer;

        internal TStoreHandle(RunUnit runUnit,uint size, bool associateWithProgram)
        {
            this.runUnit = runUnit;
            this.x4handle = runUnit.X4Handles.AllocateHandle(this);
            this.associateWithProgram = associateWithProgram;
            this.size = size;
            this.threadCreatedOn = RunUnit.GetCurrentRunUnitThread(this.runUnit);
            this.tStoreMemoryAttachedTo = new List<RunUnitThread>();

            // Registers CancelTStore, found by name through reflection, as a cancel procedure on
            // the current program's save area; the pointer and the returned proc are kept so
            // RemoveAllTStores can undo both.
            if (associateWithProgram)
            {
                saveAreaForCancelProc = runUnit.GetCurrentProgramSaveArea(threadCreatedOn);
                pointer = new ProcedurePointer(runUnit, this.GetType().GetMethod("CancelTStore"),this);
                cancelProc = ProgramCancel.AddUserCancelProc(saveAreaForCancelProc, pointer, 64, Reference.getNull(), 0, 0);
            }
        }
       
        internal uint Handle
        {
            get { return (uint)x4handle; }
        }

        internal Reference Pointer2TStore
        {
            get 
            {
                RunUnitThread t = RunUnit.GetCurrentRunUnitThread(this.runUnit);

                // Buffers are keyed by this store's handle, so a thread using several stores keeps
                // them apart; a null lookup means this thread has not touched the store yet.
                byte[] buf = (byte[])t.KeyedThreadData[this.x4handle];

                if (buf == null)
                {
                    // Only the first access on a thread allocates; with size 16 the first call
                    // creates 16 zero bytes and later calls on that thread return a Reference to
                    // the same bytes.
                    buf = new byte[size];
                    t.KeyedThreadData.Add(x4handle, buf);
                    lock (this.tStoreMemoryAttachedTo)
                        this.tStoreMemoryAttachedTo.Add(t);
                }

                return new Reference(buf, 0); 
            }
        }

        public void CancelTStore()
        {
            RemoveAllTStores();
        }

        public void RemoveAllTStores()
        {
            lock (this.tStoreMemoryAttachedTo)
            foreach (RunUnitThread t in this.tStoreMemoryAttachedTo)
            {
                if (t != null)
                {
                    byte[] buf = (byte[])t.KeyedThreadData[this.x4handle];

                    if (buf != null)
                    {
                        t.KeyedThreadData.Remove(this.x4handle);
                    }
                }
            }

            // The handle is freed only after every buffer is dropped; a COBOLHandleException is
            // swallowed so the cancel proc and the thread list are still cleaned up.
            try
            {
                this.runUnit.X4Handles.FreeHandle(this.x4handle);
            }
            catch (COBOLHandleException)
            {
                // At this point there is no RunUnit for this TStore and we should continue on with a clean up (if need be) 
            }

            if (associateWithProgram)
            {
                ProgramCancel.RemoveCancelProc(saveAreaForCancelProc, cancelProc);
                pointer.Dispose();
            }
            
            lock (this.tStoreMemoryAttachedTo)
                this.tStoreMemoryAttachedTo.Clear();
        }

        private void RemoveTStore(RunUnitThread runUnitThread)
        {
            if (runUnitThread == null)
                return;

            byte[] buf = (byte[])runUnitThread.KeyedThreadData[this.x4handle];

            if (buf != null)
            {
                runUnitThread.KeyedThreadData.Remove(x4handle);
                this.tStoreMemoryAttachedTo.Remove(runUnitThread);
            }
        }
    }

}
