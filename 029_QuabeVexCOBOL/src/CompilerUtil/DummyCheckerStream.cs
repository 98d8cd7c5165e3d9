/*
 * Minimal checker stream that yields one empty line and then end of file, under a fixed name and
 * with encoding 0.
 */
using System;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Logger;

namespace QuabeVex.COBOL.CompilerUtil
{
    internal class DummyCheckerStream : ICheckerStream, IDisposable
    {
        private bool _read;

        public DummyCheckerStream()
        {
            _read = false;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        //
        // ICheckerStream
        //
        public virtual string ReadNext()
        {
            // After the first call, _read stays true, so every later call returns null. A new
            // instance is needed to read the line again.
            if (_read)
                return null; // eof
            _read = true;
            return "\r\n";
        }

        public virtual void Close()
        {
        }

        public virtual string GetName()
        {
            return "DummyCheckerStream";
        }

        public virtual int GetEncoding()
        {
            return 0;  // OEM
        }
    }
}
