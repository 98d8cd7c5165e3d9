/*
 * Finds assemblies for the runtime in two ways. LoadFromGAC walks the global assembly cache
 * entries that match a name, keeps the display name with the highest version, and loads it.
 * GetLoadedAssemblies lists the assemblies in the current application domain and, unless a
 * tuneable asks for all of them, drops those whose public key token equals either of two fixed
 * tokens. Versions are compared by packing four 16-bit parts into one 64-bit number, so a single
 * numeric compare orders them. The two token arrays are read-only shared state, read through
 * CheckToken.
 */
using System.Reflection;
using QuabeVex.COBOL.Runtime.COM;


namespace QuabeVex.COBOL.Runtime {
     internal class AssemblyManager { /* .net, implicit default ctor */

        /// <summary>
        /// Compared byte by byte in CheckToken; an assembly whose token equals either one is left
        /// out of GetLoadedAssemblies' filtered list.
        /// </summary>
        private static readonly byte[] msClrToken = { 0xb7, 0x7a, 0x5c, 0x56, 0x19, 0x34, 0xe0, 0x89 };
        private static readonly byte[] msFxToken = { 0xb0, 0x3f, 0x5f, 0x7f, 0x11, 0xd5, 0x0a, 0x3a };

        /// <summary>
        /// Returns null when no cache entry qualifies; otherwise it loads by a rebuilt full name,
        /// so Assembly.Load can still throw if that name does not resolve.
        /// </summary>
        internal static Assembly LoadFromGAC(string strAssemblyName) {
            Assembly aRetAsm = null;
            AssemblyCacheEnum aAsmCacheEnum = new AssemblyCacheEnum(strAssemblyName);

            string strIAsmName = string.Empty;
            string strAsmVersion = null;
            string strFullAsmName = null;
            if (aAsmCacheEnum != null) {
                do {
                    // GetNextAssembly yields one display name per call and null when the
                    // enumeration is done, which also ends the loop.
                    strIAsmName = aAsmCacheEnum.GetNextAssembly();
                    if (strIAsmName != null) {
                        string[] strIAsmNameFragments = strIAsmName.Split(',');
                        string currentVersion = strIAsmNameFragments[1].Substring(strIAsmNameFragments[1].IndexOf('=') + 1);
                        // Only names that do not split into exactly four fragments are considered;
                        // a name with Name, Version, Culture, PublicKeyToken and
                        // processorArchitecture has five, and fragment 3 is then the
                        // PublicKeyToken part.
                        if (strIAsmNameFragments.Length != 4) {
                            if (strAsmVersion == null) {
                                strAsmVersion = currentVersion;
                                // The rebuilt name always says Culture=neutral and drops every
                                // fragment after index 3.
                                strFullAsmName = strIAsmNameFragments[0] + "," + strIAsmNameFragments[1] + ", Culture=neutral," + strIAsmNameFragments[3];
                            }
                            else {
                                int com = 0;
                                // The candidate is replaced only when the comparison succeeded
                                // (returned 0) and the new version is strictly higher; on equal
                                // versions the first one seen stays.
                                if (0 == CompareVersionString(currentVersion, strAsmVersion, ref com) && com > 0) {
                                    strAsmVersion = currentVersion;
                                    strFullAsmName = strIAsmNameFragments[0] + "," + strIAsmNameFragments[1] + ", Culture=neutral," + strIAsmNameFragments[3];
                                }
                            }
                        }
                    }
                } while (strIAsmName != null);
                if (strFullAsmName != null) {
                    aRetAsm = Assembly.Load(strFullAsmName);
                }
            }
            return aRetAsm;
        }

        const int ASOffset4Name = 0;
        const int ASOffset4Version = 1;
        const int ASOffset4Culture = 2;
        const int ASOffset4Key = 3;
        const int ASOffset4ProcArc = 3;

        /// <summary>
        /// Returns -1 and leaves retn at 0 when either string lacks exactly four dot-separated
        /// parts; otherwise returns 0 and sets retn to 1, -1 or 0 for greater, smaller or equal. A
        /// part that is not a number or exceeds 65535 makes Convert.ToUInt16 throw.
        /// </summary>
        private static int CompareVersionString(string ver1, string ver2, ref int retn) {
            string[] A = ver1.Split('.');
            string[] B = ver2.Split('.');
            retn = 0;

            if (A.Length != 4 || B.Length != 4)
                return -1;

            ushort v11 = System.Convert.ToUInt16(A[0]);
            ushort v12 = System.Convert.ToUInt16(A[1]);
            ushort v13 = System.Convert.ToUInt16(A[2]);
            ushort v14 = System.Convert.ToUInt16(A[3]);

            ulong v1 = ((ulong)v11 << 48) | ((ulong)v12 << 32) | ((ulong)v13 << 16) | ((ulong)v14);

            ushort v21 = System.Convert.ToUInt16(B[0]);
            ushort v22 = System.Convert.ToUInt16(B[1]);
            ushort v23 = System.Convert.ToUInt16(B[2]);
            ushort v24 = System.Convert.ToUInt16(B[3]);

            ulong v2 = ((ulong)v21 << 48) | ((ulong)v22 << 32) | ((ulong)v23 << 16) | ((ulong)v24);

            if( v1 > v2 )
            {
                retn = 1;
            }
            else if ( v1 < v2)
            {
                retn = -1;
            }

            return 0;
        }

        /// <summary>
        /// Tokens of different length never match, for example the empty token of an unsigned
        /// assembly against an 8-byte token.
        /// </summary>
        private static bool CheckToken(Assembly assembly, byte[] expectedToken) {
            byte[] actualToken = assembly.GetName().GetPublicKeyToken();

            if (actualToken.Length != expectedToken.Length) {
                return false;
            }

            for (int i = 0; i < actualToken.Length; i++) {
                if (actualToken[i] != expectedToken[i]) {
                    return false;
                }
            }
            return true;
        }


        internal static Assembly[] GetLoadedAssemblies() {
            // When the tuneable is set, the unfiltered domain list is returned as is.
            if (Common.RuntimePlatformTuneables.Search_All_Loaded_Assemblies == true)
                return System.AppDomain.CurrentDomain.GetAssemblies();

            System.Collections.ArrayList aTempArray = new System.Collections.ArrayList();
            foreach (Assembly A in System.AppDomain.CurrentDomain.GetAssemblies()) {
                if (CheckToken(A, msClrToken) || CheckToken(A, msFxToken))
                    continue;
                else
                    aTempArray.Add(A);
            }

            Assembly[] retval = new Assembly[aTempArray.Count];
            System.Array.Copy(aTempArray.ToArray(), retval, retval.Length);
            return retval;
        }
    }

}
