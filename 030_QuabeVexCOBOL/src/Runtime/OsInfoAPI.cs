/*
 * Answers two COBOL-callable runtime queries: CBL_GET_OS_INFO fills a caller-supplied binary
 * parameter block with platform, locale, process and product details, and CBL_GET_HOSTNAME copies
 * the machine name into a caller buffer. The static constructor builds shared read-only state
 * first: a country-id table keyed by two-letter region name, and product version numbers read from
 * an assembly attribute. CBL_GET_OS_INFO reads the caller's declared size from the block's first
 * two bytes and writes only the fields that size allows. It then rewrites the length field with
 * the number of bytes it actually filled. CBL_GET_HOSTNAME first checks for a usable network
 * through IsNetworkAvailable and reports each kind of failure as its own return code.
 */
using System;
using System.Globalization;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;

using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Runtime.SEE;
using QuabeVex.COBOL.Runtime.Attributes;

namespace QuabeVex.COBOL.Runtime
{
    /// <exclude />
    [CLSCompliant(false)]
    [Callable]
    public class OsInfoAPI
    {
        /// <summary>
        /// Values written into the one-byte os-type field at offset 2.
        /// </summary>
        private const int OSINFO_TYPE_UNIX                  = 128;
        private const int OSINFO_TYPE_NT                    = 131;
        private const int OSINFO_TYPE_MACOS                 = 140;

        private const int OSINFO_DBCS_NONE                  =  0;
        private const int OSINFO_DBCS_SUPPORTED             =  3;

        private const int OSINFO_CHARCODE_ASCII             = 0;
        private const int OSINFO_CHARCODE_SJ                = 1;
        private const int OSINFO_CHARCODE_EUC_JPN           = 2;
        private const int OSINFO_CHARCODE_BIG5              = 3;
        private const int OSINFO_CHARCODE_5550              = 4;
        private const int OSINFO_CHARCODE_GB_CODE           = 5;
        private const int OSINFO_CHARCODE_KS_CODE           = 6;
        private const int OSINFO_CHARCODE_PC_CODE           = 7;
        private const int OSINFO_CHARCODE_EUC_TAIWAN        = 8;
        private const int OSINFO_CHARCODE_EUC_OTHER         = 9;

        /// <summary>
        /// Bit flags OR-ed together into the four-byte capabilities field at offset 14, so several
        /// can be set at once.
        /// </summary>
        private const uint OSINFO_RTSCAP_NONE                = 0;
        private const uint OSINFO_RTSCAP_THREADED            = 0x00000001;
        private const uint OSINFO_RTSCAP_MAINFRAME           = 0x00000002;
        private const uint OSINFO_RTSCAP_64_BIT              = 0x00000004;
        private const uint OSINFO_RTSCAP_APPSRV              = 0x00000008;
        private const uint OSINFO_RTSCAP_SERVERMODE          = 0x00000010;
        private const uint OSINFO_RTSCAP_DNET                = 0x00000020;
        private const uint OSINFO_RTSCAP_JVM                 = 0x00000040;
        public  const uint OSINFO_RTSCAP_DOCKER              = 0x00000080;
        public  const uint OSINFO_RTSCAP_COMMUNITY_EDITION   = 0x00000400;
        public  const uint OSINFO_RTSCAP_SUBPLATFORM_MS_SQL_SERVER = 0x01000000;
        public  const uint OSINFO_RTSCAP_SUBPLATFORM_AZURE = 0x02000000;
        public  const uint OSINFO_RTSCAP_SUBPLATFORM_JVM_EJB = 0x04000000;
          
        private const int OSINFO_NOT_APPLICABLE = 0;

        /// <summary>
        /// Byte offsets into the parameter block, each the sum of the field sizes before it: 2-byte
        /// length, 1-byte os type, 4-byte os version, 1-byte DBCS flag, 1-byte char coding, 2-byte
        /// country, 2-byte code page, 1-byte process type, 4-byte capabilities, then five 2-byte
        /// product fields. So the country id lands at 9, the capabilities at 14 and the product at
        /// 18.
        /// </summary>
        private const int offset_osi_length     = 0;
        private const int offset_osi_os_type    = 0 + 2;
        private const int offset_osi_os_version = 0 + 3;

