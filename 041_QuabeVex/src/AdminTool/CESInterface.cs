using System;
using System.Runtime.InteropServices;
using System.Text;

namespace AdminTool
{
    /// <summary>
    /// Platform invoke declarations for the C Embedded Server library (ces), which the CESWrapper
    /// drives: initialization, the CES ini settings, the admin service channel and the local
    /// licence list. Errors come back as codes; the Decode/Encode helpers sort out which layer
    /// (CES, Sentinel or the AutoPass daemon) a code belongs to.
    /// </summary>
    /// <remarks>
    /// A CES code below 1024 is the library's own. The library reports a Sentinel (VLS) error
    /// as 1024 + the Sentinel code, and other layers in further blocks of 1024 (see the
    /// MFCES_VLS_* and MFCES_NET_* values of LicenseResult). The Sentinel LS_* codes are negative
    /// and are passed through as they are.
    /// </remarks>
    public static class CESInterface
    {
        private const string CesLibrary = "ces";

        #region Error layers

        /// <summary>Block of the CES library's own codes.</summary>
        public const int WHOSE_CES = 0;
        /// <summary>Block of the Sentinel licence library's codes.</summary>
        public const int WHOSE_SAFENET = 1;
        /// <summary>Block of the network layer's codes.</summary>
        public const int WHOSE_NET = 2;
        /// <summary>Block of the AutoPass licence daemon's codes.</summary>
        public const int WHOSE_AP = 3;

        private const int LAYER_SIZE = 1024;

        /// <summary>
        /// Sentinel codes that an install, revoke or commute can meet without the licence store
        /// being in error.
        /// </summary>
        public enum acceptableLicError
        {
            FEATUREMISMATCH = 41,
            INCOMPATIBLEDATE = 42,
            ALREADYINSTALLED = 43,
            ALREADYREVOKED = 44
        }

        /// <summary>
        /// Sentinel codes that the wrapper reports in their own words.
        /// </summary>
        public enum SnetError
        {
            SECURITY_UNCONFIRMED = 45,
            HOST_MISMATCH = 46
        }

        /// <summary>
        /// Puts a layer's code into the CES code space; 0 stays 0 (success in every layer).
        /// </summary>
        public static int EncodeError(int whose, int code)
        {
            if (code == 0)
                return 0;
            return whose * LAYER_SIZE + code;
        }

        /// <summary>
        /// The Sentinel code of a CES result: a code in the Sentinel block loses its offset; CES
        /// codes and the negative LS_* codes come back unchanged.
        /// </summary>
        public static int DecodeSafenetError(int err)
        {
            if (err >= WHOSE_SAFENET * LAYER_SIZE && err < (WHOSE_SAFENET + 1) * LAYER_SIZE)
                return err - WHOSE_SAFENET * LAYER_SIZE;
            return err;
        }

        /// <summary>
        /// The CES code of a CES result. CES codes are not offset; a code of another layer is kept
        /// whole, so it still reads as a failure.
        /// </summary>
        public static int DecodeCESError(int err)
        {
            return err;
        }

        #endregion

        #region Admin service messages

        /// <summary>Reasons for the restart message (id 33) to the admin service.</summary>
        public const int RESTART_STANDALONE = 1;
        public const int RESTART_HOST = 2;
        public const int RESTART_AUTOCOMMUTE = 3;
        public const int RESTART_CLEAN_CACHE = 4;

        /// <summary>
        /// Restart request; with its 1024-character host field it fills the 1036-byte buffer that
        /// cesSendRecvData exchanges.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct CESRestartRequest
        {
            public Int32 messageId;
            public Int32 pid;
            public Int32 reason;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string host;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct CESRestartResponse
        {
            public Int32 messageId;
            public Int32 retCode;
        }

        /// <summary>Usage logging host request (message id 45).</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct CESUsageLoggingRequest
        {
            public Int32 messageId;
            public Int32 pid;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string host;
            public Int32 port;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct CESUsageLoggingResponse
        {
            public Int32 messageId;
            public Int32 retCode;
        }

        #endregion

        #region Library entry points

        [DllImport(CesLibrary, CharSet = CharSet.Ansi)]
        public static extern Int32 MFCESDyn_LoadExtnPtrs();

        [DllImport(CesLibrary, CharSet = CharSet.Ansi)]
        public static extern void MFCESDyn_SetAutoHandleErrors(bool autoHandle);

        [DllImport(CesLibrary, CharSet = CharSet.Ansi)]
        public static extern Int32 MFCESDyn_Initialize(string product);

        [DllImport(CesLibrary, CharSet = CharSet.Ansi)]
        public static extern Int32 MFCESDyn_CleanUp();

        [DllImport(CesLibrary, CharSet = CharSet.Ansi)]
        public static extern Int32 MFCESDyn_GetErrorMsgLen(string context, Int32 err, ref Int32 len);

        [DllImport(CesLibrary, CharSet = CharSet.Ansi)]
        public static extern Int32 MFCESDyn_GetErrorMsg(string context, Int32 err, StringBuilder msg);

        [DllImport(CesLibrary, CharSet = CharSet.Ansi)]
        public static extern Int32 MFCESDyn_cesGetIni(string name, StringBuilder value, IntPtr valueSize);

        [DllImport(CesLibrary, CharSet = CharSet.Ansi)]
        public static extern Int32 MFCESDyn_cesSetIni(string name, string value);

        [DllImport(CesLibrary, CharSet = CharSet.Ansi)]
        public static extern Int32 MFCESDyn_cesSendRecvData([In, Out] byte[] buffer, Int32 bufferSize);

        /// <summary>
        /// Reads the licence after index from the local licence list and advances index; index -1
        /// starts at the beginning.
        /// </summary>
        [DllImport(CesLibrary, EntryPoint = "MFCESDyn_GetFeatureInfo", CharSet = CharSet.Ansi)]
        public static extern Int32 GetFeatureInfo(ref Int32 index, ref VLSFeatureInfo info);

        #endregion
    }
}
