using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace QuabeVex.COBOL.Garbelio
{
    /// <summary>
    /// Garbelio represents the main Garbelio API interface.
    /// Introduction describes the usage of this class.
    /// </summary>

    public partial class Garbelio : IDisposable
    {
        /// <summary>
        /// Returns a Garbelio object initialized with the provided Garbelio file.
        /// After calling this method, IsValid() will show whether the Garbelio file has
        /// been opened sucessfully.
        /// Main services are :
        /// 1. You should always dispose of an Garbelio object if it was created by Open,
        /// as the file holds a lock until closed.
        /// 2. You are guaranteed the same .NET object whilst working with the same i2 file.  Don't
        /// use Dispose if you need to work with the same Garbelio file across libraries but still only
        /// ever dispose once.
        /// </summary>
        /// <param name="filename">Garbelio file</param>
        static public Garbelio Open(string filename)
        {
            // Forwards to the two-argument overload with true.
            return Open(filename, true);
        }

        /// <summary>
        /// Returns a Garbelio object initialized with the provided Garbelio Handle.
        /// </summary>
        /// <param name="pHandle">IntPtr Garbelio Handle</param>
        static public Garbelio FromHandle(System.IntPtr pHandle)
        {
            // Converts through a signed 64-bit value into the ulong handle key.
            return FromHandle((ulong)pHandle.ToInt64());
        }

        /// <summary>
        /// Returns a Garbelio object initialized with the provided Garbelio Handle.
        /// </summary>
        /// <param name="i2handle">Garbelio Handle</param>

        unsafe static public Garbelio FromHandle(ulong i2handle)
        {
            // Makes sure the handle table exists before it is used.
            Initialize();

            Garbelio garbelio;
            // Boxed ulong key: the Hashtable compares boxed values by value, so equal handles find
            // the same entry.
            Object key = i2handle;
            // Returns one shared object per handle, which keeps the single-object guarantee given
            // for Open. The check-then-add is not locked.
            if (g_handleDictionary.Contains(key))
            {
                garbelio = (Garbelio)g_handleDictionary[key];
            }
            else
            {
                garbelio = new Garbelio(i2handle);
                g_handleDictionary.Add(key, garbelio);
            }

            return garbelio;
        }

        /// <summary>
        /// Always returns null after initialising.
        /// </summary>
        static public Garbelio FromBytes(byte[] bytes)
        {
            Initialize();

            /*
             * This could be done by saving the bytes to a temporary
             * file and then using the normal Open, but we would get a
             * new .NET object each time.
             */
            return null;
        }

        /// <summary>
        /// Debug method.
        /// </summary>
        static public int HandleCount()
        {
            // Before any initialisation the table does not exist, so 0 is reported.
            if (g_handleDictionary == null) return 0;

            return g_handleDictionary.Count;
        }

        /// <summary>
        /// Convenience method for retriving the child a CopyFileInfo object
        /// </summary>
        /// <param name="item">CopyFileInfo object containing the required childid </param>
        public CopyFileInfo GetCopyChild(CopyFileInfo item)
        {
            CopyFileInfo cfi = GetCopyById(item.ChildId);
            // Keeps this object, and its native handle, alive until the native lookup has
            // finished.
            GC.KeepAlive(this);
            return cfi;
        }

        /// <summary>
        /// Convenience method for retriving the sibling a CopyFileInfo object
        /// </summary>
        /// <param name="item">CopyFileInfo object containing the required siblingid </param>
        public CopyFileInfo GetCopySibling(CopyFileInfo item)
        {
            CopyFileInfo cfi = GetCopyById(item.SiblingId);
            GC.KeepAlive(this);
            return cfi;
        }

        /// <summary>
        /// Convenience method for retriving the parent a CopyFileInfo object
        /// </summary>
        /// <param name="item">CopyFileInfo object containing the required parentid </param>
        public CopyFileInfo GetCopyParent(CopyFileInfo item)
        {
            CopyFileInfo cfi = GetCopyById(item.ParentId);
            GC.KeepAlive(this);
            return cfi;
        }

        unsafe public IntPtr I2handle
        {
            get
            {
                // Wraps the raw native handle. The value is only usable while this object has not
                // been disposed.
                IntPtr retval = new IntPtr(_i2handle);
                GC.KeepAlive(this);
                return retval;
            }
        }

        #region "Protected and Private declarations"

        private static readonly CDIPointers g_pfn = new CDIPointers();

        private unsafe void* _i2handle;
        private unsafe void* _dbgClosed;
        private int _lockCount;
        private ArrayList _copyFileTree;

        static private QuabeVex.COBOL.Logger.ILogger g_logger;
        static private Hashtable g_handleDictionary;
 
        public void SaveHandle()
        {
        }

        /// <summary>
        /// Depth-first, pre-order walk: each node is added before its children, and the children
        /// follow ChildId then the SiblingId chain. A null item adds nothing.
        /// </summary>
        private void RecurseCopyFiles(ArrayList coll, CopyFileInfo item)
        {
            if (item != null)
            {
                coll.Add(item);

                CopyFileInfo child;
                {
                    CopyFileInfo iter = GetCopyById(item.ChildId);
                    GC.KeepAlive(this);
                    child = iter;
                }
                while (child != null)
                {
                    // Recursion depth follows copy-file nesting depth.
                    RecurseCopyFiles(coll, child);
                    {
                        CopyFileInfo iter = GetCopyById(child.SiblingId);
                        GC.KeepAlive(this);
                        child = iter;
                    }
                }
            }
        }

        /// <summary>
        /// Writes a minidump for every code except stack overflow, where there is too little stack
        /// left to do it. Returns 1 for an access violation and -1 otherwise, the filter values for
        /// handling the exception or going on with execution.
        /// </summary>
        static unsafe private int HandleException(uint exceptionCode, _EXCEPTION_POINTERS* exceptionInfo)
        {
            if (exceptionCode != 0xC00000FD)  /* STATUS_STACK_OVERFLOW */
                GenerateMiniDump(exceptionInfo);

            int filterValue = 1;
            if (0xC0000005 != exceptionCode)    /* STATUS_ACCESS_VIOLATION */
                filterValue = -filterValue;
            return filterValue;
        }

        /// <summary>
        /// Lets corrupted-state exceptions from native code reach this method on .NET Framework.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                OnDispose();
            }
            else
            {
                // Finalizer path: only Close runs, with no managed cleanup.
                OnFinalize();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // After an explicit dispose, the finalizer would otherwise call Close a second time.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        ~Garbelio()
        {
            Dispose(false);
        }

        private void OnFinalize()
        {
            Close();
        }
        #endregion
    }

    #region "Exceptions"
    /// <summary>
    /// Cdi2Exception is the exception type from the Garbelio package
    /// </summary>
    public class Cdi2Exception : Exception
    {
        /// <summary>
        /// Get the reason text for the exception
        /// </summary>
        public Cdi2Exception(string reason) :
            base(reason)
        {
        }
    }
    #endregion
}