        private const int offset_osi_dbcs_support     =  2 + 2 + 2 + 1;
        private const int offset_osi_char_coding      =  2 + 2 + 2 + 1 + 1;
        private const int offset_osi_country_id       =  2 + 1 + 4 + 1 + 1;
        private const int offset_osi_code_page        =  2 + 1 + 4 + 1 + 1 + 2;
        private const int offset_osi_process_type     =  2 + 1 + 4 + 1 + 1 + 2 + 2;
        private const int offset_osi_rts_capabilities =  2 + 1 + 4 + 1 + 1 + 2 + 2 + 1;
        private const int offset_osi_product          =  2 + 1 + 4 + 1 + 1 + 2 + 2 + 1 + 4;
        private const int offset_osi_product_version  =  2 + 1 + 4 + 1 + 1 + 2 + 2 + 1 + 4 + 2;
        private const int offset_osi_product_revision =  2 + 1 + 4 + 1 + 1 + 2 + 2 + 1 + 4 + 2 + 2;
        private const int offset_osi_product_sp       =  2 + 1 + 4 + 1 + 1 + 2 + 2 + 1 + 4 + 2 + 2 + 2;
        private const int offset_osi_product_fixpack  =  2 + 1 + 4 + 1 + 1 + 2 + 2 + 1 + 4 + 2 + 2 + 2 + 2;

        /// <summary>
        /// Maps two-letter region names to numeric country ids. Several regions share an id (US and
        /// CA are both 1), but every name is distinct, so each can be a hashtable key.
        /// </summary>
        private static readonly CountryInfo[] Countries = 
        {
            new CountryInfo("US",   1),
            new CountryInfo("CA",   1),
            new CountryInfo("NL",  31),
            new CountryInfo("FR",  33),
            new CountryInfo("ES",  34),
            new CountryInfo("IT",  39),
            new CountryInfo("VA",  39),
            new CountryInfo("AT",  43),
            new CountryInfo("GB",  44),
            new CountryInfo("DK",  45),
            new CountryInfo("SE",  46),
            new CountryInfo("NO",  47),
            new CountryInfo("DE",  49),
            new CountryInfo("TH",  66),
            new CountryInfo("JP",  81),
            new CountryInfo("KR",  82),
            new CountryInfo("CN",  86),
            new CountryInfo("PT", 351),
            new CountryInfo("FI", 358),
            new CountryInfo("TW", 886),
        };
        /// <summary>
        /// Product version numbers reported by CBL_GET_OS_INFO; they stay 0 unless the executing
        /// assembly carries exactly one version attribute.
        /// </summary>
        private static readonly ushort Product;
        private static readonly ushort Version;
        private static readonly ushort Release;
        private static readonly ushort Revision;
        private static readonly ushort ServicePack;
        private static readonly ushort FixPack;

        private static readonly IDictionaryMF CountryMappings;

        private struct CountryInfo
        {
            internal CountryInfo(string name, ushort id)
            {
                countryname = name;
                country_id = id;
            }

            internal string countryname;
            internal ushort country_id;
        }

        static OsInfoAPI()
        {
            Product = 0;
            Version = 0;
            Release = 0;
            Revision = 0;
            ServicePack = 0;
            FixPack = 0;

            // Built once here and afterwards only read, by GetCountryID.
            CountryMappings = new HashtableMF();
            for (int i = 0; i < Countries.Length; i++)
            {
                CountryMappings.Add(Countries[i].countryname, Countries[i].country_id);
            }

            object[] prodInfo = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(QuabeVexAssemblyVersionAttribute), false);
            // With zero or several attributes, the defaults of 0 set above are kept.
            if (prodInfo.Length == 1)
            {
                QuabeVexAssemblyVersionAttribute msINFO = ((QuabeVexAssemblyVersionAttribute[])prodInfo)[0];
                Product = msINFO.Product;
                Version = msINFO.Version;
                Release = msINFO.Release;
                Revision = msINFO.Revision;
                ServicePack = msINFO.ServicePack;
                FixPack = msINFO.FixPack;
            }
        }

