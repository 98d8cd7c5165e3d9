/*
 * Wraps an integer handle to an idy file opened on the debug server and forwards dictionary
 * lookups and copy-file walks to DebugClient with that handle, blocking on each reply. Copy files
 * form a tree that is walked with GetFirstCopyFile, then GetCopyChild and GetCopySibling, where an
 * id of 0 ends a branch without a server call. Dispose closes the server handle once and leaves
 * the object reporting IsClosed.
 */
using QuabeVex.COBOL.Compiler.Interop.ExpressionEvaluator;
using QuabeVex.COBOL.ExpressionEvaluator;
using Microsoft.VisualStudio.Debugger.Evaluation;
using System;
using System.Diagnostics;

namespace QuabeVex.COBOL.Garbelio
{
    [DebuggerDisplay("IDY: {IDYFile}")]
    public class Garbelio : IDisposable
    {
        private bool disposedValue;
        /// <summary>
        /// Means no open handle; the constructor and Dispose set it, and IsClosed compares against
        /// it.
        /// </summary>
        public const int GARBELIO_NULL_HANDLE = -1;

        private string IDYFile;

        internal int I2Handle
        {
            get;
            private set;
        }

        public Garbelio()
        {
            I2Handle = GARBELIO_NULL_HANDLE;
        }

        /// <summary>
        /// Wraps a handle that is already open without recording a path; disposing the result still
        /// closes that handle on the server.
        /// </summary>
        internal static Garbelio FromHandle(int handle)
        {
            return new Garbelio() { I2Handle = handle };
        }

        internal static Garbelio Open(string path, DkmInspectionSession session)
        {
            // Blocks until the server has opened the file and returned its handle.
            int handle = DebugClient.OpenIdyAsync(path, session).Result;
            return new Garbelio() {  I2Handle = handle, IDYFile = path};
        }

        internal bool IsClosed {  get { return I2Handle == GARBELIO_NULL_HANDLE; } }

        internal string DictPictureThis(uint id)
        {
            return DebugClient.DictPictureThisAsync(I2Handle, (int) id).Result;
        }

        internal DictInfo LookupDict(string symbol)
        {
            return DebugClient.LookupDictBySymbolAsync(I2Handle, symbol).Result;

        }

        internal DictInfo LookupDictById(uint id)
        {

            return DebugClient.LookupDictByIdAsync(I2Handle, (int) id).Result ;
     
        }

        internal string GetFirstCopyFileName()
        {
            return DebugClient.GetFirstCopyFileNameAsync(I2Handle).Result;
        }

        internal CopyFileInfo GetFirstCopyFile()
        {
            return DebugClient.GetFirstCopyFileAsync(I2Handle).Result;
        }

        /// <summary>
        /// A ChildId of 0 means no child, so null is returned without asking the server.
        /// </summary>
        internal CopyFileInfo GetCopyChild(CopyFileInfo cfi)
        {
            if (cfi.ChildId == 0)
            {
                return null;
            }

            return DebugClient.GetCopyByIdAsync(I2Handle, cfi.ChildId).Result; ;
        }

        internal CopyFileInfo GetCopySibling(CopyFileInfo cfi)
        {
            if (cfi.SiblingId == 0)
            {
                return null;
            }

            return DebugClient.GetCopyByIdAsync(I2Handle, cfi.SiblingId).Result; ;
        }

        /// <summary>
        /// Closes the server-side handle once; the handle is reset to GARBELIO_NULL_HANDLE so IsClosed
        /// reports true afterwards.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (I2Handle != GARBELIO_NULL_HANDLE)
                {
                    // Remove the corresponding I2 handle from the debug server
                    DebugClient.CloseIDYHandleAsync(I2Handle).GetAwaiter().GetResult();
                    I2Handle = GARBELIO_NULL_HANDLE;
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
    }
}
