using System;
using System.Linq;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Logger;
using QuabeVex.Debugger.Shared;

namespace QuabeVex.VsCodeDebugProtocol
{
    /// <summary>
    /// A SafeHandle for the DBIDs that are used to represent resources from the native debug 
    /// engine. The .NET Framework ensures that these resources are freed
    /// </summary>
    public class SafeDBID : SafeHandle
    {
        // Debugger logger
        private static readonly ILogger g_logger;
        private static DebugAdapterLogger.LogDebugDelegate LogDebug;
        static SafeDBID()
        {
            g_logger = DebugAdapterLogger.GetLoggerAndDelegate(typeof(SafeDBID), out LogDebug);
            AppDomain.CurrentDomain.ProcessExit += CurrentDomain_ProcessExit;
        }

        /// <summary>
        /// At process exit the logger may already be gone, so logging from later releases is turned
        /// into a no-op.
        /// </summary>
        private static void CurrentDomain_ProcessExit(object sender, EventArgs e)
        {
            LogDebug = (msg, args) => { };
        }

        private readonly DBID _dbid;
        private readonly IDebugEngine _engine;

        /// <summary>
        /// The managed equivalent of the HDBID handle type used by QuabeVex.Debugger.Shared.
        /// </summary>
        public DBID Id => _dbid;
        /// <summary>
        /// Provides the value of the reference that the debugger engine holds for the DBID represented by this SafeHandle.
        /// </summary>
        public int Reference => _dbid.Reference;

        /// <summary>
        /// Determines if the DBID is currently represented as a null value.
        /// </summary>
        public bool IsNull()
        {
            return _dbid.IsNull();
        }

        /// <summary>
        /// Defines if the resource is invalid (defined as being null)
        /// </summary>
        public override bool IsInvalid
        {
            get => _dbid.IsNull();
        }

        /// <summary>
        /// Create a safe handle from the given abstract DBID type, which will tidy itself up based on the given debug engine
        /// </summary>
        public static SafeDBID From(DBID dbid, IDebugEngine engine)
        {
            return new SafeDBID(dbid, engine);
        }

        /// <summary>
        /// The Win32 handle is left at zero; validity is judged by the DBID alone, through
        /// IsInvalid.
        /// </summary>
        private SafeDBID(DBID dbid, IDebugEngine engine) : base(IntPtr.Zero /* Win32 handle to DBID is the null pointer */, ownsHandle: true)
        {
            _dbid = dbid;
            _engine = engine;
        }

        /// <summary>
        /// Tidy up the handle if the object gets discarded without being at a suitable time for the underlying native resources
        /// to be freed
        /// </summary>
        /// <returns></returns>
        protected override bool ReleaseHandle()
        {
            // Nullify after TidyHandle keeps a second release from freeing the same DBID again.
            if (!IsInvalid)
            {
                LogDebug($"Freeing {_dbid}");
                _engine?.TidyHandle(_dbid);
                _dbid.Nullify();
            }
            return true;
        }

        /// <summary>
        /// Two wrappers are equal when they hold equal DBIDs, so hashing follows the DBID too.
        /// </summary>
        public override bool Equals(object obj)
        {
            SafeDBID other = (obj as SafeDBID);
            if (other != null)
            {
                return _dbid.Equals(other.Id);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return _dbid.GetHashCode();
        }

        public override string ToString()
        {
            return _dbid.ToString();
        }
    }
}
