/*
 * Answers native file lookups using managed IFileResolver objects, looked up by a native handle
 * value. Locate asks the resolver for a physical name and, if it gets none, falls back to
 * CBL_LOCATE_FILE on the bare file name; any result is copied into the caller's buffer. Open gets
 * a stream and its encoding from the resolver and binds the stream to the native stream structure
 * through a CheckerStream. Exceptions are logged and stored on the Checker rather than passed on.
 * Dispose(true) removes every handle and frees the delegate handles, while Dispose(false) frees
 * only the delegate handles.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Logger;


namespace QuabeVex.COBOL.CompilerUtil
{
    public partial class CheckerFileResolver : IDisposable
    {
        private static ILogger                  g_logger;
        /// <summary>
        /// The key is the native handle pointer cast to UInt64; _umResolvers uses the same key for
        /// the same handle.
        /// </summary>
        private Dictionary<UInt64, IFileResolver> _resolvers = null;
        private Dictionary<UInt64, IntPtr> _umResolvers = null;
        private unsafe sbyte* _buffer = null;
        private unsafe ICheckerFileResolverVtbl* _vtable = (ICheckerFileResolverVtbl*)null;

        private LocateDelegate _locateDelegate = null;
        private OpenDelegate _openDelegate = null;

        private GCHandle _gchLocate;
        private GCHandle _gchOpen;

        /// <summary>
        /// Returns null for an unknown handle after logging it. If _resolvers is null, this call
        /// throws inside the caller's try block.
        /// </summary>
        private unsafe IFileResolver GetResolver(void* handle)
        {
            IFileResolver fileResolver = null;
            if (!_resolvers.TryGetValue((UInt64)handle, out fileResolver))
            {
                g_logger.LogError("Checker passed back non-existent handle");
            }

            GC.KeepAlive(this);
            return fileResolver;
        }

        private void HandleException(Exception e, String msg)
        {
            g_logger.LogError(e, msg);
            CheckerFactory.GetChecker().HandleException(e);
            GC.KeepAlive(this);
        }

        public unsafe CheckerFileResolver()
        {
            _resolvers = null;
            _vtable = (ICheckerFileResolverVtbl*)null;
            if (g_logger == null)
            {
                g_logger = LogFactory.GetLogger("MF.IDE.CHECKER.RESOLVER");
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The keys are copied before removal because RemoveFileResolver changes _resolvers. The
        /// delegate handles are freed once the last resolver is gone.
        /// </summary>
        private unsafe void FreeHandles()
        {
            using (Dictionary<UInt64, IFileResolver>.Enumerator enumerator = _resolvers.GetEnumerator())
            {
                List<UInt64> list = new List<UInt64>();
                while (enumerator.MoveNext())
                {
                    list.Add(enumerator.Current.Key);
                }
                using (List<UInt64>.Enumerator enumerator2 = list.GetEnumerator())
                {
                    while (enumerator2.MoveNext())
                    {
                        RemoveFileResolver((void*)enumerator2.Current);
                    }
                }
                FixedMemory();
            }
        }

        /// <summary>
        /// The IsAllocated checks let Dispose(true) and Dispose(false) both reach this method
        /// without freeing a handle twice.
        /// </summary>
        private void FixedMemory()
        {
            if (_gchOpen.IsAllocated)
            {
                _gchOpen.Free();
            }
            if (_gchLocate.IsAllocated)
            {
                _gchLocate.Free();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Removing an unknown handle does nothing. The unmanaged block is freed before its key is
        /// removed.
        /// </summary>
        public unsafe void RemoveFileResolver(void* handle)
        {
            byte b;
            if (_resolvers == null)
            {
                b = 0;
            }
            else
            {
                b = 1;
            }
            System.Diagnostics.Debug.Assert(b != 0);
            if (_umResolvers == null)
            {
                b = 0;
            }
            else
            {
                b = 1;
            }
            System.Diagnostics.Debug.Assert(b != 0);
            if (_resolvers != null && _resolvers.ContainsKey((UInt64)handle))
            {
                _resolvers.Remove((UInt64)handle);
            }
            if (_umResolvers != null && _umResolvers.ContainsKey((UInt64)handle))
            {
                Marshal.FreeHGlobal(_umResolvers[(UInt64)handle]);
                _umResolvers.Remove((UInt64)handle);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns 3 when a name was found and copied into dest, and 0 when there is no resolver,
        /// no name, or an exception.
        /// </summary>
        public unsafe UInt32 Locate(void* handle, sbyte* filename, Int32 buflen, sbyte* dest)
        {
            string physicalName = null;
            string item = null;
            Exception e = null;
            try
            {
                IFileResolver resolver = GetResolver(handle);
                if (resolver != null)
                {
                    item = Marshal.PtrToStringAnsi((IntPtr)((void*)filename));
                    g_logger.LogDebug("CheckerFileResolver::Locate({0})", new object[]
                    {
                        item
                    });
                    physicalName = resolver.Locate(item);
                    if (physicalName == null)
                    {
                        // Fallback: for "C:\src\ABC.cpy" only "ABC.cpy" is passed, and the library
                        // path is used only when the call returns 0 with nonzero flags.
                        string lbrPath = null;
                        string name = System.IO.Path.GetFileName(item);
                        CblLocateFileExists flags = CblLocateFileExists.FileNotFound;
                        int result = CheckerFactory.CBL_LOCATE_FILE(name, out lbrPath, out flags);
                        if (result == 0 && flags != 0)
                        {
                            physicalName = lbrPath;
                        }
                    }
                    if (physicalName != null)
                    {
                        // The unmanaged ANSI copy is freed right after STRCPY copies it, with
                        // buflen as the limit, so no memory is left over per call.
                        IntPtr ansiName = Marshal.StringToHGlobalAnsi(physicalName);
                        CheckerFactory.STRCPY((sbyte*)ansiName.ToPointer(), (UInt64)buflen, dest);
                        Marshal.FreeHGlobal(ansiName);
                        return 3u;
                    }
                }
            }
            catch (Exception e2)
            {
                e = e2;
                HandleException(e, "FileResolver::Locate()");
            }
            return 0;
        }

        public unsafe UInt32 Open(void* handle, sbyte* filename, IUMCheckerStream* stream, uint* encoding)
        {
            ICheckerStream result = null;
            Exception e = null;
            try
            {
                CheckerStream checkerStream = null;
                *(Int32*)encoding = 255;
                IFileResolver resolver = GetResolver(handle);
                if (resolver != null)
                {
                    String filename_str = Marshal.PtrToStringAnsi((IntPtr)((void*)filename));
                    g_logger.LogDebug("Open({0})", new object[] { filename_str });
                    CheckerStreamEncodings checkerStreamEncodings = CheckerStreamEncodings.NoEncoding;
                    result = resolver.Open(filename_str, ref checkerStreamEncodings);
                    // On success, the resolver's encoding is reported and the managed stream is
                    // bound to the native stream before returning 0. A null stream returns 1.
                    if (result != null)
                    {
                        *(Int32*)encoding = (int)checkerStreamEncodings;
                        checkerStream = CheckerFactory.GetCheckerStream();
                        checkerStream.SetInterface(result, stream);
                        return 0;
                    }
                    return 1;
                }
            }
            catch (Exception e2)
            {
                e = e2;
                HandleException(e, "FileResolver::Open()");
            }
            return 1;
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool a_disposing)
        {
            if (a_disposing)
            {
                FreeHandles();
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
    } // Class CheckerFileResolver
} // Namespace QuabeVex.COBOL.CompilerUtil
