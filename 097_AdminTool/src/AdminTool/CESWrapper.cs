using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Configuration.Ini;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Net;                                           // web requests
using System.Text;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml;
using com.hp.autopassn.services.crypto;

namespace AdminTool
{
    /// <summary>
    /// This class provides a toplevel interface to all the C Embedded Server (CES)
    /// libraries and functions. It exposes a set of methods that may be called
    /// by application code in order to interact with SafeNet AutoPass and/or TLM
    /// license server modules.
    /// </summary>
    /// <remarks>
    /// This is in fact a wrapper around wrappers around the CES which has been written in a legacy
    /// C style rather than an Object-O style. It has been retained as a bridge back to the
    /// CES-related domain, as it is required by targeted classes in the License Manager assembly.
    /// </remarks>
    public static class CESWrapper
    {
        /// <summary>
        /// Set from the daemon configuration file by getAutopassSettings; when true, every buffer
        /// sent to and received from the license daemon is encrypted and decrypted with the crypto
        /// helper.
        /// </summary>
        public static bool APencrypted = false;
        #region Output Control and Error Masks and macros

        public const int MFCES_ERROR_SYSTEM_ERROR = -1;
        public const int MFCES_ERROR_SUCCESS = 0;
        public const int MFCES_ERROR_INVALID_PARAMETER = 1;
        public const int MFCES_ERROR_NOT_YET_IMPLMENTED = 2;
        public const int MFCES_ERROR_BLOCKSIZE = 3;
        public const int MFCES_ERROR_HASH_FAILURE = 4;
        public const int MFCES_ERROR_SECURITY_UNCONFIRMED = 5;
        public const int MFCES_ERROR_INI_NOT_FOUND = 6;
        public const int MFCES_ERROR_INI_PATH_TOO_LONG = 7;
        public const int MFCES_ERROR_OUT_OF_MEMORY = 8;
        public const int MFCES_ERROR_ALREADY_INITIALIZED = 9;
        public const int MFCES_ERROR_LSHOST_NOT_INITIALIZED = 10;
        public const int MFCES_ERROR_INVALID_HANDLE = 11;
        public const int MFCES_ERROR_LOAD_LIBRARY = 12;
        public const int MFCES_ERROR_END_OF_COLLECTION = 13;
        public const int MFCES_ERROR_INI_FOLDER = 14;
        public const int MFCES_ERROR_NOT_INITIALIZED = 15;
        public const int MFCES_ERROR_SYNC_FUNC_FAILED = 16;
        public const int MFCES_ERROR_LS_HOST_TOO_LONG = 17;
        public const int MFCES_ERROR_IS_TRIAL_LICENSE = 18;
        public const int MFCES_ERROR_INI_PARSER_LINE_LENGTH = 21;
        public const int MFCES_ERROR_INI_PARSER_SYNTAX = 22;
        public const int MFCES_ERROR_INI_PARSER_MEMORY = 23;
        public const int MFCES_ERROR_LOADING_CES = 24;
        public const int MFCES_ERROR_ADMIND_NOT_FOUND = 25;
        public const int MFCES_ERROR_LAUNCH_TOOL_FAILED = 26;
        public const int MFCES_ERROR_IPC_FAIL = 31;

        /// <summary>
        /// License count that marks an enterprise (unlimited) license. Rows with this count are
        /// de-duplicated before revoke and are revoked with this count instead of the caller's.
        /// </summary>
        public const int MFCES_ENTERPRISE_LICENSE_COUNT = 2097150;
        #endregion

        public static bool usingLSFORCEHOST;

        /// <summary>
        /// Reference count of successful Once calls. Only the call that takes it from 0 to 1
        /// initializes, and only the one that brings it back to 0 cleans up.
        /// </summary>
        private static int initializers;

        /// <summary>
        /// Holds the code from the last failed Initialize in Once, so callers can report why the
        /// one-time setup did not happen.
        /// </summary>
        public static int initErr;

        /// <summary>
        /// Set by addLicense when the library reports a feature mismatch, incompatible date or
        /// already-revoked license. Activate checks it after each license and aborts.
        /// </summary>
        private static bool alreadyRevoked;

        /// <summary>
        /// Last decoded library error from addLicense. Zero means no error; InstallLicenses resets
        /// it before each license and adds 1024 when it turns it into a status.
        /// </summary>
        internal static int addLicenseError;

        /// <summary>
        /// License strings of the same release taken out of the license file by
        /// RemoveOtherLicenses. RestoreUnrevokedLicenses adds them back after a revoke, whether it
        /// succeeds or fails.
        /// </summary>
        private static List<string> savedLicenseStrings;

        #region Bridging structures

        /// <summary>
        /// This structure is returned by the function GetAuthData. It hold the strings from the activation server
        /// that define the kind of host lock required for the license.
        /// </summary>
        private class Authorisation
        {

            #region accessor stuff
            /// <summary>
            /// gets the LicenseStrings
            /// </summary>
            public List<string> LicenseStrings
            {
                get { return mLicenseStrings; }
                set { mLicenseStrings = value; }

            }
            /// <summary>
            /// needed to retain opaque parts 
            /// NEVER use this!
            /// </summary>
            public string ClientLockSelReqd
            {
                get { return mClientLockSelReqd; }
                set { mClientLockSelReqd = value; }

            }
            /// <summary>
            /// needed to retain opaque parts 
            /// NEVER use this!
            /// </summary>
            public string ClientLockSelFloat
            {
                get { return mClientLockSelFloat; }
                set { mClientLockSelFloat = value; }

            }
            /// <summary>
            /// needed to retain opaque parts 
            /// NEVER use this!
            /// </summary>
            public string ClientLockSelMin
            {
                get { return mClientLockSelMin; }
                set { mClientLockSelMin = value; }

            }
            /// <summary>
            /// needed to retain opaque parts 
            /// NEVER use this!
            /// </summary>
            public string ClientOldLockCode
            {
                get { return mClientOldLockCode; }
                set { mClientOldLockCode = value; }

            }
            /// <summary>
            /// needed to retain opaque parts 
            /// NEVER use this!
            /// </summary>
            public string ClientNewLockCode
            {
                get { return mClientNewLockCode; }
                set { mClientNewLockCode = value; }

            }
            /// <summary>
            /// needed to retain opaque parts 
            /// NEVER use this!
            /// </summary>
            public string ServerLockSelReqd
            {
                get { return mServerLockSelReqd; }
                set { mServerLockSelReqd = value; }

            }
            /// <summary>
            /// needed to retain opaque parts 
            /// NEVER use this!
            /// </summary>
            public string ServerLockSelFloat
            {
                get { return mServerLockSelFloat; }
                set { mServerLockSelFloat = value; }
            }
            /// <summary>
            /// needed to retain opaque parts 
            /// NEVER use this!
            /// </summary>
            public string ServerLockSelMin
            {
                get { return mServerLockSelMin; }
                set { mServerLockSelMin = value; }
            }
            /// <summary>
            /// needed to retain opaque parts 
            /// NEVER use this!
            /// </summary>
            public string ServerOldLockCode
            {
                get { return mServerOldLockCode; }
                set { mServerOldLockCode = value; }
            }
            /// <summary>
            /// needed to retain opaque parts 
            /// NEVER use this!
            /// </summary>
            public string ServerNewLockCode
            {
                get { return mServerNewLockCode; }
                set { mServerNewLockCode = value; }
            }
            #endregion

            List<string> mLicenseStrings = new List<string>();
            /// <summary>
            /// Stays -1 until getAuthData reads it. It then becomes 10 when the server sends no
            /// usable value, so getLicenseData sends the old-style lock codes unless the server
            /// reports a version above 10.
            /// </summary>
            int mLicVersion = -1;
            string mClientLockSelReqd = "";
            string mClientLockSelFloat = "";
            string mClientLockSelMin = "";
            string mClientOldLockCode = "";
            string mClientNewLockCode = "";
            string mServerLockSelReqd = "";
            string mServerLockSelFloat = "";
            string mServerLockSelMin = "";
            string mServerOldLockCode = "";
            string mServerNewLockCode = "";
            /// <summary>
            /// Contacts the activation server from the constructor, so a failed request surfaces as
            /// a LicenseException from "new Authorisation(...)". The object is never returned
            /// half-built.
            /// </summary>
            public Authorisation(string authCode)
            {
                mAuthCode = authCode;
                getAuthData();
            }
            int mActCount = 0;
            string mAuthCode;
            /// <summary>
            /// returns the contents of a specified XML tag
            /// </summary>
            /// <param name="doc">the document in which it is embedded</param>
            /// <param name="tag">the name of the start tag pair for the content of interest</param>
            /// <returns>the contents (string) that are embedded within the tag</returns>
            /// 

            public static string getSingleTagStringValue(XmlDocument doc, string tag)
            {
                string retVal = "";

                System.Xml.XmlNodeList nlNodeList = doc.GetElementsByTagName(tag);


                if (nlNodeList.Count > 0)
                {
                    retVal = nlNodeList[0].InnerText;
                }

                return retVal;
            }


            /// <summary>
            /// get all licensing data from the WS
            /// </summary>
            void getAuthData()
            {
                string IFVersion = "1.0";
                int retCode = 0;
                XmlDocument doc;
                HttpWebResponse WebResponse;
                StringWriter stringWriter;
                XmlTextWriter xmlWriter;

                try
                {
                    HttpWebRequest WebRequest = (HttpWebRequest)System.Net.WebRequest.Create(activationServerName);

                    WebRequest.Method = "Post";
                    WebRequest.ContentType = "text/xml";
                    WebRequest.KeepAlive = false;

                    XmlTextWriter Writer = new XmlTextWriter(WebRequest.GetRequestStream(), System.Text.Encoding.UTF8);

                    Writer.WriteStartDocument();
                    Writer.WriteStartElement("Request");
                    Writer.WriteElementString("InterfaceVersion", IFVersion);
                    Writer.WriteElementString("RequestFunction", "GetAuthData");
                    Writer.WriteElementString("authcode", this.mAuthCode);
                    Writer.WriteEndElement();
                    Writer.WriteEndDocument();
                    Writer.Flush();
                    Writer.Close();

                    WebResponse = (HttpWebResponse)WebRequest.GetResponse();
                    doc = new XmlDocument();
                    // No resolver, so the response cannot pull in external entities or DTDs while
                    // it is loaded.
                    doc.XmlResolver = null;
                    doc.Load(WebResponse.GetResponseStream());
                    stringWriter = new StringWriter();
                    xmlWriter = new XmlTextWriter(stringWriter);
                    doc.WriteTo(xmlWriter);
                    string docstring = stringWriter.ToString();

                    string strRetCode = getSingleTagStringValue(doc, "retcode");
                    // A reply without a retcode is treated as invalid rather than as success.
                    if (strRetCode.Length == 0)
                    {
                        throw (new LicenseException(QuabeVex.CES.CommonResources.Properties.Resources.strRetCodeInvalid));
                    }

                    // A non-numeric retcode throws FormatException here, and the general handler
                    // below rewraps it as a LicenseException.
                    retCode = Convert.ToInt32(strRetCode);

                    if (retCode != 0)
                    {
                        strRetCode = getSingleTagStringValue(doc, "errmsg");
                        if (strRetCode.Length == 0)
                        {
                            StringBuilder SB = new StringBuilder();
                            SB.AppendFormat(QuabeVex.CES.CommonResources.Properties.Resources.strRetrieveAuthInfoNoMsg1, retCode);
                            throw (new LicenseException(SB.ToString()));
                        }
                        else
                        {
                            StringBuilder SB = new StringBuilder();
                            SB.AppendFormat(QuabeVex.CES.CommonResources.Properties.Resources.strRetrieveAuthInfo1, retCode, strRetCode);
                            throw (new LicenseException(SB.ToString()));
                        }
                    }

                    this.mClientLockSelReqd = getSingleTagStringValue(doc, "clnlockselreqd");
                    this.mClientLockSelFloat = getSingleTagStringValue(doc, "clnlockselfloat");
                    this.mClientLockSelMin = getSingleTagStringValue(doc, "clnlockselmin");
                    this.mServerLockSelReqd = getSingleTagStringValue(doc, "srvlockselreqd");
                    this.mServerLockSelFloat = getSingleTagStringValue(doc, "srvlockselfloat");
                    this.mServerLockSelMin = getSingleTagStringValue(doc, "srvlockselmin");
                    // actcount is optional. A missing or non-numeric value leaves the activation
                    // count at 0.
                    try
                    {
                        mActCount = Convert.ToInt32(getSingleTagStringValue(doc, "actcount"));
                    }
                    catch (Exception)
                    {
                        // if the act server doesn't deliver these tags, we can't activate
                        // anything, so set them to a number that we'll never see and forget
                        // about them........
                        mActCount = 0;
                    }
                    // A missing or non-numeric licversion falls back to 10, which selects the
                    // old-style lock codes in getLicenseData.
                    try
                    {
                        mLicVersion = Convert.ToInt32(getSingleTagStringValue(doc, "licversion"));
                    }
                    catch (Exception)
                    {
                        // ditto
                        mLicVersion = 10;
                    }
                    if (this.mClientLockSelReqd.Length > 0)
                    {
                        // Selectors arrive as hex text, e.g. "A" becomes 0x0A, i.e. IP address
                        // plus hostname. A zero mask computes no lock code.
                        UInt32 clnMask = (UInt32)Convert.ToUInt32((string)this.mClientLockSelReqd, 16);
                        if (clnMask > 0)
                        {
                            mClientOldLockCode = getOldLockCode(clnMask).ToUpper();
                            mClientNewLockCode = getNewLockCode(clnMask).ToUpper();
                        }
                    }
                    if (this.mServerLockSelReqd.Length > 0)
                    {
                        UInt32 srvMask = (UInt32)Convert.ToUInt32((string)this.mServerLockSelReqd, 16);
                        if (srvMask > 0)
                        {
                            // calculate the old and new lock codes based on the selector masks
                            // returned by the authorisation server.
                            mServerOldLockCode = getOldLockCode(srvMask).ToUpper();
                            mServerNewLockCode = getNewLockCode(srvMask).ToUpper();
                        }
                    }
                }
                catch (System.Net.WebException webEx)
                {
                    throw (new LicenseException("Unable to comunicate with Example Vendor ," +
                        webEx.Message, webEx));
                }
                catch (Exception ex)
                {
                    throw (new LicenseException(ex.Message, ex));
                }
            }



