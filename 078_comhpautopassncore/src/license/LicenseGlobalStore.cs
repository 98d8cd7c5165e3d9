/*
 * Keeps a license file in a global directory and reads it, adds to it or removes from it as an XML
 * license list. The constructor copies the named file into the global location and records its
 * path. If the copy yields nothing, the path stays null and every public method returns false or
 * an empty list without touching disk. All three public methods route through fileAccess with an
 * operation code. It opens the file with read/write sharing, takes a byte-range lock and parses
 * the list; for changes it then truncates the file and re-serializes the whole list. On Windows,
 * adding and removing first run a check that clears any per-user VirtualStore copy of the file.
 */
namespace com.hp.autopassn.core.license {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Xml;
    using com.hp.autopassn.common.message;
    using com.hp.autopassn.common.util;
    using com.hp.autopassn.core.hplicense;
    using com.hp.autopassn.exception.license;
    using com.hp.autopassn.services.crypto;
    using com.hp.autopassn.services.logger;

    /// <summary>
    /// Each instance is bound to one license file path, fixed at construction. The strings parsed
    /// by the most recent read are kept in licStringsFromDS.
    /// </summary>
    public class LicenseGlobalStore {

        /// <summary>
        /// Assembly used as the key for this class's localized message resources.
        /// </summary>
        private static readonly Assembly PACKAGE = typeof(global::com.hp.autopassn.core.license.LicenseGlobalStore).Assembly;

        private static readonly String CLASS = typeof(global::com.hp.autopassn.core.license.LicenseGlobalStore).FullName;

        /// <summary>
        /// Message source resolved from this assembly; every log text and exception text below is
        /// looked up from it by key.
        /// </summary>
        private static MessageImpl MESSAGES = MessageFactory.getMessageSource(PACKAGE);

        /// <summary>
        /// Logger named after the full class name.
        /// </summary>
        private static Logger LOG = Logger.getLogger(CLASS);

        /// <summary>
        /// Full path of the copied license file, or null when the constructor could not copy it;
        /// null disables all file operations.
        /// </summary>
        private String licFilePath = null;

        /// <summary>
        /// Name passed to the constructor. It is the source name for the copy and appears in log
        /// messages.
        /// </summary>
        private String fileName = null;

        /// <summary>
        /// Trimmed license strings from the most recent read. Each read assigns a fresh list to
        /// this field, and volatile makes the new reference visible to other threads that read it.
        /// </summary>
        private volatile List<String> licStringsFromDS = null;

        /// <summary>
        /// Length of the byte range, starting at offset 0, that fileAccess locks and unlocks around
        /// each operation.
        /// </summary>
        private long m_fileLockSize = 0;

        /// <summary>
        /// Operation codes passed to fileAccess to pick its switch case: read all, add, or remove.
        /// </summary>
        private const int read_All_licenses = 1;

        private const int persist_Licenses = 2;

        private const int remove_Licenses = 3;

        /// <summary>
        /// Copies filePath with FileUtils.copyFile into the global directory list and keeps the
        /// resulting location. Copy failures are only logged at debug level and leave licFilePath
        /// null, so an exception from the copy never escapes the constructor.
        /// </summary>
        public LicenseGlobalStore(String filePath, long argFileLockSize) {
            String meth = "LicenseGlobalStore.LicenseGlobalStore(...)";
            fileName = filePath;
            FileInfo fInfo = null;
            try {
                fInfo = FileUtils.copyFile(null, FileUtils.getGlobalDirectoryPathList(), fileName, true);
            }
            catch (Exception e) {
                LOG.debug(meth, e.Message);
            }
            if (fInfo != null) {
                // FileInfo.ToString() gives the path the FileInfo was built with; that path is
                // used for all later reads and writes.
                licFilePath = fInfo.ToString();
                LOG.debug(meth, MESSAGES.getFormattedMessage("info.globalstore.licfile.copied", fileName, fInfo.Directory.FullName));
            }
            else {
                LOG.debug(meth, MESSAGES.getFormattedMessage("info.globalstore.licfile.not.copied", fileName));
            }
        }

