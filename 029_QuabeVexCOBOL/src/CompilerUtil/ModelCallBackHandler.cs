/*
 * Receives XML model chunks from native code and appends them to an IASTDataCache. SetCache must
 * come first: it stores the cache and returns the callbacks pointer. ModelAppendChunk copies each
 * chunk into a managed array and appends it. ParseDone asserts that a cache was set and then drops
 * it, so a chunk arriving after ParseDone finds a null cache and throws NullReferenceException.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Logger;


namespace QuabeVex.COBOL.CompilerUtil
{
    public partial class ModelCallBackHandler : IDisposable
    {
        private IASTDataCache _dataCache = null;
        private unsafe IUMModelCallbacks* _umCallbacks = (IUMModelCallbacks*)null;
        private ModelAppendChunkDelegate _appendChunkDelegate = null;

        private GCHandle _gchAppendChunkDelegate;

        public unsafe ModelCallBackHandler()
        {
            _dataCache = null;
            _umCallbacks = (IUMModelCallbacks*)null;
        }

        // Should be dealt with by calling Dispose
        private void Finalize()
        {
            FixedMemory();
            _appendChunkDelegate = null;
            _dataCache = null;
        }

        private unsafe void FixedMemory()
        {
            if (_gchAppendChunkDelegate.IsAllocated)
            {
                _gchAppendChunkDelegate.Free();
            }
            _umCallbacks = (IUMModelCallbacks*)null;
        }

        public unsafe IUMModelCallbacks* SetCache(IASTDataCache dataCache)
        {
            this._dataCache = dataCache;
            return GetUMCallbacks();
        }

        /// <summary>
        /// The assert fires in debug builds if ParseDone is called without a cache set.
        /// </summary>
        public void ParseDone()
        {
            byte b;
            if (_dataCache == null)
            {
                b = 0;
            }
            else
            {
                b = 1;
            }
            Debug.Assert(b != 0);
            _dataCache = null;
        }

        /// <summary>
        /// The chunk is copied out because the native buffer's bytes may not stay valid after the
        /// call; for example, length 512 copies exactly 512 bytes.
        /// </summary>
        public unsafe void ModelAppendChunk(sbyte* xmlChunk, Int32 length)
        {
            byte[] chunkBytes = new byte[length];
            Marshal.Copy((IntPtr)((void*)xmlChunk), chunkBytes, 0, length);
            _dataCache.AppendChunk(chunkBytes);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Passing true also clears the delegate and the cache. Passing false frees only the
        /// delegate handle and the callbacks pointer.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Finalize();
            }
            else
            {
                FixedMemory();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
} // namespace QuabeVex.COBOL.CompilerUtil