            /// <summary>
            /// uses the activation code to retrieve the license strings from the activation code
            /// server 
            /// </summary>
            public void getLicenseData()
            {
                string IFVersion = "1.0";
                int retCode = 0;
                XmlDocument doc;
                HttpWebResponse WebResponse;
                StringWriter stringWriter;
                XmlTextWriter xmlWriter;

                try
                {
                    HttpWebRequest WebRequest = (HttpWebRequest)System.Net.WebRequest.Create(activationServerName);

                    WebRequest.Method = "Post";
                    WebRequest.ContentType = "text/xml";
                    WebRequest.KeepAlive = false;

                    // The request is built in memory first and copied to the request stream in one
                    // write, so the whole document exists before the connection is opened.
                    MemoryStream ms = new MemoryStream();
                    XmlTextWriter Writer = new XmlTextWriter(ms, System.Text.Encoding.UTF8);

                    Writer.WriteStartDocument();
                    Writer.WriteStartElement("Request");
                    Writer.WriteElementString("InterfaceVersion", IFVersion);
                    Writer.WriteElementString("RequestFunction", "GetLicense");

                    // we use an AS400 tag for the activation code
                    Writer.WriteElementString("CustomerReference", this.mAuthCode);

                    Writer.WriteElementString("authcode", this.mAuthCode);

                    if (this.mClientLockSelReqd.Length > 0)
                    {
                        UInt32 aMask = (UInt32)Convert.ToUInt32((string)this.mClientLockSelReqd, 16);
                        // always write the selector, the server will figure out whether its too
                        // tight or not.
                        Writer.WriteElementString("ClientLockSel", String.Format("{0:x}", aMask));
                        // Licence versions above 10 take the new-style alphanumeric lock code; 10
                        // and below, including the fallback, take the old hex code.
                        if (mLicVersion > 10)
                        {
                            Writer.WriteElementString("ClientLockCode", mClientNewLockCode);
                        }
                        else
                        {
                            Writer.WriteElementString("ClientLockCode", mClientOldLockCode);
                        }
                    }
                    if (this.mServerLockSelReqd.Length > 0)
                    {
                        UInt32 aMask = (UInt32)Convert.ToUInt32((string)this.mServerLockSelReqd, 16);
                        // always write the selector, the server will figure out whether its too
                        // tight or not.
                        Writer.WriteElementString("ServerLockSel", String.Format("{0:x}", aMask));
                        if (mLicVersion > 10)
                        {
                            Writer.WriteElementString("ServerLockCode", mServerNewLockCode);
                        }
                        else
                        {
                            Writer.WriteElementString("ServerLockCode", mServerOldLockCode);
                        }
                    }
                    Writer.WriteEndElement();
                    Writer.WriteEndDocument();
                    Writer.Flush();
                    // Rewinds the buffer so it can be read back before it is copied; the read
                    // result is not used.
                    ms.Position = 0;
                    new StreamReader(ms).ReadToEnd(); // make editable for breakpoint purposes
                    using (Stream stream = WebRequest.GetRequestStream())
                    {
                        ms.WriteTo(stream);
                    }
                    ms.Close();
                    Writer.Close();
                    HttpWebResponse resp = (HttpWebResponse)WebRequest.GetResponse();

                    doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(resp.GetResponseStream());
                    stringWriter = new StringWriter();
                    xmlWriter = new XmlTextWriter(stringWriter);
                    doc.WriteTo(xmlWriter);
                    string docString = stringWriter.ToString();
                    string strRetCode = getSingleTagStringValue(doc, "retcode");
                    if (strRetCode.Length == 0)
                    {
                        throw (new LicenseException(QuabeVex.CES.CommonResources.Properties.Resources.strRetCodeInvalid));
                    }

                    retCode = Convert.ToInt32(strRetCode);

                    if (retCode != 0)
                    {
                        strRetCode = getSingleTagStringValue(doc, "errmsg");
                        if (strRetCode.Length == 0)
                        {
                            StringBuilder SB = new StringBuilder();
                            SB.AppendFormat("Unable to retrieve License information [{0}] : no error message available", retCode);
                            throw (new LicenseException(SB.ToString()));
                        }
                        else
                        {
                            StringBuilder SB = new StringBuilder();
                            SB.AppendFormat("Unable to retrieve License information [{0}] : {1}", retCode, strRetCode);
                            throw (new LicenseException(SB.ToString()));
                        }
                    }


                    // Each <license> element carries one license string. Order is kept as
                    // returned, and addLicense is applied in that order.
                    XmlNodeList nl = doc.GetElementsByTagName("license");

                    foreach (XmlNode node in nl)
                    {
                        XmlElement element = (XmlElement)node;

                        if (element != null)
                        {
                            if (element.Name == "license")
                            {
                                LicenseStrings.Add(element.InnerText);
                            }
                        }
                    }
                }
                catch (System.Net.WebException webEx)
                {
                    throw (new LicenseException(QuabeVex.CES.CommonResources.Properties.Resources.strCommMF +
                        webEx.Message, webEx));
                }
                catch (Exception ex)
                {
                    throw (new LicenseException(QuabeVex.CES.CommonResources.Properties.Resources.strExceptionOccured + ex.Message, ex));
                }
            }

        }

        /// <summary>
        /// One machine identity component: whether the default selector uses it, whether the
        /// library reports it as available, and its display text.
        /// </summary>
        public struct MachineIdElement
        {
            public bool isInUse;
            public bool isUseable;
            public string data;

            public MachineIdElement(bool isInUse, bool isUseable, string data)
            {
                this.isInUse = isInUse;
                this.isUseable = isUseable;
                this.data = data;
            }
        }


        /// <summary>
        /// a simplified augmented machine ID that represents the selectors in effect- additional methods to help
        /// with UI updates. Note we use the selector bit masks to access the machine ID
        /// components
        /// </summary>
        public class MachineId
        {
            public MachineIdElement this[UInt32 id]
            {
                get
                {
                    return mIdEls[mask2id(id)];
                }
                set
                {
                    mIdEls[mask2id(id)] = value;
                }
            }
            bool newStyle = false;
            /// <summary>
            /// Sixteen slots: bits 0x1 to 0x400 map to slots 0-10, and slot 15 is shared by every
            /// other mask.
            /// </summary>
            MachineIdElement[] mIdEls = new MachineIdElement[16];
            /// <summary>
            /// Default selector 8 is the hostname bit, so only the hostname element is marked in
            /// use and MachineIdString starts with "8-".
            /// </summary>
            uint _defaultMachineSelector = 8;
            public uint defaultMachineSelector
            {
                get
                {
                    return _defaultMachineSelector;
                }
            }
            private uint possibleSelector = 0;
            public string MachineIdString;

            public MachineId(bool isNewStyle)
            {
                newStyle = isNewStyle;
            }
            /// <summary>
            /// Converts a single-bit selector to its bit index, e.g. 0x0200 gives 9. Zero,
            /// multi-bit masks and bits above 0x400 all land in slot 15, so they overwrite one
            /// another.
            /// </summary>
            private int mask2id(UInt32 mask)
            {
                int retVal;
                double log2 = Math.Log((double)mask, 2.0);

                switch (mask)
                {
                    case 1:
                    case 2:
                    case 4:
                    case 8:
                    case 0x10:
                    case 0x20:
                    case 0x40:
                    case 0x80:
                    case 0x100:
                    case 0x200:
                    case 0x400:

                        // Exact for powers of two; truncation would give a wrong slot for any
                        // other value, which is why only listed masks get here.
                        retVal = (int)log2;
                        break;
                    default:
                        retVal = 15;
                        break;
                }
                return retVal;
            }

            /// <summary>
            /// adds a machine Identity component to the array of elements that describe
            /// the machine. The first parameter is the element to be updated, and the
            /// second parameter is the data that it will contain.
            /// </summary>
            /// <param name="sel">the selector bit that selects the component to be updated </param>
            /// <param name="data">the string that is to be assigned to the element.</param>
            private void AddMIE(UInt32 sel, string data)
            {
                this[sel] = new MachineIdElement(((defaultMachineSelector & sel) != 0),
                    ((possibleSelector & sel) != 0), data);
            }
            /// <summary>
            /// draw all needed data from the CES, SLM and VLS libraries to
            /// set up system identity in a form that can be used for graphic UI stuff. note that we
            /// have to use some funky array index values because thats what the CES and lower layers do
            /// using bit masks for selection. This procedure requires the licensing system components
            /// (those based on CES library) to be initialized before use.
            /// </summary>
            public void SetUp()
            {
                VLSmachineID machineId = new VLSmachineID();

                SLM.VLSinitMachineID(ref machineId);
                if (newStyle)
                {
                    // 0x7FF asks for all eleven selector bits 0x1-0x400. possibleSelector comes
                    // back with the bits this machine can actually supply.
                    SLM.VLSgetMachineID(0x7FF, ref machineId, ref possibleSelector);
                }
                else
                {
                    SLM.VLSgetMachineIDOld(0x7FF, ref machineId, ref possibleSelector);

                }

                AddMIE(0x0002, machineId.ip_addr);
                // Disk id is shown as hex padded to width 8 with spaces, e.g. 0x1A3 becomes "0x
                // 1A3".
                AddMIE(0x0004, String.Format("0x{0,8:X}", machineId.disk_id));
                AddMIE(0x0008, machineId.host_name);
                AddMIE(0x10, machineId.ethernet);
                AddMIE(0x0001, String.Format("{0:d}", machineId.id_prom));
                // The two custom components are always stored empty rather than read from the
                // machine id.
                AddMIE(0x100, "");  // always deal with this empty - for some reason it doesn't get
                AddMIE(0x400, "");
                AddMIE(0x200, machineId.cpu_id);

                AddMIE(0x20, String.Format("{0:d}", machineId.nw_ipx));
                AddMIE(0x40, String.Format("{0:d}", machineId.nw_serial));

                if (newStyle)
                {
                    // Produces "<selector in hex>-<lock code>", e.g. "8-" followed by the
                    // hostname-only lock code.
                    MachineIdString = String.Format("{0:X}-", _defaultMachineSelector) +
                        CESWrapper.getNewLockCode(_defaultMachineSelector);
                }
                else
                {
                    MachineIdString = String.Format("{0:X}-", _defaultMachineSelector) +
                        CESWrapper.getOldLockCode(_defaultMachineSelector);

                }
            }
        }


        /// <summary>
        /// One commuted client as shown in the UI. DaysLeft is text so it can hold "Never".
        /// </summary>
        public class CommuterClient
        {

            #region Accessors and records
            public string User;

            public string Host;

            public string DaysLeft;

            public CommuterClient(string u, string h, string daysLeft = "0")
            {
                this.User = u;
                this.Host = h;
                this.DaysLeft = daysLeft;
            }
            #endregion
        }

        private enum expiry
        {
            unknown = 0,
            set = 1,
            notset = 2,
        }

        /// <summary>
        /// opMergeCommuter makes AddLicenseRow skip products that already have a 'Full' row; opAdd
        /// adds unconditionally.
        /// </summary>
        public enum operation
        {
            opAdd = 0,
            opMergeCommuter = 1,
            opMergeServer = 2,
            opMergeTrial = 3,
        }
        #endregion
        #region LIC file I/O stuff
        // the following matches CESLicenses.cs that we have just for JSON deserialize

        // this is the record that deserializes from the response from reporting

        public class APLicenseReport
        {
            public string Status;
            public string Product;
            [JsonProperty("License Count")]
            public int LicenseCount;

            public license[] Licenses;

            public class license
            {
                public string Name;
                public string Id;
                // now 2 epoch converters - we still need this because its in AP
                [JsonProperty("Start Date")]
                [JsonConverter(typeof(EpochConverter))]
                public DateTime StartDate;
                [JsonProperty("Expiry Date")]
                [JsonConverter(typeof(EpochConverter))]
                public DateTime ExpiryDate;
                public int Capacity;
                public bool isSubscription;
                // this is new in V10 - last metadata keywords etc - for the GUI report,
                // but we might want to use this for reporting later.....
                [JsonProperty("Custom Attributes")]
                public List<Dictionary<string, string[]>> CustAtt;
                /// <summary>
                /// Epoch plus 900703 seconds, i.e. 1970-01-11 10:11:43. It is used as the marker
                /// value for licenses without expiry.
                /// </summary>
                public static DateTime NOEXPIRY = new DateTime(1970, 1, 1).AddSeconds(900703);
            }
        }

        public class APInstallResponse
        {
            public string Status;
            [JsonProperty("Error code")]
            public int ErrorCode;
            [JsonProperty("Error message")]
            public string ErrorMessage;
            [JsonProperty("Installed count")]
            public int InstalledCount;
            [JsonProperty("Failed count")]
            public int FailedCount;
            [JsonProperty("Failed details")]
            public FailedDetails[] FailedDetailsList;
            public class FailedDetails
            {
                [JsonProperty("License id")]
                public string LicenseId;
                [JsonProperty("Error code")]
                public int ErrorCode;
                [JsonProperty("Error message")]
                public string ErrorMessage;
            }
        };

        public class APRemoveResponse
        {
            public string Status;
            public string Product;
            [JsonProperty("License Count")]
            public int LicenseCount;
            public RemovedLicense[] Licenses;
            [JsonProperty("Error code")]
            public int ErrorCode;
            [JsonProperty("Error message")]
            public string ErrorMessage;
            /// <summary>
            /// Mapped from "Installed count" rather than a failed-count key. RemoveAPLicenses reads
            /// only Status and ErrorCode.
            /// </summary>
            [JsonProperty("Installed count")]
            public int FailedCount;
            [JsonProperty("Failed details")]
            public FailedDetails[] FailedDetailsList;
            public class RemovedLicense
            {
                public string Name;
                public string Id;
            }
            public class FailedDetails
            {
                [JsonProperty("License id")]
                public string LicenseId;
                [JsonProperty("Error code")]
                public int ErrorCode;
                [JsonProperty("Error message")]
                public string ErrorMessage;
            }
        }

        //note - it must be an syntactically correct URI to keep native httpwebrequests happy.
        private readonly static object initializerLock = new object();
        // Only initialize this once
        private static String[] gSafeNetServerList = new String[] { };

        /// <summary>
        /// Extra note for the UI after InstallLicenses(String[]). It is cleared at the start of
        /// each call and set when duplicates were ignored.
        /// </summary>
        public static String supplementaryInstallInfo = "";

        /// <summary>
        /// retrieves or stores the on-disk user data directory for the application
        /// </summary>
        static String AppPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\Example Vendor\";
        #endregion


        static bool _isStandalone = false;


        /// <summary>
        /// Old-style machine identity, built by SetMachineInfo. isaLocalHost and isLocalHost
        /// compare server names with its hostname element mid[8].
        /// </summary>
        public static MachineId mid = new MachineId(false);

        public static MachineId newmid = new MachineId(true);


        public static bool isServerRunning = false;

        private static List<string> _badServlist = new List<string>();

        private static List<string> _goodServList = new List<string>();
   

        private static bool _hasCommuter = false;


        /// <summary>
        /// When true, GetServerLicenses skips its message box on feature-query errors.
        /// GetRevokableLicenses does not check it.
        /// </summary>
        public static bool QuietlyNow = false;

        public static String lastRevokeXML = "";

        public static String ctfFile = "<NotSet>";

        private static String _licenseServerName = "localhost";

