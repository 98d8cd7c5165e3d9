/*
 * Keeps string key-value pairs in two registry keys under LocalMachine, a primary and a secondary
 * copy, with both value names and values passed through cryptoEncrypter, and guards access with
 * two named mutexes that beginTransaction takes and endTransaction releases. The public get, put
 * and refreshAndGet methods check their arguments and hand off to readerBlock, bulkreaderBlock,
 * writerBlock and bulkwriterBlock. Writes go to the primary key first and, when the copy flag is
 * set, are repeated into the secondary key with the same encrypted tick stamp under
 * lastModifiedTimeKey. Reads fall back to the secondary key when a primary value is absent or
 * empty, then copy the recovered value back to the primary key under the writer mutex. Most
 * failures fill the shared errorDetails object and surface as TrackingStoreAccessException.
 */
using System;
using System.Security;
using System.Security.Principal;
using System.Runtime.InteropServices;
using System.IO;
using Microsoft.Win32;

using System.Threading;
using System.Security.AccessControl;
using System.Collections.Generic;

using com.hp.autopassn.common.message;
using com.hp.autopassn.common.util;
using com.hp.autopassn.exception;
using com.hp.autopassn.services.crypto;

using com.hp.autopassn.exception.crypto;
using com.hp.autopassn.exception.core;

using com.hp.autopassn.services.logger;

namespace com.hp.autopassn.core.trackingstore.registry
{
    /// <summary>
    /// Implements TrackingStore over the registry. An instance built with only a primary path runs
    /// with writerFlag and secondaryWriterFlag false, so its reads never fall back and its writes
    /// touch only the primary key. The two-path constructor sets both flags and computes the
    /// timestamp value names. The mutex handles and the two owner flags are per-instance state
    /// shared by beginTransaction, endTransaction and the promote steps inside readerBlock,
    /// bulkreaderBlock and refreshAndGet, so they describe only the most recent acquisition made
    /// through this instance.
    /// </summary>
    internal class RegistryCRUD : TrackingStore
    {
        /// <summary>
        /// Plain name whose SignatureCalculator signature becomes lastModifiedTimeKeySHA in the
        /// two-path constructor.
        /// </summary>
        private const string lastModifiedTime = "LastModifiedTime";
        /// <summary>
        /// A decrypted value equal to this number's decimal string is replaced by an empty string
        /// in both readerBlock and bulkreaderBlock, so callers receive "" for it.
        /// </summary>
        private const int exceptionCheck = 90727;
        /// <summary>
        /// Static, so every two-path construction overwrites whatever the previous instance stored
        /// here; it holds the SAFE-mode encryption of the timestamp signature.
        /// </summary>
        private static string safeEncryptedLastModifiedTimeKey = string.Empty;

        /// <summary>
        /// Mode handed to encryptString and decryptString for every value name and value written or
        /// read; only the two-path constructor assigns it.
        /// </summary>
        private com.hp.autopassn.services.crypto.HPCrypto.EncryptionMode encryptionMode;
        private com.hp.autopassn.services.crypto.AutopassCryptoHandler keyCrypto = null;
        /// <summary>
        /// Single error record shared by every method: each failure path fills code, message and
        /// source and throws it wrapped in TrackingStoreAccessException. It is created once in the
        /// constructor and never reset, so a later failure finds the fields left by an earlier one,
        /// which is what the ErrorCode.Equals("") checks consult before overwriting.
        /// </summary>
        private com.hp.autopassn.exception.ErrorDetails errorDetails = null;
        /// <summary>
        /// Registry value name under which writerBlock and bulkwriterBlock store the encrypted UTC
        /// tick stamp of the last write; it is cryptoEncrypter applied to lastModifiedTimeKeySHA.
        /// </summary>
        private readonly string lastModifiedTimeKey = string.Empty;
        /// <summary>
        /// Plain key that getLastModifiedTime and putLastModifiedTime pass to readerBlock and
        /// writerBlock; those encrypt it with the same cryptoEncrypter call that produced
        /// lastModifiedTimeKey, so both address the same value name as long as encrypting one input
        /// repeats its output.
        /// </summary>
        private readonly string lastModifiedTimeKeySHA = string.Empty;
        /// <summary>
        /// Set to "VUDStore" by both constructors; it goes into both mutex names and into every
        /// logged or reported source string.
        /// </summary>
        private readonly string ID = string.Empty;
        /// <summary>
        /// Rebuilt by openRegistryKey whenever the stored primary path fails to open, so that its
        /// StoragePath can be tried as a second attempt.
        /// </summary>
        private RegistryTrackingStoreModel primaryStoreModel = null;
        /// <summary>
        /// Rebuilt by openRegistryKey whenever the stored secondary path fails to open, for the
        /// same second attempt on the secondary key.
        /// </summary>
        private RegistryTrackingStoreModel secondaryStoreModel = null;
        /// <summary>
        /// Set once by the static constructor and used only to name the logger.
        /// </summary>
        private static string CLASS = string.Empty;
        private static MessageImpl MESSAGES = null;
        private static com.hp.autopassn.services.logger.Logger LOG = null;
        /// <summary>
        /// Base names that both constructors turn into SignatureCalculator.signature(base +
        /// "_VUDStore"); every instance passes the same input, so beginTransaction calls from
        /// separate instances, and from other processes doing the same, wait on the same named
        /// system mutexes.
        /// </summary>
        private readonly string writerMutexName = "LR_AP_writerMutex";
        private readonly string readerMutexName = "LR_AP_readerMutex";
        /// <summary>
        /// Handles from the last beginTransaction call; they are reassigned on every acquisition
        /// and never disposed here except by the Close fallback in endTransaction.
        /// </summary>
        private Mutex writerMutex = null;
        private Mutex readerMutex = null;
        /// <summary>
        /// Owner flags record whether this instance's wait on each mutex succeeded; endTransaction
        /// and the promote steps release only a mutex whose flag is true, because ReleaseMutex on
        /// an unowned mutex throws.
        /// </summary>
        private bool mutexOwnerReader = false;
        private bool mutexOwnerWriter = false;
        readonly string str_primaryStoragePath = string.Empty;
        readonly string str_seccondaryStoragePath = string.Empty;
        /// <summary>
        /// Both constructors set 2000 ms. Each WaitOne gives up after this long, so a WRITE whose
        /// writer wait keeps timing out spends 2000 ms on the reader mutex plus 2 × 2000 ms on the
        /// writer mutex, about 6 s, before it throws.
        /// </summary>
        private int waitTimeInMillSecs = 0;
        /// <summary>
        /// True only after the two-path constructor. get passes it to readerBlock as the
        /// fall-back-and-promote switch, and put passes it to writerBlock as the switch that stamps
        /// lastModifiedTimeKey.
        /// </summary>
        public readonly bool writerFlag = false;
        /// <summary>
        /// Passed by put and putLastModifiedTime to writerBlock as the switch that repeats a
        /// primary write into the secondary key; true only after the two-path constructor.
        /// </summary>
        public readonly bool secondaryWriterFlag = false; // Clock & System Tamper- writes to secondary when primary is Flushed
        private string className = string.Empty;
        private readonly string VUDStartMinute = string.Empty;

        /// <summary>
        /// Runs once before the first instance is built; the message source and logger are shared
        /// by every instance, and the logger is named after the full name of RegistryTrackingStore,
        /// not of this class.
        /// </summary>
        static RegistryCRUD()
        {
            CLASS = typeof(RegistryTrackingStore).FullName;
            MESSAGES = MessageFactory.getMessageSource();
            LOG = com.hp.autopassn.services.logger.Logger.getLogger(CLASS);
        }

