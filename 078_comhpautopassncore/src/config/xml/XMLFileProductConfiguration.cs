/*
 * Stores a product configuration set in one XML file and serves it from a cache. The constructor
 * only prepares a FileInfo and an XmlSerializer; the file is touched first by
 * getProductConfigurations or setProductConfigurations. A read reloads and validates the file only
 * when nothing is cached or the file's last write time is newer than the recorded one, and
 * otherwise returns the cached set. A write serializes the whole set, replaces the file, then
 * updates the cache and the recorded time. Both paths take a ReaderWriterLockSlim from a static
 * map, so every instance built with the same file name string in the process shares one lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using System.Threading;

using com.hp.autopassn.common.message;
using com.hp.autopassn.exception.config.xml;
using com.hp.autopassn.services.logger;

namespace com.hp.autopassn.core.config.xml
{
    /// <summary>
    /// Keeps a product configuration in one XML file: reads are cached and reloaded when the file's
    /// last write time moves past the recorded one, and reads and writes go through a read/write
    /// lock shared by every instance naming the same file path.
    /// </summary>
    public class XMLFileProductConfiguration : XMLProductConfiguration
    {
        private static String PACKAGE = null;
        private static String CLASS = null;
        private static MessageImpl MESSAGES = null;
        private static Logger LOG = null;

        /// <summary>
        /// Resolves the message source by this class's namespace and the logger by its full class
        /// name, once per process; every message key used below is looked up in that source.
        /// </summary>
        static XMLFileProductConfiguration()
        {
            CLASS = typeof(XMLFileProductConfiguration).FullName;
            PACKAGE = typeof(XMLFileProductConfiguration).Namespace;
            MESSAGES = MessageFactory.getMessageSource(PACKAGE);

            LOG = Logger.getLogger(CLASS);
        }


        /// <summary>
        /// Holds one lock per file name string for the whole process. The key is the constructor
        /// argument exactly as given, not a normalized path, so two instances share a lock only
        /// when their strings match. Entries are never removed, so each distinct name keeps its
        /// lock for the life of the process.
        /// </summary>
        private static Dictionary<String, ReaderWriterLockSlim> lockMap = new Dictionary<String, ReaderWriterLockSlim>();
        /// <summary>
        /// Guards lockMap, because Dictionary does not support a concurrent lookup and add.
        /// </summary>
        private static Object lockObject = new Object();


        private String xmlProductConfigFileName;
        private FileInfo xmlProductConfigFile = null;
        private XmlSerializer xmlSerializer = null;
        /// <summary>
        /// Holds the last deserialized set, which is returned while the file's write time is not
        /// newer than configFileLastModifiedTime.
        /// </summary>
        private productConfigurations productConfigurations = null;
        /// <summary>
        /// Holds the UTC ticks of the file's write time at the last load or write. It is 0 until
        /// then, so any existing file counts as newer on the first read.
        /// </summary>
        private long configFileLastModifiedTime = 0;

        /// <summary>
        /// Building a FileInfo does not check that the file exists, so a missing file is not an
        /// error here; it only shows up later as a null result from getProductConfigurations.
        /// </summary>
        public XMLFileProductConfiguration(String argXMLProductConfigFileName)
        {

            xmlProductConfigFileName = argXMLProductConfigFileName;
            productConfigurations = null;
            configFileLastModifiedTime = 0;

            try
            {
                // FileInfo rejects a null, empty or malformed path. Such a failure is rethrown as
                // a plain Exception, not as the configuration exception type used elsewhere in
                // this class.
                xmlProductConfigFile = new FileInfo(argXMLProductConfigFileName);
            }
            catch (Exception e)
            {
                String aErrorMessage = MESSAGES.getFormattedMessage("exception.config.xml.product.configuration.not.a.file", CLASS, e.Message);
                LOG.error("XMLFileProductConfiguration()", aErrorMessage);
                throw new Exception(aErrorMessage);
            }

            try
            {
                // XmlSerializer builds its mapping for productConfigurations here, so a type that
                // cannot be mapped fails at construction rather than on the first read or write.
                xmlSerializer = new XmlSerializer(typeof(productConfigurations));

            }
            catch (Exception e)
            {
                String aErrorMessage = MESSAGES.getFormattedMessage("exception.config.xml.product.configuration.file.XmlSerializer.instance.creation", CLASS, e.Message);
                LOG.error("XMLFileProductConfiguration()", aErrorMessage);
                throw new XMLProductConfigurationException(XMLProductConfigurationException.XML_FILE_XML_SERIALIZER_CREATION_ERROR, aErrorMessage);
            }
        }

        /// <summary>
        /// Returns null when the file does not exist. Returns the cached set when the file has not
        /// been written since the last load. Otherwise it returns a freshly deserialized and
        /// validated set. Every failure reaches the caller as an XMLProductConfigurationException.
        /// </summary>
        public productConfigurations getProductConfigurations()
        {
            String aMessage = null;

            try
            {

                // FileInfo caches Exists and the timestamps from its first query; Refresh makes
                // this call see the current state of the disk.
                xmlProductConfigFile.Refresh();

                if (!xmlProductConfigFile.Exists)
                {
                    return null;
                }
                else if (Directory.Exists(xmlProductConfigFileName))
                {
                    aMessage = MESSAGES.getFormattedMessage("exception.config.xml.product.configuration.not.a.file", xmlProductConfigFile.FullName);
                    LOG.error("XMLFileProductConfiguration.getProductConfigurations()", aMessage);
                    throw new XMLProductConfigurationException(XMLProductConfigurationException.XML_FILE_NOT_VALID_FILE, aMessage);
                }
                else
                {

                    // Compares last write time, and so does the stored value.
                    if (productConfigurations == null || xmlProductConfigFile.LastWriteTimeUtc.Ticks > configFileLastModifiedTime)
                    {


                        FileStream myFileStream = null;
                        ReaderWriterLockSlim myLock = null;
                        
                        try
                        {
                            // The lock is taken only on the reload path; a cache hit returns
                            // without locking.
                            myLock = acquireFileReadWriteLock();
                            // After 5 seconds without the read lock the load gives up and the
                            // lock is not released in finally, since it is not held.
                            if (!myLock.TryEnterReadLock(5000))
                            {
                                myLock = null;
                                throw new TimeoutException();
                            }
                            // This FileStream constructor opens the file with FileShare.Read, so
                            // other readers can open it at the same time while an open for writing
                            // is refused.
                            myFileStream = new FileStream(xmlProductConfigFileName, FileMode.Open, FileAccess.Read);
                            if (!myFileStream.CanRead)
                            {
                                aMessage = MESSAGES.getFormattedMessage("exception.config.xml.product.configuration.not.a.file", xmlProductConfigFile.FullName);
                                LOG.error("XMLFileProductConfiguration.getProductConfigurations()", aMessage);
                                throw new XMLProductConfigurationException(XMLProductConfigurationException.XML_FILE_NOT_VALID_FILE, aMessage);
                            }

                            // The field is assigned before validation. If
                            // processProductConfigurations then throws, configFileLastModifiedTime
                            // keeps its old value, so the next call still sees the file as newer
                            // and loads it again.
                            productConfigurations = (productConfigurations)xmlSerializer.Deserialize(myFileStream);

                            processProductConfigurations(productConfigurations);

                        }
                        catch (XMLProductConfigurationException xe)
                        {
                            throw xe;
                        }
                        catch (Exception e)
                        {
                            // Covers the lock timeout, failures to open the file and
                            // XmlSerializer's InvalidOperationException on malformed XML. All of
                            // them are reported as an unmarshalling error that carries the
                            // underlying message.
                            aMessage = MESSAGES.getFormattedMessage("exception.config.xml.product.configuration.file.unmarshalling", xmlProductConfigFile.FullName, e.Message);
                            LOG.error("XMLFileProductConfiguration.getProductConfigurations()", aMessage);
                            throw new XMLProductConfigurationException(XMLProductConfigurationException.XML_FILE_XML_SERIALIZER_UNMARSHALLING_ERROR, aMessage);
                        }
                        finally
                        {
                            if (myLock != null)
                            {
                                try
                                {
                                     myLock.ExitReadLock();
                                }
                                catch (Exception e)
                                {
                                    aMessage = MESSAGES.getFormattedMessage("exception.config.xml.product.configuration.file.unmarshalling", xmlProductConfigFile.FullName, e.Message);
                                    LOG.error("XMLFileProductConfiguration.getProductConfigurations()", aMessage);
                                    throw new XMLProductConfigurationException(XMLProductConfigurationException.XML_FILE_XML_SERIALIZER_UNMARSHALLING_ERROR, aMessage);
                                }
                            }
                            try
                            {
                                // A failure to close is only logged, so it does not replace the
                                // outcome of the load.
                                if (myFileStream != null) myFileStream.Close();
                            }
                            catch (Exception e)
                            {
                                aMessage = MESSAGES.getFormattedMessage("exception.config.xml.product.configuration.file.unmarshalling", xmlProductConfigFile.FullName, e.Message);
                                LOG.error("XMLFileProductConfiguration.getProductConfigurations()", aMessage);
                            }
                        }
                        // Reached only when the load and the validation both succeeded. Example: a
                        // file last written at 100 ticks is loaded and 100 is stored; later calls
                        // reload only once the write time exceeds 100.
                        configFileLastModifiedTime = xmlProductConfigFile.LastWriteTimeUtc.Ticks;
                    }
                }
            }
            catch (XMLProductConfigurationException xe)
            {
                throw xe;
            }
            catch (Exception e)
            {
                // Anything else, such as an I/O error from Refresh, is wrapped with the
                // not-a-valid-file code.
                throw new XMLProductConfigurationException(XMLProductConfigurationException.XML_FILE_NOT_VALID_FILE, e.Message);
            }

            return productConfigurations;
        }

        /// <summary>
        /// Rejects a null set, a null entry array or an empty array with the empty-file code. A set
        /// with at least one entry passes unchanged, so callers of getProductConfigurations can
        /// index its first entry.
        /// </summary>
        private void processProductConfigurations(productConfigurations prodConfs)
        {
            if (
                prodConfs == null
                || prodConfs.productConfiguration == null
                || (
                    prodConfs.productConfiguration != null
                    && prodConfs.productConfiguration.Count() == 0)
                )
            {
                String aMessage = MESSAGES.getFormattedMessage("exception.config.xml.product.configuration.file.no.config.data", xmlProductConfigFile.FullName);
                LOG.error("XMLFileProductConfiguration.processProductConfigurations()", aMessage);
                throw new XMLProductConfigurationException(XMLProductConfigurationException.XML_FILE_EMPTY, aMessage);
            }
            else if (prodConfs != null
                     && prodConfs.productConfiguration != null)
            {
                prodConfs = null;
            }
        }

        /// <summary>
        /// Replaces the whole file: FileMode.Create truncates an existing file or creates a new
        /// one. The cache is updated only after the write succeeds.
        /// </summary>
        public void setProductConfigurations(productConfigurations argProductConfigurations)
        {
            String aMessage = null;
            FileStream myFileStream = null;

            ReaderWriterLockSlim myLock = null;

            try
            {
                myLock = acquireFileReadWriteLock();
                // Waits with no timeout, unlike the five-second attempt on the read path. While
                // the write lock is held, no reader or writer using the shared lock for this name
                // can proceed.
                myLock.EnterWriteLock();

                // Serializing into memory first means a serializer failure happens before
                // FileMode.Create truncates the file, so the previous contents stay in place.
                MemoryStream myBuffer = new MemoryStream();
                xmlSerializer.Serialize(myBuffer, argProductConfigurations);
                myFileStream = new FileStream(xmlProductConfigFileName, FileMode.Create, FileAccess.ReadWrite);
                myBuffer.WriteTo(myFileStream);

            }
            catch (System.IO.FileNotFoundException he)
            {
                // Only FileNotFoundException maps to the creation-error code. Other I/O failures,
                // such as DirectoryNotFoundException, fall through to the marshalling code below.
                aMessage = MESSAGES.getFormattedMessage("exception.config.xml.product.configuration.file.creation", xmlProductConfigFile.FullName, he.Message);
                LOG.error("XMLFileProductConfiguration.setProductConfigurations(...)", aMessage);
                throw new XMLProductConfigurationException(XMLProductConfigurationException.XML_FILE_CREATION_ERROR, aMessage);
            }
            catch (Exception e)
            {
                aMessage = MESSAGES.getFormattedMessage("exception.config.xml.product.configuration.file.marshalling", xmlProductConfigFile.FullName, e.Message);
                LOG.error("XMLFileProductConfiguration.setProductConfigurations(...)", aMessage);
                throw new XMLProductConfigurationException(XMLProductConfigurationException.XML_FILE_XML_SERIALIZER_MARSHALLING_ERROR, aMessage);
            }
            finally
            {
                try
                {
                    // The stream is closed before the write lock is released, so a reader that
                    // enters afterwards sees the complete file.
                    if (myFileStream != null) myFileStream.Close();
                }
                catch (Exception e)
                {
                    aMessage = MESSAGES.getFormattedMessage("exception.config.xml.product.configuration.file.marshalling", xmlProductConfigFile.FullName, e.Message);
                    LOG.error("XMLFileProductConfiguration.setProductConfigurations(...)", aMessage);
                }
                if (myLock != null)
                {
                    try
                    {
                         myLock.ExitWriteLock();
                    }
                    catch (Exception e)
                    {
                        aMessage = MESSAGES.getFormattedMessage("exception.config.xml.product.configuration.file.marshalling", xmlProductConfigFile.FullName, e.Message);
                        LOG.error("XMLFileProductConfiguration.setProductConfigurations(...)", aMessage);
                        throw new XMLProductConfigurationException(XMLProductConfigurationException.XML_FILE_XML_SERIALIZER_MARSHALLING_ERROR, aMessage);
                    }
                }
            }
            // Stores the write time after the write, so the next get does not reload the data
            // just written unless the file is changed again.
            productConfigurations = argProductConfigurations;
            configFileLastModifiedTime = xmlProductConfigFile.LastWriteTimeUtc.Ticks;
        }

        private ReaderWriterLockSlim acquireFileReadWriteLock()
        {
            ReaderWriterLockSlim aLock = null;

            // The lookup and the insert both run under lockObject, so concurrent first callers for
            // the same name end up with one shared lock.
            lock (lockObject)
            {
                lockMap.TryGetValue(xmlProductConfigFileName, out aLock);
                if (aLock == null)
                {
                    aLock = new ReaderWriterLockSlim();
                    lockMap.Add(xmlProductConfigFileName, aLock);
                }
            }
            return aLock;
        }


    }
}
