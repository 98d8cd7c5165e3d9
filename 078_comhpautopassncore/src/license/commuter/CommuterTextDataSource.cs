/*
 * Keeps commuter license strings in one XML file, laid out as a Root holding DescriptionBeans,
 * each holding UniqueIdBeans that each hold a list of license strings. Every operation
 * deserializes the whole file through XMLMarshal and walks or edits that tree in memory. Changes
 * are serialized back over the same path. The persist, remove and unfiltered read methods all
 * route through fileAccess, which picks its branch from an integer operation code. A static
 * ReaderWriterLockSlim, shared by every instance in the process, guards fileAccess and the
 * filtered getLicenses; replace locks only the instance, and getAllCheckedOutDetails takes no
 * lock.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.IO;
using com.hp.autopassn.exception;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.core.license.commuter;
using com.hp.autopassn.common.util;
using com.hp.autopassn.common.message;
using System.Threading;
using com.hp.autopassn.exception.license;

namespace com.hp.autopassn.core.license.commuter
{
    /// <summary>
    /// Each instance is bound to the single license file path given to its constructor, and every
    /// operation reads and rewrites that whole file.
    /// </summary>
    public class CommuterTextDataSource : CommuterDataSource
    {
        /// <summary>
        /// Operation codes that the public methods pass to fileAccess; its switch has a case for
        /// each, and a code matching none of them runs no branch.
        /// </summary>
        private const int read_All_licenses = 1;

        private const int persist_Licenses = 2;

        private const int remove_Licenses = 3;

        private static readonly Assembly PACKAGE = typeof(CommuterTextDataSource).Assembly;

        private static readonly String CLASS = typeof(CommuterTextDataSource).FullName;

        private static MessageImpl MESSAGES = MessageFactory.getMessageSource();

        private static Logger LOG = Logger.getLogger(CLASS);

        /// <summary>
        /// Static, so one lock covers all instances and all file paths in the process: reads may
        /// run together, while persist and remove run alone.
        /// </summary>
        private static ReaderWriterLockSlim readwriteLock = new ReaderWriterLockSlim();

        private static bool s_isReadLock = false;

        private String licFilePath = null;

        /// <summary>
        /// Rebuilt as a new list on each read and handed to the caller as is, so a later read
        /// replaces the field but does not alter a list an earlier caller already holds.
        /// </summary>
        private volatile List<String> licStringsFromDS = null;

        /// <summary>
        /// The path is not checked here; a missing file surfaces only when an operation reads its
        /// length.
        /// </summary>
        public CommuterTextDataSource(String filePath)
        {
            licFilePath = filePath;
        }

        /// <summary>
        /// Gets all the licenses rawStrings in the local applications data. 
        /// </summary>
        /// <returns>List<String></returns>
        public List<String> getLicenses()
        {
            Result result;
            try
            {
                // fileAccess reports a missing file or other failure as
                // DataSourcePersistException, but a file whose XML cannot be deserialized is only
                // logged there and yields an empty list.
                result = fileAccess(licFilePath, null, read_All_licenses, null);
            }
            catch (DataSourcePersistException dspe)
            {
                String MESSAGE = MESSAGES.getFormattedMessage("exception.license.construction.from.datasource",
                                                               licFilePath);
                LOG.error("fileAccess", MESSAGE, dspe);
                // Callers see LicenseConstructException 5994; the underlying data-source exception
                // is kept only in the log.
                throw new LicenseConstructException(5994, MESSAGE);
            }
            // This is the same list object the read branch stored in licStringsFromDS.
            return result.getLicFromDS();
        }
        /// <summary>
        /// Save a license in the data source.  This function does nothing if the license already exists in the 
        /// data source.
        /// </summary>
        /// <param name="licString">License string to be persisted.</param>
        /// <returns>true if the license was saved successfully, otherwise false.</returns>
        public virtual bool persist(String licString, DescriptionBean argDescriptionBean)
        {
            // The description bean must carry at least one entry in UIds, because fileAccess takes
            // UIds[0] as the unique id that receives the license.
            List<String> objList = new List<String>();
            objList.Add(licString);
            Result result = fileAccess(licFilePath, objList, persist_Licenses, argDescriptionBean);
            return result.isSuccess();
        }

        /// <summary>
        /// Save many licenses in the data source.  This function does nothing if the license already exists in the 
        /// data source.
        /// </summary>
        /// <param name="arlStrLics">List of license strings to be persisted.</param>
        /// <returns>true if the license was saved successfully, otherwise false.</returns>
        public bool persist(List<String> arlStrLics, DescriptionBean argDescriptionBean)
        {
            // Same merge as the single-license overload: every string in arlStrLics goes under
            // argDescriptionBean.UIds[0], and strings that a matching existing unique id already
            // holds are skipped.
            Result result = fileAccess(licFilePath, arlStrLics, persist_Licenses, argDescriptionBean);
            return result.isSuccess();
        }

        /// <summary>
        /// Remove a license from the data source. This function does nothing if the license does not exist in the 
        /// data source.
        /// </summary>
        /// <param name="licString">License rawString to be removed. </param>
        /// <returns></returns>
        public virtual Boolean remove(String licString)
        {
            // No description bean is needed because the remove branch looks for the string in
            // every description and unique id of the file.
            List<String> objList = new List<String> ();
            objList.Add(licString);
            Result result = fileAccess(licFilePath, objList, remove_Licenses, null);
            return result.isSuccess();
        }

        /// <summary>
        /// Gets the all checked out details of a description.
        /// </summary>
        /// <param name="isDescription"><c>true</c>, if the descriptions are requested, otherwise <c>false</c>.</param>
        /// <param name="argDescription">Description whose unique ids are requested.</param>
        /// <returns>The all checked out details.</returns>
        public List<String> getAllCheckedOutDetails(Boolean isDescription, String argDescription)
        {
            // Two modes: with isDescription true and argDescription null it returns every
            // description name; otherwise it returns the unique ids of each description equal to
            // argDescription ignoring case, so a null argDescription with isDescription false
            // matches nothing. Example: descriptions A (u1, u2) and B (u3) give [A, B] for (true,
            // null) and [u1, u2] for (false, "a").
            List<String> arlDetails = new List<String> ();
            int c = -1;
            long fileSize = 0;
            StreamReader strm = null;
            try
            {
                FileInfo licFile = new FileInfo(licFilePath);
                // FileInfo.Length throws FileNotFoundException for a missing file, which the outer
                // catch turns into AutopassNException.
                fileSize = licFile.Length;
                strm = new StreamReader(licFilePath);
                try
                {
                    // Reading one character only probes that the file can be opened and read; the
                    // value is not used afterwards.
                    c = strm.Read();
                }
                catch (IOException e)
                {
                    // Read failures and a missing file are both reported with the same SEVERE
                    // local-app-data message.
                    throw new AutopassNException(ErrorLevel.SEVERE, MESSAGES.getMessage("exception.local.app.data"));
                }
                finally
                {
                    if (strm != null)
                    {
                        strm.Close();
                    }
                }
            }
            catch (FileNotFoundException e1)
            {
                throw new AutopassNException(ErrorLevel.SEVERE, MESSAGES.getMessage("exception.local.app.data"));
            }
            LOG.debug("fileAccess", MESSAGES.getFormattedMessage("info.lic.reading", licFilePath));
            // Resets the shared field, although this method builds and returns its own list
            // instead.
            licStringsFromDS = new List<String>();

            Root autopassNRoot = null;
            DescriptionBean descriptionBean;
            if (isDescription && argDescription == null)
            {
                try
                {
                    if (fileSize != -1)
                    {
                        autopassNRoot = XMLMarshal.XMLDeserialize(licFilePath);
                        if (autopassNRoot != null && autopassNRoot.DescriptionList != null)
                        {
                            foreach (DescriptionBean d in autopassNRoot.DescriptionList)
                            {
                                descriptionBean = d;                                
                                arlDetails.Add(descriptionBean.Description);
                            }
                        }
                    }
                }
                catch (InvalidOperationException i)
                {
                    throw new AutopassNException(ErrorLevel.SEVERE, MESSAGES.getMessage("exception.local.app.data"));
                }
            }
            else
            {
                try
                {
                    if (fileSize != -1)
                    {
                        autopassNRoot = XMLMarshal.XMLDeserialize(licFilePath);
                        if (autopassNRoot != null && autopassNRoot.DescriptionList != null)
                        {
                            foreach (DescriptionBean d in autopassNRoot.DescriptionList)
                            {
                                descriptionBean = d;
                                // Matching ignores case and does not stop at the first hit, so
                                // unique ids from every equal description are gathered in file
                                // order.
                                if (descriptionBean.Description.Equals(argDescription, StringComparison.InvariantCultureIgnoreCase))
                                {
                                    foreach (UniqueIdBean uIdBean in descriptionBean.UIds)
                                    {
                                        arlDetails.Add(uIdBean.UniqueId);
                                    }
                                }
                            }
                        }

                    }
                }
                catch (InvalidOperationException i)
                {
                    // Only deserialization errors are converted here; other exceptions from the
                    // loop reach the caller unchanged.
                    throw new AutopassNException(ErrorLevel.SEVERE, MESSAGES.getMessage("exception.local.app.data"));
                }
            }
            return arlDetails;
        }
        /*!
    * \brief Provides access to the license file classes.
    * \param argLicensesToProcess List of licenes.
    * \param licFilePath Path pointing to the LicenseFile object.
    * \param fileOperation Operation on the file.
    * \param argDescriptionBean DescriptionBean.
    * \return Result Operation result.
    * \see Result
    * \see DescriptionBean
    * \see UniqueIdBean
    * \see XMLMarshal
    */
        private Result fileAccess(String licFilePath, List<String> argLicensesToProcess, int fileOperation,
                                     DescriptionBean argDescriptionBean)
        {
            // Dispatches on fileOperation: read collects licenses from every unique id, persist
            // merges argLicensesToProcess under argDescriptionBean, and remove strips them from
            // all unique ids and prunes emptied entries. Each branch takes the lock itself and
            // releases it explicitly before break; the finally block releases it when an exception
            // skips that step. Every exception from the branches, including the specific ones they
            // throw, reaches the outer catch and is rethrown as DataSourcePersistException 5808
            // with the generic I/O message.
            FileInfo licFile = new FileInfo(licFilePath);
            Result fileResult = new Result();
            FileStream licFileInputStream = null;
            long fileSize = 0;
            try
            {
                // Reading Length first turns a missing file into error 5808 before any lock is
                // taken.
                fileSize = licFile.Length;
            }
            catch (Exception e)
            {
                LOG.error("fileAccess", e.Message);
                throw new DataSourcePersistException(5808, e.Message);
            }
            try
            {
                switch (fileOperation)
                {
                    case read_All_licenses:
                        readwriteLock.EnterReadLock();
                        LOG.debug("fileAccess", MESSAGES.getFormattedMessage("info.lic.reading", licFilePath));
                        licStringsFromDS = new List<String>();
                        try
                        {
                            // An empty file counts as holding no licenses and is not deserialized.
                            if (fileSize != 0)
                            {
                                Root autopassNRoot = XMLMarshal.XMLDeserialize(licFilePath);
                                List<UniqueIdBean> arlUniqueIdBeans = new List<UniqueIdBean>();
                                if (autopassNRoot != null)
                                {
                                    List<DescriptionBean> arlDescBeans = autopassNRoot.DescriptionList;
                                    if (arlDescBeans != null)
                                    {
                                        foreach (DescriptionBean argDescriptionBean1 in arlDescBeans)
                                        {
                                            DescriptionBean descriptionBean = argDescriptionBean1;
                                            arlUniqueIdBeans = descriptionBean.UIds;
                                            foreach (UniqueIdBean uIdBean in arlUniqueIdBeans)
                                            {
                                                // Unique ids whose UniqueId is null are skipped; the
                                                // rest contribute their licenses in file order,
                                                // duplicates across ids included.
                                                if (uIdBean.UniqueId != null) licStringsFromDS.AddRange(uIdBean.Licenses);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (InvalidOperationException e)
                        {
                            // The deserialization failure is logged and not rethrown, so the
                            // caller still gets success with an empty list.
                            LOG.error("fileAccess", e.ToString());
                        }
                        fileResult.setSuccess(true);
                        fileResult.setLicFromDS(licStringsFromDS);
                        // Released here; the finally block checks IsReadLockHeld, so it does not
                        // exit the lock a second time.
                        readwriteLock.ExitReadLock();
                        break;
                    case persist_Licenses:
                        // For Windows check whether file visualization is on
                        if(PlatformUtils.Windows)
                        {
                            // Runs before the write lock is taken; on Windows version 6 or later
                            // it throws if the file cannot be written or a redirected copy exists,
                            // and the outer catch rewraps that as error 5808.
                            vistaFileVirtualizationCheck();
                        }
                        readwriteLock.EnterWriteLock();
                        bool flg = false;
                        Root autopassNRoot1 = null;
                        List<DescriptionBean> arlDescriptionBean = new List<DescriptionBean> ();
                        // With an empty file nothing is loaded, flg stays false, and the incoming
                        // bean becomes the first description of a new Root.
                        if (fileSize != 0)
                        {
                            autopassNRoot1 = XMLMarshal.XMLDeserialize(licFilePath);
                            if (autopassNRoot1 != null)
                            {
                                if (autopassNRoot1.DescriptionList != null)
                                {
                                    arlDescriptionBean = autopassNRoot1.DescriptionList;
                                }
                            }
                            // Only the first unique id of the incoming bean is merged; its
                            // UniqueId is compared ignoring case with the stored ones.
                            UniqueIdBean uniqueIdBeanNew = argDescriptionBean.UIds[0];
                            List<UniqueIdBean> arlUniqueIdBeanNew = new List<UniqueIdBean>();
                            foreach (DescriptionBean t in arlDescriptionBean)
                            {
                                DescriptionBean descriptionBean = t;
                                // Only the first description equal to the incoming one, ignoring
                                // case, is merged into; the break below ends the search.
                                if (descriptionBean.Description.Equals(argDescriptionBean.Description, StringComparison.InvariantCultureIgnoreCase))
                                {
                                    arlUniqueIdBeanNew = new List<UniqueIdBean>();
                                    if (descriptionBean.UIds != null)
                                    {
                                        foreach (UniqueIdBean uniqueIdBean in descriptionBean.UIds)
                                        {
                                            if (uniqueIdBean.UniqueId != null)
                                            {
                                                if (uniqueIdBean.UniqueId.Equals(uniqueIdBeanNew.UniqueId, StringComparison.InvariantCultureIgnoreCase))
                                                {
                                                    foreach (String licString in argLicensesToProcess)
                                                    {
                                                        // Adds each string not yet present; a string
                                                        // repeated in argLicensesToProcess is stored once
                                                        // because the later check sees the earlier add.
                                                        if (!uniqueIdBean.Licenses.Contains(licString))
                                                        {
                                                            uniqueIdBean.Licenses.Add(licString);
                                                        }
                                                        flg = true;
                                                    }
                                                }
                                            }
                                        }
                                        if (!flg) // if unique id is null or does not match - copy other unique id values
                                        {
                                            // Keeps the existing unique ids so the new one is
                                            // appended after them instead of replacing them.
                                            List<UniqueIdBean> arlUniqueIdBean = descriptionBean.UIds;
                                            int size = arlUniqueIdBean.Count;
                                            for (int i = 0; i < size; i++)
                                            {
                                                arlUniqueIdBeanNew.Add(arlUniqueIdBean[i]);
                                            }
                                        }
                                    }

                                    // Example: description A holds u1 with [L1]; persisting [L2]
                                    // for A/u2 leaves A with [u1, u2] and u2 holding [L2], while
                                    // persisting [L2] for A/U1 instead extends u1 to [L1, L2].
                                    if (!flg) // if no unique id matches
                                    {
                                        uniqueIdBeanNew.Licenses = argLicensesToProcess;
                                        arlUniqueIdBeanNew.Add(uniqueIdBeanNew);
                                        descriptionBean.UIds = arlUniqueIdBeanNew;
                                    }
                                    // Set whether or not an id matched, so the block after the
                                    // loop does not also append argDescriptionBean as a new
                                    // description.
                                    flg = true;
                                    break;
                                }
                            }
                        }
                        // Reached when the file was empty or no description matched; the whole
                        // incoming bean is appended with its licenses placed on UIds[0] only.
                        if (!flg)
                        {
                            if (autopassNRoot1 == null)
                            {
                                autopassNRoot1 = new Root();
                            }
                            argDescriptionBean.UIds[0].Licenses = argLicensesToProcess;
                            arlDescriptionBean.Add(argDescriptionBean);
                            autopassNRoot1.DescriptionList = arlDescriptionBean;
                        }
                        try
                        {
                            // The whole tree, untouched descriptions included, is written back
                            // over the file.
                            XMLMarshal.XMLSerialize(autopassNRoot1, licFilePath);
                        }
                        catch (InvalidOperationException ioe)
                        {
                            String MESSAGE = MESSAGES.getFormattedMessage(
                                    "exception.license.datasource.i/o.operation.failed", licFilePath);
                            LOG.error("fileAccess", MESSAGE, ioe);
                            throw new DataSourcePersistException(5808, MESSAGE);
                        }
                        LOG.debug("fileAccess", "persisting all licenses : ");
                        readwriteLock.ExitWriteLock();
                        fileResult.setSuccess(true);
                        break;
                    case remove_Licenses:
                        LOG.debug("fileAccess", "remove_Many_License");
                        // Unlike persist, remove takes the write lock without the virtualization
                        // check.
                        readwriteLock.EnterWriteLock();
                        LOG.debug("fileAccess", "Reading the license file" + licFilePath);
                        try
                        {
                            // An empty file is left as is and the call still reports success.
                            if (fileSize != 0)
                            {
                                Root autopassNRoot = XMLMarshal.XMLDeserialize(licFilePath);
                                List<DescriptionBean> arlDescBean = autopassNRoot.DescriptionList;
                                for (int i = 0; i < arlDescBean.Count; i++)
                                {
                                    List<UniqueIdBean> arlUniqueIdBean = arlDescBean[i].UIds;
                                    if (arlUniqueIdBean != null)
                                    {
                                        for (int j = 0; j < arlUniqueIdBean.Count; j++)
                                        {
                                            List<String> arlLics = arlUniqueIdBean[j].Licenses;
                                            if (arlLics != null)
                                            {
                                                foreach (String s in argLicensesToProcess)
                                                {
                                                    // List.Remove deletes only the first occurrence, so
                                                    // a string stored twice under one unique id keeps
                                                    // one copy.
                                                    arlLics.Remove(s);
                                                }
                                                if (arlLics.Count == 0)
                                                {
                                                    // Removing shifts later entries down, so j steps
                                                    // back to visit the entry now at this index;
                                                    // example: ids [u1, u2] with u1 emptied become [u2],
                                                    // and j returns to 0 to check u2.
                                                    arlUniqueIdBean.RemoveAt(j);
                                                    j--;
                                                }
                                            }
                                        }
                                    }
                                    //#Defect 102015 - Start Of Code
                                    if (arlUniqueIdBean.Count == 0)
                                    {
                                        // A description left with no unique ids is dropped the
                                        // same way, with i stepping back; removing the only
                                        // license of A's only unique id removes A from the file.
                                        arlDescBean.RemoveAt(i);
                                        i--;
                                    }
                                    //#Defect 102015 - End Of Code
                                }
                                // Written back even when none of the strings were found.
                                XMLMarshal.XMLSerialize(autopassNRoot, licFilePath);
                            }
                        }
                        catch (InvalidOperationException i)
                        {
                            throw new DataSourcePersistException(ErrorLevel.SEVERE, MESSAGES.getMessage("exception.local.app.data"));
                        }
                        readwriteLock.ExitWriteLock();
                        fileResult.setSuccess(true);
                        break;
                }
            }
            catch (Exception ex)
            {
                String MESSAGE = MESSAGES.getFormattedMessage(
                                    "exception.license.datasource.i/o.operation.failed", licFilePath);
                LOG.error("fileAccess", MESSAGE, ex);
                throw new DataSourcePersistException(5808, MESSAGE);
            }
            finally
            {
                if (licFileInputStream != null)
                {
                    licFileInputStream.Close();
                }
                // Changes made to make read method compatible with Mono
                // readwriteLock.ExitReadLock() should not be called when it is in write lock.
                // https://bugzilla.xamarin.com/show_bug.cgi?id=9849
                if (readwriteLock.IsReadLockHeld)
                    readwriteLock.ExitReadLock();
                // An exception thrown between entering a lock and its explicit exit arrives here
                // with the lock still held; the Held checks release it only when this thread owns
                // it.
                if (readwriteLock.IsWriteLockHeld)
                {
                    readwriteLock.ExitWriteLock();
                }
            }
            return fileResult;
        }

        /// <summary>
        /// Determines if the datasource has been modified since the specified timestamp.
        /// </summary>
        /// <param name="lastSyncTime">Last synchronization time.</param>
        /// <returns>true if dirty; false otherwise.</returns>
        public virtual bool isDirty(long lastSyncTime)
        {
            // Ticks are 100-nanosecond units, so dividing by 10000 gives milliseconds, the scale
            // getCurrentAccessTime returns; any change of one millisecond or more in the local
            // last-write time reports dirty. Example: a stored 1000 against a current 1001 returns
            // true.
            return !(new FileInfo(licFilePath).LastWriteTime.Ticks / 10000 == lastSyncTime);
        }

        /// <summary>
        /// Gets the current access time of the data source.
        /// </summary>
        /// <returns>The current access time.</returns>
        public long getCurrentAccessTime()
        {
            // Store this value after a sync and pass it to isDirty later to see whether the file
            // changed.
            return (new FileInfo(licFilePath)).LastWriteTime.Ticks / 10000;
        }

        /// <summary>
        /// Locks this datasource for reading or writing.
        /// </summary>
        /// <param name="readOnly">If set true, locks datasource in readOnly mode.</param>
        public virtual void lockDataSource(bool readOnly)
        {
        }

        /// <summary>
        /// Releases a lock obtained by calling <c>lockDataSource</c>.
        /// </summary>
        public virtual void releaseDataSource()
        {
        }

        /// <summary>
        /// Remove the License Set represented by licStrings from the Data Source
        /// </summary>
        /// <param name="licStrings">licenses to be removed</param>
        /// <returns>true if the license was removed successfully, otherwise false</returns>
        public bool removeLicenseSet(List<String> licStrings)
        {
            // Removes every string in licStrings from every unique id in one rewrite, pruning
            // emptied ids and descriptions.
            Result result = fileAccess(licFilePath, licStrings, remove_Licenses, null);
            return result.isSuccess();
        }

        // For Windows before doing persist check file is not virtualized
        private void vistaFileVirtualizationCheck()
        {
            // A null or empty OS version fails with error code 2, which fileAccess then rewraps as
            // 5808.
            String version = PlatformUtils.OSVersion;
            if(!StringUtils.isNull(version))
            {
                float windowsVersion = StringUtils.getFloatValue(version);
                // Windows 6 and later redirect writes to protected folders into the user's
                // VirtualStore; below 6 no check is made at all.
                if(windowsVersion >= 6)
                {
                    FileInfo licFile;
                    try
                    {
                        licFile = new FileInfo(licFilePath);
                    }
                    catch (Exception e)
                    {
                        String msg =  MESSAGES.getFormattedMessage(
                                "exception.invalid.licensefile.path", licFilePath);
                        LOG.error("fileAccess", msg, e);
                        throw new DataSourcePersistException(3,
                                MESSAGES.getFormattedMessage("exception.invalid.licensefile.path", licFilePath));
                    }
                    // The real file must be writable before the redirected copy is looked for.
                    if (!SupportClass.FileCanWrite(licFile))
                    {
                        throw new DataSourcePersistException(com.hp.autopassn.exception.ErrorLevel.OS_SPECIFIC,
                                MESSAGES.getMessage("exception.licfile.not.writable"));
                    }
                    licFile = null;
                    String userHome = PlatformUtils.UserHome;
                    String newLicFilePath = licFilePath.Substring(3);
                    if (userHome.Length != 0)
                    {
                        StringBuilder sbLicFile = new StringBuilder(userHome);
                        sbLicFile.Append(Path.DirectorySeparatorChar);
                        sbLicFile.Append("AppData");
                        sbLicFile.Append(Path.DirectorySeparatorChar);
                        sbLicFile.Append("Local");
                        sbLicFile.Append(Path.DirectorySeparatorChar);
                        sbLicFile.Append("VirtualStore");
                        sbLicFile.Append(Path.DirectorySeparatorChar);
                        sbLicFile.Append(newLicFilePath);

                        FileInfo virtualLicFile = new FileInfo(sbLicFile.ToString());

                        // A redirected copy, file or directory, is deleted and the persist is
                        // still refused with OS_CRITICAL, so only a later call can proceed once
                        // the copy is gone.
                        if (File.Exists(virtualLicFile.FullName) || Directory.Exists(virtualLicFile.FullName))
                        {
                            bool deleteSuccess;
                            if (File.Exists(virtualLicFile.FullName))
                            {
                                File.Delete(virtualLicFile.FullName);
                                deleteSuccess = true;
                            }
                            else if (Directory.Exists(virtualLicFile.FullName))
                            {
                                Directory.Delete(virtualLicFile.FullName);
                                deleteSuccess = true;
                            }
                            else
                            {
                                // Reached only if the path vanished between the outer existence
                                // check and these checks.
                                deleteSuccess = false;
                            }
                            if (deleteSuccess)
                            {
                                LOG.error("VistaFileVirtualizationCheck",
                                        MESSAGES.getMessage("info.vista.check.lic.deneid"));
                                throw new DataSourcePersistException(
                                    com.hp.autopassn.exception.ErrorLevel.OS_CRITICAL,
                                        MESSAGES.getFormattedMessage("exception.licensefile.write", licFilePath));

                            }
                            else
                            {
                                LOG.error("VistaFileVirtualizationCheck",
                                        MESSAGES.getMessage("info.vista.check.license.file.delete"));
                                throw new DataSourcePersistException(
                                        com.hp.autopassn.exception.ErrorLevel.VISTA_VIRTUAL_FILE_DELETE_FAILURE,
                                        MESSAGES.getFormattedMessage("exception.virtual.licfile.delete", licFilePath));
                            }

                        }
                    }
                    else
                    {
                        // An empty user home leaves no VirtualStore path to check and is treated
                        // as a severe error.
                        LOG.error("VistaFileVirtualizationCheck",
                                MESSAGES.getMessage("info.vista.check.local.application.data.directory"));
                        throw new DataSourcePersistException(
                                    com.hp.autopassn.exception.ErrorLevel.SEVERE,
                                    MESSAGES.getMessage("exception.local.app.data"));
                    }
                }
            }
            else
            {
                throw new DataSourcePersistException(
                                    2,
                                    MESSAGES.getMessage("exception.os.version"));
            }
        }

        /// <summary>
        /// Gets the licenses.
        /// </summary>
        /// <returns>The licenses.</returns>
        /// <param name="argIsDescription"><c>true</c> to match by description, <c>false</c> to match by unique id.</param>
        /// <param name="argValue">Value.</param>
        public List<String> getLicenses(Boolean argIsDescription, String argValue)
        {
            // The read lock is released in the finally block, including when Length throws
            // FileNotFoundException for a missing file, which is not caught here and reaches the
            // caller unwrapped.
            readwriteLock.EnterReadLock();
            LOG.debug("fileAccess", MESSAGES.getFormattedMessage("info.lic.reading", licFilePath));
            FileInfo licFile = new FileInfo(licFilePath);
            long fileSize = 0;
            FileStream licFileInputStream = null;
            licStringsFromDS = new List<String>();
            try
            {
                fileSize = licFile.Length;
                // An empty file yields an empty list.
                if (fileSize != 0)
                {
                    Root autopassNRoot = XMLMarshal.XMLDeserialize(licFilePath);
                    List<DescriptionBean> arlAllDescriptionBeans = autopassNRoot.DescriptionList;
                    List<UniqueIdBean> arlUniqueIdBeans = new List<UniqueIdBean>();
                    if (arlAllDescriptionBeans != null && arlAllDescriptionBeans.Count > 0)
                    {
                        foreach (DescriptionBean argDescriptionBean in arlAllDescriptionBeans)
                        {
                            if (argDescriptionBean.Description != null)
                            {
                                // By description, the first equal description ignoring case
                                // contributes all its unique ids and the search stops; by unique
                                // id, every description is scanned and its first matching id
                                // taken, so an id under several descriptions gathers licenses from
                                // each.
                                if (argIsDescription)
                                {
                                    if (argDescriptionBean.Description.Equals(argValue, StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        arlUniqueIdBeans.AddRange(argDescriptionBean.UIds);
                                        break;
                                    }
                                }
                                else
                                {
                                    List<UniqueIdBean> arlUBeans = argDescriptionBean.UIds;
                                    foreach (UniqueIdBean uniqueIdBean in arlUBeans)
                                    {
                                        if (uniqueIdBean.UniqueId != null)
                                        {
                                            if (uniqueIdBean.UniqueId.Equals(argValue, StringComparison.InvariantCultureIgnoreCase))
                                            {
                                                arlUniqueIdBeans.Add(uniqueIdBean);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        foreach (UniqueIdBean uniqueIdBean in arlUniqueIdBeans)
                        {
                            // Unique ids with a null license list contribute nothing.
                            if (uniqueIdBean.Licenses != null)
                            {
                                licStringsFromDS.AddRange(uniqueIdBean.Licenses);
                            }
                        }
                    }
                }
            }
            catch (InvalidOperationException ioe)
            {
                String MESSAGE = MESSAGES.getFormattedMessage(
                                "exception.license.datasource.i/o.operation.failed", licFilePath);
                LOG.error("fileAccess", MESSAGE, ioe);
                throw new DataSourcePersistException(5808, MESSAGE);
            }
            finally
            {
                readwriteLock.ExitReadLock();
                if (licFileInputStream != null) licFileInputStream.Close();
            }
            // Returns the shared field itself, which the next read replaces with a new list.
            return licStringsFromDS;
        }

/// <summary>
/// Replace an old license with a new one in the data source.
/// </summary>
/// <param name="argOldLicenseRawString">Old license string to be replaced; cannot be
/// <code>null</code> nor empty</param>
/// <param name="argNewLicenseRawString">New license string to be replaced with; can be empty, but not
/// <code>null</code>.</param>
/// <returns><code>true</code>if the license was replaced, otherwise <code>false</code></returns>
        public bool replace(String argOldLicenseRawString, String argNewLicenseRawString)
        {
            // Serializes replace calls on this instance only; it does not take the static
            // read/write lock, so it can overlap fileAccess or getLicenses on the same file.
            lock(this)
            {
            bool isSuccess = false;
                try
                {
                    FileInfo licFile = new FileInfo(licFilePath);
                    // For an empty file nothing is written and false is returned.
                    if (licFile.Length != 0)
                    {
                        Root autopassNRoot = XMLMarshal.XMLDeserialize(licFilePath);
                        List<DescriptionBean> arlDescBean = autopassNRoot.DescriptionList;
                        int noOfDescAvail = arlDescBean.Count;
                        for (int i = 0; i < noOfDescAvail; i++)
                        {
                            List<UniqueIdBean> arlUniqueIdBean = arlDescBean[i].UIds;
                            if (arlUniqueIdBean != null)
                            {
                                int noOfUniqueIdsAvailInThatDesc = arlUniqueIdBean.Count;
                                for (int j = 0; j < noOfUniqueIdsAvailInThatDesc; j++)
                                {
                                    List<String> arlLics = arlUniqueIdBean[j].Licenses;
                                    if (arlLics != null)
                                    {
                                        if (arlLics.Contains(argOldLicenseRawString))
                                        {
                                            // The first occurrence of the old string is removed
                                            // and the new one appended at the end, so order
                                            // changes: [L1, L2, L3] with L1 replaced by L9 becomes
                                            // [L2, L3, L9].
                                            arlLics.Remove(argOldLicenseRawString);
                                            arlLics.Add(argNewLicenseRawString);
                                            isSuccess = true;
                                            // Leaves only the unique-id loop, so at most one
                                            // unique id per description is changed, but later
                                            // descriptions are still searched.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        // Rewritten even when no license matched.
                        XMLMarshal.XMLSerialize(autopassNRoot, licFilePath);
                    }
                }
                catch (InvalidOperationException i)
                {
                    // Only deserialization errors are converted; other exceptions, such as a
                    // missing file, reach the caller unchanged.
                    throw new DataSourcePersistException(ErrorLevel.SEVERE, MESSAGES.getMessage("exception.local.app.data"));
                }
                finally
                {
                }
                return isSuccess;
            }
        }
    }
}
