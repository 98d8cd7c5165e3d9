using System;
using System.Runtime.InteropServices;
using System.Text;

namespace AdminTool
{
    /// <summary>
    /// Platform invoke declarations for the Sentinel RMS licence library (lsapi) calls that the
    /// CESWrapper makes directly: machine identity and lock codes, the licence server to contact,
    /// feature and licence queries, licence files, revocation and commuting.
    /// </summary>
    public static class SLM
    {
        /// <summary>
        /// Resolved through the normal DllImport search, with no extension or path given.
        /// </summary>
        private const string LsLibrary = "lsapiw32";

        /// <summary>
        /// Every call returns the library's Int32 status code. The structs are passed by ref so the
        /// library can fill them in.
        /// </summary>
        [DllImport(LsLibrary)]
        public static extern Int32 VLSinitMachineID(ref VLSmachineID machineId);

        [DllImport(LsLibrary)]
        public static extern Int32 VLSgetMachineID(UInt32 lockSelector, ref VLSmachineID machineId, ref UInt32 selectorUsed);

        [DllImport(LsLibrary)]
        public static extern Int32 VLSgetMachineIDOld(UInt32 lockSelector, ref VLSmachineID machineId, ref UInt32 selectorUsed);

        [DllImport(LsLibrary)]
        public static extern Int32 VLSmachineIDtoLockCode(ref VLSmachineID machineId, UInt32 lockSelector, ref UInt32 lockCode);

        /// <summary>
        /// lockCodeSize should not exceed the StringBuilder's capacity, since the library writes
        /// the text into that buffer.
        /// </summary>
        [DllImport(LsLibrary, CharSet = CharSet.Ansi)]
        public static extern Int32 VLSmachineIDToLockCodeEx(ref VLSmachineID machineId, UInt32 lockSelector, StringBuilder lockCode, Int32 lockCodeSize, Int32 flag);

        [DllImport(LsLibrary, CharSet = CharSet.Ansi)]
        public static extern Int32 VLSsetContactServer(string server);

        [DllImport(LsLibrary)]
        public static extern Int32 VLSsetPort(Int32 port);

        [DllImport(LsLibrary)]
        public static extern Int32 VLSerrorHandle(Int32 flag);

        [DllImport(LsLibrary, CharSet = CharSet.Ansi)]
        public static extern Int32 VLSaddFeatureToFile(string license, string unused1, string unused2, IntPtr unused3);

        /// <summary>
        /// licenseStringLength is passed by ref so the library can write back the length alongside
        /// licenseString.
        /// </summary>
        [DllImport(LsLibrary, CharSet = CharSet.Ansi)]
        public static extern Int32 VLSdeleteLicenseFromFile(string featureName, string version, string licenseHash, Int32 hashLength, StringBuilder licenseString, ref UInt32 licenseStringLength);

        /// <summary>
        /// The name and version are raw pointers, so the caller marshals them itself or passes
        /// IntPtr.Zero.
        /// </summary>
        [DllImport(LsLibrary, CharSet = CharSet.Ansi)]
        public static extern Int32 VLSgetFeatureInfo(IntPtr featureName, IntPtr version, Int32 featureIndex, IntPtr unused, ref VLSFeatureInfo featureInfo);

        [DllImport(LsLibrary, CharSet = CharSet.Ansi)]
        public static extern Int32 VLSgetLicenseInfo(IntPtr featureName, IntPtr version, Int32 featureIndex, IntPtr unused1, Int32 unused2, Int32 licenseIndex, ref VLSlicenseInfo licenseInfo);

        [DllImport(LsLibrary, CharSet = CharSet.Ansi)]
        public static extern Int32 VLSgetCommuterInfo(Int32 index, ref VLScommuterInfo commuterInfo);

        [DllImport(LsLibrary, CharSet = CharSet.Ansi)]
        public static extern Int32 VLSgetClientInfo(string featureName, string version, Int32 clientIndex, string unused, ref VLSClientInfo clientInfo);

        [DllImport(LsLibrary, CharSet = CharSet.Ansi)]
        public static extern Int32 VLSgetAndInstallCommuterCode(string featureName, string version, ref UInt32 units, ref Int32 days, ref Int32 specialFlag, string vendorInfo);

        [DllImport(LsLibrary, CharSet = CharSet.Ansi)]
        public static extern Int32 VLSuninstallAndReturnCommuterCode(string featureName, string version, string reason);

        /// <summary>
        /// ticketBufferSize should match the capacity of ticket. units and ticketLength are passed
        /// by ref so the library can write them back.
        /// </summary>
        [DllImport(LsLibrary, CharSet = CharSet.Ansi)]
        public static extern Int32 VLSrevokeLicense(string server, string featureName, string version, Int32 capacity, string password,
            ref UInt32 units, ref UInt32 ticketLength, StringBuilder ticket, ref UInt32 ticketBufferSize,
            string client, UIntPtr reserved1, UIntPtr reserved2);
    }
}
