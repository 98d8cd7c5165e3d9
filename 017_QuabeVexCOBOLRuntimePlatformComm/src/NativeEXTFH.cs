using System.Runtime.InteropServices;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.Runtime.Platform.Common
{
    /// <summary>
    /// Class that wraps all the raw interface to call native file handling
    /// </summary>
    public class NativeEXTFH : NativeFileHandling
    {
        private static readonly CS_FH pCS_EXTFH = null;
        private static readonly CS_FH pCS_EXTSM = null;
        private static readonly CS_RB pCS_CALLRB = null;

        private static readonly NativeEXTFH EXTFHHandler = new NativeEXTFH();

        private static readonly IUnmanagedLibrary m_Extfh;
        static NativeEXTFH()
        {
            try {
                // The file handler library is loaded only when the native runtime library is
                // already loaded.
                if (NativeRuntime.NativeRTSLibrary.IsLoaded)
                {
                    m_Extfh = NativeRuntime.LoadExtfh();
                    if (m_Extfh != null && m_Extfh.IsLoaded)
                    {
                        // pCS_EXTFH: Entry point for EXTFH
                        // Windows: GARDELIO
                        // Unix 64: gardeLio
                        var funcName = RuntimePlatform.IsWindows ? "GARDELIO" : "gardeLio";
                        // pCS_EXTSM: Entry point for EXTSM
                        // Windows: EXTSM
                        // Unix 64: EXTSM
                        // pCS_CALLRB: Entry point for CALLRB
                        // Windows: CALLRB
                        // Unix 64: callrb
                        var cbrName = RuntimePlatform.IsWindows ? "CALLRB" : "callrb";
                        // A missing symbol yields a zero pointer, GetDelegateForFunctionPointer
                        // then throws, and the catch below leaves the delegates that were not
                        // assigned as null.
                        pCS_EXTFH = (CS_FH)Marshal.GetDelegateForFunctionPointer(m_Extfh.GetProcAddress(funcName), typeof(CS_FH));
                        pCS_EXTSM = (CS_FH)Marshal.GetDelegateForFunctionPointer(m_Extfh.GetProcAddress("EXTSM"), typeof(CS_FH));
                        pCS_CALLRB = (CS_RB)Marshal.GetDelegateForFunctionPointer(m_Extfh.GetProcAddress(cbrName), typeof(CS_RB));
                    }
                }
            } catch {
            }
        }
        /// <summary>
        /// Internal interface for EXTFH
        /// </summary>
        internal static void Extfh(byte[] opBytes, int opIdx, byte[] fcdBytes, int fcdIdx)
        {
            EXTFHHandler.Call(pCS_EXTFH, opBytes, opIdx, fcdBytes, fcdIdx);
        }
        /// <summary>
        /// Internal interface for EXTSM
        /// </summary>
        internal static void Extsm(byte[] opBytes, int opIdx, byte[] fcdBytes, int fcdIdx)
        {
            // Sort requests use the same delegate shape as file requests; isSort marks them for
            // the common call path.
            EXTFHHandler.Call(pCS_EXTSM, opBytes, opIdx, fcdBytes, fcdIdx, isSort:true);
        }
        /// <summary>
        /// Internal interface for callrb/CALLRB
        /// </summary>
        internal static int Callrb(byte[] cmdBytes, int cmdIdx, byte[] statusBytes, int statusIdx)
        {
            return EXTFHHandler.CallRebuild(pCS_CALLRB, cmdBytes, cmdIdx, statusBytes, statusIdx);
        }
        /// <summary>
        /// Private calling method
        /// </summary>
        private void Call(CS_FH pCS_FH, byte[] opBytes, int opIdx, byte[] fcdBytes, int fcdIdx, bool isSort = false)
        {
            CallFH(pCS_FH, opBytes, opIdx, fcdBytes, fcdIdx, isSort);
        }
        /// <summary>
        /// Private calling method
        /// </summary>
        private int CallRebuild(CS_RB pCS_CALLRB, byte[] cmdBytes, int cmdIdx, byte[] statusBytes, int statusIdx)
        {
            return CallRB(pCS_CALLRB, cmdBytes, cmdIdx, statusBytes, statusIdx);
        }
    }
}