        /// <summary>
        /// This class is written for the support of 'Legacy Windows Registry Store'
        /// </summary>
        public RegistryCRUD(string primaryStoragePath, com.hp.autopassn.services.crypto.HPCrypto.EncryptionMode encryptionMode)
        {
            // Single-path form: only the primary model and path are set, so the secondary path
            // stays empty and lastModifiedTimeKey stays empty. With both flags false, reads never
            // consult the secondary key and writes never stamp a time, so nothing here depends on
            // the secondary store existing.
            try
            {
                errorDetails = new com.hp.autopassn.exception.ErrorDetails();
                this.primaryStoreModel = new RegistryTrackingStoreModel(primaryStoragePath, 0);
                str_primaryStoragePath = primaryStoragePath;
                keyCrypto = new AutopassCryptoHandler();
                ID = "VUDStore";
                // The readonly base names are replaced by their signed forms, so after
                // construction the fields hold the names actually used for the system mutexes.
                writerMutexName = com.hp.autopassn.common.util.SignatureCalculator.signature(writerMutexName + "_" + ID);
                readerMutexName = com.hp.autopassn.common.util.SignatureCalculator.signature(readerMutexName + "_" + ID);
                waitTimeInMillSecs = 2000;
                writerFlag = false;
                secondaryWriterFlag = false;
            }
            catch (System.Exception exp)
            {
                // Any failure while building the model, the crypto handler or the mutex names is
                // logged and rethrown as TrackingStoreAccessException with code 8062; the ID in
                // the source text may still be empty if the failure came before it was set.
                LOG.error(className + " =>> RegistryTrackingStore() =>> Unique ID: - " + ID, MESSAGES.getMessage("exception.reg.store.creation.failed"), exp);
                this.errorDetails.ErrorCode = 8062;
                this.errorDetails.ErrorMessage = MESSAGES.getMessage("exception.reg.store.creation.failed");
                this.errorDetails.ExceptionSource = className + " =>> RegistryTrackingStore() =>> Exception =>> Unique ID-" + ID;
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
        }/// <summary>
         /// This class is written for the support of 'Legacy Windows Registry Store'
         /// </summary>
        public RegistryCRUD(string primaryStoragePath, string secondaryStoragePath, com.hp.autopassn.services.crypto.HPCrypto.EncryptionMode encryptionMode)
        {
            try
            {
                // Two-path form: the order of assignments matters, as the timestamp value names
                // below are encrypted with the mode assigned just before them.
                errorDetails = new com.hp.autopassn.exception.ErrorDetails();

                this.primaryStoreModel = new RegistryTrackingStoreModel(primaryStoragePath, 0);
                str_primaryStoragePath = primaryStoragePath;
                // The secondary model is built with 1 where the primary uses 0; openRegistryKey
                // rebuilds each model with the same number when its path fails to open.
                this.secondaryStoreModel = new RegistryTrackingStoreModel(secondaryStoragePath, 1);
                str_seccondaryStoragePath = secondaryStoragePath;
                this.encryptionMode = encryptionMode;
                keyCrypto = new AutopassCryptoHandler();
                // Computed after encryptionMode is set because cryptoEncrypter reads that field;
                // moving these lines above the assignment would encrypt the value name with the
                // enum's default mode, and later stamps would go under a different name.
                lastModifiedTimeKeySHA = com.hp.autopassn.common.util.SignatureCalculator.signature(lastModifiedTime);
                lastModifiedTimeKey = cryptoEncrypter(lastModifiedTimeKeySHA);
                // Uses SAFE mode whatever encryptionMode says, and writes a static field, so the
                // instance constructed last decides its value.
                safeEncryptedLastModifiedTimeKey = safeCryptoEncrypter(lastModifiedTimeKeySHA);
                ID = "VUDStore";
                writerMutexName = com.hp.autopassn.common.util.SignatureCalculator.signature(writerMutexName + "_" + ID);
                readerMutexName = com.hp.autopassn.common.util.SignatureCalculator.signature(readerMutexName + "_" + ID);
                waitTimeInMillSecs = 2000;
                // Both flags true enable fallback reads from the secondary key, copies of every
                // write into it and the shared tick stamp.
                writerFlag = true;
                secondaryWriterFlag = true;
            }
            catch (System.Exception exp)
            {
                // Same handling as the single-path form: the cause is logged and rethrown as
                // TrackingStoreAccessException with code 8062.
                LOG.error(className + " =>> RegistryTrackingStore() =>> Unique ID: - " + ID, MESSAGES.getMessage("exception.reg.store.creation.failed"), exp);
                this.errorDetails.ErrorCode = 8062;
                this.errorDetails.ErrorMessage = MESSAGES.getMessage("exception.reg.store.creation.failed");
                this.errorDetails.ExceptionSource = className + " =>> RegistryTrackingStore() =>> Exception =>> Unique ID-" + ID;
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
        }

        /// <summary>
        /// Begins a new transaction and acquires a lock for read and write
        /// </summary>
        /// <param name="mode">MODE.WRITE / MODE.READ</param>
        /// <exception cref="TrackingStoreAccessException"></exception>
        public void beginTransaction(MODE mode)
        {
            // These receive the createdNew out value of the Mutex constructor when a mutex has to
            // be created; no decision below reads them.
            bool writerMutexResult = false;
            bool readerMutexResult = false;
            // The mode is compared by Equals; a MODE value other than WRITE or READ falls through
            // both branches and acquires nothing.
            if (mode.Equals(MODE.WRITE))
            {
                try
                {
                    try
                    {
                        // WRITE takes the reader mutex first and the writer mutex second; READ
                        // takes them in the reverse order. OpenExisting throws
                        // WaitHandleCannotBeOpenedException when no mutex of that name exists yet,
                        // which the handlers below use to decide whether to create one.
                        this.readerMutex = Mutex.OpenExisting(this.readerMutexName, MutexRights.Modify | MutexRights.Synchronize);
                        // WaitOne returns false after the timeout and true once this thread owns
                        // the mutex; if the previous owner ended without releasing it, WaitOne
                        // throws AbandonedMutexException even though ownership has passed to this
                        // thread.
                        if (this.readerMutex.WaitOne(this.waitTimeInMillSecs, true))
                        {
                            this.mutexOwnerReader = true;
                            try
                            {
                                this.writerMutex = Mutex.OpenExisting(this.writerMutexName, MutexRights.Modify | MutexRights.Synchronize);
                                // With the reader mutex held, the writer mutex is opened and
                                // waited on for another 2000 ms.
                                if (this.writerMutex.WaitOne(this.waitTimeInMillSecs, true))
                                {
                                    this.mutexOwnerWriter = true;
                                }
                                else
                                {
                                    // One retry: the writer mutex is opened again and waited on
                                    // for another 2000 ms before giving up.
                                    this.writerMutex = Mutex.OpenExisting(this.writerMutexName, MutexRights.Modify | MutexRights.Synchronize);
                                    if (this.writerMutex.WaitOne(this.waitTimeInMillSecs, true))
                                    {
                                        this.mutexOwnerWriter = true;
                                    }
                                    else
                                    {
                                        // The reader mutex is released before throwing so a failed
                                        // WRITE does not leave the reader mutex held by this
                                        // thread; the writer mutex was never acquired here.
                                        if (this.readerMutex != null && this.mutexOwnerReader)
                                        {
                                            this.readerMutex.ReleaseMutex();
                                        }
                                        LOG.error(className + " =>> begintransaction(writerBlock) =>> Unique ID: - " + ID, MESSAGES.getFormattedMessage("error.mutex.not.acquired", MODE.WRITE.ToString()));
                                        // Code -20003 marks a writer mutex that could not be
                                        // acquired within both waits.
                                        this.errorDetails.ErrorCode = -20003;
                                        this.errorDetails.ErrorMessage = MESSAGES.getFormattedMessage("error.mutex.not.acquired", MODE.WRITE.ToString());
                                        this.errorDetails.ExceptionSource = className + " =>> begintransaction(writerBlock) =>> Unique ID-" + ID;
                                        throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
                                    }
                                }
                            }
                            catch (System.Threading.WaitHandleCannotBeOpenedException)
                            {
                                // No writer mutex exists yet, so it is created unowned
                                // (initiallyOwned false) and then waited on like an existing one;
                                // creating it owned would skip the wait but leave the owner flag
                                // unset.
                                this.writerMutex = new Mutex(false, this.writerMutexName, out writerMutexResult);
                                if (this.writerMutex.WaitOne(this.waitTimeInMillSecs, true))
                                {
                                    this.mutexOwnerWriter = true;
                                }
                                else
                                {
                                    // As above, the already-held reader mutex is released before
                                    // the timeout is reported.
                                    if (this.readerMutex != null && this.mutexOwnerReader)
                                    {
                                        this.readerMutex.ReleaseMutex();
                                    }
                                    LOG.error(className + " =>> begintransaction(writerBlock) =>> Unique ID: - " + ID, MESSAGES.getFormattedMessage("error.mutex.not.acquired", MODE.WRITE.ToString()));
                                    this.errorDetails.ErrorCode = -20003;
                                    this.errorDetails.ErrorMessage = MESSAGES.getFormattedMessage("error.mutex.not.acquired", MODE.WRITE.ToString());
                                    this.errorDetails.ExceptionSource = className + " =>> begintransaction(writerBlock) =>> Unique ID-" + ID;
                                    throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
                                }
                            }
                        }
                        else
                        {
                            // Code -20004 marks a reader mutex that timed out; nothing is held at
                            // this point, so nothing is released.
                            LOG.error(className + " =>> begintransaction(writerBlock) =>> Unique ID: - " + ID, MESSAGES.getFormattedMessage("error.mutex.not.acquired", MODE.READ.ToString()));
                            this.errorDetails.ErrorCode = -20004;
                            this.errorDetails.ErrorMessage = MESSAGES.getFormattedMessage("error.mutex.not.acquired", MODE.WRITE.ToString());
                            this.errorDetails.ExceptionSource = className + " =>> begintransaction(writerBlock) =>> Unique ID-" + ID;
                            throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
                        }
                    }
                    catch (System.Threading.WaitHandleCannotBeOpenedException)
                    {
                        // No reader mutex exists: WRITE does not create it and goes on to the
                        // writer mutex alone, so in this case only the writer mutex is held and
                        // mutexOwnerReader keeps its earlier value.
                        try
                        {
                            // Same open, wait, retry sequence as the branch above, without a
                            // reader mutex to release on failure.
                            this.writerMutex = Mutex.OpenExisting(this.writerMutexName, MutexRights.Modify | MutexRights.Synchronize);
                            if (this.writerMutex.WaitOne(this.waitTimeInMillSecs, true))
                            {
                                this.mutexOwnerWriter = true;
                            }
                            else
                            {
                                this.writerMutex = Mutex.OpenExisting(this.writerMutexName, MutexRights.Modify | MutexRights.Synchronize);
                                if (this.writerMutex.WaitOne(this.waitTimeInMillSecs, true))
                                {
                                    this.mutexOwnerWriter = true;
                                }
                                else
                                {
                                    LOG.error(className + " =>> begintransaction(writerBlock) =>> Unique ID: - " + ID, MESSAGES.getFormattedMessage("error.mutex.not.acquired", MODE.WRITE.ToString()));
                                    this.errorDetails.ErrorCode = -20003;
                                    this.errorDetails.ErrorMessage = MESSAGES.getFormattedMessage("error.mutex.not.acquired", MODE.WRITE.ToString());
                                    this.errorDetails.ExceptionSource = className + " =>> begintransaction(writerBlock) =>> Unique ID-" + ID;
                                    throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
                                }
                            }
                        }
                        catch (System.Threading.WaitHandleCannotBeOpenedException)
                        {
                            // Neither mutex exists: only the writer mutex is created, unowned, and
                            // then waited on.
                            this.writerMutex = new Mutex(false, this.writerMutexName, out writerMutexResult);
                            if (this.writerMutex.WaitOne(this.waitTimeInMillSecs, true))
                            {
                                this.mutexOwnerWriter = true;
                            }
                            else
                            {
                                LOG.error(className + " =>> begintransaction(writerBlock) =>> Unique ID: - " + ID, MESSAGES.getFormattedMessage("error.mutex.not.acquired", MODE.WRITE.ToString()));
                                this.errorDetails.ErrorCode = -20003;
                                this.errorDetails.ErrorMessage = MESSAGES.getFormattedMessage("error.mutex.not.acquired", MODE.WRITE.ToString());
                                this.errorDetails.ExceptionSource = className + " =>> begintransaction(writerBlock) =>> Unique ID-" + ID;
                                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
                            }
                        }
                    }
                }
                catch (AbandonedMutexException)
                {
                    // Reached when a WaitOne above reported an abandoned mutex; at that moment
                    // this thread owns it. The handler releases each non-null mutex, reopens it by
                    // name through the Mutex constructor, which opens the existing one when the
                    // name is taken, and waits again, first the reader and then the writer.
                    try
                    {
                        if (this.readerMutex != null)
                        {
                            // ReleaseMutex throws ApplicationException when this thread does not
                            // own the mutex, for example when the abandoned one was the writer;
                            // the empty handler after this block swallows that so the writer step
                            // still runs.
                            this.readerMutex.ReleaseMutex();
                            this.readerMutex = new Mutex(false, this.readerMutexName, out readerMutexResult);
                            if (this.readerMutex.WaitOne(this.waitTimeInMillSecs, true))
                            {
                                this.mutexOwnerReader = true;
                            }
                            else
                            {
                                LOG.error(className + " =>> begintransaction(writerBlock) =>> Unique ID: - " + ID, MESSAGES.getFormattedMessage("error.mutex.not.acquired", MODE.READ.ToString()));
                                // A second timeout while recovering the reader mutex is reported
                                // with the same -20004 code as a first-time timeout.
                                this.errorDetails.ErrorCode = -20004;
                                this.errorDetails.ErrorMessage = MESSAGES.getFormattedMessage("error.mutex.not.acquired", MODE.WRITE.ToString());
                                this.errorDetails.ExceptionSource = className + " =>> begintransaction(writerBlock) =>> Unique ID-" + ID;
                                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
                            }
                        }
                    }
                    catch (System.ApplicationException){ }

                    try
                    {
                        // Recovery for the writer mutex; the reader mutex recovered above stays
                        // held if this wait times out and the exception below is thrown.
                        if (this.writerMutex != null)
                        {
                            this.writerMutex.ReleaseMutex();
                            this.writerMutex = new Mutex(false, this.writerMutexName, out writerMutexResult);
                            if (this.writerMutex.WaitOne(this.waitTimeInMillSecs, true))
                            {
                                this.mutexOwnerWriter = true;
                            }
                            else
                            {
                                LOG.error(className + " =>> begintransaction(writerBlock) =>> Unique ID: - " + ID, MESSAGES.getFormattedMessage("error.mutex.not.acquired", MODE.WRITE.ToString()));
                                this.errorDetails.ErrorCode = -20003;
                                this.errorDetails.ErrorMessage = MESSAGES.getFormattedMessage("error.mutex.not.acquired", MODE.WRITE.ToString());
                                this.errorDetails.ExceptionSource = className + " =>> begintransaction(writerBlock) =>> Unique ID-" + ID;
                                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
                            }
                        }
                    }
                    catch (System.ApplicationException){ }
                }
                catch (System.Exception exp)
                {
                    // Catches everything else, including the TrackingStoreAccessException thrown
                    // by the inner steps. The generic 8062 details are filled in only when
                    // ErrorCode.Equals("") holds; otherwise the details already set by the inner
                    // failure are rethrown in a new wrapper.
                    if (this.errorDetails.ErrorCode.Equals(""))
                    {
                        LOG.error(className + " =>> begintransaction(writerBlock) =>> Unique ID: - " + ID, MESSAGES.getFormattedMessage("exception.unknown.error.occurred", MODE.WRITE.ToString()), exp);
                        this.errorDetails.ErrorCode = 8062;
                        this.errorDetails.ErrorMessage = MESSAGES.getFormattedMessage("exception.unknown.error.occurred", MODE.WRITE.ToString());
                        this.errorDetails.ExceptionSource = className + " =>> begintransaction =>> Exception =>> Unique ID-" + ID;
                    }
                    throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
                }
            }
            else if (mode.Equals(MODE.READ))
            {
                try
                {
                    try
                    {
                        // READ starts with the writer mutex, opened and waited on once with no
                        // retry.
                        this.writerMutex = Mutex.OpenExisting(this.writerMutexName, MutexRights.Modify | MutexRights.Synchronize);
                        if (this.writerMutex.WaitOne(this.waitTimeInMillSecs, true))
                        {
                            this.mutexOwnerWriter = true;
                            // When the reader mutex already exists, READ only opens it and does
                            // not wait, so mutexOwnerReader is false and the reader mutex is not
                            // held; the transaction is then guarded by the writer mutex alone.
                            try { this.readerMutex = Mutex.OpenExisting(this.readerMutexName, MutexRights.Modify | MutexRights.Synchronize); this.mutexOwnerReader = false; }
                            catch (System.Threading.WaitHandleCannotBeOpenedException)
                            {
                                // When no reader mutex exists yet, it is created unowned and
                                // waited on, so in this case READ holds both mutexes.
                                this.readerMutex = new Mutex(false, this.readerMutexName, out readerMutexResult);
                                if (this.readerMutex.WaitOne(this.waitTimeInMillSecs, true))
                                {
                                    this.mutexOwnerReader = true;
                                }
                                else
                                {
                                    // The held writer mutex is released before the reader timeout
                                    // is reported, so a failed READ leaves nothing held.
                                    if (this.writerMutex != null && this.mutexOwnerWriter)
                                    {
                                        this.writerMutex.ReleaseMutex();
                                    }
                                    LOG.error(className + " =>> begintransaction(writerBlock) =>> Unique ID: - " + ID, MESSAGES.getFormattedMessage("error.mutex.not.acquired", MODE.READ.ToString()));
                                    this.errorDetails.ErrorCode = -20004;
                                    this.errorDetails.ErrorMessage = MESSAGES.getFormattedMessage("error.mutex.not.acquired", MODE.WRITE.ToString());
                                    this.errorDetails.ExceptionSource = className + " =>> begintransaction(readerBlock) =>> Unique ID-" + ID;
                                    throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
                                }
                            }
                        }
                        else
                        {
                            // The writer wait timed out; nothing has been acquired, so the failure
                            // is reported with -20003 and no release is needed.
                            LOG.error(className + " =>> begintransaction(writerBlock) =>> Unique ID: - " + ID, MESSAGES.getFormattedMessage("error.mutex.not.acquired", MODE.WRITE.ToString()));
                            this.errorDetails.ErrorCode = -20003;
                            this.errorDetails.ErrorMessage = MESSAGES.getFormattedMessage("error.mutex.not.acquired", MODE.WRITE.ToString());
                            this.errorDetails.ExceptionSource = className + " =>> begintransaction(readerBlock) =>> Unique ID-" + ID;
                            throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
                        }
                    }
                    catch (System.Threading.WaitHandleCannotBeOpenedException)
                    {
                        // No writer mutex exists: READ does not create it and only makes sure the
                        // reader mutex exists. If the reader mutex is found, READ holds no mutex
                        // at all; only when it has to be created is it waited on and held.
                        try { this.readerMutex = Mutex.OpenExisting(this.readerMutexName, MutexRights.Modify | MutexRights.Synchronize); this.mutexOwnerReader = false; }
                        catch (System.Threading.WaitHandleCannotBeOpenedException)
                        {
                            this.readerMutex = new Mutex(false, this.readerMutexName, out readerMutexResult);
                            if (this.readerMutex.WaitOne(this.waitTimeInMillSecs, true))
                            {
                                this.mutexOwnerReader = true;
                            }
                            else
                            {
                                LOG.error(className + " =>> begintransaction(writerBlock) =>> Unique ID: - " + ID, MESSAGES.getFormattedMessage("error.mutex.not.acquired", MODE.READ.ToString()));
                                this.errorDetails.ErrorCode = -20004;
                                this.errorDetails.ErrorMessage = MESSAGES.getFormattedMessage("error.mutex.not.acquired", MODE.WRITE.ToString());
                                this.errorDetails.ExceptionSource = className + " =>> begintransaction(readerBlock) =>> Unique ID-" + ID;
                                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
                            }
                        }
                    }
                }
                catch (AbandonedMutexException)
                {
                    // An abandoned mutex during READ is logged first, then the reader and the
                    // writer mutex are each released, reopened by name and waited on again, in
                    // that order.
                    LOG.error(className + " =>> begintransaction(readerBlock) =>> Unique ID: - " + ID, MESSAGES.getFormattedMessage("error.closed.mutex.forcefully", MODE.READ.ToString()));
                    try
                    {
                        if (this.readerMutex != null)
                        {
                            // The reader mutex is released whenever the handle is non-null,
                            // including when it was only opened without a wait; ReleaseMutex on an
                            // unowned mutex throws ApplicationException, which the handler after
                            // this block turns into a TrackingStoreAccessException instead of
                            // swallowing it as the WRITE path does.
                            this.readerMutex.ReleaseMutex();
                            this.readerMutex = new Mutex(false, this.readerMutexName, out readerMutexResult);
                            if (this.readerMutex.WaitOne(this.waitTimeInMillSecs, true))
                            {
                                this.mutexOwnerReader = true;
                            }
                            else
                            {
                                LOG.error(className + " =>> begintransaction(writerBlock) =>> Unique ID: - " + ID, MESSAGES.getFormattedMessage("error.mutex.not.acquired", MODE.READ.ToString()));
                                this.errorDetails.ErrorCode = -20004;
                                this.errorDetails.ErrorMessage = MESSAGES.getFormattedMessage("error.mutex.not.acquired", MODE.WRITE.ToString());
                                this.errorDetails.ExceptionSource = className + " =>> begintransaction(readerBlock) =>> Unique ID-" + ID;
                                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
                            }
                        }
                    }
                    catch (System.Exception exp)
                    {
                        // Keeps details set by an earlier step and otherwise fills in the generic
                        // 8062 record before rethrowing.
                        if (this.errorDetails.ErrorCode.Equals(""))
                        {
                            LOG.error(className + " =>> begintransaction(readerBlock) =>> Unique ID: - " + ID, MESSAGES.getFormattedMessage("exception.unknown.error.occurred", MODE.READ.ToString()), exp.Message);
                            this.errorDetails.ErrorCode = 8062;
                            this.errorDetails.ErrorMessage = MESSAGES.getFormattedMessage("exception.unknown.error.occurred", MODE.READ.ToString());
                            this.errorDetails.ExceptionSource = className + " =>> begintransaction(readerBlock) =>> Unique ID-" + ID;
                        }
                        throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
                    }

                    try
                    {
                        // Writer recovery for READ; on timeout the reader mutex is released before
                        // throwing, so a failed recovery leaves this instance holding neither
                        // mutex it waited on here.
                        if (this.writerMutex != null)
                        {
                            this.writerMutex.ReleaseMutex();
                            this.writerMutex = new Mutex(false, this.writerMutexName, out writerMutexResult);
                            if (this.writerMutex.WaitOne(this.waitTimeInMillSecs, true))
                            {
                                this.mutexOwnerWriter = true;
                            }
                            else
                            {
                                if (this.readerMutex != null)
                                {
                                    this.readerMutex.ReleaseMutex();
                                }
                                LOG.error(className + " =>> begintransaction(writerBlock) =>> Unique ID: - " + ID, MESSAGES.getFormattedMessage("error.mutex.not.acquired", MODE.WRITE.ToString()));
                                this.errorDetails.ErrorCode = -20003;
                                this.errorDetails.ErrorMessage = MESSAGES.getFormattedMessage("error.mutex.not.acquired", MODE.WRITE.ToString());
                                this.errorDetails.ExceptionSource = className + " =>> begintransaction(readerBlock) =>> Unique ID-" + ID;
                                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
                            }
                        }
                    }
                    catch (System.Exception exp)
                    {
                        if (this.errorDetails.ErrorCode.Equals(""))
                        {
                            LOG.error(className + " =>> begintransaction(readerBlock) =>> Unique ID: - " + ID, MESSAGES.getFormattedMessage("exception.unknown.error.occurred", MODE.WRITE.ToString()), exp.Message);
                            this.errorDetails.ErrorCode = 8062;
                            this.errorDetails.ErrorMessage = MESSAGES.getFormattedMessage("exception.unknown.error.occurred", MODE.WRITE.ToString());
                            this.errorDetails.ExceptionSource = className + " =>> begintransaction(readerBlock) =>> Unique ID-" + ID;
                        }
                        throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
                    }
                }
                catch (System.Exception exp)
                {
                    // Catches any failure from the READ steps above, including their own
                    // TrackingStoreAccessException, and rethrows it with the existing details or
                    // the generic 8062 record.
                    if (this.errorDetails.ErrorCode.Equals(""))
                    {
                        LOG.error(className + " =>> begintransaction(writerBlock) =>> Unique ID: - " + ID, MESSAGES.getFormattedMessage("exception.unknown.error.occurred", MODE.READ.ToString()), exp);
                        this.errorDetails.ErrorCode = 8062;
                        this.errorDetails.ErrorMessage = MESSAGES.getFormattedMessage("exception.unknown.error.occurred", MODE.READ.ToString());
                        this.errorDetails.ExceptionSource = className + " =>> bulkreaderBlock =>> Exception =>> Unique ID-" + ID;
                    }
                    throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
                }
            }
        }

        /// <summary>
        /// releases the lock for read and write after the end of process
        /// </summary>
        public void endTransaction()
        {
            // The reader and the writer mutex are released in separate try blocks, so a failure
            // releasing the reader mutex does not stop the writer mutex from being released.
            try
            {
                // Only a mutex this instance recorded as owned is released; a READ that merely
                // opened the reader mutex leaves mutexOwnerReader false and skips this step.
                if (this.readerMutex != null && this.mutexOwnerReader)
                {
                    this.readerMutex.ReleaseMutex();
                    this.mutexOwnerReader = false;
                }
            }
            catch (ApplicationException exp)
            {
                // ReleaseMutex throws ApplicationException when the calling thread does not own
                // the mutex, for example when endTransaction runs on a different thread from
                // beginTransaction; the handle is then closed instead and the owner flag cleared.
                LOG.error(className + " =>> endTransaction()", MESSAGES.getMessage("error.reader.mutex.release.failed"), exp);
                try
                {
                    if (!this.readerMutex.SafeWaitHandle.IsInvalid)
                    {
                        // As the SafeWaitHandle is not IsInValid does not mean it is not valid. It coud be the SafeHandle is closed.. Let us double confirm
                        if (!this.readerMutex.SafeWaitHandle.IsClosed)
                        {
                            if (this.readerMutex != null)
                            {
                                this.readerMutex.Close();
                                this.mutexOwnerReader = false;
                            }
                        }
                    }
                }
                catch (System.Exception e)
                {
                    LOG.error(className + " =>> endTransaction()", MESSAGES.getMessage("Unable to close the reader mutex."), e);
                }
            }
            try
            {
                // Same release-then-close sequence for the writer mutex; after a successful
                // endTransaction both owner flags are false, so a second endTransaction call
                // releases nothing.
                if (this.writerMutex != null && this.mutexOwnerWriter)
                {
                    this.writerMutex.ReleaseMutex();
                    this.mutexOwnerWriter = false;
                }
            }
            catch (ApplicationException exp)
            {
                LOG.error(className + " =>> endTransaction()", MESSAGES.getMessage("Unable to release the writer mutex."), exp);
                try
                {
                    if (!this.writerMutex.SafeWaitHandle.IsInvalid)
                    {
                        // As the SafeWaitHandle is not IsInValid does not mean it is not valid. It coud be the SafeHandle is closed.. Let us double confirm
                        if (!this.writerMutex.SafeWaitHandle.IsClosed)
                        {
                            if (this.writerMutex != null)
                            {
                                this.writerMutex.Close();
                                this.mutexOwnerWriter = false;
                            }
                        }
                    }
                }
                catch (System.Exception e)
                {
                    LOG.error(className + " =>> endTransaction()", MESSAGES.getMessage("Unable to close the writer mutex."), e);
                }
            }
        }


        /// <summary>
        /// get method of tracking store which recieves a key extracts the value associated with it and returns it
        /// Falls Recursively to ST in case of PST access fail due to registry key being deleted
        /// </summary>
        /// <param name="key">key in the registry</param>
        /// <exception cref="TrackingStoreAccessException"></exception>
        /// <returns>extracts the value associated with it</returns>
        public string get(string key)
        {

            // null and "" are rejected; any other key is looked up in the primary store.
            if(key != null && key != "")
            {
                // writerFlag doubles as the promote switch: on a two-path instance a value absent
                // or empty in the primary key is read from the secondary key and copied back to
                // the primary key; on a single-path instance the primary value, or null, is
                // returned as is. No mutex is taken here.
                return readerBlock(key, Storage_Block.PRIMARY_STORE, writerFlag);
            }
            else
            {
                LOG.error("get", MESSAGES.getMessage("error.specified.key.is.null"));
                // Code 5813 is set without a message, so the thrown details keep whatever
                // ErrorMessage an earlier failure left in the shared record.
                errorDetails.ErrorCode = 5813;
                errorDetails.ExceptionSource = "RegistryTrackingStore =>> get(String) =>> Else_Null_Empty_Key-get(keySet) =>> Unique ID-" + ID;
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
        }

        /// <summary>
        /// overloaded put method
        /// sets the value in the registry with the specified key
        /// Writes first into primary and later secondary
        /// </summary>
        /// <param name="key">key to be written into the registry</param>
        /// <param name="value">value to be written into the registry</param>
        /// <exception cref="TrackingStoreAccessException"></exception>
        public void put(string key, string value, bool cleanUp32)
        {
            if(key != null && key != "")
            {
                 // A null value is rejected, but an empty string is accepted and stored as the
                 // encryption of "".
                 if(value!=null)
                {
                    // The value goes to the primary key, and on a two-path instance also to the
                    // secondary key with one shared tick stamp. Example: put("a", "1") writes
                    // enc("a") = enc("1") and a stamp T to the primary key, then the same pair and
                    // the same T to the secondary key. cleanUp32 additionally mirrors the value
                    // into the fixed key opened by openRegistryKey(bool). This method takes no
                    // mutex itself.
                    writerBlock(key, value, Storage_Block.PRIMARY_STORE, secondaryWriterFlag, "", writerFlag, cleanUp32);
                }
                else
                {
                    LOG.error("put", MESSAGES.getMessage("error.specified.value.is.null"));
                    errorDetails.ErrorCode = 8063;
                    errorDetails.ErrorMessage = MESSAGES.getMessage("error.specified.value.is.null");
                    errorDetails.ExceptionSource = "RegistryTrackingStore =>> put(String,String) =>> Else_NULL_VALUE-put(key,value) =>> Unique ID-" + ID;
                    throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
                }
            }
            else
            {
                // The key error is recorded only when ErrorCode.Equals("") holds; otherwise the
                // existing details are rethrown unchanged.
                if (errorDetails.ErrorCode.Equals(""))
                {
                    LOG.error("put", MESSAGES.getMessage("error.specified.key.is.null"));
                    errorDetails.ErrorCode = 8064;
                    errorDetails.ErrorMessage = MESSAGES.getMessage("error.specified.key.is.null");
                    errorDetails.ExceptionSource = "RegistryTrackingStore =>> put(String,String) =>> Else_NULL_EMPTY_KEY-put(key,value) =>> Unique ID-" + ID;
                }
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
        }
        public void put(string key, string value)
        {
            // Two-argument form: same as put with cleanUp32 false, so the fixed mirror key is not
            // touched.
            put(key, value,false);
        }

        /// <summary>
        /// refreshAndGet - Refresh or Restore VUD Store
        /// </summary>
        /// <param name="key">RegistryKey</param>
        /// <returns>String</returns>
        public string refreshAndGet(string key)
        {
            string registryKeyValue = string.Empty;
            try
            {
                if (key != null && key != "")
                {
                    // Reads the secondary key with the promote switch off, so readerBlock neither
                    // falls back nor writes; the copy back to the primary key is done here
                    // instead.
                    registryKeyValue = readerBlock(key, Storage_Block.SECONDARY_STORE, false);
                    if (registryKeyValue != null)
                    {
                        try
                        {
                            // The write is done under the writer mutex; writerBlock is told not to
                            // copy to the secondary key, and with that copy flag false the primary
                            // tick stamp is not rewritten either, so only the value changes.
                            this.beginTransaction(MODE.WRITE);
                            writerBlock(key, registryKeyValue, Storage_Block.PRIMARY_STORE, false, "",writerFlag,false);
                        }
                        finally
                        {
                            //Release Mutex
                            try
                            {
                                // Only the writer mutex is released here; the reader mutex taken
                                // by beginTransaction(WRITE) stays held until endTransaction runs.
                                if (this.writerMutex != null && mutexOwnerWriter)
                                {
                                    this.writerMutex.ReleaseMutex();
                                    mutexOwnerWriter = false;
                                }
                            }
                            catch (ApplicationException) { }
                        }
                        // An empty string recovered from the secondary key is also copied to the
                        // primary key and returned.
                        return registryKeyValue;
                    }
                    // null means the secondary key holds no value under this name, or holds no
                    // values at all; nothing is written in that case.
                    return null;
                }
                LOG.error("put", MESSAGES.getMessage("error.specified.key.is.null"));
                errorDetails.ErrorCode = -20005;
                errorDetails.ErrorMessage = MESSAGES.getMessage("error.specified.key.is.null");
                errorDetails.ExceptionSource = "RegistryTrackingStore =>> refreshAndGet(String) =>> Else_NULL_EMPTY_Key-refreshAndGet(key) =>> Unique ID-" + ID;
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
            catch (System.Exception exp)
            {
                // Catches both the null-key TrackingStoreAccessException above and any failure
                // from the read or write; existing details are kept, otherwise code 8062 with the
                // exception message is recorded.
                if (errorDetails.ErrorCode.Equals(""))
                {
                    LOG.error("RegistryTrackingStore =>> refreshAndGet(String) =>> Unique ID: - " + ID, MESSAGES.getFormattedMessage("exception.unknown.error.occurred", "refreshAndGet", exp));
                    this.errorDetails.ErrorCode = 8062;
                    errorDetails.ErrorMessage = exp.Message;
                    errorDetails.ExceptionSource = "RegistryTrackingStore =>> refreshAndGet(String) =>> Exception =>> Unique ID-" + ID;
                }
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
        }

        /// <summary>
        /// put last modified time system tamper support
        /// </summary>
        /// <param name="value">string value</param>
        public void putLastModifiedTime(long value)
        {
            // long.ToString never returns null, so the check that follows always takes its first
            // branch.
            string str = value.ToString();
            if (str != null)
            {
                // Stores the plain decimal value, encrypted, under the timestamp name, and copies
                // it to the secondary key when secondaryWriterFlag is set. The stamp switch is
                // false because the value name is cryptoEncrypter of the same signature that
                // produced lastModifiedTimeKey, so an automatic tick stamp would overwrite the
                // value just written.
                writerBlock(lastModifiedTimeKeySHA, str, Storage_Block.PRIMARY_STORE, secondaryWriterFlag,"",false,false);
            }
            else
            {
                LOG.error("put", MESSAGES.getMessage("error.specified.value.is.null"));
                errorDetails.ErrorCode = 8063;
                errorDetails.ErrorMessage = MESSAGES.getMessage("error.specified.value.is.null");
                errorDetails.ExceptionSource = "RegistryTrackingStore =>> putLastModifiedTime(String) =>> Else_NULL_VALUE-putLastModifiedTime(value) =>> Unique ID-" + ID;
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
        }
        /// <summary>
        /// overloaded get method
        /// retrieves the values corresponding to the keys present in the specified HashSet and returns a Dictionary which maps each key to its corresponding value
        /// </summary>
        /// <param name="keySet">HashSet</param>
        /// <returns>Dictionary containing all the Key, Value pairs</returns>
        /// <exception cref="TrackingStoreAccessException"></exception>
        public IDictionary<string, string> get(HashSet<string> keySet)
        {
            // An empty set is rejected with -20006 before any entries are removed.
            if (keySet.Count >= 1)
            {
                // null and "" are removed from the caller's own set, so the caller sees it shrink;
                // example: {"", "a"} becomes {"a"}, while {""} becomes empty and is rejected with
                // 5813.
                keySet.Remove(null);
                keySet.Remove("");
                if(keySet.Count >= 1)
                {
                    // Always passes true as the promote switch, unlike get(string), which passes
                    // writerFlag; so missing or empty primary values are looked up in the
                    // secondary key even on a single-path instance.
                    return bulkreaderBlock(keySet, Storage_Block.PRIMARY_STORE, true);
                }
                else
                {
                    LOG.error("get-Bulk operations", MESSAGES.getMessage("error.hashset.contain.null.values"));
                    errorDetails.ErrorCode = 5813;
                    errorDetails.ErrorMessage = MESSAGES.getMessage("error.empty.hashset.passed");
                    errorDetails.ExceptionSource = "RegistryTrackingStore =>> get(HashSet) =>> Else_NULL_EMPTY_Set-get(keySet) =>> Unique ID-" + ID;
                    throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
                }
            }
            
            else
            {
                // Keeps details left by an earlier failure and otherwise records -20006 for the
                // empty set.
                if (errorDetails.ErrorCode.Equals(""))
                {
                    LOG.error("get-Bulk operations", MESSAGES.getMessage("error.empty.hashset.passed"));
                    errorDetails.ErrorCode = -20006;
                    errorDetails.ExceptionSource = "RegistryTrackingStore =>> get(HashSet) =>> Else_Empty_Set-get(keySet) =>> Unique ID-" + ID;
                    errorDetails.ErrorMessage = MESSAGES.getMessage("error.empty.hashset.passed");
                }
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
        }

        /// <summary>
        /// overloaded set method
        /// inserts key - value pairs present in the specified SortedDictionary into the registry
        /// Writes first into primary and later secondary
        /// </summary>
        /// <param name="keyValueCollection">the SortedDictionary containing key - value</param>
        /// <exception cref="TrackingStoreAccessException"></exception>
        public void put(IDictionary<string, string> keyValueCollection)
        {
            // An empty dictionary is rejected with -20008 before anything else is checked.
            if (keyValueCollection.Count >= 1)
            {
                // The "" key is removed from the caller's own dictionary; a Dictionary cannot hold
                // a null key, so only "" needs removing. If "" was the only entry, the call fails
                // with -20007.
                keyValueCollection.Remove("");
                if(keyValueCollection.Count >= 1)
                {
                    // Passes true for the copy switch, so every pair goes to the primary key, the
                    // primary key is stamped, and the same pairs and stamp are then written to the
                    // secondary key. Entries with null values are skipped in both stores.
                    bulkwriterBlock(keyValueCollection, Storage_Block.PRIMARY_STORE, true, "");
                }
                else
                {
                    LOG.error("put-Bulk operations", MESSAGES.getMessage("error.hashset.contain.null.values"));
                    errorDetails.ErrorCode = -20007;
                    errorDetails.ErrorMessage = MESSAGES.getMessage("error.hashset.contain.null.values");
                    errorDetails.ExceptionSource = "RegistryTrackingStore =>> put(SortedDictionary) =>> Else_Empty_Set-put(keyValueCollection) =>> Unique ID-" + ID;
                    throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
                }
            }
            else
            {
                if (errorDetails.ErrorCode.Equals(""))
                {
                    LOG.error("put-Bulk operations", MESSAGES.getMessage("error.empty.hashset.passed"));
                    errorDetails.ErrorMessage = MESSAGES.getMessage("error.empty.hashset.passed");
                    errorDetails.ErrorCode = -20008;
                    errorDetails.ExceptionSource = "RegistryTrackingStore =>> put(SortedDictionary) =>> Else_Empty_Set-put(keyValueCollection) =>> Unique ID-" + ID;
                }
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
        }

        /// <summary>
        /// refreshAndGet
        /// Reads the keys from the secondary store and restores them into the primary store
        /// </summary>
        /// <param name="keySet">HashSet</param>
        /// <returns>IDictionary</returns>
        /// <exception cref="TrackingStoreAccessException"></exception>
        public IDictionary<string, string> refreshAndGet(HashSet<string> keySet)
        {
            // Bulk counterpart of refreshAndGet(string), but this overload takes no mutex of its
            // own around its write.
            Dictionary<string, string> registryKeyValues = new Dictionary<string, string>();
            try
            {
                if(keySet.Count >= 1)
                {
                    // "" and null are removed from the caller's own set before reading, so a set
                    // holding only those fails with 5813.
                    keySet.Remove("");
                    keySet.Remove(null);
                    if(keySet.Count >= 1)
                    {
                        // Reads the secondary key with promotion off, so bulkreaderBlock returns
                        // the values without writing anything; keys absent from the secondary key
                        // map to null.
                        registryKeyValues = bulkreaderBlock(keySet, Storage_Block.SECONDARY_STORE,false);
                    }
                    else
                    {
                        LOG.error("refreshAndGet-Bulk operations", MESSAGES.getMessage("error.hashset.contain.null.values"));
                        errorDetails.ErrorCode = 5813;
                        errorDetails.ErrorMessage = MESSAGES.getMessage("error.hashset.contain.null.values");
                        errorDetails.ExceptionSource = "RegistryTrackingStore =>> refreshCollection(HashSet) =>> Else_Null_Empty_Set-refreshCollection(keySet) =>> Unique ID-" + ID;
                        throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
                    }
                  
                    // When the secondary key held no values bulkreaderBlock returns null, and
                    // reading Count on it throws NullReferenceException, which the handler below
                    // reports with the generic details.
                    if (registryKeyValues.Count >= 1)
                    {
                        // Keys whose value is null are left out of the copy, so they are not
                        // created in the primary key; the returned dictionary still contains them
                        // mapped to null.
                        if (registryKeyValues.ContainsValue(null))
                        {
                            IDictionary<string, string> insertable = new Dictionary<string, string>();
                            foreach (KeyValuePair<string, string> keyvalPair in registryKeyValues)
                            {
                                if (keyvalPair.Value != null)
                                {
                                    insertable.Add(keyvalPair.Key, keyvalPair.Value);
                                }
                            }
                            // Written to the primary key only, with the copy switch false, so
                            // neither the secondary key nor the primary tick stamp changes.
                            bulkwriterBlock(insertable, Storage_Block.PRIMARY_STORE, false,"");
                        }
                        else
                        {
                            bulkwriterBlock(registryKeyValues, Storage_Block.PRIMARY_STORE, false,"");
                        }
                    }
                    // Returns every requested key, including those that mapped to null, so callers
                    // must expect null values.
                    return registryKeyValues;
                }
                LOG.error("refreshAndGet-Bulk operations", MESSAGES.getMessage("error.empty.hashset.passed"));
                errorDetails.ErrorMessage = MESSAGES.getMessage("error.empty.hashset.passed");
                errorDetails.ErrorCode = -20006;
                errorDetails.ExceptionSource = "RegistryTrackingStore =>> refreshAndGet(HashSet) =>> Else_Empty_Set-refreshCollection(keySet) =>> Unique ID-" + ID;
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
            catch (System.Exception exp)
            {
                // Keeps existing details, otherwise records 8062 with a generic bulk refresh
                // message; the TrackingStoreAccessException thrown for an empty set above also
                // passes through here.
                if (errorDetails.ErrorCode.Equals(""))
                {
                    LOG.error("RegistryTrackingStore =>> refreshCollection(HashSet) =>> Unique ID: - " + ID, exp.Message, exp);
                    this.errorDetails.ErrorCode = 8062;
                    errorDetails.ErrorMessage = MESSAGES.getFormattedMessage("exception.unknown.error.occurred", "performing bulk refreshAndGet");
                    errorDetails.ExceptionSource = "RegistryTrackingStore =>> refreshAndGet(HashSet) =>> Exception =>> Unique ID-" + ID;
                }
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
        }

        /// <summary>
        /// for obtaining the key of VUD
        /// </summary>
        /// <returns>string</returns>
        public string getId()
        {

            // Returns the fixed "VUDStore" assigned by both constructors.
            try
            {
                return ID;
            }
            catch (System.Exception exp)
            {
               LOG.error("RegistryTrackingStore =>> getId() =>> Unique ID: - " + ID, exp.Message, exp);
               this.errorDetails.ErrorCode = 8062;
               errorDetails.ErrorMessage = MESSAGES.getFormattedMessage("exception.unknown.error.occurred","performing getId");
               errorDetails.ExceptionSource = "RegistryTrackingStore =>> getId() =>> Exception =>> Unique ID-" + ID;
               throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
        }

        /// <summary>
        /// gets last modified time 
        /// </summary>
        /// <returns>long</returns>
        public long getLastModifiedTime()
        {
            long dt;
            string strDT = string.Empty;
            try
            {
                // Reads the primary key only, with promotion off, so a stamp that exists only in
                // the secondary key yields 0 here.
                strDT = readerBlock(lastModifiedTimeKeySHA, Storage_Block.PRIMARY_STORE, false);
                if (strDT != null && strDT != "")
                {
                    // The stored text is the decimal tick count written by writerBlock or
                    // putLastModifiedTime; example: "12345" parses to 12345.
                    dt = long.Parse(strDT);
                    return dt;
                }
                // An empty or absent stamp is reported as 0.
                return 0;
            }
            catch (System.Exception exp)
            {
                // Any failure, whether a TrackingStoreAccessException from readerBlock or a
                // FormatException or OverflowException from long.Parse, is logged and also turned
                // into 0, so callers cannot tell a failed read from a missing stamp.
                LOG.error("RegistryTrackingStore =>> getLastModifiedTime() =>> Unique ID: - " + ID, MESSAGES.getMessage("error.system.format.exception"), exp);
                return 0;
            }
        }

        /// <summary>
        /// for private use only
        /// to be called only under exceptional conditions
        /// created for support of Discard Tampered tracking store event
        /// clears the VUD Main & Secondary Store completely 
        /// </summary>
        /// <returns>void</returns>
        public void clear()
        {
            // Passed as throwOnMissingSubKey, so deleting a subkey that does not exist is not an
            // error.
            bool flag = false;
            try
            {
                 // DeleteSubKey removes only a subkey without child subkeys; one with children
                 // throws InvalidOperationException, which the handler below reports as -20000.
                 Microsoft.Win32.Registry.LocalMachine.DeleteSubKey(str_primaryStoragePath, flag);
                LOG.info("clear", MESSAGES.getMessage("info.vud.primary.store.cleaned"));
                // The secondary key is deleted only after the primary key was deleted without
                // error, so a failure there leaves the secondary copy in place.
                Microsoft.Win32.Registry.LocalMachine.DeleteSubKey(str_seccondaryStoragePath, flag);
                LOG.info("clear", MESSAGES.getMessage("info.vud.secondary.store.cleaned"));
                
            }
            catch (Exception exp)
            {
                // The failure is logged only at debug level, but callers still receive a
                // TrackingStoreAccessException with code -20000 and the exception message.
                LOG.debug("deleteVUDTrackingStore", MESSAGES.getMessage("exception.vud.tracking.store.clear.exception"));
                this.errorDetails.ErrorCode = -20000;
                errorDetails.ErrorMessage = exp.Message.ToString();
                errorDetails.ExceptionSource = " RegistryCRUD =>> clear() =>> Unique ID: =>> " + ID.ToString();
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails); ;
            }
        }

        /// <summary>
        /// provides the registry key value of the item to be extracted for the specified registry key
        /// Retrieves from Secondary if Primary Fails
        /// </summary>
        /// <param name="reg_Key">registry key</param>
        /// <exception cref="TrackingStoreAccessException"></exception>
        /// <returns>registry key value</returns>
        private string readerBlock(string reg_Key, Storage_Block readerStoreType, bool primaryStoreWriterFlag)
        {
            RegistryKey rk = null;
            RegistryKey rk_secondaryStore = null;
            string encrypt_reg_keyValue = string.Empty;
            string reg_keyValue = null;
            string encr_keyName = string.Empty;

            try
            {
                // Each call opens its own read-only handle, so recursive calls for the other store
                // do not share handles with this one.
                if(readerStoreType.Equals(Storage_Block.PRIMARY_STORE))
                {
                    rk = openRegistryKey(Storage_Block.PRIMARY_STORE,false);
                }
                else
                {
                    rk = openRegistryKey(Storage_Block.SECONDARY_STORE, false);
                }
                if(rk != null)
                {
                    // An empty store key takes the else branch below; a key with at least one
                    // value is searched for the encrypted name.
                    if (rk.ValueCount >= 1)
                    {
                        // The lookup encrypts the plain key again, so it finds the value only when
                        // cryptoEncrypter turns the same key into the same name as when it was
                        // written.
                        encr_keyName = cryptoEncrypter(reg_Key);
                        // GetValue returns null when the encrypted name is absent, and calling
                        // ToString on null throws NullReferenceException; the handler below uses
                        // that as the sign that this store lacks the key.
                        encrypt_reg_keyValue = (string)rk.GetValue(encr_keyName).ToString();
                        if (encrypt_reg_keyValue.Equals(""))
                        {
                            // An empty stored value in the primary key counts as missing when
                            // promotion is on, so the secondary key is consulted; example: primary
                            // holds "" for "k", secondary holds enc("5"), result is "5", and the
                            // value is copied back to the primary key.
                            if (readerStoreType.Equals(Storage_Block.PRIMARY_STORE) && primaryStoreWriterFlag)
                            {
                                reg_keyValue = readerBlock(reg_Key, Storage_Block.SECONDARY_STORE,true);
                                if (reg_keyValue == null)
                                {
                                    // The secondary key lacked the key too, so "" is returned
                                    // instead of null.
                                    reg_keyValue = "";
                                }
                            }
                            else
                            {
                                reg_keyValue = "";
                            }
                        }
                        else if (!encrypt_reg_keyValue.Equals(""))
                        {
                            // cryptoDecrypter tries the configured mode first and the crypto
                            // handler's multifactor type second, so values written by either path
                            // can be read.
                            reg_keyValue = cryptoDecrypter(encrypt_reg_keyValue);
                            // A decrypted value equal to the exceptionCheck string is reported as
                            // "".
                            if (reg_keyValue == exceptionCheck.ToString())
                            {
                                reg_keyValue = "";
                            }
                        }
                        // A value read from the secondary key while promotion is on is copied to
                        // the primary key under the writer mutex, including an empty result, which
                        // is written as the encryption of "".
                        if(readerStoreType.Equals(Storage_Block.SECONDARY_STORE) && primaryStoreWriterFlag)
                        {
                            //moving to primary store
                            try
                            {
                                //lock + mutex
                                this.beginTransaction(MODE.WRITE);
                                // The copy flag is false, so the value is not written back to the
                                // secondary key, and with that flag false the primary tick stamp
                                // is not rewritten either.
                                writerBlock(reg_Key, reg_keyValue, Storage_Block.PRIMARY_STORE, false, "",writerFlag,false);
                            }
                            finally
                            {
                                //Release Mutex
                                try
                                {
                                    if (this.writerMutex != null && mutexOwnerWriter)
                                    {
                                        this.writerMutex.ReleaseMutex();
                                        mutexOwnerWriter = false;
                                    }
                                }
                                catch (ApplicationException) { }
                            }
                        }
                    }
                    else
                    {
                        // Empty store key: only a primary read with promotion on looks at the
                        // secondary key; every other case returns null.
                        if (primaryStoreWriterFlag)
                        {
                            if (Storage_Block.PRIMARY_STORE.ToString() == readerStoreType.ToString())
                            {
                                // If the secondary key cannot be opened, openRegistryKey throws
                                // NullReferenceException, which the handler below catches; because
                                // this call is on the primary store, it retries the secondary
                                // read, which fails the same way and returns null.
                                rk_secondaryStore = openRegistryKey(Storage_Block.SECONDARY_STORE, false);
                                if (rk_secondaryStore.ValueCount >= 1)
                                {
                                    // Recursing with promotion on reads the value from the
                                    // secondary key and copies it back to the primary key.
                                    reg_keyValue = readerBlock(reg_Key, Storage_Block.SECONDARY_STORE, true);
                                }
                            }
                        }
                    }
                }
                // Returns null when neither store had the key or the stores were empty, "" for an
                // empty or exceptionCheck value, and the decrypted text otherwise.
                return reg_keyValue;
            }
            catch (System.NullReferenceException) // falls recursively into secondary store
            {
                // Missing value name or unopenable store key: a primary read with promotion on
                // retries in the secondary key; a secondary read, or one with promotion off,
                // returns null. Example: get("k") on a two-path instance whose primary key lacks
                // "k" ends here, then reads, returns and copies back the secondary value.
                if(readerStoreType.Equals(Storage_Block.PRIMARY_STORE) && primaryStoreWriterFlag)
                {
                    return readerBlock(reg_Key, Storage_Block.SECONDARY_STORE,true);
                }
                return null;
            }
            catch (System.ObjectDisposedException exp)
            {
                LOG.error("RegistryTrackingStore =>> readerBlock() =>> Unique ID: - " + ID, MESSAGES.getFormattedMessage("exception.tracking.store.object.disposed", "reading"), exp);
                // Each handler records its own code and source but no message, so the thrown
                // details keep any ErrorMessage left in the shared record.
                errorDetails.ErrorCode = -20009;
                errorDetails.ExceptionSource = "RegistryTrackingStore =>> readerBlock =>> ObjectDisposedException =>> Unique ID-" + ID;
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
            catch (System.IO.IOException exp)
            {
                LOG.error("RegistryTrackingStore =>> readerBlock() =>> Unique ID: - " + ID, MESSAGES.getFormattedMessage("exception.tracking.store.IO.failed", "reading"), exp);
                errorDetails.ErrorCode = -20010;
                errorDetails.ExceptionSource = "RegistryTrackingStore =>> readerBlock =>> IOException =>> Unique ID-" + ID;
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
            catch (System.Security.SecurityException exp)
            {
                LOG.error("RegistryTrackingStore =>> readerBlock() =>> Unique ID: - " + ID, MESSAGES.getFormattedMessage("exception.tracking.store.security.permission", "reading"), exp);
                errorDetails.ErrorCode = 8052;
                errorDetails.ExceptionSource = "RegistryTrackingStore =>> readerBlock =>> SecurityException =>> Unique ID-" + ID;
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
            catch (System.UnauthorizedAccessException exp)
            {
                LOG.error("RegistryTrackingStore =>> readerBlock() =>> Unique ID: - " + ID, MESSAGES.getFormattedMessage("exception.tracking.store.access.permission.denied", "Read"), exp);
                errorDetails.ErrorCode = -20011;
                errorDetails.ExceptionSource = "RegistryTrackingStore =>> readerBlock =>> UnauthorizedAccessException =>> Unique ID-"+ID;
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
            catch (System.Exception exp)
            {
                // TrackingStoreAccessException thrown by the promote step or by the crypto helpers
                // lands here and is rethrown with its details when ErrorCode is already set.
                if (errorDetails.ErrorCode.Equals(""))
                {
                    LOG.error(className + " =>> readerBlock(String) =>> Unique ID: - " + ID, exp.Message, exp);
                    this.errorDetails.ErrorCode = 8062;
                    errorDetails.ErrorMessage = exp.Message;
                    errorDetails.ExceptionSource = className + " =>> readerBlock(String) =>> Exception =>> Unique ID-" + ID;
                }
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
            finally
            {
                // Closes this call's handles on every exit, including after a recursive call
                // returned or threw.
                if (rk != null)
                    rk.Close();
                if (rk_secondaryStore != null)
                {
                    rk_secondaryStore.Close();
                }
            }
        }

        /// <summary>
        /// reads the values corresponding to the keys present in the keySet and stores all the key-value pairs in a KeyValuePair then returns it
        /// in case of PST access permission issue or missing, falls recursively to ST
        /// </summary>
        /// <param name="keySet">HashSet</param>
        /// <exception cref="TrackingStoreAccessException"></exception>
        /// <returns>returns the Dictionary</returns>
        private Dictionary<string,string> bulkreaderBlock(HashSet<string> keySet, Storage_Block readerStoreType, bool primaryStoreWriterFlag)
        {
            RegistryKey rk = null;
            RegistryKey rk_secondaryStore = null;
            string encr_reg_keyValue = string.Empty;
            string reg_keyValue = string.Empty;
            string encr_keyName = string.Empty;
            string str_readerKey = string.Empty;
            Dictionary<string, string> keyValue = null;
            try
            {
                // Opens one read-only handle for the whole batch; keys that fall back to the
                // secondary store are read through readerBlock, which opens its own handles.
                if(readerStoreType.Equals(Storage_Block.PRIMARY_STORE))
                {
                    rk = openRegistryKey(Storage_Block.PRIMARY_STORE, false);
                }
                else
                {
                    rk = openRegistryKey(Storage_Block.SECONDARY_STORE, false);
                }  
                if(rk!=null)
                {
                    // A store key with no values skips the loop; see the else branch for how empty
                    // stores are handled.
                    if (rk.ValueCount >= 1)
                    {
                        keyValue = new Dictionary<string, string>();
                        // Each key is looked up on its own, and an absent name is caught inside
                        // the loop, so one missing key does not stop the rest of the batch.
                        foreach (String key in keySet)
                        {
                            str_readerKey = key;
                            try
                            {
                                
                                str_readerKey = key;
                                // Encrypts with newEncryptionOnly true, so a CryptoException in
                                // the configured mode is not retried with the crypto handler but
                                // becomes code 8061.
                                encr_keyName = cryptoEncrypter(str_readerKey,true);
                                encr_reg_keyValue = (string)rk.GetValue(encr_keyName).ToString();
                                if (encr_reg_keyValue.Equals(""))
                                {
                                    // An empty primary value counts as missing when promotion is
                                    // on and is looked up through readerBlock in the secondary
                                    // key, which also copies it back to the primary key.
                                    if (readerStoreType.Equals(Storage_Block.PRIMARY_STORE) && primaryStoreWriterFlag)
                                    {
                                        reg_keyValue = readerBlock(str_readerKey, Storage_Block.SECONDARY_STORE, true);
                                        if (reg_keyValue == null)
                                        {
                                            reg_keyValue = "";
                                        }
                                    }
                                    else
                                    {
                                        // Here encr_reg_keyValue is "", so an empty stored value
                                        // is returned as "".
                                        reg_keyValue = encr_reg_keyValue;
                                    }
                                }
                                else if (!encr_reg_keyValue.Equals(""))
                                {
                                    reg_keyValue = cryptoDecrypter(encr_reg_keyValue);
                                    if (reg_keyValue == exceptionCheck.ToString())
                                    {
                                        reg_keyValue = "";
                                    }
                                }
                                // A key already in the result dictionary would make Add throw; the
                                // input is a HashSet, so each key arrives once.
                                keyValue.Add(str_readerKey, reg_keyValue);
                            }
                            catch(System.NullReferenceException)
                            {
                                // the value doesn't exist in this store
                                if(readerStoreType.Equals(Storage_Block.PRIMARY_STORE) && primaryStoreWriterFlag)
                                {
                                    // Falls back through the single-key readerBlock with promotion
                                    // on, so each such key is copied to the primary key on its own
                                    // while the loop is still running; a key missing there too is
                                    // added with a null value.
                                    reg_keyValue = readerBlock(str_readerKey, Storage_Block.SECONDARY_STORE, true);
                                    keyValue.Add(str_readerKey, reg_keyValue);
                                }
                                else
                                {
                                    // A secondary read, or one with promotion off, records the
                                    // absent key with a null value.
                                    keyValue.Add(str_readerKey, null);
                                }
                                
                            }
                        }
                        // After a secondary read with promotion on, the whole batch is written
                        // through bulkwriterBlock with the copy switch true, so it goes to the
                        // primary key, the primary key is stamped, and the same pairs and stamp
                        // are written back to the secondary key; keys with null values are
                        // skipped. Comparing the enum names as strings gives the same result as
                        // Equals.
                        if (Storage_Block.SECONDARY_STORE.ToString() == readerStoreType.ToString() && primaryStoreWriterFlag)
                        {
                            //moving to primary store
                            try
                            {
                                this.beginTransaction(MODE.WRITE);
                                // Held under the writer mutex; only the writer mutex is released
                                // in the finally block, and the reader mutex taken by
                                // beginTransaction(WRITE) stays held until endTransaction.
                                bulkwriterBlock(keyValue, Storage_Block.PRIMARY_STORE, true,"");
                               
                            }
                            finally
                            {
                                //Release Mutex
                                try
                                {
                                    if (this.writerMutex != null && mutexOwnerWriter)
                                    {
                                        this.writerMutex.ReleaseMutex();
                                        mutexOwnerWriter = false;
                                    }
                                }
                                catch (ApplicationException) { }
                            }
                        }

                    }
                    else
                    {
                        // Empty store key: only a primary read looks at the secondary key,
                        // whatever the promote switch says.
                        if (Storage_Block.PRIMARY_STORE.ToString() == readerStoreType.ToString())
                        {
                            rk_secondaryStore = openRegistryKey(Storage_Block.SECONDARY_STORE, false);
                            // If the secondary key cannot be opened, openRegistryKey throws
                            // NullReferenceException, which this method does not catch by name, so
                            // it is reported through the generic handler with code 8062.
                            if (rk_secondaryStore.ValueCount >= 1)
                            {
                                // Recurses with promotion on, so the secondary values are read and
                                // then copied back as described above.
                                keyValue = bulkreaderBlock(keySet, Storage_Block.SECONDARY_STORE, true);
                            }
                            else
                            {
                                // both stores are empty, so all values are returned as null
                                keyValue = new Dictionary<string, string>();
                                // Both stores are empty, so every requested key maps to null.
                                foreach (String key in keySet)
                                {
                                    keyValue.Add(key, null);
                                }
                            }
                        }
                    }
                }
                // Returns null when the secondary key is read directly and holds no values, since
                // the dictionary is only created in the branches above.
                return keyValue;
            }
            catch (System.ObjectDisposedException exp)
            {
                LOG.error("RegistryTrackingStore =>> readerBlock() =>> Unique ID: - " + ID, "ObjectDisposedException Exception occured while reading registry key value.", exp);
                errorDetails.ErrorCode = 8050;
                errorDetails.ExceptionSource = "RegistryTrackingStore =>> bulkreaderBlock =>> ObjectDisposedException =>> Unique ID-" + ID;
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
            catch (System.IO.IOException exp)
            {
                LOG.error("RegistryTrackingStore =>> readerBlock() =>> Unique ID: - " + ID, "IOException Exception occured while reading registry key value.", exp);
                errorDetails.ErrorCode = 8051;
                errorDetails.ExceptionSource = "RegistryTrackingStore =>> bulkreaderBlock =>> IOException =>> Unique ID-" + ID;
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
            catch (System.Security.SecurityException exp)
            {
                LOG.error("RegistryTrackingStore =>> readerBlock() =>> Unique ID: - " + ID, "SecurityException Exception occured while reading registry key value.", exp);
                errorDetails.ErrorCode = 8052;
                errorDetails.ExceptionSource = "RegistryTrackingStore =>> bulkreaderBlock =>> SecurityException =>> Unique ID-" + ID;
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
            catch (System.UnauthorizedAccessException exp)
            {
                LOG.error("RegistryTrackingStore =>> readerBlock() =>> Unique ID: - " + ID, "UnauthorizedAccessException Exception occured while reading registry key value.", exp);
                errorDetails.ErrorCode = 8058;
                errorDetails.ExceptionSource = "RegistryTrackingStore =>> bulkreaderBlock =>> UnauthorizedAccessException =>> Unique ID-" + ID;
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
            catch (System.Exception exp)
            {
                if (errorDetails.ErrorCode.Equals(""))
                {
                    LOG.error("RegistryTrackingStore =>>  readerBlock(HashSet) =>> Unique ID: - " + ID, exp.Message, exp);
                    this.errorDetails.ErrorCode = 8062;
                    errorDetails.ErrorMessage = exp.Message;
                    errorDetails.ExceptionSource = "RegistryTrackingStore =>> bulkreaderBlock =>> Exception =>> Unique ID-" + ID;
                }
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
            finally
            {
                if (rk != null)
                    rk.Close();
                if (rk_secondaryStore != null)
                {
                    rk_secondaryStore.Close();
                }
            }
        }
              
        /// <summary>
        ///  Inserts the key-value pair in the registry -written first into primary and later secondary
        /// </summary>
        /// <param name="reg_Key">registry key</param>
        /// <param name="reg_Value">registry value</param>
        /// <exception cref="TrackingStoreAccessException"></exception>
        private void writerBlock(string reg_Key, string reg_Value, Storage_Block storageBlock, bool secondaryStoreWriterFlag, string dateTime,bool writelastModifiedTime,bool cleanUp32)
        {
            // rk is closed in the finally block; rk2 is opened only for a primary write with
            // cleanUp32.
            RegistryKey rk = null;
            RegistryKey rk2 = null;
            string encrypt_reg_value = string.Empty;
            string encrypt_reg_key = string.Empty;
            string time = string.Empty;
            try
            {
                
                if(storageBlock.Equals(Storage_Block.PRIMARY_STORE))
                {
                    rk = openRegistryKey(Storage_Block.PRIMARY_STORE,true);
                    if (cleanUp32)
                    {
                        // The parameterless overload logs and swallows its own failures and
                        // returns null, so a missing fixed key only skips the mirror write below.
                        rk2 = openRegistryKey(true);
                    }
                }
                else
                {
                    rk = openRegistryKey(Storage_Block.SECONDARY_STORE, true);
                    
                }
                if(rk!=null)
                {
                    // The name and the value are both encrypted with cryptoEncrypter, which falls
                    // back to the crypto handler when the configured mode throws CryptoException.
                    encrypt_reg_value = cryptoEncrypter(reg_Value);
                    encrypt_reg_key = cryptoEncrypter(reg_Key);
                    try
                    {
                        // SetValue with RegistryValueKind.String stores the ciphertext as a string
                        // value, replacing any existing value with the same name.
                        rk.SetValue(encrypt_reg_key, (object)encrypt_reg_value, RegistryValueKind.String);
                        if (cleanUp32)
                        {
                            if (rk2 != null)
                            {
                                // The same encrypted pair is mirrored into the fixed key; a
                                // failure here is handled like a failure of the main write, so the
                                // main value is deleted again.
                                rk2.SetValue(encrypt_reg_key, (object)encrypt_reg_value, RegistryValueKind.String);
                            }
                        }
                        
                       

                        try
                        {
                            //LastModifiedTime
                            if (writelastModifiedTime)
                            {

                                // Only the follow-up call for the secondary key passes a stamp in
                                // dateTime; the primary call always passes "".
                                if (storageBlock.Equals(Storage_Block.SECONDARY_STORE))
                                {
                                    // The secondary stamp is the ciphertext the primary call
                                    // produced, written as is, so both stores hold identical stamp
                                    // text.
                                    time = dateTime;

                                }
                                else
                                {
                                    // For the primary key the stamp is DateTime.UtcNow.Ticks as
                                    // decimal text, encrypted; getLastModifiedTime later decrypts
                                    // it and parses it with long.Parse.
                                    time = cryptoEncrypter(System.DateTime.UtcNow.Ticks.ToString());
                                }
                                // The stamp goes to the primary key only when a secondary copy
                                // will follow, and to the secondary key only on that follow-up
                                // call, which always passes false; so a primary-only write, such
                                // as a promotion, leaves the existing stamp untouched.
                                if (storageBlock.Equals(Storage_Block.PRIMARY_STORE) && secondaryStoreWriterFlag)
                                {
                                    rk.SetValue(lastModifiedTimeKey, (object)time, RegistryValueKind.String);
                                }
                                else if (storageBlock.Equals(Storage_Block.SECONDARY_STORE) && !secondaryStoreWriterFlag)
                                {
                                    rk.SetValue(lastModifiedTimeKey, (object)time, RegistryValueKind.String);
                                }
                                
                            }
                            
                            
                        }
                        catch (System.Exception)
                        {
                            // A failed stamp write removes the stamp value from this store and
                            // turns off the secondary copy for the rest of this call; only a
                            // failing delete is reported, with code -20000.
                            try
                            {
                                rk.DeleteValue(lastModifiedTimeKey);
                                secondaryStoreWriterFlag = false;
                            }
                            catch (System.Exception exp)
                            {
                                LOG.error("writerBlock", exp.Message.ToString());
                                errorDetails.ErrorMessage = exp.Message.ToString();
                                errorDetails.ErrorCode = -20000;
                                errorDetails.ExceptionSource = className + " =>> writerBlock =>> Exception-DeleteLastModifiedTime =>> Unique ID-" + ID;
                                // This TrackingStoreAccessException is raised inside the outer
                                // try, so the handler below catches it and deletes the value just
                                // written as well.
                                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
                            }
                            
                        }
                    }
                    catch (System.Exception)
                    {
                        // If the value write, the mirror write or the stamp cleanup fails, the
                        // value name is deleted and the secondary copy is skipped; when that
                        // delete succeeds the method goes on without rethrowing, so the call
                        // returns normally with the value absent from both stores.
                        try
                        {
                            rk.DeleteValue(encrypt_reg_key);
                            secondaryStoreWriterFlag = false;
                        }
                        catch (System.Exception exp)
                        {
                            // The delete failed too, so the failure is reported with code -20000
                            // and the cause's message.
                            secondaryStoreWriterFlag = false;
                            LOG.error("writerBlock", exp.Message.ToString());
                            errorDetails.ErrorMessage = exp.Message.ToString();
                            errorDetails.ErrorCode = -20000;
                            errorDetails.ExceptionSource = className + " =>> writerBlock(String,String) =>> Exception-DeleteKey =>> Unique ID-" + ID;
                            throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
                        }
                    }
                    // Example: put("a", "1") on a two-path instance first writes enc("a") =
                    // enc("1") and stamp T to the primary key, then this call writes the same pair
                    // to the secondary key, where the copy flag is false and dateTime is T, so the
                    // secondary key receives stamp T unchanged.
                    if (storageBlock.Equals(Storage_Block.PRIMARY_STORE) && secondaryStoreWriterFlag)
                    {
                        writerBlock(reg_Key, reg_Value, Storage_Block.SECONDARY_STORE, false, time, writelastModifiedTime, false);
                    }
                }
                else
                {
                    if(storageBlock.Equals(Storage_Block.PRIMARY_STORE))
                    {
                        // Codes 8056 and 8057 tell the caller which store key could not be opened
                        // for writing.
                        errorDetails.ErrorCode = 8056;
                        errorDetails.ExceptionSource = className + " =>> writerBlock(String,String) =>> Exception-DeleteLastModifiedTime =>> Unique ID-" + ID;
                        throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
                    }
                    else if(storageBlock.Equals(Storage_Block.SECONDARY_STORE))
                    {
                        errorDetails.ErrorCode = 8057;
                        errorDetails.ExceptionSource = className + " =>> writerBlock(String,String) =>> Exception-DeleteLastModifiedTime =>> Unique ID-" + ID;
                        throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
                    }
                }
            }
            catch (System.ObjectDisposedException exp)
            {
                LOG.error("RegistryTrackingStore =>> writerBlock() =>> Unique ID: - " + ID, MESSAGES.getFormattedMessage("exception.tracking.store.object.disposed", "writing"), exp);
                errorDetails.ErrorCode = -20009;
                errorDetails.ExceptionSource = "RegistryTrackingStore =>> writerBlock(String,String) =>> ObjectDisposedException =>> Unique ID-" + ID;
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
            catch (System.IO.IOException exp)
            {
                LOG.error("RegistryTrackingStore =>> writerBlock() =>> Unique ID: - " + ID, MESSAGES.getFormattedMessage("exception.tracking.store.IO.failed", "writing"), exp);
                errorDetails.ErrorCode = -20010;
                errorDetails.ExceptionSource = "RegistryTrackingStore =>> writerBlock(String,String) =>> IOException =>> Unique ID-" + ID;
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
            catch (System.Security.SecurityException exp)
            {
                LOG.error("RegistryTrackingStore =>> writerBlock() =>> Unique ID: - " + ID, MESSAGES.getFormattedMessage("exception.tracking.store.security.permission", "writing"), exp);
                errorDetails.ErrorCode = 8052;
                errorDetails.ExceptionSource = "RegistryTrackingStore =>> writerBlock(String,String) =>> SecurityException =>> Unique ID-" + ID;
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
            catch (System.ArgumentNullException exp)
            {
                LOG.error("RegistryTrackingStore =>> writerBlock() =>> Unique ID: - " + ID, MESSAGES.getFormattedMessage("exception.null.reference.object.passed", "writing"), exp);
                errorDetails.ErrorCode = -20012;
                errorDetails.ExceptionSource = "RegistryTrackingStore =>> writerBlock(String,String) =>> ArgumentNullException=>> Unique ID-" + ID;
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
            catch (System.ArgumentException exp)
            {
                LOG.error("RegistryTrackingStore =>> writerBlock() =>> Unique ID: - " + ID, MESSAGES.getMessage("exception.invalid.argument.passed"), exp);
                errorDetails.ErrorCode = -20013;
                errorDetails.ExceptionSource = "RegistryTrackingStore =>> writerBlock(String,String) =>> ArgumentException =>> Unique ID-" + ID;
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
            catch (System.UnauthorizedAccessException exp)
            {
                LOG.error("RegistryTrackingStore =>> writerBlock() =>> Unique ID: - " + ID, MESSAGES.getFormattedMessage("exception.tracking.store.access.permission.denied", "Write"), exp);
                errorDetails.ErrorCode = -20011;
                errorDetails.ExceptionSource = "RegistryTrackingStore =>> writerBlock(String,String) =>> UnauthorizedAccessException =>> Unique ID-" + ID;
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
            catch (System.Exception exp)
            {
                // Catches anything not matched above, such as the NullReferenceException
                // openRegistryKey throws for a store key it cannot open, and reports it as 8062
                // unless details are already set.
                if (errorDetails.ErrorCode.Equals(""))
                {
                    LOG.error(className + " =>> writerBlock(,) =>> Unique ID: - " + ID, exp.Message, exp);
                    this.errorDetails.ErrorCode = 8062;
                    errorDetails.ErrorMessage = exp.Message;
                    errorDetails.ExceptionSource = className + " =>> writerBlock(String,String) =>> Exception =>> Unique ID-" + ID;
                }
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
            finally
            {
                // Only rk is closed here; the recursive secondary call opens and closes its own
                // handle.
                if (rk != null)
                    rk.Close();
            }
        }


        /// <summary>
        ///  Inserts the key-value pairs in the registry -written first into primary and later secondary
        /// </summary>
        /// <param name="writerKeyValue">Dictionary</param>
        /// <exception cref="TrackingStoreAccessException"></exception>
        private void bulkwriterBlock(IDictionary<string, string> writerKeyValue, Storage_Block storageBlock, bool secondaryStoreWriterFlag, string dateTime)
        {
            RegistryKey rk = null;
            string reg_Value = string.Empty;
            string reg_Key = string.Empty;
            string time = string.Empty;
            string str_failedKey = string.Empty;
            // Holds the keys to remove when a write in the batch fails.
            IDictionary<string, string> revertable = new Dictionary<string, string>();
            try
            {
               
                if(storageBlock.Equals(Storage_Block.PRIMARY_STORE))
                {
                    rk = openRegistryKey(Storage_Block.PRIMARY_STORE,true);
                }
                else
                {
                    rk = openRegistryKey(Storage_Block.SECONDARY_STORE, true);
                }
                if(rk != null)
                {
                    try
                    {
                        // Pairs are written in the dictionary's enumeration order; the rollback
                        // below walks the same unchanged dictionary, so it sees the same order.
                        foreach (KeyValuePair<string, string> keyValuePairs in writerKeyValue)
                        {
                            // Recorded before each SetValue so that, if the write throws, the
                            // rollback knows which key's write failed.
                            str_failedKey = keyValuePairs.Key;
                            // Pairs with null values are neither written nor cleared, so an
                            // existing value under that name stays as it was.
                            if (keyValuePairs.Value!=null)
                            {
                                rk.SetValue(cryptoEncrypter(keyValuePairs.Key), (object)cryptoEncrypter(keyValuePairs.Value), RegistryValueKind.String);
                            }
                        }
                        // Unlike writerBlock there is no stamp switch: a primary write with the
                        // copy switch true always stamps the primary key, and the follow-up
                        // secondary call always stamps the secondary key with the same text.
                        try {
                            //LastModifiedTime
                            if (storageBlock.Equals(Storage_Block.SECONDARY_STORE))
                            {
                                time = dateTime;

                            }
                            else
                            {
                                time = cryptoEncrypter(System.DateTime.UtcNow.Ticks.ToString());
                            }
                            if (storageBlock.Equals(Storage_Block.PRIMARY_STORE) && secondaryStoreWriterFlag)
                            {
                                rk.SetValue(lastModifiedTimeKey, (object)time, RegistryValueKind.String);
                            }
                            else if(storageBlock.Equals(Storage_Block.SECONDARY_STORE) && !secondaryStoreWriterFlag)
                            {
                                rk.SetValue(lastModifiedTimeKey, (object)time, RegistryValueKind.String);
                            }
                        }
                        catch (System.Exception)
                        {
                            // A failed stamp write removes the stamp value and turns off the
                            // secondary copy; only a failing delete is reported, with code 8059.
                            try
                            {
                                rk.DeleteValue(lastModifiedTimeKey);
                                secondaryStoreWriterFlag = false;
                            }
                            catch (System.Exception exp)
                            {
                                LOG.error("RegistryTrackingStore =>> bulkwriterBlock() =>> Unique ID: - " + ID, "Exception occured while deleting failed registry key", exp);
                                errorDetails.ErrorCode = 8059;
                                errorDetails.ErrorMessage = "Exception occured while deleting failed registry key";
                                errorDetails.ExceptionSource = "RegistryTrackingStore =>> bulkwriterBlock =>> Exception-DeleteLastModifiedTime =>> Unique ID-" + ID;
                                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
                            }
                        }
                    }
                    catch (System.Exception)
                    {
                        // Example: pairs a, b and c with the write of b failing give str_failedKey
                        // "b" and a revert set of {a, b}; c was never written and is left alone.
                        revertable = getInsertedKeys(writerKeyValue, str_failedKey);
                        try
                        {
                            foreach (KeyValuePair<string, string> keyValuePairs in revertable)
                            {
                                // Each name is encrypted again to find the written value; the
                                // first delete that throws stops the rollback and is reported as
                                // 8059 with the copy switch turned off.
                                rk.DeleteValue(cryptoEncrypter(keyValuePairs.Key));
                            }
                        }
                        catch (System.Exception exp)
                        {
                            LOG.error("RegistryTrackingStore =>> bulkwriterBlock() =>> Unique ID: - " + ID, "Exception occured while deleting failed registry key", exp);
                            secondaryStoreWriterFlag = false;
                            errorDetails.ErrorCode = 8059;
                            errorDetails.ErrorMessage = "Exception occured while deleting failed registry key";
                            errorDetails.ExceptionSource = "RegistryTrackingStore =>> bulkwriterBlock =>> Exception-DeleteKey =>> Unique ID-" + ID;
                            throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
                        }
                    }
                    // When the rollback succeeds the method does not rethrow, and since the copy
                    // switch stays on in that path, the same batch is then attempted in the
                    // secondary key.
                    if(storageBlock.Equals(Storage_Block.PRIMARY_STORE)&& secondaryStoreWriterFlag)
                    {
                        // The stamp produced for the primary key is passed on, so both stores
                        // receive the same ciphertext.
                        bulkwriterBlock(writerKeyValue, Storage_Block.SECONDARY_STORE, false, time);
                    }
                }
                else
                {
                    // Code 8069 marks a store key that openRegistryKey returned as null.
                    errorDetails.ErrorCode = 8069;
                    errorDetails.ExceptionSource = "RegistryTrackingStore =>> bulkwriterBlock =>> RegistryKey=Null =>> Unique ID-" + ID;
                    throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
                }
            }
            catch (System.ObjectDisposedException exp)
            {
                LOG.error("RegistryTrackingStore =>> bulkwriterBlock() =>> Unique ID: - " + ID, "ObjectDisposedException Exception occured while writing registry key value collection to store.", exp);
                errorDetails.ErrorCode = 8050;
                errorDetails.ExceptionSource = "RegistryTrackingStore =>> bulkwriterBlock =>> ObjectDisposedException =>> Unique ID-" + ID;
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
            catch (System.IO.IOException exp)
            {
                LOG.error("RegistryTrackingStore =>> bulkwriterBlock() =>> Unique ID: - " + ID, "ObjectDisposedException Exception occured while writing registry key value collection to store.", exp);
                errorDetails.ErrorCode = 8051;
                errorDetails.ExceptionSource = "RegistryTrackingStore =>> bulkwriterBlock =>> IOException =>> Unique ID-" + ID;
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
            catch (System.Security.SecurityException exp)
            {
                LOG.error("RegistryTrackingStore =>> bulkwriterBlock() =>> Unique ID: - " + ID, "SecurityException Exception occured while writing registry key value collection to store.", exp);
                errorDetails.ErrorCode = 8052;
                errorDetails.ExceptionSource = "RegistryTrackingStore =>> bulkwriterBlock =>> SecurityException =>> Unique ID-" + ID;
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
            catch (System.ArgumentNullException exp)
            {
                LOG.error("RegistryTrackingStore =>> bulkwriterBlock() =>> Unique ID: - " + ID, "ArgumentNullException Exception occured while writing registry key value collection to store.", exp);
                errorDetails.ErrorCode = 8054;
                errorDetails.ExceptionSource = "RegistryTrackingStore =>> bulkwriterBlock =>> ArgumentNullException=>> Unique ID-" + ID;
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
            catch (System.ArgumentException exp)
            {
                LOG.error("RegistryTrackingStore =>> bulkwriterBlock() =>> Unique ID: - " + ID, "ArgumentException Exception occured while writing registry key value collection to store.", exp);
                errorDetails.ErrorCode = 8055;
                errorDetails.ExceptionSource = "RegistryTrackingStore =>> bulkwriterBlock =>> ArgumentException =>> Unique ID-" + ID;
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
            catch (System.UnauthorizedAccessException exp)
            {
                LOG.error("RegistryTrackingStore =>> bulkwriterBlock() =>> Unique ID: - " + ID, "UnauthorizedAccessException Exception occured while writing registry key value collection to store.", exp);
                errorDetails.ErrorCode = 8058;
                errorDetails.ExceptionSource = "RegistryTrackingStore =>> bulkwriterBlock =>> UnauthorizedAccessException =>> Unique ID-" + ID;
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
            catch (System.Exception exp)
            {
                if (errorDetails.ErrorCode.Equals(""))
                {
                    LOG.error("RegistryTrackingStore =>> bulkwriterBlock(SortedDictionary) =>> Unique ID: - " + ID, exp.Message, exp);
                    this.errorDetails.ErrorCode = 8062;
                    errorDetails.ErrorMessage = exp.Message;
                    errorDetails.ExceptionSource = "RegistryTrackingStore =>> bulkwriterBlock(SortedDictionary) =>> Exception =>> Unique ID-" + ID;
                }
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
            finally
            {
                if (rk != null)
                    rk.Close();
            }
        }

        /// <summary>
        /// Encrypts the given value
        /// </summary>
        /// <param name="value">The value to be encrypted</param>
        /// <exception cref="CryptoException"/>
        /// <returns>encrypted string</returns>
        private string safeCryptoEncrypter(string value)
        {
            string cryptedString = null;
            try
            {
                // Always uses SAFE mode regardless of encryptionMode; null input gives null.
                if (value != null)
                {
                    cryptedString = com.hp.autopassn.services.crypto.HPCrypto.encryptString(value,com.hp.autopassn.services.crypto.HPCrypto.EncryptionMode.SAFE);
                }
                else
                {
                    return null;
                }
                
            }
            catch (com.hp.autopassn.exception.crypto.CryptoException e)
            {
                string message = MESSAGES.getMessage("exception.crypto.encryption");
                LOG.error("VUDTrackingStore ==>", "Unhandled Exception occured while encrypting string", e);
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(8061, message); ;
            }
            return cryptedString;
        }
        private string cryptoEncrypter(string value)
        {
            string cryptedString = null;
            try
            {
                if(value != null)
                {
                    // Uses the configured mode; null input gives null, so writing a null name or
                    // value later fails with an argument error in SetValue.
                    cryptedString = com.hp.autopassn.services.crypto.HPCrypto.encryptString(value,encryptionMode);
                }
                else
                {
                    return null;
                }
                
            }
            catch (com.hp.autopassn.exception.crypto.CryptoException e)
            {
                // On CryptoException the value is encrypted with the crypto handler's
                // MAXIMUM_MULTIFACTOR_CRYPTOTYPE; only when that also fails is code 8061 thrown,
                // and the logged cause is the first exception.
                try
                {
                    cryptedString = AutopassCryptoHandler.getEncryptedString(AutopassCryptoHandler.CryptoType.MAXIMUM_MULTIFACTOR_CRYPTOTYPE, value);
                }
                catch (com.hp.autopassn.exception.crypto.CryptoException)
                {
                    string message = MESSAGES.getMessage("exception.crypto.encryption");
                    LOG.error("VUDTrackingStore ==>", "Unhandled Exception occured while encrypting string", e);
                    throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(8061, message); ;
                }
            }
            return cryptedString;
        }
        /// <summary>
        /// Encrypts the given value
        /// </summary>
        /// <param name="value">The value to be encrypted</param>
        /// <exception cref="CryptoException"/>
        /// <returns>encrypted string</returns>
        private string cryptoEncrypter(string value, bool newEncryptionOnly)
        {
            string cryptedString = null;
            try
            {
                if (value != null)
                {
                    // bulkreaderBlock is the only caller and passes true, so there is no fallback
                    // in that path: a CryptoException from the configured mode is reported at
                    // once.
                    if (newEncryptionOnly)
                    {
                        cryptedString = com.hp.autopassn.services.crypto.HPCrypto.encryptString(value, encryptionMode);
                    }
                    else
                    {
                        // With false, only the crypto handler's multifactor type is used, skipping
                        // the configured mode.
                        cryptedString = AutopassCryptoHandler.getEncryptedString(AutopassCryptoHandler.CryptoType.MAXIMUM_MULTIFACTOR_CRYPTOTYPE, value);
                    }
                }
                else
                {
                    return null;
                }
            }
            catch (com.hp.autopassn.exception.crypto.CryptoException e)
            {
                LOG.error(className + " =>> cryptoEncrypter()", "Crypto Exception occured while encrypting string", e);
                // Unlike the other encrypters, this overload records its failure in the shared
                // errorDetails before throwing.
                this.errorDetails.ErrorCode = 8061;
                errorDetails.ErrorMessage = "Crypto Exception occured while encrypting string";
                errorDetails.ExceptionSource = className + " =>> cryptoEncrypter =>> CryptoException =>> Unique ID-" + ID;
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
            return cryptedString;
        }

        /// <summary>
        /// Decrypts the given value
        /// </summary>
        /// <param name="value">The value to be decrypted</param>
        /// <exception cref="CryptoException"/>
        /// <returns>decrypted string</returns>
        private string cryptoDecrypter(string value)
        {
            string decryptedString = string.Empty;
            try
            {
                // null input returns "" rather than null, so readers treat it as an empty value.
                if(value != null)
                {
                    decryptedString = com.hp.autopassn.services.crypto.HPCrypto.decryptString(value, encryptionMode);
                    return decryptedString;
                }

                return decryptedString;
              }
            catch(com.hp.autopassn.exception.crypto.CryptoException e)
            {
                //Fail to V1
                try
                {
                    // On CryptoException the text is decrypted with the crypto handler's
                    // multifactor type, matching the encryption fallback in cryptoEncrypter; a
                    // second CryptoException becomes code 8075.
                    decryptedString = AutopassCryptoHandler.getDecryptedString(AutopassCryptoHandler.CryptoType.MAXIMUM_MULTIFACTOR_CRYPTOTYPE, value);
                }
                catch (com.hp.autopassn.exception.crypto.CryptoException)
                {
                    string message = MESSAGES.getMessage("exception.crypto.decryption");
                    LOG.error(" VUDTrackingStore ==>", "Unhandled Exception occured while decrypting String", e);
                    throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(8075, message);
                }
                return decryptedString;
            }
            catch (System.Exception)
            {
                // Any other exception from the configured-mode decryption is also reported as
                // 8075. A TrackingStoreAccessException thrown in the CryptoException handler above
                // is not caught here, because a catch clause does not handle exceptions raised by
                // a sibling catch clause.
                string message = MESSAGES.getMessage("exception.crypto.decryption");
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(8075, message);
            }
        }

        /// <summary>
        /// Decrypts the given value
        /// </summary>
        /// <param name="value">The value to be decrypted</param>
        /// <exception cref="CryptoException"/>
        /// <returns>decrypted string</returns>
        private string safeCryptoDecrypter(string value)
        {
            string decryptedString = null;
            try
            {
                if (value != null)
                {
                    // SAFE mode only, with no fallback; null input gives null.
                    decryptedString = com.hp.autopassn.services.crypto.HPCrypto.decryptString(value, com.hp.autopassn.services.crypto.HPCrypto.EncryptionMode.SAFE);
                    return decryptedString;
                }
                return null;

            }
             
            catch(com.hp.autopassn.exception.crypto.CryptoException e)
            {
                string message = MESSAGES.getMessage("exception.crypto.decryption");
                LOG.error(" VUDTrackingStore ==>", "Unhandled Exception occured while decrypting String", e);
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(8075, message);
            }
        }

        /// <summary>
        /// gets inserted keys in case of an selective insert error in the registry
        /// Returns of rollback
        /// </summary>
        /// <param name="sdict">SortedDictionary - items to be inserted</param>
        /// <param name="compKey">key value to be compared</param>
        /// <returns>SortedDictionary containing the same keys as sdict with their value as ""</returns>
        /// <exception cref="TrackingStoreAccessException"></exception>
        private IDictionary<string,string> getInsertedKeys(IDictionary<string, string> sdict, string compKey)
        {
            // Every collected key is given the value "", since the rollback only needs the names.
            IDictionary<string, string> insertedKeys = new Dictionary<string, string>();
            try
            {
                // Collects keys in enumeration order up to and including the one whose write
                // failed; example: a, b, c with compKey "b" gives {a, b}.
                foreach (var pair in sdict)
                {
                    insertedKeys.Add(pair.Key, "");
                    // The key whose write failed is included, so the rollback also tries to delete
                    // its name.
                    if (pair.Key == compKey)
                    {
                        return insertedKeys;
                    }
                }
            }
            catch (System.ArgumentNullException exp)
            {
                LOG.error("RegistryTrackingStore =>> getInsertedKeys() =>> Unique ID: - " + ID, "ArgumentNullException  occured while reading failed Inserted Keys.", exp);
                errorDetails.ErrorCode = 8054;
                errorDetails.ErrorMessage = "ArgumentNullException  occured while reading failed Inserted Keys.";
                errorDetails.ExceptionSource = "RegistryTrackingStore =>> getInsertedKeys =>> ArgumentNullException =>> Unique ID-" + ID;
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
            catch (System.ArgumentException exp)
            {
                LOG.error("RegistryTrackingStore =>> getInsertedKeys() =>> Unique ID: - " + ID, "ArgumentException  occured while reading failed Inserted Keys.", exp);
                errorDetails.ErrorCode = 8055;
                errorDetails.ErrorMessage = "ArgumentException  occured while reading failed Inserted Keys.";
                errorDetails.ExceptionSource = "RegistryTrackingStore =>> getInsertedKeys =>> ArgumentException =>> Unique ID-" + ID;
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
            // compKey matched no key, so every key of the batch is returned.
            return insertedKeys;
        }
        /// <summary>
        /// Opens Registry key - common code to be used by getter and setter methods
        /// </summary>
        /// <param name="writable">write permission is set to true, read permission only is set to false</param>
        /// <returns>RegistryKey</returns>
        private RegistryKey openRegistryKey(bool writable)
        {
            RegistryKey reg_key = null;
            try
            {
                // Opens a fixed subkey of LocalMachine under the Wow6432Node branch, used only by
                // writerBlock when cleanUp32 is set. OpenSubKey returns null when the subkey does
                // not exist, which is only logged here.
                reg_key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Wow6432Node\\Velvito-Calmelix\\HPOvLIC\\ccb0889197a159684d33ecc970d7b57593004781 ", writable);
                if (reg_key == null)
                {
                    LOG.info("openRegistryKey", MESSAGES.getFormattedMessage("clock.tamper.key.dosent.exist", "SOFTWARE\\Wow6432Node\\Velvito-Calmelix\\HPOvLIC\\ccb0889197a159684d33ecc970d7b57593004781 "));
                }
                else
                {
                    LOG.info("openRegistryKey", MESSAGES.getFormattedMessage("open.clock.tamper.reg.key", reg_key.Name));
                }
            }
            catch (System.ObjectDisposedException exp)
            {
                LOG.error(className + " =>> openRegistryKey() =>> Unique ID: - " + ID, "ObjectDisposedException  occured while opening tracking store RegistryKey.", exp);
            }
            catch (System.IO.IOException exp)
            {
                LOG.error(className + " =>> openRegistryKey() =>> Unique ID: - " + ID, "ArgumentException  occured while opening tracking store RegistryKey.", exp);
            }
            catch (System.Security.SecurityException exp)
            {
                if (writable)
                {
                    LOG.error(className + " =>> openRegistryKey() =>> Unique ID: - " + ID, "SecurityException occured while opening tracking store RegistryKey.", exp);
                }
                else
                {
                    LOG.error(className + " =>> openRegistryKey() =>> Unique ID: - " + ID, "SecurityException occured  while opening tracking store RegistryKey.", exp);
                }
            }
            catch (System.ArgumentNullException exp)
            {
                LOG.error(className + " =>> openRegistryKey() =>> Unique ID: - " + ID, "ArgumentNullException occured while opening tracking storeRegistryKey..", exp);
            }  
            catch (System.Exception exp)
            {
                LOG.error(className + " =>> openRegistryKey() =>> Unique ID: - " + ID, "Exception occured while opening tracking store RegistryKey.",exp);
            }
            // Every exception is logged and swallowed, so callers get null both when the key is
            // missing and when opening it failed.
            return reg_key;

        }

        /// <summary>
        /// Opens Registry key - common code to be used by getter and setter methods
        /// </summary>
        /// <param name="writable">write permission is set to true, read permission only is set to false</param>
        /// <exception cref="TrackingStoreAccessException"></exception>
        /// <returns>RegistryKey</returns>
        private RegistryKey openRegistryKey(Storage_Block readerStoreType, bool writable)
        {
            RegistryKey reg_key = null;
            try
            {
                if (readerStoreType.Equals(Storage_Block.PRIMARY_STORE))
                {
                    // The first attempt uses the path given to the constructor.
                    reg_key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(str_primaryStoragePath, writable);
                    if (reg_key == null)
                    {
                        // When that path does not open, the model is rebuilt and whatever
                        // StoragePath it reports is tried once more.
                        this.primaryStoreModel = new RegistryTrackingStoreModel(str_primaryStoragePath, 0);
                        reg_key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(this.primaryStoreModel.StoragePath, writable);
                    }
                }
                else
                {
                    // Same two attempts for the secondary key; on a single-path instance the
                    // secondary path is empty.
                    reg_key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(str_seccondaryStoragePath, writable);
                    if (reg_key == null)
                    {
                        this.secondaryStoreModel = new RegistryTrackingStoreModel(str_seccondaryStoragePath, 1);
                        reg_key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(this.secondaryStoreModel.StoragePath, writable);
                    }
                }
                // If both attempts returned null, reading reg_key.Name throws
                // NullReferenceException, which no handler here catches; readerBlock turns it into
                // a fallback to the secondary store, while the writers report it through their
                // generic 8062 handler.
                LOG.info("openRegistryKey", MESSAGES.getFormattedMessage("open.clock.tamper.reg.key", reg_key.Name));
                return reg_key;
            }
            catch (System.ObjectDisposedException exp)
            {
                LOG.error(className + " =>> openRegistryKey() =>> Unique ID: - " + ID, "ObjectDisposedException  occured while opening tracking store RegistryKey.", exp);
                errorDetails.ErrorCode = 8050;
                errorDetails.ExceptionSource = className + " =>> openRegistryKey =>> ObjectDisposedException =>> Unique ID-" + ID;
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
            catch (System.IO.IOException exp)
            {
                LOG.error(className + " =>> openRegistryKey() =>> Unique ID: - " + ID, "ArgumentException  occured while opening tracking store RegistryKey.", exp);
                errorDetails.ErrorCode = 8051;
                errorDetails.ExceptionSource = className + " =>> openRegistryKey =>> IOException =>> Unique ID-" + ID;
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
            catch (System.Security.SecurityException exp)
            {
                // Codes separate a denied writable open (8052) from a denied read-only open
                // (8053).
                if (writable)
                {
                    errorDetails.ErrorCode = 8052;
                    LOG.error(className + " =>> openRegistryKey() =>> Unique ID: - " + ID, "SecurityException occured while opening tracking store RegistryKey.", exp);
                }
                else
                {
                    errorDetails.ErrorCode = 8053;
                    LOG.error(className + " =>> openRegistryKey() =>> Unique ID: - " + ID, "SecurityException occured  while opening tracking store RegistryKey.", exp);
                }
                errorDetails.ExceptionSource = className + " =>> openRegistryKey =>> SecurityException =>> Unique ID-" + ID;
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
            catch (System.ArgumentNullException exp)
            {
                LOG.error(className + " =>> openRegistryKey() =>> Unique ID: - " + ID, "ArgumentNullException occured while opening tracking storeRegistryKey..", exp);
                errorDetails.ErrorCode = 8054;
                errorDetails.ExceptionSource = className + " =>> openRegistryKey =>> ArgumentNullException=>> Unique ID-" + ID;
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
            catch (System.ArgumentException exp)
            {
                LOG.error(className + " =>> openRegistryKey() =>> Unique ID: - " + ID, "ArgumentException occured while opening tracking store RegistryKey.", exp);
                errorDetails.ErrorCode = 8055;
                errorDetails.ExceptionSource = className + " =>> openRegistryKey =>> ArgumentException =>> Unique ID-" + ID;
                throw new com.hp.autopassn.exception.core.TrackingStoreAccessException(errorDetails);
            }
        }
        /// <summary>
        /// Selects the store key; methods compare it with Equals or by its name through ToString,
        /// which give the same result.
        /// </summary>
        private enum Storage_Block { PRIMARY_STORE, SECONDARY_STORE};
    }
}
