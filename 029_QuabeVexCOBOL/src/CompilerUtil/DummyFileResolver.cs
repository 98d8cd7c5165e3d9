/*
 * File resolver that resolves every name to "DummyFileName" and opens every file as the same
 * DummyCheckerStream.
 */
using System;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Logger;

namespace QuabeVex.COBOL.CompilerUtil
{
    internal class DummyFileResolver : IFileResolver, IDisposable
    {
        private ICheckerStream _dummyStream;

        public DummyFileResolver()
        {
            _dummyStream = null;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        //
        // IFileResolver
        //
        public virtual string Locate(string filename)
        {
            return "DummyFileName";
        }

        /// <summary>
        /// The stream is created on the first Open and shared by all later calls. Once its single
        /// line has been read, any later Open returns a stream already at end of file. pEncoding is
        /// left unchanged.
        /// </summary>
        public virtual ICheckerStream Open(string filename, ref CheckerStreamEncodings pEncoding)
        {
            if (null == _dummyStream)
            {
                _dummyStream = new DummyCheckerStream();
            }
            return _dummyStream;
        }
    }
}