        /// <summary>
        /// Adds the given serialized licenses to the stored list. Returns the Result success flag,
        /// or false when there is no file path or fileAccess throws. Exceptions are logged, not
        /// rethrown.
        /// </summary>
        public bool persist(List<String> arlStrLics) {
            Result result;
            if (licFilePath != null) {
                try {
                    result = fileAccess(licFilePath, arlStrLics, persist_Licenses);
                    return result.isSuccess();
                }
                catch (Exception) {
                    string message = MESSAGES.getFormattedMessage("exception.license.construction.from.datasource", licFilePath);
                    LOG.info("LicenseGlobalStore:persist", message);
                }
            }

            return false;
        }

        /// <summary>
        /// Returns each license in the file as its own trimmed XML string. The list is empty when
        /// the path is null or reading throws.
        /// </summary>
        public List<String> getLicenses() {
            List<String> listABCA = new List<String>();
            if (licFilePath != null) {
                try {
                    Result result = fileAccess(licFilePath, null, read_All_licenses);
                    listABCA = result.getLicFromDS();
                }
                catch (Exception) {
                    string message = MESSAGES.getFormattedMessage("exception.license.construction.from.datasource", licFilePath);
                    LOG.info("LicenseGlobalStore:getLicenses", message);
                }
            }

            return listABCA;
        }

        /// <summary>
        /// Removes the licenses whose serialized form matches an entry in licStrings, under the
        /// same null-path and exception rules as persist.
        /// </summary>
        public bool removeLicenseSet(List<String> licStrings) {
            Result result;
            if (licFilePath != null) {
                try {
                    result = fileAccess(licFilePath, licStrings, remove_Licenses);
                    return result.isSuccess();
                }
                catch (Exception) {
                    string message = MESSAGES.getFormattedMessage("exception.license.construction.from.datasource", licFilePath);
                    LOG.info("LicenseGlobalStore:removeLicenseSet", message);
                }
            }

            return false;
        }