        // ASA-33427: CBL_..._OS_INFO
        [Callable]
        public static int CBL_GET_OS_INFO(Reference os_info)
        {
            int returnCode = 0;

            // The caller's declared block size, read before any field is overwritten; it selects
            // which optional fields get written and bounds the bytes dumped by the exit trace.
            uint os_len = os_info.Get2CompX(offset_osi_length);

            RunUnit ru = RunUnit.GetCurrentRunUnit();
            RuntimeTracing rtsTrace = ru.RtsTrace;
            // Entry and exit are traced only when API tracing is on and the trace level is below
            // 2.
            bool doTrace = ((rtsTrace.Flags & RTSTraceFlags.API) != 0 && rtsTrace.Level < 2);
            if (doTrace)
            {
                rtsTrace.APIEntry(APIEvents.CBL_GET_OS_INFO);
            }

            // Windows gets type code 131; every other platform gets 128.
            os_info[offset_osi_os_type] = RuntimePlatform.IsWindows ? (byte)OSINFO_TYPE_NT : (byte)OSINFO_TYPE_UNIX;
            os_info[offset_osi_os_version] = 1;

            // Fills the rest of the four-byte version area: byte 4 gets the constant 128, byte 5
            // the minor and byte 6 the major OS version number, each cast to a byte. For example,
            // version 10.0 gives byte 5 = 0 and byte 6 = 10.
            os_info[4] = OSINFO_TYPE_UNIX;
            Version osVer = Environment.OSVersion.Version;
            os_info[5] = (byte)osVer.Minor;
            os_info[6] = (byte)osVer.Major;

            os_info[offset_osi_dbcs_support] = (byte)(DBCSChar.DbcsEnabled ? 1 : 0);
            os_info[offset_osi_char_coding] = (byte)DBCSChar.GetCharCoding();

            ushort country_id = 0;
            // Neutral and invariant cultures carry no region, so they report 0. A specific culture
            // such as de-DE resolves to region DE and id 49, and any exception while resolving the
            // region also yields 0.
            if (CultureInfo.CurrentCulture.IsNeutralCulture || CultureInfo.CurrentCulture.LCID == CultureInfo.InvariantCulture.LCID)
            {
                country_id = OSINFO_NOT_APPLICABLE;
            }
            else
            {
                try
                {
                    country_id = OsInfoAPI.GetCountryID(CultureInfo.CurrentCulture.LCID);
                }
                catch (Exception)
                {
                    country_id = OSINFO_NOT_APPLICABLE;
                }
            }

            os_info.Put2CompX(offset_osi_country_id, country_id);
            // The code page is filled only for the Windows type code, with the OEM code page;
            // other platforms write 0.
            if (os_info[offset_osi_os_type] != OSINFO_TYPE_NT)
            {
                os_info.Put2CompX(offset_osi_code_page, 0);
            }
            else
            {
                os_info.Put2CompX(offset_osi_code_page, (ushort)CodePage.OEM.CodePage);
            }

            // Each optional field is written only when the declared size reaches past it, and the
            // length field is rewritten with the bytes filled. A declared size of 13 or less gives
            // 13; exactly 14 adds the process type and gives 14; anything larger also adds the
            // capabilities and gives 18.
            if (os_len > 13U)
            {
                // Process type is 3 for an interactive user session and 5 otherwise.
                os_info[offset_osi_process_type] = (byte)(Environment.UserInteractive ? 3 : 5);

                if (os_len > 14U)
                {
                    // The 0x20 bit is always set. For example, a threaded 64-bit run unit outside
                    // server and container mode yields 0x25 before the sub-platform bits are OR-ed
                    // in.
                    uint capabilities = OSINFO_RTSCAP_DNET;
                    if (ru.IsThreaded)
                    {
                        capabilities |= OSINFO_RTSCAP_THREADED;
                    }
                    if (ru.Is64bit)
                    {
                        capabilities |= OSINFO_RTSCAP_64_BIT;
                    }
                    if ((Control.State & SEEState.Server) != 0)
                    {
                        capabilities |= OSINFO_RTSCAP_SERVERMODE;
                    }
                    if ((Control.State & SEEState.Container) != 0)
                    {
                        capabilities |= OSINFO_RTSCAP_APPSRV;
                    }
                    capabilities |= RuntimePlatform.GetOSInfoCapabilitiesSubPlatformMask();
                    os_info.Put4CompX(offset_osi_rts_capabilities, capabilities);
                    os_info.Put2CompX(offset_osi_length, (2 + 1 + 4 + 1 + 1 + 2 + 2 + 1 + 4));
                }
                else
                {
                    os_info.Put2CompX(offset_osi_length, (2 + 1 + 4 + 1 + 1 + 2 + 2 + 1));
                }
            }
            else
            {
                os_info.Put2CompX(offset_osi_length, (2 + 1 + 4 + 1 + 1 + 2 + 2));
            }

            // This check stands apart from the ones above, so a declared size of 28 or more first
            // goes through the 18-byte branch. It then adds the five product fields and sets the
            // final length to 28.
            if (os_len >= 28U)
            {
                os_info.Put2CompX(offset_osi_product, Product);
                os_info.Put2CompX(offset_osi_product_version, Version);
                os_info.Put2CompX(offset_osi_product_revision, Release);
                os_info.Put2CompX(offset_osi_product_sp, ServicePack);
                os_info.Put2CompX(offset_osi_product_fixpack, FixPack);
                os_info.Put2CompX(offset_osi_length, 2 + 1 + 4 + 1 + 1 + 2 + 2 + 1 + 4 + 2 + 2 + 2 + 2 + 2);
            }

            if (doTrace)
            {
                // The dump covers the caller's declared size, not the length just written back.
                rtsTrace.APIExit(APIEvents.CBL_GET_OS_INFO, returnCode, new TraceBinaryData(os_info, (int)os_len));
            }

            return returnCode;
        }