        private static string _autopassHost = "";

        private static Int32 _autopassPort = -1;

        private static string _autopassInstallationFolder = "";

        private static String _licenseServerFileName = "C:\\ProgramData\\Example Vendor\\lservrc.net";

        private static String _standaloneServerFile = "C:\\mflicensing\\standalone\\lservrc";

        private static string _activationServer = "activate.vendor.example";

        private static Int32 _errorDisplayIndex = -1;

        private static Int32 _autoCommuteDays = 0;

        private static bool _disableCommute = false;

        private static string traceLevel = "off";

        /// <summary>
        /// Only reported by GetLicenseSelection; nothing in this class changes behaviour on it.
        /// </summary>
        private static bool selectionBoth = true;

        /// <summary>
        /// Also asks for expired licenses, so the report includes them.
        /// </summary>
        private static void ReportLicenses(out string response)
        {
            SendRecvBuffer("{\"action\":\"reportlicense\",\"reportExpiredLicense\":\"true\"}", out response);
        }


        //microsoft JSON does not do correct encoding, so build our own using platform backslashes.
        // we currently don't use containers adter conversion so we don't need to convert quote marks.
        private static string EscapeJson(string jsonString)
        {
            return jsonString.Replace(@"\", @"\\").Replace("/", @"\/").Replace( "\t", @"\t").Replace("\n", @"\n").Replace("\b", @"\b");
        }

        /// <summary>
        /// The path is embedded in hand-built JSON, so it must go through EscapeJson; the daemon
        /// reads the file itself.
        /// </summary>
        private static void InstallLicenses(string filename, out string response)
        {
            SendRecvBuffer("{\"action\":\"addLicenseFromFile\",\"licenseFilePath\":\"" + EscapeJson(filename) + "\"}", out response);
        }

        /// <summary>
        /// licenseIdList is inserted into the JSON array as is, so the caller must supply it
        /// already comma-separated; RemoveAPLicenses does this with the rows' Hash values.
        /// </summary>
        private static void SendRemoveAPLicenseRequest(string licenseIdList, out string response)
        {
            SendRecvBuffer("{\"action\":\"removeLicense\",\"licenseIdList\":[" + licenseIdList + "]}", out response);
        }

        /// <summary>
        /// One request per TCP connection to the license daemon. With no daemon host configured, it
        /// returns an empty response without connecting, and callers treat "" as no data.
        /// </summary>
        private static void SendRecvBuffer(string abuffer, out string response)
        {
            if (autopassHost.Length == 0)
            {
                response = "";
                return;
            }

            TcpClient client = new TcpClient(autopassHost, autopassPort);
            Socket socket = client.Client;
            if (!socket.Connected)
            {
                response = "";
                return;
            }
            string sendbuffer = abuffer; 
            if (APencrypted) {
                sendbuffer = HPCrypto.encryptString(abuffer,HPCrypto.EncryptionMode.DEFAULT);
            }          
            int bytesSent = 0;
            Byte[] sendBytes = Encoding.UTF8.GetBytes(sendbuffer);
            // Send may accept only part of the buffer, so it loops on the remaining count.
            // Transient would-block and buffer errors wait 30 ms and retry.
            while (bytesSent < sendBytes.Length)
            {
                try
                {
                    bytesSent += socket.Send(sendBytes, bytesSent, sendBytes.Length - bytesSent, SocketFlags.None);
                }
                catch (SocketException e)
                {
                    if (e.SocketErrorCode == SocketError.WouldBlock || e.SocketErrorCode == SocketError.IOPending || e.SocketErrorCode == SocketError.NoBufferSpaceAvailable)
                    {
                        System.Threading.Thread.Sleep(30);
                        continue;
                    }
                    throw e;
                }
            }

            // Only the first five bytes of the terminator string are sent.
            socket.Send(Encoding.UTF8.GetBytes("\nexit\n"), 0, 5, SocketFlags.None);

            // Half-closing the send side tells the daemon the request is complete, while the
            // socket still reads its reply.
            socket.Shutdown(SocketShutdown.Send);

            //receive data from the server until the server cuts connection.
            int bytesReceived = 0;
            StringBuilder receivedData = new StringBuilder();
            Byte[] receiveBytes = new Byte[4096];
            int receiveBufferSize = 4096;
            // Reads until the daemon closes the connection (Receive returns 0). The whole reply is
            // buffered before decoding.
            do
            {
                try
                {
                    Array.Clear(receiveBytes, 0, receiveBytes.Length);
                    bytesReceived = socket.Receive(receiveBytes, 0, receiveBufferSize, SocketFlags.None);
                    if (bytesReceived > 0)
                    {
                        // Each chunk is decoded separately, so a multi-byte UTF-8 character split
                        // across two reads is decoded in two halves.
                        string txt = Encoding.UTF8.GetString(receiveBytes, 0, bytesReceived);
                        receivedData.Append(txt);
                    }
                }
                catch (SocketException e)
                {
                    if (e.SocketErrorCode == SocketError.WouldBlock || e.SocketErrorCode == SocketError.IOPending || e.SocketErrorCode == SocketError.NoBufferSpaceAvailable)
                    {
                        System.Threading.Thread.Sleep(30);
                        continue;
                    }
                    throw e;
                }
            } while (bytesReceived != 0);
            response = receivedData.ToString();
            // When encryption is on, the whole accumulated reply is decrypted at once; crypto
            // failures propagate to the caller.
            if (APencrypted) {
                try{
                    response = HPCrypto.decryptString(receivedData.ToString(), HPCrypto.EncryptionMode.DEFAULT);
                }
                catch (com.hp.autopassn.exception.crypto.CryptoException e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// Thread-safe one-time initialization with a reference count. A failed Initialize undoes
        /// its increment so the next caller tries again.
        /// </summary>
        public static void Once()
        {
            lock (initializerLock)
            {
                // Thus, only one thread may access this section at once
                if (++initializers != 1) return;

                // Perform one-time initialization

                Int32 ResInit;
                if ((ResInit = CESWrapper.Initialize()) == 0)
                {
                    String lsforcehost = Environment.GetEnvironmentVariable("LSFORCEHOST");
                    // Only the presence of LSFORCEHOST is recorded; its value is not read here.
                    if (lsforcehost != null) { usingLSFORCEHOST = true; }
                }
                else
                {
                    initErr = ResInit;
                    initializers--;
                }
            }
        }

        /// <summary>
        /// Removes all of a product's licenses from the license daemon in one request, identified
        /// by their Hash values. Products without license rows send nothing.
        /// </summary>
        public static void RemoveAPLicenses(Licenses.ProductRow productData)
        {
            Licenses.LicenseRow[] lrs = productData.GetLicenseRowsByProduct_License();

            string respon;
            try
            {

                StringBuilder toRemove = new StringBuilder();
                bool first = true;
                foreach (Licenses.LicenseRow lr in lrs)
                {
                    if (!first) { toRemove.Append(","); }
                    first = false;
                    toRemove.Append(lr.Hash);
                }
                if (toRemove.Length > 0)
                {
                    SendRemoveAPLicenseRequest(toRemove.ToString(), out respon);
                    APRemoveResponse deserialRes = JsonConvert.DeserializeObject<APRemoveResponse>(respon);
                    if (deserialRes != null)
                    {
                        if (deserialRes.Status == "Failure")
                        {
                            // Only an explicit "Failure" status is an error. Any other status,
                            // including a missing one, counts as success.
                            throw new LicenseException(GetErrorMsg("Failed to remove licenses: ",
                                CESInterface.EncodeError(CESInterface.WHOSE_AP, deserialRes.ErrorCode))
                                );
                        }
                    }
                    else
                    {
                        throw new LicenseException("No repsonse");
                    }
                }
            }
            catch (LicenseException e)
            {
                throw e;
            }
            catch (Exception)
            {
                throw new LicenseException(QuabeVex.CES.CommonResources.Properties.Resources.strRemoveLicFail);

            }
        }
        // this routine cannot be transactional because the sequence we need is:
        //  identify licenses by search for identifiers-
        //  delete from the license file ALL licenses with those identifiers (within the release)
        //  save the deleted licenses to permit rstoration, in the case of an api error
        //  cannot selectively delete only some of the bucket licenses for a release because the simple
        //  file-system and lic interface remove all entitlements for the release.
        public static void RemoveOtherLicenses(Licenses revokableLics, Licenses.LicenseRow[] rowsToRevoke)
        {
            Licenses.LicenseRow[] revokables = (Licenses.LicenseRow[])revokableLics.License.Select();

            // Replaced on every call, so only the strings staged by the latest revoke can be
            // restored.
            savedLicenseStrings = new List<string>( );
            
            // employ this faster route if we can.
            if (isLocalHost(""))
            {
                // telling this process to use ourselves as the server
                SLM.VLSsetContactServer("LOCALHOST");
            }
            String timestamp;
            GetTimeStamp(out timestamp);

            String saveFile = AppPath + "tmprvk_" + timestamp + ".txt";

            StreamWriter sw = null;
            // process all the revokables -only stage keep the ones in the rows to delete!
            // add in the saved list any we ask for removal into the datastructure - ensuring they are
            // written to disk
            foreach (Licenses.LicenseRow validrevok in revokables)
            {
                bool foundLic = false;
                // seenRelease avoids removing license strings for a release that does not have correct hash-
                // this would result in entitlement loss, so we will refuse the revoke in this case.
                bool seenRelease = false;

                // for each row of the revokable licenses
                foreach (Licenses.LicenseRow delRow in rowsToRevoke)
                {
                    // does the release match?
                    if (validrevok.FeatureName.CompareTo(delRow.FeatureName) == 0
                        && validrevok.FeatureVersion.CompareTo(delRow.FeatureVersion) == 0)
                    {
                        seenRelease = true;
                        // does the hash match - hash is a legtimate thing to compare here, its immutable.
                        if (validrevok.Hash.CompareTo(delRow.Hash) == 0)
                        {
                            // we will revoke this revokable license
                            foundLic = true;
                            break;
                        }
                    }
                }
                //is this one a revokable license we need to stage? With a feature and features version
                // that agrees with at least one one the licenses to be removed
                // and
                // with a hash that does not agree with any of the licenses removed .
                if (seenRelease && !foundLic)
                {
                    // read this license into a string
                    StringBuilder ls = new StringBuilder(5200);
                    // In/out length: the capacity going in, the length of the returned license
                    // text coming out. It is reset per license to match the 5200-char buffer.
                    uint lslen = 5200;
                    int status = SLM.VLSdeleteLicenseFromFile(validrevok.FeatureName, validrevok.FeatureVersion,
                        validrevok.Hash, validrevok.Hash.Length, ls, ref lslen);
                    if (status != CESWrapper.MFCES_ERROR_SUCCESS)
                    {
                       CESInterface.DecodeSafenetError( status);
                        throw (new LicenseException(QuabeVex.CES.CommonResources.Properties.Resources.strRemoveLicFail));
                    }
                    else {  
                        savedLicenseStrings.Add(ls.ToString()); }
                    // save it to a temporary file

                    if (sw == null)
                    {
                        // dont even open the file if were not going to use it
                        sw = new StreamWriter(saveFile);
                        sw.WriteLine("# Licenses temporarily removed during revoke...");
                    }
                    // write them temproarily away
                    sw.WriteLine(ls.ToString());
                }
            }

            if (sw != null)
            {
                sw.Close();
            }

        }


        // repopulate the safenet license file from the in-memory strings
        private static void RestoreUnrevokedLicenses()
        {
            foreach (String ls in savedLicenseStrings)  {addLicenseToFile(ls);}
        }

        /// <summary>
        /// Adds a single license string to the SafeNet license file.
        /// </summary>
        /// <param name="license">A CES license string</param>
        public static void addLicenseToFile(string license)
        {
            if (SLM.VLSaddFeatureToFile(license, null, null, System.IntPtr.Zero) != 0)
            {
                throw (new LicenseException(QuabeVex.CES.CommonResources.Properties.Resources.strAddFail));
            }
        }


        /// <summary>
        /// adds a single license to the SafeNet license file system. For Autopass reacplacement.
        /// </summary>
        /// <param name="license"></param>
        /// <param name="standalone"></param>
        /// <returns></returns>

        public static bool addLicense(string license, out bool standalone)
        {
            bool res = false;
            standalone = false;
            int errorkey = MFCES_ERROR_SUCCESS;

            // call back to clear buffered errors
            SLM.VLSerrorHandle(0);

            // we assume Safenet will freak ut at us unless we nip comment
            // lines in the bud right here.
            //
            if (license.StartsWith("#"))
            {
                // A non-zero value makes InstallLicenses count a comment line as neither installed
                // nor failed.
                addLicenseError = 1024; // anything > 0, but < 1024 will cause a failure.
                return true;
            }
            //
            if ((!license.Contains("STANDALONE") && (!license.Contains("NETWORK"))
                && (!license.Contains("PERPETUAL"))))
            {
                throw new LicenseException(QuabeVex.CES.CommonResources.Properties.Resources.strInvalidLicString);
            }

            // With a local server, the library is pointed at this machine before the file is
            // written. A remote server cannot be written here, so network licenses fail.
            if (isLocalHost(""))
            {
                errorkey = SLM.VLSsetContactServer("LOCALHOST");
            }
            else if (!license.Contains("STANDALONE"))
            {
                throw new LicenseException(QuabeVex.CES.CommonResources.Properties.Resources.strAuthNwLic);
            }


            if ((license.Contains("NETWORK") || license.Contains("PERPETUAL")))
            {
                if (isLocalHost(""))
                {
                    errorkey = SLM.VLSaddFeatureToFile(license, null, null, System.IntPtr.Zero);
                }
                if (errorkey != MFCES_ERROR_SUCCESS)
                {
                    UInt32 licSveErr = (UInt32)CESInterface.DecodeSafenetError(errorkey);
                    if (licSveErr != 0)
                    {
                        addLicenseError = (Int32)licSveErr;
                    }
                    // already present is benign.
                    if (licSveErr == (UInt32)CESInterface.acceptableLicError.ALREADYINSTALLED) { return false; }

                    // some errors don't arise from the currently installed licenses checking
                    // but from a consideration of ALL the licenses.
                    if (licSveErr == (UInt32)CESInterface.acceptableLicError.FEATUREMISMATCH ||                      // version info not compatible
                        licSveErr == (UInt32)CESInterface.acceptableLicError.INCOMPATIBLEDATE ||                     // potentially timebomb out-of-bound
                        licSveErr == (UInt32)CESInterface.acceptableLicError.ALREADYREVOKED)     // potentially revoked....
                    {
                        alreadyRevoked = true;
                        return false;
                    }
                    if (licSveErr == (UInt32)CESInterface.SnetError.HOST_MISMATCH)
                    {
                        throw (new LicenseException(QuabeVex.CES.CommonResources.Properties.Resources.strInvalidLock));
                    }
                }
                // Every other library error falls through to false, and addLicenseError carries
                // the code to the caller.
                return false;
            }

            standalone = true;

            string StandaloneFile = standaloneLicenseFileName;

            try
            {

                FileStream fstr;
                // CreateNew gives an empty file on first use, so the read below always has
                // something to open.
                if (!File.Exists(StandaloneFile))
                {
                    fstr = new FileStream(StandaloneFile, FileMode.CreateNew);
                }
                else
                {
                    fstr = new FileStream(StandaloneFile, FileMode.Open);
                }

                StreamReader sr = new StreamReader(fstr);
                string str = sr.ReadToEnd();
                sr.Close();
                fstr.Close();

                // Substring match, so a license contained in a longer existing line also counts as
                // present and is not appended.
                if (!str.Contains(license))
                {
                    res = true;

                    // Ensures the new license starts on its own line.
                    if (!str.EndsWith(Environment.NewLine))
                    {
                        str += Environment.NewLine;
                    }

                    str += license + Environment.NewLine;
                }

                if (res)
                {
                    try
                    {
                        StreamWriter sw = new StreamWriter(StandaloneFile);
                        sw.Write(str);
                        sw.Close();
                    }
                    catch (IOException ioe)
                    {
                        throw (new LicenseException(QuabeVex.CES.CommonResources.Properties.Resources.strWriteLicFile, ioe));
                    }
                }
            }
            catch (IOException ioe)
            {
                throw (new LicenseException(QuabeVex.CES.CommonResources.Properties.Resources.strReadLicFile, ioe));
            }

            return standalone;
        }


        /// <summary>
        /// called from the license manager to get the old style lock code.
        /// </summary>
        /// <param name="lockSel">The lock selector that we are asking for</param>
        /// <returns></returns>
        public static string getOldLockCode(UInt32 lockSel)
        {
            VLSmachineID machineId = new VLSmachineID();
            UInt32 selectorUsed = 0;
            UInt32 lockCode = 0;


            SLM.VLSinitMachineID(ref machineId);

            SLM.VLSgetMachineIDOld(lockSel, ref machineId, ref selectorUsed);
            SLM.VLSmachineIDtoLockCode(ref machineId, selectorUsed, ref lockCode);
            return String.Format("{0:x}", lockCode);
        }

        /// <summary>
        /// used to get the alphanumeric lock code for maximum selected value for host lock.
        /// </summary>
        /// <param name="lockSel">The selector for the machine ID that is to get the new style code for.</param>
        /// <returns></returns>
        public static string getNewLockCode(UInt32 lockSel)
        {
            VLSmachineID machineId = new VLSmachineID();
            UInt32 selectorUsed = 0;
            StringBuilder lockCode = new StringBuilder();

            SLM.VLSinitMachineID(ref machineId);

            SLM.VLSgetMachineID(lockSel, ref machineId, ref selectorUsed);

            SLM.VLSmachineIDToLockCodeEx(ref machineId, selectorUsed, lockCode, 20, 0);
            
            return lockCode.ToString();
        }

        /// <summary>
        /// Perform the 2 step call to provide an error message to the caller
        /// </summary>
        /// <param name="context">A brief identifier for what we are trying to do, so error message is more specific</param>
        /// <param name="err">The error that is to be described</param>
        /// <returns></returns>
        /// 
        public static string GetErrorMsg(string context, int err)
        {
            int len = 0;

            CESInterface.MFCESDyn_GetErrorMsgLen(context, err, ref len);
            if (len == 0)
                return String.Format("{0} error {1}", context, err);
            StringBuilder sb = new StringBuilder(len);
            CESInterface.MFCESDyn_GetErrorMsg(context, err, sb);

            string result = sb.ToString();
            // Library messages print "Unknown" for the host when it is not known. Here it is
            // replaced with the configured server name, including any ':' list.
            if (result.Contains("host Unknown") || result.Contains("host \"Unknown\"") || result.Contains("server Unknown") || result.Contains("server \"Unknown\""))
                result = result.Replace("Unknown", licenseServerMachineName);
            return result;
        }

        // utterly necessary for license file selection over TLM etc.
        public static bool isaLocalHost
        {
            get
            {
                string Server = licenseServerMachineName;

                if (Server.Length > 0)
                {
                    Server = Server.Trim();
                    if (!Server.ToUpper().Contains("LOCALHOST")
                        && !Server.ToUpper().Contains(CESWrapper.mid[8].data.ToUpper())
                        && !(Server.Contains("127.0.0.1")))
                    {
                        return false;
                    }
                    return true;
                }
                return false;
            }
        }

        // return true if the parametric server or one of the ":" catenated servers is a localhost
        // or address equivalent.....
        public static bool isLocalHost(string server)
        {
            if (server == "") // use default that was previously set
            {
                if (licenseServerMachineName.Contains(":"))
                {
                    string[] servers = licenseServerMachineName.Split(
                        new char[] { ':' });

                    foreach (string serv in servers)
                    {
                        if (serv.ToUpper().Contains("LOCALHOST")
                            || serv.ToUpper().Contains(CESWrapper.mid[8].data.ToUpper())
                            || serv.Contains("127.0.0.1"))
                            return true;
                    }
                    return false;
                }
                server = licenseServerMachineName;
            }

            if (server.Length > 0)
            {
                server = server.Trim();
                if (server.ToUpper().Contains("LOCALHOST")
                    || server.ToUpper().CompareTo(CESWrapper.mid[8].data.ToUpper()) == 0
                    || server.Contains("127.0.0.1"))
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Reads the daemon's encryption switch from its ini file in the daemon installation
        /// folder. A missing key throws ArgumentNullException from Parse and leaves encryption off.
        /// </summary>
        private static void getAutopassSettings()
        {
            APencrypted = false;
            String inipath = System.IO.Path.Combine(CESWrapper.autopassInstallationFolder, @"AutoPassDaemonConfig.ini");
            var builder = new ConfigurationBuilder();
            builder.AddIniFile(inipath);
            var config = builder.Build();
            try
            {
                APencrypted = Boolean.Parse(config["autopass.daemon.content.encryption"]);
            }
            catch (ArgumentNullException)
            {
                APencrypted = false;
            }

        }


        /// <summary>
        /// Perform any required initialization
        /// </summary>
        /// <returns>An integer which is zero on success</returns>
        /// 
        public static Int32 Initialize()
        {
            try
            {
                Int32 result = CESInterface.MFCESDyn_LoadExtnPtrs();
                // Errors are handled by this wrapper, not the library, so the library is not left
                // to report them itself.
                CESInterface.MFCESDyn_SetAutoHandleErrors(false);
                if (result == 0)
                {
                    result = CESInterface.MFCESDyn_Initialize("AdminTool");
                    if (result == 0)
                    {
                        isServerRunning = true;
                        CESWrapper.gSafeNetServerList = GetServerList();
                    }
                }
                // Skipped only when the library itself could not be loaded, since SetMachineInfo
                // calls into it.
                if (result != MFCES_ERROR_LOADING_CES)
                {
                    CESWrapper.SetMachineInfo();
                    if (autopassHost.Length > 0)
                    {
                        getAutopassSettings();
                    }
                

                }
                return result;
            }
            catch (DllNotFoundException)
            {
                return MFCES_ERROR_LOADING_CES;
            }
        }

        /// <summary>
        /// Full clean-up and re-init under the same lock as Once. It does not touch the reference
        /// count, and machine info is rebuilt even if initialization fails. Every ini write goes
        /// through here.
        /// </summary>
        public static Int32 ReInitialize()
        {
            Int32 res = 0;
            lock (initializerLock)
            {
                CESInterface.MFCESDyn_CleanUp();
                res = CESInterface.MFCESDyn_Initialize("AdminTool");
                if (res == 0)
                {
                    isServerRunning = true;
                    CESWrapper.gSafeNetServerList = GetServerList();
                }
                SetMachineInfo();
            }
            return res;
        }


        public static void Shutdown()
        {
            lock (initializerLock)
            {
                // Extra calls beyond the matching Once calls do nothing, so the count never goes
                // negative.
                if (initializers <= 0) return;
                if (--initializers == 0)
                {
                    CESInterface.MFCESDyn_CleanUp();
                }
            }
        }


        #region prehistoric API
        public static bool isStandalone
        {
            get
            {
                return _isStandalone;
            }
        }

        ///<summary>
        /// Get authentication data from the letter-of-authority code , and
        /// install the returned licensing strings on this machine under standalone licensing.
        /// WE DO NOT wish to lose existing standalone licnses yet. Even if we detect we are on a 
        /// served system
        /// </summary>
        /// <param name="authString">the authorisation string with which to talk to the activation
        /// web server.</param>
        /// <returns>
        /// an integer value - zero iff successful.</returns>
        /// 
        internal static int Activate(string authString)
        {
            // Reset per activation; it ends true when any returned license was standalone.
            _isStandalone = false;
            Authorisation Auth = new Authorisation(authString);
            if (Auth != null)
            {
                alreadyRevoked = false;
                addLicenseError = 0;
                Auth.getLicenseData();
                foreach (String ss in Auth.LicenseStrings)
                {
                    
                    bool isStan;
                    
                    addLicense(ss, out isStan);

                    _isStandalone |= isStan;

                    if (alreadyRevoked)
                    {
                        throw (new LicenseException(QuabeVex.CES.CommonResources.Properties.Resources.strRevokeAlreadyRevoked));
                    }
                }
                return 0;

            }
            return 1;   // not interesting indicator
        }

        #endregion
        #region New API
        public static String CurrentMachineId
        {
            get
            {
                return mid.MachineIdString;
            }
            set
            {
                mid.MachineIdString = value;
            }
        }

        public static String CurrentNewMachineId
        {
            get
            {
                return newmid.MachineIdString;
            }
            set
            {
                newmid.MachineIdString = value;
            }
        }

        // should be internal but inaccessible - needed in Safenet calls for access to CESList
        internal static void SetMachineInfo()
        {
            mid.SetUp();
            newmid.SetUp();
        }

        public static bool CheckServer()
        {
            return CheckServer(licenseServerMachineName);
        }


        /// <summary>
        /// Joins the items with the delimiter; an empty list gives "".
        /// </summary>
        public static string Concatenate<T>(List<T> source, string delimiter)
        {
            using (IEnumerator<T> e = source.GetEnumerator())
            {
                if (!e.MoveNext())
                {
                    return String.Empty;
                }

                StringBuilder sb = new StringBuilder();
                sb.Append(e.Current);

                while (e.MoveNext())
                {
                    sb.Append(delimiter);
                    sb.Append(e.Current);
                }

                return sb.ToString();
            }
        }

        public static String[] badServerList
        {
            get
            {
                return _badServlist.ToArray();
            }
        }

        public static String[] goodServerList
        {
            get
            {
                return _goodServList.ToArray();
            }
        }

        public static String goodServerDelim
        {
            get
            {
                return String.Join(",", goodServerList);
            }
        }

        public static String badServerDelim
        {
            get
            {
                return String.Join(" or ", badServerList);
            }
        }

        /// <summary>
        /// Splits a ':'-separated server list and points the library at each entry in turn, leaving
        /// it set to the last one. Every entry is listed as good; bad servers are never added here.
        /// Only an empty name returns false.
        /// </summary>
        public static bool CheckServer(string servername)
        {
            bool retVal = false;

            _badServlist.Clear();

            _goodServList.Clear();

            if (servername.Length == 0)
            {
                return false;
            }

            if (servername.Contains(":"))
            {
                String[] SingleServs = servername.Split(new Char[] { ':' });
                retVal = true;
                foreach (String OneServ in SingleServs)
                {
                    SetServerConfig(OneServ);
                    _goodServList.Add(OneServ);
                }
            }
            else
            {
                SetServerConfig(servername);

                retVal = true;
                _goodServList.Add(servername);
            }
            return retVal;
        }
        /// <summary>
        /// Fields are not zero-padded, e.g. 2024-3-7 09:05:07 gives "2024-3-7-957". Different times
        /// can therefore give the same name, and the StreamWriter then overwrites the earlier file.
        /// </summary>
        static void GetTimeStamp(out String timestamp)
        {
            DateTime now = System.DateTime.Now;

            timestamp = now.Year.ToString() + "-" + now.Month.ToString() + "-" + now.Day.ToString()
                + "-" + now.Hour.ToString() + now.Minute.ToString() + now.Second.ToString();
        }


        /// <summary>
        /// Remove licenses from standalone lserve license file and write them to a file that is created in
        /// the licensing home directory- More A Transactional attempt at added standalone license capability.
        /// </summary>
        /// <param name="productData"></param>
        public static void RemovePALicenses(Licenses.ProductRow productData, out string saveFile)
        {
          

            Licenses.LicenseRow[] lrs = productData.GetLicenseRowsByProduct_License();

            if (isLocalHost(""))
            {
                // telling this process to use ourselves as the server
                SLM.VLSsetContactServer("LOCALHOST");
            }
            String timestamp;
            GetTimeStamp(out timestamp);

            saveFile = AppPath + "removed_" + timestamp + ".txt";
            StreamWriter sw = null;

            try
            {
                sw = new StreamWriter(saveFile);

                String hn = System.Net.Dns.GetHostName();

                // write out the names of the removed licenses-fairly useless really
                sw.WriteLine("# {0} Licenses removed from  {1} :", productData.ProductName, hn);
                // remove all the licenses, and record them as well
                StringBuilder ls = new StringBuilder(5200);
                foreach (Licenses.LicenseRow full in lrs)
                {
                    // The length is reset for each license because the library overwrites it with
                    // the text length.
                    uint lslen = 5200;
                    int status = SLM.VLSdeleteLicenseFromFile(full.FeatureName, full.FeatureVersion,
                        full.Hash, full.Hash.Length, ls, ref lslen);
                    if (status != CESWrapper.MFCES_ERROR_SUCCESS)
                    {
                        CESInterface.DecodeSafenetError( status);
                        throw (new LicenseException(QuabeVex.CES.CommonResources.Properties.Resources.strRemoveLicFail));
                    }
                    sw.WriteLine(ls.ToString());
                }
                sw.Close();
            }
            catch (Exception)
            {
                throw (new LicenseException(QuabeVex.CES.CommonResources.Properties.Resources.strRemoveLicFail));
            }

        }

        #endregion
        #region non-api knowledge-of-license-choice stuff

        /// <summary>
        /// Asks the license daemon to install a whole license file. licenseStatus takes the first
        /// failed license's code, or the overall code on "Failure", encoded as a daemon error. Any
        /// exception, including an empty reply, becomes MFCES_ERROR_IPC_FAIL. numInstalled is 1 on
        /// success whatever the file held.
        /// </summary>
        internal static void InstallLicensesFromFileDirect(string licenseFile, out int numInstalled, out int licenseStatus)
        {
            licenseStatus = 0;
            numInstalled = 0;
            try
            {
                string resp;
                InstallLicenses(licenseFile, out resp);
                APInstallResponse deserialRes = JsonConvert.DeserializeObject<APInstallResponse>(resp);
                if (deserialRes != null)
                {
                    if (deserialRes.FailedCount > 0 && deserialRes.FailedDetailsList != null)
                    {
                        licenseStatus = CESInterface.EncodeError(CESInterface.WHOSE_AP, deserialRes.FailedDetailsList[0].ErrorCode);
                    }
                    else if (deserialRes.Status == "Failure")
                    {
                        licenseStatus = CESInterface.EncodeError(CESInterface.WHOSE_AP, deserialRes.ErrorCode);
                    }
                }
                else
                {
                    throw new LicenseException("No repsonse");
                }
                if (licenseStatus == 0)
                {
                    numInstalled++;
                }

            }
            catch (Exception)
            {
                licenseStatus = MFCES_ERROR_IPC_FAIL;
            }
        }

        /// <summary>
        /// Installs each non-empty string through addLicense. Only the first failure is kept in
        /// licenseStatus, as library error + 1024. A false return with no error still counts as
        /// installed. Returns whether any standalone license was added.
        /// </summary>
        internal static bool InstallLicenses(string[] licenses, out int numInstalled, out int licenseStatus)
        {
            _isStandalone = false;
            licenseStatus = 0;

            numInstalled = 0;
            foreach (String strglic in licenses)
            {
                if (strglic.Length > 0)
                {
                    addLicenseError = 0; // global variable...
                    bool isStan;
                    // returns false if we get add error and didn't try to add to the SafeNet file
                    // returns true if we add to the Safenet file, or make no attempt to do it.
                    if (addLicense(strglic, out isStan))
                    {
                        _isStandalone |= isStan;

                        if (addLicenseError == 0)
                        {
                            numInstalled++;
                        }
                    }
                    else
                    {
                        if (licenseStatus == 0)
                        {                          

                            // The 1024 offset keeps library codes apart from this wrapper's own
                            // small error numbers, e.g. library error 5 becomes 1029.
                            licenseStatus = addLicenseError == 0 ? 0 : addLicenseError + 1024;

                            if (licenseStatus == 0)
                            {
                                numInstalled++;
                            }
                        }
                    }
                }
            }
            return _isStandalone;
        }

        /// <summary>
        /// The file path is made absolute because the daemon resolves it in its own working
        /// directory. Returns 0 when something was installed, 1 when not, and throws on a reported
        /// failure.
        /// </summary>
        internal static Int32 InstallLicensesFromFile(string licenseFile)
        {
            Int32 numInstalled, licenseStatus;
            InstallLicensesFromFileDirect(Path.GetFullPath(licenseFile), out numInstalled, out licenseStatus);
            if (licenseStatus != 0)
            {
                throw new LicenseException(GetErrorMsg("Error installing licenses", licenseStatus));
            }

            return (numInstalled > 0 ? 0 : 1);
        }

        internal static bool InstallLicenses(String[] licenses)
        {
            supplementaryInstallInfo = "";
            Int32 numInstalled, licenseStatus;
            bool retVal = InstallLicenses(licenses, out numInstalled, out licenseStatus);
            // Duplicates are reported as a note rather than an exception, so a re-install of
            // existing licenses succeeds.
            if ((CESInterface.DecodeSafenetError(licenseStatus) == (Int32)CESInterface.acceptableLicError.ALREADYINSTALLED))
            {
                supplementaryInstallInfo = QuabeVex.CES.CommonResources.Properties.Resources.strDuplicatesIgnored;
                return retVal;
            }
            if (licenseStatus != 0)
            {
                throw new LicenseException(GetErrorMsg("Error installing licenses", licenseStatus));
            }
            return retVal;
    
        }
        
        public static bool HasCommuter
        {
            get
            {
                return _hasCommuter;
            }
         
        }

        /// <summary>
        /// A product whose license rows add up to zero for any single feature gets LicenseCount 0.
        /// Revoked features are summed this way even if the product's other features still have
        /// counts.
        /// </summary>
        private static void CheckForRevokedProducts(Licenses lics)
        {

            foreach (Licenses.ProductRow prod in lics.Product)
            {
                Licenses.LicenseRow[] lrs = prod.GetLicenseRows();
                Dictionary<String, Int32> features = new Dictionary<string, Int32>();
                foreach (Licenses.LicenseRow lr in lrs)
                {
                    if (features.ContainsKey(lr.FeatureName))
                    {
                        features[lr.FeatureName] += lr.LicenseCount;
                    }
                    else
                    {
                        features[lr.FeatureName] = lr.LicenseCount;
                    }
                }
                bool foundZeroCount = false;
                foreach (KeyValuePair<String, Int32> p in features)
                {
                    if (p.Value == 0)
                    {
                        foundZeroCount = true;
                    }
                }
                if (foundZeroCount)
                {
                    prod.LicenseCount = 0;
                }
            }
        }

        // new for multiserver safenet : step 2 of getting the license file details
        // uses a global list of symbolic names for safnet servers, and identifies the features on
        // ecah server
        internal static Licenses GetServerLicenses(Licenses rv)
        {
            int i;
            // if we are opening a file and it doesnt exist - then we shall not restore it
            bool KillTheFile = false;
            string APresp = "";
            // native feature details structure
            VLSFeatureInfo vfi = new VLSFeatureInfo();
            VLSlicenseInfo licInfo = new VLSlicenseInfo();
            int viewedNetworks = 0;
            // Cleared only on SECURITY_UNCONFIRMED, so a server counts as viewed even when it
            // returned nothing.
            bool notreally = true;
            if (isServerRunning)
            {
                // for all the servers that we know about....
                if (gSafeNetServerList.Length > 0)
                {
                    // Size fields must be set before the native calls, which check them against
                    // their own structure layout.
                    vfi.structSz = Marshal.SizeOf(vfi);
                    licInfo.structSz = Marshal.SizeOf(licInfo);

                    foreach (string serv in gSafeNetServerList)
                    {
                        // per the CES reference document we can discover the licenses for a remote license
                        // operator by setting up it's contact port, and host and making a
                        // connection
                        SetServerConfig(serv);

                        KillTheFile = false;
                        notreally = true;
                        for (i = 0; i < (1 << 23) && !KillTheFile; i++)
                        {
                            
                            int errFV;
                            if (CESInterface.DecodeSafenetError(errFV = SLM.VLSgetFeatureInfo(IntPtr.Zero, IntPtr.Zero, i, IntPtr.Zero, ref vfi)) != CESWrapper.MFCES_ERROR_SUCCESS)
                            {
                                // LSHOST_NOT_INITIALIZED just ends the feature list quietly; any
                                // other error is shown to the user before the scan of this server
                                // stops.
                                if (CESWrapper.MFCES_ERROR_LSHOST_NOT_INITIALIZED != CESInterface.DecodeSafenetError(errFV))
                                {
                                    // this is a new error exit
                                    if (!QuietlyNow)
                                        System.Windows.Forms.MessageBox.Show(GetErrorMsg(QuabeVex.CES.CommonResources.Properties.Resources.strRetrieveLicInfo,
                                        errFV), "CesAdminTool", System.Windows.Forms.MessageBoxButtons.OK,
                                        System.Windows.Forms.MessageBoxIcon.Exclamation);
                                    if (CESInterface.DecodeSafenetError( errFV) == (int)CESInterface.SnetError.SECURITY_UNCONFIRMED)
                                    {
                                        // This error is expected if the lock code is not confirmable
                                        notreally = false;
                                        // indicate no success/interest at this server.
                                    }
                                }
                                KillTheFile = true;
                            }
                            else
                            {
                                int j;
                                bool SeenThisManyLics = false;
                                bool goodData = true;
                                for (j = 0; j < (1 << 23) && !SeenThisManyLics; j++)
                                {
                                    if ((errFV = CESInterface.DecodeSafenetError(SLM.VLSgetLicenseInfo(IntPtr.Zero, 
                                        IntPtr.Zero, i, IntPtr.Zero, 0, j, ref licInfo))) != 0)
                                    {
                                        if (139 == errFV)
                                        {
                                            SeenThisManyLics = true;
                                        }
                                        else
                                        {
                                            SeenThisManyLics = true;
                                        }
                                    }
                                    else
                                    {
                                        // add a row to the assembly with this information
                                        rv.AddLicenseRow(vfi, licInfo, goodData, serv);
                                        // Only the first license of a feature is added with
                                        // goodData true.
                                        goodData = false;
                                    }

                                }
                            }
                        }

                        if (notreally)
                        {
                            viewedNetworks++;     // one more safenet license index has been successfully
                                                  // counted/interrogated/retrieved.
                        }

                    }
                }

                try
                {
                    ReportLicenses(out APresp);
                    string apCleaned = APresp;
                    // The daemon can return JSON arrays wrapped as strings ("[...]"); dropping the
                    // quote before '[' lets the deserializer see a real array. Only the opening
                    // quote is removed.
                    if (apCleaned.Contains(@"""["))
                    {
                        apCleaned = apCleaned.Replace(@"""[", @"[");
                    }
                    if (apCleaned.Length > 0)
                    {
                        try
                        {
                            APLicenseReport deserialRes = JsonConvert.DeserializeObject<APLicenseReport>(apCleaned);
                            if (deserialRes != null)
                            {
                                // Contains, not equality, on Status; a null Status throws here and
                                // is swallowed by the catch below, adding no rows.
                                if (deserialRes.Status.Contains("Success") && deserialRes.Licenses != null)
                                {
                                    foreach (APLicenseReport.license lic in deserialRes.Licenses)
                                    {
                                        rv.AddLicenseRow(lic, autopassHost);
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // report _something_ - even if we didn't see errors we at least logically
                    // get to the two step interrogation of multiple servers...
                    viewedNetworks++;

                }

                catch (Exception)
                {
                    // display a real nasty error - if you're here your AP interface is toast...
                    if (autopassHost.Length > 0)
                    {
                        int dispError = CESInterface.EncodeError(0, MFCES_ERROR_IPC_FAIL);
                        System.Windows.Forms.MessageBox.Show(GetErrorMsg(QuabeVex.CES.CommonResources.Properties.Resources.strRetrieveAPLicInfo,
                        dispError), "CesAdminTool", System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }

                }
                isServerRunning = viewedNetworks > 0;
                CheckForRevokedProducts(rv);
                rv.CalculateProductLicenseCounts();
            }
            return rv;
        }

        /// <summary>
        /// Accepts "host" or "host@port". With a port it sets the port first, then the host, and
        /// returns the host alone. A non-numeric port throws FormatException. Specs with more than
        /// one '@' are passed whole as the host.
        /// </summary>
        private static string SetServerConfig(String serverSpec)
        {
           // prepare for per feature version servers -
           // use @ char to specify as per CSP

            string[] MAplits = serverSpec.Split
                ( new Char[] {'@'});
           int nuPort = -1;
           String nuHost;
           if (MAplits.Length == 2)
           {
               nuPort = Int32.Parse(MAplits[1]);
               nuHost = MAplits[0];
           }
           else
           {
               nuHost = serverSpec;
               
           }
           if (nuPort != -1)
           {
               SLM.VLSsetPort(nuPort);
           }
           SLM.VLSsetContactServer(nuHost);   
           return nuHost;
        }
        /// <summary>
        /// Get the details of revokable licences
        /// </summary>
        /// <param name="rv"></param>
        /// <returns></returns>
        internal static Licenses GetRevokableLicenses(Licenses rv)
        {
            int i;
            bool notreally = false;
            VLSFeatureInfo vfi = new VLSFeatureInfo();
            VLSlicenseInfo licInfo = new VLSlicenseInfo();
            if (isServerRunning)
            {
                vfi.structSz = Marshal.SizeOf(vfi);
                licInfo.structSz = Marshal.SizeOf(licInfo);

                foreach (string thing in gSafeNetServerList)
                {
                    string serv = SetServerConfig(thing);
                    if (isLocalHost(serv))
                    {
                        notreally = false;
                        // ask for all possible features on the server; i will be one of those
                        for (i = 0; i < (1 << 23) && !notreally; i++)
                        {
                            int errFV;
                            if (CESInterface.DecodeSafenetError(errFV = SLM.VLSgetFeatureInfo(IntPtr.Zero, IntPtr.Zero, i, IntPtr.Zero, ref vfi)) != 0)
                            {
                                // ignore some not really errors
                                if (CESWrapper.MFCES_ERROR_LSHOST_NOT_INITIALIZED != CESInterface.DecodeSafenetError(errFV))
                                {

                                    System.Windows.Forms.MessageBox.Show(GetErrorMsg(QuabeVex.CES.CommonResources.Properties.Resources.strRetrieveLicInfo,
                                        errFV), "CesAdminTool", System.Windows.Forms.MessageBoxButtons.OK,
                                        System.Windows.Forms.MessageBoxIcon.Exclamation);
                                    if (CESInterface.DecodeSafenetError( errFV) == (int)CESInterface.SnetError.SECURITY_UNCONFIRMED)
                                    {
                                        // this error is expected sometimes when the action begins with launch
                                        isServerRunning = false;
                                    }

                                }
                                notreally = true;
                            }
                            else
                            {
                                // loop over the number of licenses we have seen that have that feature
                                bool SeenThisManyLics = false;
                                int j;
                                bool goodData = true;
                                for (j = 0; j < (1 << 23) && !SeenThisManyLics; j++)
                                {
                                    if ((errFV = CESInterface.DecodeSafenetError(SLM.VLSgetLicenseInfo(IntPtr.Zero, 
                                        IntPtr.Zero, i, IntPtr.Zero, 0, j, ref licInfo))) != 0)
                                    {
                                        SeenThisManyLics = true;
                                    }
                                    else
                                    {
                                        // check both standalone types here
                                        if (licInfo.is_standalone == 0 || licInfo.is_standalone == 2)
                                        {
                                            if (licInfo.trial_days_count == 0 && licInfo.num_licenses > 0)
                                            {
                                                rv.AddLicenseRow(vfi, licInfo, goodData, serv);
                                                goodData = false;
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
                CheckForRevokedProducts(rv);
                rv.CalculateProductLicenseCounts();
            }

            return rv;
        }

        // a static so we only interrogate the servers once per license refresh, and not once per
        // feature index
        private static string[] GetServerList()
        {
            CheckServer(licenseServerMachineName);

            return goodServerList;
        }


        /// <summary>
        /// Scans every server and merges each license with a positive count into rv as a commutable
        /// row. HasCommuter is then set if any product row is a commuter product.
        /// </summary>
        internal static Licenses AddCommutableServerLicenses(Licenses rv)
        {
            int i;
            bool notreally = false;
            _hasCommuter = false;
            VLSFeatureInfo vfi = new VLSFeatureInfo();
            VLSlicenseInfo licInfo = new VLSlicenseInfo();

            if (isServerRunning)
            {
                vfi.structSz = Marshal.SizeOf(vfi);
                licInfo.structSz = Marshal.SizeOf(licInfo);

                foreach (string thing in gSafeNetServerList)
                {
                    string serv = SetServerConfig (thing);
                    notreally = false;
                    // ask for all possible features on the server; i will be one of those
                    for (i = 0; i < (1 << 23) && !notreally; i++)
                    {
                        int errorFV;
                        if ((errorFV=CESInterface.DecodeSafenetError( SLM.VLSgetFeatureInfo(IntPtr.Zero, IntPtr.Zero, i, IntPtr.Zero, ref vfi))) != 0)
                        {
                            notreally = true;
                        }
                        else
                        {
                            // loop over the number of licenses we have seen that have that feature
                            bool SeenThisManyLics = false;
                            int j;
                            for (j = 0; j < (1 << 23) && !SeenThisManyLics; j++)
                            {
                                if ((errorFV =CESInterface.DecodeSafenetError( SLM.VLSgetLicenseInfo(IntPtr.Zero, IntPtr.Zero, i, IntPtr.Zero, 0, j, ref licInfo))) != 0)
                                {
                                    if (139 == errorFV)
                                    { // Stop looking
                                        SeenThisManyLics = true;
                                    }
                                    else
                                    {
                                        SeenThisManyLics = true;
                                    }
                                }
                                else
                                {
                                    // using for commuted : add details of commutable licenses
                                    if (licInfo.num_licenses > 0)
                                    {
                                        MergeCommutableLicenseRow(rv, vfi, licInfo, serv);
                                    }
                                }

                            }
                        }
                    }

                }
                // were using commutable licenses only, which implies we must have the Commuter license
                // to work - so we need to give the impression we have the commuter license only to get
                // the panel to work properly.
                foreach (Licenses.ProductRow pr in rv.Product.Rows)
                {
                    if (pr.IsCommuter)
                    {
                        _hasCommuter = true;
                    }
                }
            }
            return rv;
        }

        /// <summary>
        /// Enumerates commuted licenses by index starting at 1. Listed "not commuted",
        /// not-initialized and trial codes end the loop quietly, and any other error throws. One
        /// special decoded value neither ends nor throws, so the scan goes on to the next index
        /// until the 1 &lt;&lt; 23 bound.
        /// </summary>
        internal static Licenses GetCommutedLicenses()
        {
            Int32 i;
            Int32 errFV;
            bool notreally = false;
            Licenses rv = new Licenses();
            VLScommuterInfo vfi = new VLScommuterInfo();

            if (gSafeNetServerList.Length > 0)
            {
                // ask for all possible features on the server; i will be one of those
                for (i = 1; i < (1 << 23) && !notreally; i++)
                {
                    if ((errFV = SLM.VLSgetCommuterInfo(i, ref vfi)) != 0)
                    {
                        // internal constant mappings
                        int errorFV = CESInterface.DecodeSafenetError( errFV); 
                        if ((-939519987) != errorFV)
                        {
                            if (72 != errorFV
                            && 88 != errorFV // another FEATURE NOT COMMUTED errcode
                            && CESWrapper.MFCES_ERROR_LSHOST_NOT_INITIALIZED != errorFV
                            && CESWrapper.MFCES_ERROR_IS_TRIAL_LICENSE != errorFV)
                            {
                                throw new LicenseException(GetErrorMsg(QuabeVex.CES.CommonResources.Properties.Resources.strGatherLicInfo, errFV));
                            }
                            notreally = true;
                        }
                    }
                    else
                    {
                        _hasCommuter = true;            // indicate that we are a commuter license installation
                        // because there is, in this case, a commuter license out there somewhere....
                        AddLicenseRow(rv, vfi, operation.opAdd);
                    }
                }
            }
            return rv;
        }

        /// <summary>
        /// vendor_info is split on '_'; at least three parts are needed, with the product name in
        /// part 2 and the released version in part 1. Anything shorter is skipped. A new product
        /// row is created only for commuter licenses. Existing 'Commuter' products are left alone,
        /// and non-commuter licenses clear IsCommuter on the existing product.
        /// </summary>
        private static void MergeCommutableLicenseRow(Licenses rv, VLSFeatureInfo fi, VLSlicenseInfo li, string server)
        {
            string[] licin = li.vendor_info.Split(new Char[] { '_' });
            string prod = "Unknown";
            string releasedVers;
            bool isPreAuth = false;
            string preAuthKey = "";
            int preAuthCount = 0;
            string preAuthOrder = "";
            string preAuthSerial = "";
            string preAuthEdition = "";
            string preAuthName = "";
            string preAuthContract = "";
            string preAuthDateText = "";
            string preAuthNotes = "";
            if (licin.Length >= 3)
            {
                prod = licin[2];
                releasedVers = licin[1];
                isPreAuth = Licenses.IsPreAuth(licin, ref preAuthKey, ref preAuthCount, ref preAuthOrder, ref preAuthSerial,
                    ref preAuthEdition, ref preAuthName, ref preAuthContract, ref preAuthDateText, ref preAuthNotes);
            }
            else
            {
                return;
            }
            string LType = fi.trial_days_count > 0 ? "Trial" : "Authorized";
            string Host = server;
            // Quotes are doubled so product names containing ' work inside the DataTable filter.
            string filter = "ProductName = '" + prod.Replace("'", "''") + "'";
            Licenses.ProductRow[] ps = (Licenses.ProductRow[])(rv.Product.Select(filter));
            Licenses.ProductRow p;
            bool isInUse = fi.lic_from_free_pool != 0 || fi.lic_from_resv != 0;
            // death_day is epoch seconds despite its name.
            DateTime death = new DateTime(1970, 1, 1).AddSeconds(fi.death_day);
            DateTime preAuthDate = new DateTime(1970, 1, 1);
            // An unparsable date resets preAuthDate to DateTime.MinValue, since TryParse always
            // writes its out value.
            DateTime.TryParse(preAuthDateText, out preAuthDate);
            if (ps.GetLength(0) == 0)
            {
                if (li.isCommuter == 0) { return; }

                p = rv.Product.AddProductRow(prod, LType, 0,
            (li.isCommuter != 0), Host,
            fi.commuter_keys_left, false, 0,
            fi.commuter_max_checkout_days, li.num_licenses,
            releasedVers, isInUse, false, death,
            preAuthName, preAuthOrder, isPreAuth, preAuthCount, preAuthSerial, preAuthEdition, preAuthDate, preAuthContract,
            preAuthKey,
            preAuthNotes, 0, new DateTime(1970, 1, 1));
            }
            else
            {
                p = ps[0];
                if (p.ProductType == "Commuter") { return; }
                // we want to heed inUse so dont tarnish it by assigning from false licinfo. A different feature version for
                // instance, may cause isInUse to be false for a licenses we have just seen as in-use....
                if (isInUse) { p.IsInUse = true; }
            }
            // is a commuter license
            if (li.isCommuter == 0)
            {
                p.IsCommuter = false;
                return;
            }


            rv.License.AddLicenseRow(
            fi.feature_name, fi.version, 0,
            0,
            prod, 0, "",
            li.isCommuter != 0,
            Host,
            fi.commuter_keys_left,
            false, 0, fi.commuter_max_checkout_days,
            LType, li.license_hash, death, releasedVers
            );


        }

        /// <summary>
        /// Adds a locally commuted license as a 'Commuter' product and license row. vendor_info
        /// needs at least three '_'-separated parts, and licenses with status 0 are skipped. With
        /// opMergeCommuter, products that already have a 'Full' row are skipped.
        /// </summary>
        private static void AddLicenseRow(Licenses rv, VLScommuterInfo ci, operation op)
        {
            // vendorinfo contains the version stuff and name befitting an installed license
            string[] licin = ci.vendor_info.Split(new Char[] { '_' });
            string prod = "Unknown";
            string releasedVers;
            bool isPreAuth = false;
            string preAuthKey = "";
            int preAuthCount = 0;
            string preAuthOrder = "";
            string preAuthSerial = "";
            string preAuthEdition = "";
            string preAuthName = "";
            string preAuthContract = "";
            string preAuthDateText = "";
            string preAuthNotes = "";
            if (licin.Length >= 3)
            {
                prod = licin[2];
                releasedVers = licin[1];
                isPreAuth = Licenses.IsPreAuth(licin, ref preAuthKey, ref preAuthCount, ref preAuthOrder, ref preAuthSerial,
                    ref preAuthEdition, ref preAuthName, ref preAuthContract, ref preAuthDateText, ref preAuthNotes);
            }
            else
            {
                return;
            }
            string LType = "Commuter";
            string Host = "Local";
            string filter = "ProductName = '" + prod.Replace("'", "''") + "'";
            if (op == operation.opMergeCommuter)
            {
                // filter out ones related to these commuters
                string catfilter = "ProductName = '" + prod.Replace("'", "''") + "' AND ProductType = 'Full'";
                if (((Licenses.ProductRow[])(rv.Product.Select(catfilter))).GetLength(0) != 0) { return; }
            }
            Int32 daysToDead = 0;
            if (ci.status != 0)  // 1 = set, 2 = notset
            {
                // if neg number, it will not be displayed in the filtered licenses- commuter license masking....
                daysToDead = ((new DateTime(ci.death_year, ci.death_month, ci.death_day) - DateTime.Today).Days);
            }
            else {
            return;
            }
            Licenses.ProductRow[] ps = (Licenses.ProductRow[])(rv.Product.Select(filter));
            Licenses.ProductRow p;

            // Built again from the same fields; a year, month or day outside DateTime's range
            // throws here, as in the line above.
            DateTime death = new DateTime(ci.death_year, ci.death_month, ci.death_day);
            DateTime preAuthDate = new DateTime(1970, 1, 1);
            DateTime.TryParse(preAuthDateText, out preAuthDate);
            bool isInUse = true;  // implicit constraint that commuter licenses are ones returned from client
            if (ps.GetLength(0) == 0)
            {
                p = rv.Product.AddProductRow(prod, LType, 0,
                    true, Host, 0, ci.status != 0,
                    daysToDead, ci.death_year >= 2500 ? 0 : 30,
                    ci.num_of_licenses,
                    releasedVers, isInUse, false, death,
                    preAuthName, preAuthOrder,
                    isPreAuth, preAuthCount, preAuthSerial, preAuthEdition, preAuthDate,
                    preAuthContract, preAuthKey,
                    preAuthNotes, 0, new DateTime(1970, 1, 1));
            }
            else
            {
                p = ps[0];
                if (isInUse) { p.IsInUse = true; }
            }

            rv.License.AddLicenseRow(
                ci.feature_name, ci.feature_version,
                ci.num_of_licenses, ci.num_of_licenses,
                prod, 0, "",
                true, Host, 0,
                true, daysToDead, 0,
                LType, "CCC", death, releasedVers
                );
        }

        /// <summary>
        /// Walks the local license list through GetFeatureInfo, which advances i, until the first
        /// error. Only non-trial, non-commuter licenses are added, attributed to LOCALHOST.
        /// </summary>
        internal static Licenses GetStandaloneFullLicenses(Licenses rv)
        {
            Int32 i = -1;
            Int32 errFV;
            VLSFeatureInfo vfi = new VLSFeatureInfo();

            vfi.structSz = Marshal.SizeOf(vfi);
            // for each offset index into the license list
            do
            {
                // only yield non commuter or evaluation type licenses
                errFV = CESInterface.DecodeCESError(CESInterface.GetFeatureInfo(ref i, ref vfi));

                if (errFV == 0
                    && vfi.trial_days_count == 0 && vfi.isCommuter == 0)
                {
                    rv.AddLicenseRow(vfi, vfi.num_licenses, (vfi.isCommuter != 0), vfi.vendor_info, "LOCALHOST");
                }
            } while (errFV == 0);
            return rv;
        }

        /// <summary>
        /// Same walk as GetStandaloneFullLicenses, keeping only licenses with trial days.
        /// </summary>
        internal static Licenses GetStandaloneTrialLicenses(Licenses rv)
        {
            Int32 i = -1;
            Int32 errFV;
            VLSFeatureInfo vfi = new VLSFeatureInfo();
            // for each offset index into the license list
            do
            {
                // only yield evaluation type licenses
                errFV = CESInterface.DecodeCESError(CESInterface.GetFeatureInfo(ref i, ref vfi));

                if (errFV == 0
                    && vfi.trial_days_count > 0)
                {
                    rv.AddLicenseRow(vfi, vfi.num_licenses, (vfi.isCommuter != 0), vfi.vendor_info, "LOCALHOST");
                }
            } while (errFV == 0);
            return rv;
        }
        /// <summary>
        /// Sends the revoke tickets to the activation server and returns the first authcode in its
        /// reply, or "" when there is none. An errmsg element in the reply is thrown as a
        /// WebException.
        /// </summary>
        public static string completeRevoke
             (ArrayList LicenseRevocationTickets, String groupname, String serial, String expiry)
        {

            string activationCode = "";
            string reqStr = CreateXMLRequest(LicenseRevocationTickets, groupname, serial, expiry);

            HttpWebRequest WebRequest = (HttpWebRequest)System.Net.WebRequest.Create(activationServerName);

            WebRequest.Method = "POST";
            WebRequest.KeepAlive = false;

            StreamWriter xmlWriter = new System.IO.StreamWriter(WebRequest.GetRequestStream());
            xmlWriter.Write(reqStr);
            xmlWriter.Close();

            HttpWebResponse resp = (HttpWebResponse)WebRequest.GetResponse();

            StreamReader streamReader = new System.IO.StreamReader(resp.GetResponseStream(), Encoding.UTF8);
            string docString = streamReader.ReadToEnd();
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(docString);

            System.Xml.XmlNode errMsg = doc.SelectSingleNode("Response/errmsg");
            if ((errMsg != null) && (errMsg.InnerText.Length > 0))
            {
                throw (new System.Net.WebException(errMsg.InnerText));
            }

            int i = 0;

            System.Xml.XmlNodeList nlactNode = doc.SelectNodes("Response/authcodes/authcode");
            if (nlactNode != null)
            {
                foreach (System.Xml.XmlNode actNode in nlactNode)
                {
                    activationCode = actNode.InnerText;
                    i++;
                    break;
                }
            }

            return activationCode;
        }

        /// <summary>
        /// Builds one &lt;revoke&gt; block per ticket, each with the same group, serial and expiry.
        /// Values are substituted as raw text without XML escaping. The result is also kept in
        /// lastRevokeXML.
        /// </summary>
        public static string CreateXMLRequest
            (ArrayList LicenseRevocationTickets, String groupname, String serial, String expiry)
        {
            string revokeString = "<root><RequestFunction>GetRevokeAuthStrings</RequestFunction>";

            // Every element must be a StringBuilder, as RevokeLicenses adds them; anything else
            // throws InvalidCastException.
            foreach (StringBuilder revoke in LicenseRevocationTickets)
            {
                string revokeReq =
                    "\r\n<revoke>\r\n" +
                    "<certificate>" + "REVOKE_CERT_REPLACEME" + "</certificate>\r\n" +
                    "<group>" + "GROUPNAME_REPLACEME" + "</group>\r\n" +
                    "<serial>" + "SERIALNUM_REPLACEME" + "</serial>\r\n" +
                    "<expiry>" + "EXPIRY_REPLACEME" + "</expiry>\r\n" +
                    "</revoke>";

                revokeReq = revokeReq.Replace("REVOKE_CERT_REPLACEME", revoke.ToString());
                revokeReq = revokeReq.Replace("GROUPNAME_REPLACEME", groupname);
                revokeReq = revokeReq.Replace("SERIALNUM_REPLACEME", serial);
                revokeReq = revokeReq.Replace("EXPIRY_REPLACEME", expiry);
                revokeString += revokeReq;
            }
            revokeString += "</root>";
            lastRevokeXML = revokeString;
            return revokeString;
        }



        /// <summary>
        /// builds a key identifying a license row for de-duplication.
        /// </summary>
        /// <param name="lr"></param>
        /// <returns></returns>
        private static string keyFromRow(Licenses.LicenseRow lr)
        {
            // Only the time of day of the expiry date is part of the key, so two rows with the
            // same feature, version and count that expire at the same clock time on different days
            // count as duplicates.
            return lr.FeatureName + lr.FeatureVersion + lr.ExpiryDate.ToLongTimeString() + lr.LicenseCount.ToString();
        }


        // new transactional functionality for revoke - stage off all targeted licenses before toasting them
        // and then restore them if the underlying API fails.
        public static void RevokeLicenses(Licenses.ProductRow productData, Licenses revokableLics, UInt32 count, ref ArrayList LicenseRevocationTickets)
        {
            Licenses.LicenseRow[] lrs = productData.GetLicenseRowsByProduct_License();

            Dictionary<string, string> keys = new Dictionary<string, string>();


            Licenses.LicenseRow[] dedupedLicenses = DeDupInfiniteLicenses(lrs);

            // first step here - check all the licenses in the table for comparison with the requested hash
            // so if we find the requested ones, we want to :
            // 1 - save from the native licsense store these licenses "AHEAD OF REVOKE" and store the string
            RemoveOtherLicenses(revokableLics, dedupedLicenses);
            // 3 - now again go through the list of revokable licenses, work through by hash equality like for
            //  actual remove
            foreach (Licenses.LicenseRow lr in dedupedLicenses)
            {
                StringBuilder sb = new StringBuilder(1024);
                uint actLen = 0;
                uint buflen = 1024;
                UInt32 localCount = count;

                // Zero-count rows are skipped, and a release is revoked only once even if several
                // rows share it.
                if (lr.LicenseCount != 0 && !keys.ContainsKey(lr.FeatureName + lr.FeatureVersion))
                {
                    keys.Add(lr.FeatureName + lr.FeatureVersion, lr.FeatureName + lr.FeatureVersion);
                    // Enterprise licenses are revoked with their full count, whatever count the
                    // caller asked for.
                    if (MFCES_ENTERPRISE_LICENSE_COUNT == lr.LicenseCount) { localCount = MFCES_ENTERPRISE_LICENSE_COUNT; }
                    Int32 res = SLM.VLSrevokeLicense("LOCALHOST", lr.FeatureName, lr.FeatureVersion, 0, "REVOKE_SECRET_PLACEHOLDER", ref localCount, ref actLen, sb, ref buflen,
                        "CesAdminTool", UIntPtr.Zero, UIntPtr.Zero);
                    if (CESInterface.DecodeSafenetError(res) == 0)
                    {
                        LicenseRevocationTickets.Add(sb);
                    }
                    else
                    {
                        string restmsg = GetErrorMsg(string.Format(QuabeVex.CES.CommonResources.Properties.Resources.strRevFail, lr.FeatureName), res);
                        // stage the licenses back into the SafeNet file
                        RestoreUnrevokedLicenses();
                        throw new LicenseException(restmsg);
                    }
                }
            }
            RestoreUnrevokedLicenses();
        }

        // infinite licences can be considered as having count  - they sometimes represent which machines
        // can use the lock permitting implementation of the license.
        private static Licenses.LicenseRow[] DeDupInfiniteLicenses(Licenses.LicenseRow[] rawrows)
        {
            List<Licenses.LicenseRow> clean = new List<Licenses.LicenseRow>();
            List<String> keys = new List<string>();
            foreach (Licenses.LicenseRow one in rawrows)
            {
                if ((one.LicenseCount == MFCES_ENTERPRISE_LICENSE_COUNT))
                {
                    // are we dealing with a non-revokable license?
                    string key = keyFromRow(one);
                    if (!keys.Contains(key))
                    {
                        // and not the same as one we already added....
                        keys.Add(key);
                        clean.Add(one);
                    }
                }
                else
                {
                    // for the case that this is not "ENTERPRISE" - we are in the bucket license
                    // case - can decement by each appearance
                    clean.Add(one);
                }
            }
            return clean.ToArray();
        }

        /// <summary>
        /// Reads epoch seconds, as numbers or numeric strings, into UTC DateTimes. Non-numeric
        /// strings and nulls become null.
        /// </summary>
        public class EpochConverter : Newtonsoft.Json.Converters.DateTimeConverterBase
        {
            private static readonly DateTime _epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            public override void WriteJson(Newtonsoft.Json.JsonWriter writer, object value, Newtonsoft.Json.JsonSerializer serializer)
            {
                // Writes milliseconds with "000" appended, e.g. one second after the epoch is
                // written as 1000000.
                writer.WriteRawValue((((DateTime)value).Subtract(_epoch).TotalMilliseconds).ToString() + "000");
            }

            public override object ReadJson(Newtonsoft.Json.JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                if (reader.Value == null) { return null; }
                DateTime returnDateTime;
                if (reader.Value is long || reader.Value is int)
                {
                    returnDateTime = _epoch.AddSeconds(Convert.ToInt64(reader.Value));
                }
                else
                {
                    try
                    {
                        // A numeric string beyond the Int32 range throws OverflowException, which
                        // is not caught here.
                        Int32 cntOfSeconds = Int32.Parse((String)(reader.Value));
                        returnDateTime = _epoch.AddSeconds(cntOfSeconds);
                    }
                    catch (FormatException)
                    {
                        return null;
                    }
                }
                return returnDateTime;
            }

        }


        /// <summary>
        /// gather the commuted clients of the product's licenses
        /// </summary>

        public static int GetCommuterClients(Licenses.ProductRow productData, List<CommuterClient> lcc)
        {
            Dictionary<String, CommuterClient> storeDict = new Dictionary<string, CommuterClient>();

            Licenses.LicenseRow[] lrs = productData.GetLicenseRows();
            int clidx = 0;
            VLSClientInfo vci = new VLSClientInfo();
            foreach (Licenses.LicenseRow lr in lrs)
            {
                // The size is set again before each license because the native call checks it.
                vci.structSz = Marshal.SizeOf(vci);
                clidx = 0;
                while (SLM.VLSgetClientInfo(lr.FeatureName, lr.FeatureVersion
                    , clidx++, null, ref vci) == 0)
                {
                    if (vci.is_commuted != 0)
                    {
                        CESTimet timet = new CESTimet(vci.end_time);
                        string strdays = timet.noExpiration() ? "Never" : timet.DaysLeft().ToString();

                        try
                        {
                            // Indexer assignment replaces earlier entries, so the last record for
                            // a user+host wins. It does not throw on duplicates.
                            storeDict[vci.user_name + vci.host_name] = new CommuterClient(vci.user_name, vci.host_name, strdays);
                        }
                        catch (ArgumentException)
                        {
                        }
                    }
                }
            }

            lcc.AddRange(storeDict.Values);

            return lcc.Count;
        }

        /// <summary>
        /// Commutes every license of the product from the product's host. If one fails, those
        /// already commuted in this call are returned before the exception, so the product is
        /// commuted fully or not at all.
        /// </summary>
        public static void CommuteLicenses(Licenses.ProductRow productData, ref Int32 val, ref UInt32 count)
        {
            Int32 errTmp = CESWrapper.MFCES_ERROR_LOAD_LIBRARY;

            Licenses.LicenseRow[] lrs = productData.GetLicenseRows();
            ArrayList backoutlr = new ArrayList();
            // per the CES reference doc, if we have failover servers we need to configure this up
            // before the get and install code call

            SLM.VLSsetContactServer(productData.Hosted);                // hostname of the servers
            foreach (Licenses.LicenseRow lr in lrs)
            {
                int res = SLM.VLSgetAndInstallCommuterCode(lr.FeatureName, lr.FeatureVersion, ref count, ref val, ref errTmp, "");
                if (CESInterface.DecodeSafenetError(res) != 0)
                {
                    foreach (Licenses.LicenseRow lrr in backoutlr)
                    {
                        SLM.VLSuninstallAndReturnCommuterCode(lrr.FeatureName, lrr.FeatureVersion, "Commute failure.");
                    }
                    throw new LicenseException(GetErrorMsg(QuabeVex.CES.CommonResources.Properties.Resources.strCommuteFail, res));
                }
                backoutlr.Add(lr);
            }
        }

        /// <summary>
        /// Re-initializes the library, then returns every commuted license of the product. Licenses
        /// returned before a failure stay returned. A trial-license code asks the user to try
        /// again.
        /// </summary>
        public static void ReturnLicenses(Licenses.ProductRow productData)
        {

            // we need to re-init because we load from a place other than the local server.
            ReInitialize();
            Licenses.LicenseRow[] lrs = productData.GetLicenseRows();

            if (!CheckServer())
            {
                throw (new LicenseException(QuabeVex.CES.CommonResources.Properties.Resources.strLSconnectF));
            }
            int res;
            foreach (Licenses.LicenseRow lr in lrs)
            {//supplied two optional parameters that were missing-set to empty string. See CSP
                int retCode = SLM.VLSuninstallAndReturnCommuterCode(lr.FeatureName, lr.FeatureVersion, "");
                res = CESInterface.DecodeSafenetError( retCode);
                if (res == MFCES_ERROR_IS_TRIAL_LICENSE)
                {
                    throw (new LicenseException(QuabeVex.CES.CommonResources.Properties.Resources.strReturnFailTryAgain));
                }
                else if (res != 0)
                {
                    throw (new LicenseException(GetErrorMsg(QuabeVex.CES.CommonResources.Properties.Resources.strReturnFail, retCode)));
                }
            }
        }


        internal static void ProcessCleanCode(string cleanCodeString)
        {
        }

        public static void RestartCESDaemon()
        {
        }


        // this is a send and then receive event
        public static bool NewStandaloneLics()
        {
            CESInterface.CESRestartRequest SR;
            SR.messageId = 33;
            SR.pid = Process.GetCurrentProcess().Id;
            SR.reason = (Int32)CESInterface.RESTART_STANDALONE;
            SR.host = "";
            IntPtr dataRet = SendRecvData(SR);
            if (dataRet != System.IntPtr.Zero)
            {
                CESInterface.CESRestartResponse rr = (CESInterface.CESRestartResponse)Marshal.PtrToStructure(dataRet, typeof(CESInterface.CESRestartResponse));
                Marshal.FreeHGlobal(dataRet);
                if (rr.retCode == 0)
                {
                    return true;
                }
            }
            return false;

        }

        public static bool HostChange(String newHost)
        {
            CESInterface.CESRestartRequest SR;
            SR.messageId = 33;
            SR.pid = Process.GetCurrentProcess().Id;
            SR.reason = (Int32)CESInterface.RESTART_HOST;
            SR.host = newHost;
            IntPtr dataRet = SendRecvData(SR);
            if (dataRet != System.IntPtr.Zero)
            {
                CESInterface.CESRestartResponse rr = (CESInterface.CESRestartResponse)Marshal.PtrToStructure(dataRet, typeof(CESInterface.CESRestartResponse));
                Marshal.FreeHGlobal(dataRet);
                if (rr.retCode == 0)
                {
                    return true;
                }
            }
            return false;

        }

        public static bool UsageHostChange(String newHost, Int32 port)
        {
            CESInterface.CESUsageLoggingRequest SR;
            SR.messageId = 45;
            SR.pid = Process.GetCurrentProcess().Id;
            SR.host = newHost;
            SR.port = port;
            IntPtr dataRet = SendRecvData(SR);
            if (dataRet != System.IntPtr.Zero)
            {
                CESInterface.CESUsageLoggingResponse rr =
                    (CESInterface.CESUsageLoggingResponse)Marshal.PtrToStructure(dataRet, typeof(CESInterface.CESUsageLoggingResponse));
                Marshal.FreeHGlobal(dataRet);
                if (rr.retCode == 0)
                {
                    return true;
                }
            }
            return false;

        }

        /// <summary>
        /// The day count travels in the host field of the restart request, as text.
        /// </summary>
        public static bool UpdateAutoCommute(String days)
        {
            CESInterface.CESRestartRequest SR;
            SR.messageId = 33;
            SR.pid = Process.GetCurrentProcess().Id;
            SR.reason = (Int32)CESInterface.RESTART_AUTOCOMMUTE;
            SR.host = days;
            IntPtr dataRet = SendRecvData(SR);
            if (dataRet != System.IntPtr.Zero)
            {
                CESInterface.CESRestartResponse rr = (CESInterface.CESRestartResponse)Marshal.PtrToStructure(dataRet, typeof(CESInterface.CESRestartResponse));
                Marshal.FreeHGlobal(dataRet);
                if (rr.retCode == 0)
                {
                    return true;
                }
            }
            return false;

        }

        public static bool CleanCache()
        {
            CESInterface.CESRestartRequest SR;
            SR.messageId = 33;
            SR.pid = Process.GetCurrentProcess().Id;
            SR.reason = (Int32)CESInterface.RESTART_CLEAN_CACHE;
            SR.host = "";
            IntPtr dataRet = SendRecvData(SR);
            if (dataRet != System.IntPtr.Zero)
            {
                CESInterface.CESRestartResponse rr = (CESInterface.CESRestartResponse)Marshal.PtrToStructure(dataRet, typeof(CESInterface.CESRestartResponse));
                Marshal.FreeHGlobal(dataRet);
                if (rr.retCode == 0)
                {
                    return true;
                }
            }
            return false;

        }

        //  handle Admind/AS comms
        private static IntPtr SendRecvData(Object req)
        {
            IntPtr recvPtr;

            int bufSz = 1036;
       
            byte[] buf = new byte[bufSz];
            IntPtr pnt = Marshal.AllocHGlobal(bufSz);
            // The fresh allocation holds no earlier structure, so the true flag asks
            // StructureToPtr to release old contents that do not exist.
            Marshal.StructureToPtr(req, pnt, true);
            Marshal.Copy(pnt, buf, 0, bufSz);
            Marshal.FreeHGlobal(pnt);
            if (CESInterface.MFCESDyn_cesSendRecvData(buf, bufSz) == 0)
            {
                recvPtr = Marshal.AllocHGlobal(bufSz);
                Marshal.Copy(buf, 0, recvPtr, bufSz);
                return recvPtr;
            }
            return System.IntPtr.Zero;
        }
        #endregion


        #region Machine Properties stuff

        // utility function used for SW::ini handling at the api-precurser layer
        private static void _setini(String name, String val)
        {
            Int32 errTmp;
            if ((errTmp = CESInterface.DecodeCESError(CESInterface.MFCESDyn_cesSetIni(name, val))) == 0)
            {
                ReInitialize();
            }
            else
            {
                throw new LicenseException(QuabeVex.CES.CommonResources.Properties.Resources.strUpdateIniFileFail);
            }
        }

        /// <summary>
        /// Only the four listed names are readable; any other name gives "???".
        /// </summary>
        public static String GetIni(string name)
        {
            switch (name)
            {
                case "lshost":
                    return licenseServerMachineName;
                case "lsfile":
                    return standaloneLicenseFileName;
                case "lsnetfile":
                    return licenseServerFileName;
                case "activateservername":
                    return activationServerName;


            }
            return "???";
        }

        /// <summary>
        /// Unknown names are ignored. Changing lshost also tells the admin service about the new
        /// host, and autocommute must be an integer or Int32.Parse throws before anything is
        /// written.
        /// </summary>
        public static void SetIni(string name, string val)
        {
            switch (name)
            {
                case "lshost":
                    licenseServerMachineName = val;
                    HostChange(licenseServerMachineName);
                    break;
                case "lsfile":
                    standaloneLicenseFileName = val;
                    break;
                case "lsnetfile":
                    licenseServerFileName = val;
                    break;
                case "activateservername":
                    activationServerName = val;
                    break;
                case "autocommute":
                    autoCommuteDays = Int32.Parse(val);
                    UpdateAutoCommute(val);
                    break;
            }
        }

        /// <summary>
        /// Read from the ini on every access, with the last good value as fallback when the read
        /// fails. An empty value read successfully also replaces it.
        /// </summary>
        public static String licenseServerMachineName
        {
            get
            {
                StringBuilder sb = new StringBuilder(100);

                // A 100-character buffer, so longer ini values are not returned in full.
                if (CESInterface.DecodeCESError(CESInterface.MFCESDyn_cesGetIni("ENVIRONMENT:lshost", sb, (IntPtr)sb.Capacity)) == 0)
                {
                    _licenseServerName = sb.ToString();
                }
                return _licenseServerName;
            }
            set
            {
                _setini("ENVIRONMENT:lshost", value);
                _licenseServerName = value;
            }
        }

        public static String autopassHost
        {
            get
            {
                StringBuilder sb = new StringBuilder(100);

                if (CESInterface.DecodeCESError(CESInterface.MFCESDyn_cesGetIni("ENVIRONMENT:autopasshost", sb, (IntPtr)sb.Capacity)) == 0)
                {
                    _autopassHost = sb.ToString();
                }
                return _autopassHost;
            }
            set
            {
                _setini("ENVIRONMENT:autopasshost", value);
                _autopassHost = value;
            }
        }

        /// <summary>
        /// An unparsable port is replaced with 5820 and written back to the ini. An empty value
        /// keeps the previous port, -1 if none was ever read.
        /// </summary>
        public static Int32 autopassPort
        {
            get
            {
                StringBuilder sb = new StringBuilder(100);

                if (CESInterface.DecodeCESError(CESInterface.MFCESDyn_cesGetIni("ENVIRONMENT:autopassport", sb, (IntPtr)sb.Capacity)) == 0)
                {
                    if (sb.Length != 0)
                    {
                        try
                        {
                            _autopassPort = Int32.Parse(sb.ToString());
                        }
                        catch (FormatException)
                        {
                            // could not parse this, its all wrong - just normalise it and go
                            _autopassPort = 5820;
                            _setini("ENVIRONMENT:autopassport", _autopassPort.ToString());
                        }
                    }
                }
                return _autopassPort;
            }
            set
            {
                _setini("ENVIRONMENT:autopassport", value.ToString());
                _autopassPort = value;
            }
        }

        public static String autopassInstallationFolder
        {
            get
            {
                StringBuilder sb = new StringBuilder(100);

                if (CESInterface.DecodeCESError(CESInterface.MFCESDyn_cesGetIni("ENVIRONMENT:autopassInstallationFolder", sb, (IntPtr)sb.Capacity)) == 0)
                {
                    if (sb.Length != 0)
                    {
                        try
                        {
                            // Assigning a string cannot throw FormatException, so any successfully
                            // read non-empty value is taken as is.
                            _autopassInstallationFolder = sb.ToString();
                        }
                        catch (FormatException)
                        {
                            // could not parse this, its all wrong - just normalise it and go
                            _autopassInstallationFolder = "";
                            _setini("ENVIRONMENT:autopassInstallationFolder", _autopassInstallationFolder.ToString());
                        }
                    }
                }
                return _autopassInstallationFolder;
            }
            set
            {
                _setini("ENVIRONMENT:autopassInstallationFolder", value);
                _autopassInstallationFolder = value;
            }
        }


        public static String licenseServerFileName
        {
            get
            {
                StringBuilder sb = new StringBuilder(100);
                // Unlike lsfile, an empty value is ignored here, so the default network file path
                // stays.
                if (CESInterface.DecodeCESError(CESInterface.MFCESDyn_cesGetIni("ENVIRONMENT:lsnetfile", sb, (IntPtr)sb.Capacity)) == 0 && sb.Length > 0)
                {
                    _licenseServerFileName = sb.ToString();
                }

                return _licenseServerFileName;
            }
            set
            {
                _setini("ENVIRONMENT:lsnetfile", value);
                _licenseServerFileName = value;
            }
        }

        public static String standaloneLicenseFileName
        {
            get
            {
                StringBuilder sb = new StringBuilder(100);

                // the initialisation comes from the LS configuration file for consistency
                if (CESInterface.DecodeCESError(CESInterface.MFCESDyn_cesGetIni("ENVIRONMENT:lsfile", sb, (IntPtr)sb.Capacity)) == 0)
                {
                    _standaloneServerFile = sb.ToString();
                }
                return _standaloneServerFile;
            }
            set
            {
                _setini("ENVIRONMENT:lsfile", value);
                _standaloneServerFile = value;
            }
        }

        public static String activationServerName
        {
            get
            {
                StringBuilder sb = new StringBuilder(100);

                if (CESInterface.DecodeCESError(CESInterface.MFCESDyn_cesGetIni("ENVIRONMENT:activateservername", sb, (IntPtr)sb.Capacity)) == 0 && sb.Length != 0)
                {
                    _activationServer = sb.ToString();
                }
                return _activationServer;
            }
            set
            {
                _setini("ENVIRONMENT:activateservername", value);
                _activationServer = value;
            }
        }

        public static Int32 errorDisplayIndex
        {
            get
            {
                StringBuilder sb = new StringBuilder(100);

                // A non-numeric value resets to 2 and is written back to the ini.
                if (CESInterface.DecodeCESError(CESInterface.MFCESDyn_cesGetIni("ENVIRONMENT:errordisplaylevel", sb, (IntPtr)sb.Capacity)) == 0)
                {
                    if (sb.Length != 0)
                    {
                        try
                        {
                            _errorDisplayIndex = Int32.Parse(sb.ToString());
                        }
                        catch (FormatException)
                        {
                            // could not parse this, its all wrong - just normalise it and go
                            _errorDisplayIndex = 2;
                            _setini("ENVIRONMENT:errordisplaylevel", _errorDisplayIndex.ToString());
                            // note - indexing is 1 less than users see
                        }
                    }
                }
                return _errorDisplayIndex;
            }
            set
            {
                _setini("ENVIRONMENT:errordisplaylevel", value.ToString());
                _errorDisplayIndex = value;
            }
        }

        public static Int32 autoCommuteDays
        {
            get
            {
                StringBuilder sb = new StringBuilder(100);

                // A non-numeric value resets to 0 and is written back to the ini.
                if (CESInterface.DecodeCESError(CESInterface.MFCESDyn_cesGetIni("ENVIRONMENT:autocommutedays", sb, (IntPtr)sb.Capacity)) == 0)
                {
                    if (sb.Length != 0)
                    {
                        try
                        {
                            _autoCommuteDays = Int32.Parse(sb.ToString());
                        }
                        catch (FormatException)
                        {
                            // could not parse this, its all wrong - just normalise it and go
                            _autoCommuteDays = 0;
                            _setini("ENVIRONMENT:autocommutedays", _autoCommuteDays.ToString());
                        }
                    }
                }
                return _autoCommuteDays;
            }
            set
            {
                _setini("ENVIRONMENT:autocommutedays", value.ToString());
                _autoCommuteDays = value;
            }
        }

        public static bool disableCommute
        {
            get
            {
                return _disableCommute;
            }
            set
            {
                _disableCommute = value;
            }
        }


        internal static String GetTraceLevel()
        {
            return traceLevel;
        }

        internal static String GetLicenseSelection()
        {
            if (selectionBoth)
            {
                return "standalone and server";
            }
            return "server only";
        }

        internal static void SetSelectionToServerAndStandalone(bool Both)
        {
            selectionBoth = Both;
        }

        internal static void SetTraceLevel(string pTraceLevel)
        {
            traceLevel = pTraceLevel;
        }
        #endregion

        #region Lock Selector/Code Stuff

        /// <summary>
        /// bitwise OR together the parameters passed that specify which machine properties are to be used
        /// as the machine identity.
        /// </summary>
        /// <param name="UseIPAddress"> set this bool true if the IP Address is to be used in the signature</param>
        /// <param name="UseIDProm">set this bool true if the IDProm is to be used in the signature </param>
        /// <param name="UseDiskID">set this bool true if the disk ID is to be used in the signature</param>
        /// <param name="UseHostname">set this bool true if the hostname is to be used in the signature</param>
        /// <param name="UseEthernet">set this bool true if the ethernet device ID is to be used in the signature</param>
        /// <param name="UseComputerID">set this bool true if the ProductID of the machine is to be used in the signature[in practice has the same result as IDProm]</param>
        /// <param name="UseStandardCustom">set this bool true if the standard custom information is to be used in the signature</param>
        /// <param name="UseProcessorId">set this bool true if the CPU ID is to be used in the signature</param>
        /// <param name="UseExtendedCustom">set this bool true if the extended custom information is to be used in the signature</param>
        /// <returns></returns>
        internal static UInt32 lockMask(bool UseIPAddress, bool UseIDProm, bool UseDiskID, bool UseHostname,
            bool UseEthernet, bool UseComputerID, bool UseStandardCustom, bool UseProcessorId, bool UseExtendedCustom)
        {
            return ((UInt32)(
                (UseIPAddress ? 0x0002u : 0u) |
                (UseIDProm ? 0x0001u : 0u) |
                (UseDiskID ? 0x0004u : 0u) |
                (UseHostname ? 0x0008u : 0u) |
                (UseEthernet ? 0x0010u : 0u) |
                (UseComputerID ? 0x0001U : 0u) |
                (UseStandardCustom ? 0x0100U : 0u) |
                (UseProcessorId ? 0x0200U : 0u) |
                (UseExtendedCustom ? 0x0400U : 0u)
                )
            );
        }

        /// <summary>
        /// gets a string signifying the selection of host properties to put in a license lock
        /// </summary>
        /// <param name="NewStyle">boolean flag - set true for 10 style selection of properties</param>
        /// <param name="UseIPAddress"> set this bool true if the IP Address is to be used in the signature</param>
        /// <param name="UseIDProm">set this bool true if the IDProm is to be used in the signature </param>
        /// <param name="UseDiskID">set this bool true if the disk ID is to be used in the signature</param>
        /// <param name="UseHostname">set this bool true if the hostname is to be used in the signature</param>
        /// <param name="UseEthernet">set this bool true if the ethernet device ID is to be used in the signature</param>
        /// <param name="UseComputerID">set this bool true if the ProductID of the machine is to be used in the signature[in practice has the same result as IDProm]</param>
        /// <param name="UseStandardCustom">set this bool true if the standard custom information is to be used in the signature</param>
        /// <param name="UseProcessorId">set this bool true if the CPU ID is to be used in the signature</param>
        /// <param name="UseExtendedCustom">set this bool true if the extended custom information is to be used in the signature</param>
        /// <returns></returns>
        /// 
        internal static String GetSelectorValue(bool NewStyle, bool UseIPAddress, bool UseIDProm, bool UseDiskID, bool UseHostname,
           bool UseEthernet, bool UseComputerID, bool UseStandardCustom, bool UseProcessorId, bool UseExtendedCustom)
        {
            return String.Format("{0:X}", lockMask(UseIPAddress, UseIDProm, UseDiskID, UseHostname,
                UseEthernet, UseComputerID, UseStandardCustom, UseProcessorId, UseExtendedCustom));
        }
        /// <summary>
        /// gets a string depeonding on an hash created from the selections made in the  boolean args
        /// </summary>
        /// <param name="NewStyle">boolean flag - set true for 10 style selection of properties</param>
        /// <param name="UseIPAddress"> set this bool true if the IP Address is to be used in the signature</param>
        /// <param name="UseIDProm">set this bool true if the IDProm is to be used in the signature </param>
        /// <param name="UseDiskID">set this bool true if the disk ID is to be used in the signature</param>
        /// <param name="UseHostname">set this bool true if the hostname is to be used in the signature</param>
        /// <param name="UseEthernet">set this bool true if the ethernet device ID is to be used in the signature</param>
        /// <param name="UseComputerID">set this bool true if the ProductID of the machine is to be used in the signature[in practice has the same result as IDProm]</param>
        /// <param name="UseStandardCustom">set this bool true if the standard custom information is to be used in the signature</param>
        /// <param name="UseProcessorId">set this bool true if the CPU ID is to be used in the signature</param>
        /// <param name="UseExtendedCustom">set this bool true if the extended custom information is to be used in the signature</param>
        /// <returns></returns>
        internal static String GetCodeValue(bool NewStyle, bool UseIPAddress, bool UseIDProm, bool UseDiskID, bool UseHostname,
            bool UseEthernet, bool UseComputerID, bool UseStandardCustom, bool UseProcessorId, bool UseExtendedCustom)
        {
            uint lockSel = lockMask(UseIPAddress, UseIDProm, UseDiskID, UseHostname,
                UseEthernet, UseComputerID, UseStandardCustom, UseProcessorId, UseExtendedCustom);
            if (NewStyle)
            {
                return getNewLockCode(lockSel);
            }
            else
            {
                return getOldLockCode(lockSel);
            }
        }
        #endregion

    }

}