        /// <summary>
        /// Runs one operation on the license file under a byte-range lock and reports it in a
        /// Result. Inside each case, parse and write failures are caught and logged, and the case
        /// then marks the Result successful. Failures before that point, such as opening, locking
        /// or the Windows check, leave the case.
        /// </summary>
        private Result fileAccess(String licFilePath, List<String> lics, int fileOperation) {
            Result result = new Result();
            FileStream fileStream = null;
            StreamReader reader = null;
            StreamWriter writer = null;
            MemoryStream memoryStream = null;
            String message = null;
            try {
                // Checked first, so a missing file fails before any stream opens. The public
                // callers turn this into false or an empty list.
                if (!File.Exists(licFilePath)) {
                    throw new LicenseConstructException(5994, MESSAGES.getFormattedMessage("exception.license.construction.from.datasource", licFilePath));
                }
                switch (fileOperation) {
                    case read_All_licenses:
                        {
                            String text = null;
                            // FileShare.ReadWrite lets other handles open the file at the same
                            // time; the Lock call that follows coordinates access to the locked
                            // range.
                            fileStream = new FileStream(licFilePath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
                            reader = new StreamReader((Stream) fileStream);
                            fileStream.Lock(0L, m_fileLockSize);
                            LOG.debug("LicenseGlobalStore:fileAccess", "Reading the license file : " + licFilePath);
                            licStringsFromDS = new List<String>();
                            // Each line is trimmed and blank lines are dropped. The remaining
                            // lines are the raw text for the parse below.
                            while ((text = reader.ReadLine()) != null) {
                                text =  (text.Trim());
                                if (text.Length > 0) {
                                    licStringsFromDS.Add(text);
                                }
                            }
                            LicenseList licenseList = null;
                            try {
                                // Lines are joined with no separator, so an XML list spread over
                                // several lines parses as one document. For example, the lines
                                // "<a>" and "</a>" become "<a></a>".
                                String _licListString = string.Join("", licStringsFromDS);
                                licenseList = (LicenseList) global::com.hp.autopassn.services.crypto.UnMarshallerFactory.getLicenseListUnMarshaller().Deserialize(new StringReader(_licListString));
                                // On success the list is rebuilt to hold one serialized string per
                                // list item rather than the file's lines.
                                licStringsFromDS = new List<String>();

                                foreach ( object item in licenseList.getAPLicenseOrHPLicenseOrRawLicense()) {
                                    object l_item = item;
                                    // A fresh stream per item keeps each serialized license
                                    // separate. An item of none of the three types leaves the
                                    // stream empty and adds an empty string. A serialize failure
                                    // is swallowed and adds whatever was written.
                                    memoryStream = new MemoryStream();
                                    try {
                                        if (l_item is APLicenseType) {
                                            MarshallerFactory.getAPLicenseMarshaller().Serialize((Stream) memoryStream, l_item);
                                        }
                                        else {
                                            if (l_item is HPLicenseType) {
                                                MarshallerFactory.getHPLicenseMarshaller().Serialize((Stream) memoryStream, l_item);
                                            }
                                            else {
                                                if (l_item is RawLicenseType) {
                                                    MarshallerFactory.getRawLicenseMarshaller().Serialize((Stream) memoryStream, l_item);
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception) {
                                    }
                                    // Each item becomes one trimmed UTF-8 string; these strings
                                    // are what getLicenses hands back.
                                    licStringsFromDS.Add(System.Text.Encoding.UTF8.GetString(memoryStream.ToArray()).Trim());
                                }
                            }
                            catch (Exception) {
                                // The parse failed, so the file is treated as plain text with one
                                // license per line. When the deserialize call threw,
                                // licStringsFromDS still holds the trimmed lines. The log entry is
                                // written only if that text mentions LicenseList or RawLicense,
                                // that is, when it looked like the XML format but did not parse.
                                if (string.Join("", licStringsFromDS).Contains("LicenseList") || string.Join("", licStringsFromDS).Contains("RawLicense")) {
                                    message = MESSAGES.getMessage("exception.license.datasource.xml.parse.operation.failed");
                                    LOG.info("LicenseGlobalStore:fileAccess ", message);
                                }

                                licenseList = new LicenseList();

                                // Each line becomes a RawLicenseType tagged with type OvKey4, and
                                // lines starting with # are left out. For example, the lines "#
                                // note", "KEY1" and "KEY2" give a list of two raw licenses.
                                foreach ( String eachLic in licStringsFromDS) {
                                    String _licString = eachLic;
                                    RawLicenseType rawLicense = new RawLicenseType();
                                    rawLicense.Value = _licString;
                                    rawLicense.type = "OvKey4";
                                    if (!_licString.Trim().StartsWith("#")) {
                                        licenseList.getAPLicenseOrHPLicenseOrRawLicense().Add(rawLicense);
                                    }
                                }

                                try {
                                    // The raw items are serialized one by one to refresh
                                    // licStringsFromDS with their XML form, so the caller gets the
                                    // same shape as from an XML file.
                                    licStringsFromDS = new List<String>();
                                    foreach ( object item in licenseList.getAPLicenseOrHPLicenseOrRawLicense()) {
                                        object l_item = item;
                                        memoryStream = new MemoryStream();
                                        MarshallerFactory.getRawLicenseMarshaller().Serialize((Stream) memoryStream, l_item);
                                        licStringsFromDS.Add(System.Text.Encoding.UTF8.GetString(memoryStream.ToArray()).Trim());
                                    }

                                    // The file is rewritten in the XML list format, so the next
                                    // read takes the parse path. A new stream is opened and
                                    // locked. SetLength(0) discards the old text and Seek(0)
                                    // starts the list at the beginning, so none of the old bytes
                                    // remain.
                                    fileStream.Unlock(0L, m_fileLockSize);
                                    fileStream = new FileStream(licFilePath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
                                    writer = new StreamWriter((Stream) fileStream);
                                    reader = new StreamReader((Stream) fileStream);
                                    fileStream.Lock(0L, m_fileLockSize);
                                    fileStream.SetLength(0L);
                                    fileStream.Seek(0L, SeekOrigin.Begin);
                                    MarshallerFactory.getLicenseListMarshaller().Serialize(writer, licenseList);
                                    LOG.debug("LicenseGlobalStore:fileAccess", MESSAGES.getMessage("info.all.lic.removed"));
                                }
                                catch (Exception) {
                                    message = MESSAGES.getFormattedMessage("exception.license.datasource.i/o.operation.failed", licFilePath);
                                    LOG.info("LicenseGlobalStore:fileAccess", message);
                                }
                            }

                            // Reached on both the parse path and the fallback path; the returned
                            // list is whatever licStringsFromDS holds at this point.
                            result.setSuccess(true);
                            result.setLicFromDS(licStringsFromDS);
                            break;
                        }
                    case persist_Licenses:
                        fileStream = new FileStream(licFilePath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
                        reader = new StreamReader((Stream) fileStream);
                        writer = new StreamWriter((Stream) fileStream);
                        // On Windows the writability and VirtualStore check runs before the lock.
                        // A file that cannot be written throws out of this case, and persist then
                        // returns false.
                        if (PlatformUtils.Windows) {
                            vistaFileVirtualizationCheck();
                        }

                        fileStream.Lock(0L, m_fileLockSize);
                        LicenseList licenseListT = null;
                        try {
                            LOG.debug("LicenseGlobalStore:fileAccess", MESSAGES.getMessage("info.persisting.all.file "));
                            // The existing file must parse as a license list. If it does not, the
                            // catch below logs the failure and nothing is written, so the file
                            // stays as it was.
                            int listCount = lics.Count;
                            String fileContent = reader.ReadToEnd();
                            licenseListT = (LicenseList) global::com.hp.autopassn.services.crypto.UnMarshallerFactory.getLicenseListUnMarshaller().Deserialize(new StringReader(fileContent));
                            for (int i = 0; i < listCount; ++i) {
                                try {

                                    memoryStream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes((String) lics[i]));
                                    reader = new StreamReader(memoryStream);
                                    String rawLicense = reader.ReadToEnd();
                                    // Each input string is tried as an AP license, then HP, then
                                    // raw; the first unmarshaller whose CanDeserialize accepts the
                                    // root element parses it. XmlResolver is null, so no external
                                    // resources are resolved while reading. A string that matches
                                    // none of these, or fails to parse, is skipped silently.
                                    XmlTextReader txtReader = new XmlTextReader(new StringReader(rawLicense));
                                    txtReader.XmlResolver = null;
                                    if (UnMarshallerFactory.getAPLicenseUnMarshaller().CanDeserialize(txtReader)) {
                                        APLicenseType newLicense = (APLicenseType) UnMarshallerFactory.getAPLicenseUnMarshaller().Deserialize(txtReader);
                                        // New items are added at the end of the list without being
                                        // compared to existing entries, so a license given twice
                                        // is stored twice.
                                        licenseListT.getAPLicenseOrHPLicenseOrRawLicense().Add(newLicense);
                                    }
                                    else {
                                        if (UnMarshallerFactory.getHPLicenseUnMarshaller().CanDeserialize(txtReader)) {
                                            HPLicenseType newLicense = (HPLicenseType) UnMarshallerFactory.getHPLicenseUnMarshaller().Deserialize(txtReader);
                                            licenseListT.getAPLicenseOrHPLicenseOrRawLicense().Add(newLicense);
                                        }
                                        else {
                                            if (UnMarshallerFactory.getRawLicenseUnMarshaller().CanDeserialize(txtReader)) {
                                                RawLicenseType newLicense = (RawLicenseType) UnMarshallerFactory.getRawLicenseUnMarshaller().Deserialize(txtReader);
                                                licenseListT.getAPLicenseOrHPLicenseOrRawLicense().Add(newLicense);
                                            }
                                        }
                                    }
                                }
                                catch (Exception) {
                                }
                            }

                            // Same rewrite sequence as in the read fallback: lock a fresh stream,
                            // truncate, rewind, then write the whole updated list.
                            fileStream.Unlock(0L, m_fileLockSize);
                            fileStream = new FileStream(licFilePath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
                            writer = new StreamWriter((Stream) fileStream);
                            reader = new StreamReader((Stream) fileStream);
                            fileStream.Lock(0L, m_fileLockSize);
                            fileStream.SetLength(0L);
                            fileStream.Seek(0L, SeekOrigin.Begin);
                            MarshallerFactory.getLicenseListMarshaller().Serialize(writer, licenseListT);
                        }
                        catch (Exception) {
                            message = MESSAGES.getFormattedMessage("exception.license.datasource.i/o.operation.failed", licFilePath);
                            LOG.info("LicenseGlobalStore:fileAccess", message);
                        }

                        result.setSuccess(true);
                        break;
                    case remove_Licenses:
                        LOG.debug("fileAccess", "remove_Many_License");
                        fileStream = new FileStream(licFilePath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
                        reader = new StreamReader((Stream) fileStream);
                        writer = new StreamWriter((Stream) fileStream);
                        if (PlatformUtils.Windows) {
                            vistaFileVirtualizationCheck();
                        }

                        fileStream.Lock(0L, m_fileLockSize);
                        LicenseList licenseListX = null;
                        try {
                            LOG.debug("LicenseGlobalStore:fileAccess", MESSAGES.getMessage("info.persisting.all.file"));
                            int numItems = lics.Count;
                            // Here the list is parsed directly from the locked stream's reader
                            // rather than from a string.
                            licenseListX = (LicenseList) global::com.hp.autopassn.services.crypto.UnMarshallerFactory.getLicenseListUnMarshaller().Deserialize(reader);
                            // Each input string is matched through nested attempts. It is first
                            // parsed as an AP license and matched on licenseID. Only if that
                            // throws is it tried as HP (licenseID), then as raw (Value). An AP
                            // parse that succeeds without a match ends the attempt for that
                            // string, and strings that fit no type are ignored.
                            for (int i = 0; i < numItems; ++i) {
                                try {
                                    // For APLicenses
                                    memoryStream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes((String) lics[i]));
                                    reader = new StreamReader(memoryStream);
                                    String rawLicense = reader.ReadToEnd();
                                    APLicenseType apLicense = (APLicenseType) UnMarshallerFactory.getAPLicenseUnMarshaller().Deserialize(new StringReader(rawLicense));
                                    if (licenseListX.Items != null && licenseListX.Items.Count > 0) {
                                        foreach ( object l_existlic in licenseListX.Items) {
                                            object existLic = l_existlic;
                                            if (existLic is APLicenseType && ((CoreAPLicenseType) apLicense).licenseID.Equals(((CoreAPLicenseType) ((APLicenseType) existLic)).licenseID)) {
                                                // Only the first matching entry is removed per input
                                                // string. The break right after Remove also leaves
                                                // the foreach before the changed collection is
                                                // enumerated again, which for a List would throw.
                                                licenseListX.Items.Remove(existLic);
                                                break;
                                            }
                                        }
                                    }
                                }
                                catch (Exception) {
                                    // Reached when the string is not an AP license or handling it
                                    // as one threw. The same lookup is repeated for HP licenses by
                                    // licenseID.
                                    try {
                                        memoryStream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes((String) lics[i]));
                                        reader = new StreamReader(memoryStream);
                                        String rawLicense = reader.ReadToEnd();
                                        HPLicenseType hpLicense = (HPLicenseType) UnMarshallerFactory.getHPLicenseUnMarshaller().Deserialize(new StringReader(rawLicense));
                                        if (licenseListX.Items != null && licenseListX.Items.Count > 0) {
                                            foreach ( object l_existlic in licenseListX.Items) {
                                                object existLic = l_existlic;
                                                if (existLic is HPLicenseType && ((CoreHPLicenseType) hpLicense).licenseID.Equals(((CoreHPLicenseType) ((HPLicenseType) existLic)).licenseID)) {
                                                    licenseListX.Items.Remove(existLic);
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception) {
                                        // Last attempt: a raw license, matched on its Value text
                                        // rather than an ID.
                                        try {
                                            memoryStream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes((String) lics[i]));
                                            reader = new StreamReader(memoryStream);
                                            String rawLic = reader.ReadToEnd();
                                            RawLicenseType rawLicObj = (RawLicenseType) UnMarshallerFactory.getRawLicenseUnMarshaller().Deserialize(new StringReader(rawLic));
                                            if (licenseListX.Items != null && licenseListX.Items.Count > 0) {
                                                foreach ( object l_existlic in licenseListX.Items) {
                                                    object existLic = l_existlic;
                                                    if (existLic is RawLicenseType && rawLicObj.Value.Equals(((RawLicenseType) existLic).Value)) {
                                                        licenseListX.Items.Remove(existLic);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception) {
                                        }
                                    }
                                }
                            }

                            // Rewrites the file with the remaining entries, using the same unlock,
                            // reopen, lock, truncate and rewind sequence.
                            fileStream.Unlock(0L, m_fileLockSize);
                            fileStream = new FileStream(licFilePath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
                            writer = new StreamWriter((Stream) fileStream);
                            reader = new StreamReader((Stream) fileStream);
                            fileStream.Lock(0L, m_fileLockSize);
                            fileStream.SetLength(0L);
                            fileStream.Seek(0L, SeekOrigin.Begin);
                            MarshallerFactory.getLicenseListMarshaller().Serialize(writer, licenseListX);
                        }
                        catch (Exception) {
                            message = MESSAGES.getFormattedMessage("exception.license.datasource.i/o.operation.failed", licFilePath);
                            LOG.info("LicenseGlobalStore:fileAccess", message);
                        }

                        result.setSuccess(true);
                        break;
                }
            }
            catch (IOException) {
                // Only IOException is handled here. Any other exception leaves fileAccess after
                // the finally block has run.
                message = MESSAGES.getFormattedMessage("exception.license.datasource.i/o.operation.failed", licFilePath);
                LOG.info("LicenseGlobalStore:fileAccess", message);
            }
            finally {
                if (fileStream != null) {
                    try {
                        // Releases the range lock on the most recent stream before the streams are
                        // closed.
                        fileStream.Unlock(0L, m_fileLockSize);
                    }
                    catch (Exception ex) {
                        LOG.info("LicenseGlobalStore:fileAccess", ex.Message);
                    }
                }

                if (memoryStream != null) {
                    try {
                        memoryStream.Close();
                    }
                    catch (Exception e) {
                        LOG.info("LicenseGlobalStore:fileAccess", e.Message);
                    }
                }

                // The writer is closed before the reader, so buffered serialized text is flushed
                // to the file stream first.
                if (reader != null && writer != null) {
                    try {
                        writer.Close();
                        reader.Close();
                    }
                    catch (Exception e) {
                        LOG.info("LicenseGlobalStore:fileAccess", e.Message);
                    }
                }
                else {
                    if (reader != null) {
                        try {
                            reader.Close();
                        }
                        catch (Exception e) {
                            LOG.info("LicenseGlobalStore:fileAccess", e.Message);
                        }
                    }

                    if (writer != null) {
                        try {
                            writer.Close();
                        }
                        catch (Exception e) {
                            LOG.info("LicenseGlobalStore:fileAccess", MESSAGES.getMessage("info.unable.to.close.the.write.stream") + e.Message);
                        }
                    }
                }

                if (fileStream != null) {
                    try {
                        // Closes the file stream even if the reader or writer has already closed
                        // it; closing a FileStream a second time has no effect.
                        fileStream.Close();
                    }
                    catch (Exception e) {
                        LOG.info("LicenseGlobalStore:fileAccess", MESSAGES.getMessage("info.unable.to.close.the.write.stream") + e.Message);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// On Windows version 6 or later, requires the license file to be writable and removes any
        /// item under the user's AppData\Local\VirtualStore at the path that mirrors it. Throws
        /// DataSourcePersistException when the file cannot be written, which stops the add or
        /// remove before the lock is taken.
        /// </summary>
        private void vistaFileVirtualizationCheck() {
            String osVersion = PlatformUtils.OSVersion;
            if (!StringUtils.isNull(osVersion)) {
                // The OS version string is read as a float. Values of 6 and above take the check;
                // lower values and an empty version skip it entirely.
                float value = StringUtils.getFloatValue(osVersion);
                if (value >= 6) {
                    FileInfo licFile = null;
                    try {
                        licFile = new FileInfo(licFilePath);
                    }
                    catch (Exception) {
                        string message = MESSAGES.getFormattedMessage("exception.invalid.licensefile.path", licFilePath);
                        LOG.info("LicenseGlobalStore:vistaFileVirtualizationCheck", message);
                    }

                    // A file that cannot be written raises the exception here, before any
                    // VirtualStore lookup.
                    if (!global::SupportClass.FileCanWrite(licFile)) {
                        throw new DataSourcePersistException(6, MESSAGES.getMessage("exception.licfile.not.writable"));
                    }

                    licFile = null;
                    String userHome = PlatformUtils.UserHome;
                    // Drops the first three characters, the drive prefix. For example,
                    // C:\ProgramData\lic.dat becomes ProgramData\lic.dat, and the code below turns
                    // it into <home>\AppData\Local\VirtualStore\ProgramData\lic.dat.
                    String path = licFilePath.Substring(3);
                    if (userHome.Length != 0) {
                        System.Text.StringBuilder appSubPath = new System.Text.StringBuilder(userHome);
                        appSubPath.Append(Path.DirectorySeparatorChar);
                        appSubPath.Append("AppData");
                        appSubPath.Append(Path.DirectorySeparatorChar);
                        appSubPath.Append("Local");
                        appSubPath.Append(Path.DirectorySeparatorChar);
                        appSubPath.Append("VirtualStore");
                        appSubPath.Append(Path.DirectorySeparatorChar);
                        appSubPath.Append(path);
                        FileInfo vistaLicFile = new FileInfo(appSubPath.ToString());
                        // Whatever sits at that location is deleted, a file first or else a
                        // directory. Directory.Delete without recursion throws on a non-empty
                        // directory, and that exception leaves this method.
                        if (File.Exists(vistaLicFile.FullName) || Directory.Exists(vistaLicFile.FullName)) {
                            bool deleted = false;
                            if (File.Exists(vistaLicFile.FullName)) {
                                File.Delete(vistaLicFile.FullName);
                                deleted = true;
                            }
                            else {
                                if (Directory.Exists(vistaLicFile.FullName)) {
                                    Directory.Delete(vistaLicFile.FullName);
                                    deleted = true;
                                }
                            }

                            if (deleted) {
                                LOG.debug("LicenseGlobalStore:vistaFileVirtualizationCheck", MESSAGES.getMessage("info.vista.check.lic.deneid"));
                            }
                            else {
                                LOG.debug("LicenseGlobalStore:vistaFileVirtualizationCheck", MESSAGES.getMessage("info.vista.check.license.file.delete"));
                            }
                        }
                    }
                    else {
                        // An empty user home skips the VirtualStore cleanup; the writability check
                        // above has already run.
                        LOG.debug("LicenseGlobalStore:vistaFileVirtualizationCheck", MESSAGES.getMessage("info.vista.check.unable.get.appl"));
                    }
                }
            }
        }
    }
}