        /// <summary>
        /// Looks up the LCID's region in CountryMappings; a region missing from the table, such as
        /// BR, returns 0. The table stores boxed ushort values, so the unboxing cast matches.
        /// </summary>
        static ushort GetCountryID(int lcid)
        {
            string iso2LetterCountryName = new RegionInfo(lcid).TwoLetterISORegionName;
            object value = CountryMappings[iso2LetterCountryName];
            if (value != null)
            {
                return (ushort)value;
            }
            return 0;
        }

        // ASA-33429: CBL_GET_HOSTNAME
        private static bool IsNetworkAvailable()
        {
            // A network counts as usable only when some interface is up, is neither tunnel nor
            // loopback, and has both sent and received IPv4 bytes. An interface that is up but has
            // no traffic yet does not count.
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                NetworkInterface[] nifs = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface nif in nifs)
                {
                    switch (nif.OperationalStatus)
                    {
                    case OperationalStatus.Up:
                        if (nif.NetworkInterfaceType != NetworkInterfaceType.Tunnel &&
                            nif.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                        {
                            IPv4InterfaceStatistics statistics = nif.GetIPv4Statistics();
                            if ((statistics.BytesReceived > 0) &&
                                (statistics.BytesSent > 0))
                            {
                                return true;
                            }
                        }

                        break;
                    }
                }
            }
            return false;
        }

        [CLSCompliant(false)]
        [Callable]
        public static int CBL_GET_HOSTNAME(Reference buffer, uint bufferLen)
        {
            // Return codes: 0 success, 1 null buffer, 2 name too long for the buffer, 3 no usable
            // network, 5 host name lookup threw.
            int returnCode = 0;
            RunUnit ru = RunUnit.GetCurrentRunUnit();
            string hostname = null;

            if (buffer.IsNull)
            {
                returnCode = 1;
            }
            else if (!IsNetworkAvailable())
            {
                returnCode = 3;
            }
            else
            {
                try
                {
                    hostname = Dns.GetHostName();
                }
                catch (Exception)
                {
                    returnCode = 5;
                }

                // Testing returnCode first keeps a null hostname from being read after a failed
                // lookup. The name must be strictly shorter than bufferLen to leave room for the
                // trailing space; for example, a 5-character name needs a bufferLen of at least 6.
                if ((returnCode == 0) && (hostname.Length < bufferLen))
                {
                    int afterEnd = buffer.PutString(hostname, ru);
                    // The space goes at the position PutString returns, directly after the copied
                    // name.
                    buffer[afterEnd] = (byte)' ';
                }
                else if (returnCode == 0)
                {
                    returnCode = 2;
                }
            }

            return returnCode;
        }
    }
}
