using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using com.hp.autopassn.exception;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.common;
using com.hp.autopassn.common.message;
using com.hp.autopassn.common.util;
using com.hp.autopassn.core.config;
using com.hp.autopassn.exception.core;

namespace com.hp.autopassn.core.secretkey {

	/// <summary>
	/// This class deals with Secret key file
	/// </summary>

	public class SecretKeyTextDataSource : SecretKeyDataSource {

		// Assembly report.
		private static readonly Assembly PACKAGE = typeof(SecretKeyTextDataSource).Assembly;

		// Represents class.
		private static readonly string CLASS = typeof(SecretKeyTextDataSource).FullName;

		private static MessageImpl MESSAGES = MessageFactory.getMessageSource();

		private static Logger LOG = Logger.getLogger(CLASS);

		// Path where all the secret key files will be stored
		private String m_fileDirectory = null;
		private bool filesCreatedOnce = false;
		// File access timestamp
		private long lastAccessTime1;
		private long lastAccessTime2;
		private long lastAccessTime3;
		SecretKeyConstants secretKeyCon = new SecretKeyConstants();


		// Secret key file size used for locking
		private long m_fileLockSize;
		private String m_groupName;

		// To access configuration manager
		private ConfigurationBean m_configurationBean;

		/// <summary>
		/// Parameterized Constructor SecretKeyTextDataSource
		/// </summary>
		/// <param name="argFileLockSize">Size of Secret Key file</param>
		/// <param name="argGroupName">GroupName is thread name Struts,AutopassNWS etc..</param>
		public SecretKeyTextDataSource(long argFileLockSize, String argGroupName)
		{
			// Every Lock and Unlock in this class covers bytes 0 up to this length. Each Unlock
			// must use exactly the range of its Lock, or it throws IOException.
			m_fileLockSize = argFileLockSize;
			m_groupName = argGroupName;
			m_configurationBean = ConfigurationManager.getConfiguration(m_groupName);
			// Each key file path is this directory plus a file name, so the separator is appended
			// once here.
			m_fileDirectory = m_configurationBean.getConfigurationManager().getDataDir() + Constants.FILE_SEPERATOR;
		}

		/// <summary>
		///  Read Secret Key values from the files 
		/// </summary>
		/// <exception cref="SecretKeyReadException">
		/// thrown when unable to read files </exception>
		/// <returns>secret key map</returns>

		public override Dictionary<String,String> readSecretKeys() {


			Dictionary<String,String> secretKeyMap = new Dictionary<String,String>();  //Map of the key and value string in the secret key file. 	
			FileStream secretKeyFile = null;
			StreamReader reader = null;
			String m_productKey = null;
			String m_keyValue = null;    //string to get the actual secret key information. 
			String inputLine = null;


			String METHOD = "readSecretKeys";
			bool filesExistOnSomeLocation = false;


			// All names in m_KeyFileNames are read in order into one map. A product key found in
			// more than one file keeps the value from the last file that has it.
			foreach (String fileName in SecretKeyConstants.m_KeyFileNames)
			{
				LOG.debug(METHOD, MESSAGES.getMessage("info.Opening.InputStream") + fileName);

				try
				{
					//first check if the file exists.
					bool fileExists = FileUtils.checkIfFileExists(m_fileDirectory + fileName);

					if (fileExists)
					{

						//if the file is opened by another process exception will be thrown.
						LOG.debug(METHOD, MESSAGES.getMessage("info.Opening.InputStream") + fileName);
						// This is set before the open, so a file that exists but cannot be read
						// still counts as created. Because it is a field, it stays true for every
						// later call on this instance.
						filesCreatedOnce = true;
						secretKeyFile = new FileStream(m_fileDirectory + fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
						reader = new StreamReader(secretKeyFile);

						LOG.debug("readSecretKeys", MESSAGES.getMessage("info.File.lock.size") + m_fileLockSize);
						// If another process holds this range, Lock throws IOException. The catch
						// below then moves on to the next file instead of failing the whole read.
						secretKeyFile.Lock(0, m_fileLockSize);
						while ((inputLine = reader.ReadLine()) != null)
						{
							int indexOfDelimiter = -1;

							// The line is split at the first comma only, so the value may contain
							// commas: "P1,a,b" gives key "P1" and value "a,b". A line without a
							// comma is skipped.
							indexOfDelimiter = inputLine.IndexOf(",");
							if (indexOfDelimiter == -1)
							{
								LOG.debug(METHOD, MESSAGES.getMessage("info.Invalid.tokens.secretKey"), inputLine);
								continue;
							}

							m_productKey = inputLine.Substring(0,indexOfDelimiter);
							indexOfDelimiter += ",".Length;
							m_keyValue = inputLine.Substring(indexOfDelimiter);

							LOG.debug(METHOD, MESSAGES.getMessage("info.Tokens.SecretKey") + m_productKey);

							if (secretKeyMap.ContainsKey(m_productKey))
							{
								secretKeyMap[m_productKey] = m_keyValue;
							}
							else
							{
								secretKeyMap.Add(m_productKey, m_keyValue);
							}
						}
						LOG.debug(METHOD, MESSAGES.getFormattedMessage("info.Closing.InputStream", fileName));
						// Unlock runs before Close and uses the same range as the Lock above.
						secretKeyFile.Unlock(0, m_fileLockSize);
						reader.Close();
						secretKeyFile.Close();

						filesExistOnSomeLocation = true;
						//flag to set true if the secret key file is found in any of the possible locations.

					}
				}
				catch (Exception e)
				{
					LOG.error(METHOD, MESSAGES.getMessage("exception.while.reading.secret.key.file"), e);
					LOG.debug(METHOD, MESSAGES.getFormattedMessage("exception.file.read", fileName));
					continue;
				}
				finally
				{
					try
					{
						// When the current file does not exist, reader and secretKeyFile still
						// hold the previous file's objects, so Close can run twice on them.
						// Closing an already closed stream or reader does nothing.
						if (!NullUtils.isNull(reader))
						{
							reader.Close();
						}

						if (!NullUtils.isNull(secretKeyFile))
						{
							secretKeyFile.Close();
						}
					}
					catch (IOException e)
					{
						LOG.error(METHOD, MESSAGES.getMessage("error.IO.closing.stream.handle.for.secret.key"), e.Message);
					}

					if (secretKeyMap.Count == 0)
					{
						LOG.debug(METHOD, MESSAGES.getMessage("debug.instant.On.license.keys.not.found"), MESSAGES.getMessage("debug.either.not.installed.or.deleted"));
					}

				}

			}

			//now if the file exist in some location it should have been read in the first place. if it still doesnt throw SecretKeyReadException.
			if (filesCreatedOnce)
			{
				// This throws only when some file was found but none was read to the end. When no
				// file exists at all, an empty map is returned.
				if (!filesExistOnSomeLocation)
				{

					ErrorDetails detail = new ErrorDetails();
					detail.ErrorCode = 5981;
					detail.ErrorMessage = MESSAGES.getMessage("exception.seckey.read.failed");
					detail.CustomMessage = MESSAGES.getMessage("info.seckey.read.failed");

					throw new SecretKeyReadException(detail);
				}
			}

			FileInfo fc, fb, fa;


			// A failure here is only logged. The map is still returned, and the stored times keep
			// their previous values.
			try
			{
				fa = new FileInfo(m_configurationBean.getConfigurationManager().getDataDir() + Constants.FILE_SEPERATOR + SecretKeyConstants.KEY1);
				fb = new FileInfo(m_configurationBean.getConfigurationManager().getDataDir() + Constants.FILE_SEPERATOR + SecretKeyConstants.KEY2);
				fc = new FileInfo(m_configurationBean.getConfigurationManager().getDataDir() + Constants.FILE_SEPERATOR + SecretKeyConstants.KEY3);

				//first use refresh method, as it was checking for the cache and did not show the latest time.
				//to access the latest time use the refresh method.
				fa.Refresh();
				fb.Refresh();
				fc.Refresh();
				// A tick is 100 ns, so dividing by 10,000 gives milliseconds: 12,345,670,000 ticks
				// become 1,234,567 ms. SecretKeyModified compares at this same precision.
				lastAccessTime1 = fa.LastAccessTime.Ticks / 10000;
				lastAccessTime2 = fb.LastAccessTime.Ticks / 10000;
				lastAccessTime3 = fc.LastAccessTime.Ticks / 10000;
			}
			catch (Exception e)
			{
				LOG.error(METHOD, MESSAGES.getMessage("exception.while.reading.secret.key.file"), e);
			}
			return secretKeyMap;
		}

		/// <summary>
		/// Writing the UpdatedSecretKeyMap into file
		/// </summary>
		/// <param name="hmUpdatedSecretKey">Map of product keys and secret key values</param>
		/// <exception cref="SecretKeyWriteException">
		/// Thrown when the secret key files cannot be written</exception>
		public override void writeSecretKeys(Dictionary<String,String> hmUpdatedSecretKey) {
			FileStream secretKeyFile = null;
			BinaryWriter secretKeyWriter = null;


			bool swap = false;
			String METHOD = "writeSecretKeys";


			// The method starts from what is on disk, so keys absent from the update survive.
			// Updated keys overwrite their old values and new keys are added.
			Dictionary<String,String> previousSecretKeyMap = readSecretKeys();

			Dictionary<String,String>.KeyCollection keys1 = hmUpdatedSecretKey.Keys;
			Dictionary<String,String>.KeyCollection.Enumerator key1 = keys1.GetEnumerator();
			while (key1.MoveNext())
			{
				String key1Value = key1.Current;
				String valuestring = hmUpdatedSecretKey[key1Value];
				previousSecretKeyMap[key1Value] = valuestring;
			}

			bool filesExistOnSomeLocation = false;
			Exception ex = null;

			// The same full set is written to every key file.
			foreach (String fileName in SecretKeyConstants.m_KeyFileNames)
			{
				try
				{
					swap = false;

					String filePath = (m_fileDirectory + fileName);
					FileInfo fp = new FileInfo(filePath);

					if (PlatformUtils.Windows)
					{
						if (fp.Exists)
						{
							// This is an equality test, not a flag test, so only a file whose sole
							// attribute is Hidden goes through the side file.
							if (fp.Attributes == FileAttributes.Hidden)
							{
								// The content is written to filePath plus "_ApJ". The original is
								// then deleted and replaced with a copy of that file.
								filePath = filePath + "_ApJ";
								swap = true;
							}
						}
					}

					LOG.debug(METHOD, MESSAGES.getMessage("info.Opening.InputStream") + filePath);

					//if the file is opened by another process exception will be thrown.
					secretKeyFile = new FileStream(filePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);

					// BinaryWriter.Write(char[]) writes the UTF-8 bytes of the characters with no
					// length prefix. The file therefore stays plain "key,value" lines that
					// readSecretKeys can parse.
					secretKeyWriter = new BinaryWriter(secretKeyFile);

					LOG.debug(METHOD, MESSAGES.getMessage("info.File.lock.size") + m_fileLockSize);
					secretKeyFile.Lock(0, m_fileLockSize);
					// OpenOrCreate keeps the old bytes, so without truncating here a shorter set
					// would leave stale lines at the end. The truncation happens only after the
					// lock is taken.
					secretKeyFile.SetLength(0);

					// Dictionary order is not defined, so the line order in the file can differ
					// from one write to the next.
					System.Collections.IEnumerator valuesEn = previousSecretKeyMap.Keys.GetEnumerator();
					StringBuilder sb = new StringBuilder();

					while (valuesEn.MoveNext())
					{
						String productKey = (String) valuesEn.Current;
						String keyValue = previousSecretKeyMap[productKey];
						sb.Length = 0;
						sb.Append(productKey).Append(",").Append(keyValue).Append('\n');
						secretKeyWriter.Write(sb.ToString().ToCharArray());
					}
					secretKeyFile.Unlock(0, m_fileLockSize);
					secretKeyFile.Close();

					if (swap)
					{
						FileInfo fp1 = new FileInfo(filePath);
						fp.Delete();
						// fp.ToString() returns the path the FileInfo was built with, which is the
						// original file name.
						fp1.CopyTo(fp.ToString(), true);
					}

					filesExistOnSomeLocation = true;
					//flag to set true if atleast one key file is overwritten.

				}
				catch (Exception e)
				{
					// Only the last error is kept, and it is reported only if no file at all was
					// written.
					ex = e;
					LOG.error(METHOD, MESSAGES.getMessage("error.writing.Secret.Key.info"), e);
					continue;
				}
				finally
				{
					try
					{
						if (!NullUtils.isNull(secretKeyFile))
						{
							secretKeyFile.Close();
						}
						if (!NullUtils.isNull(secretKeyWriter))
						{
							secretKeyWriter.Close();
						}
					}
					catch (System.Exception)
					{
						LOG.error(METHOD, MESSAGES.getMessage("error.IO.closing.stream.handle.for.secret.key"));
					}
				}

			}

			//filesExistOnSomeLocation stays false throughout, unless atleast one file is written.
			if (!filesExistOnSomeLocation)
			{
				// One successfully written file is enough for the call to succeed, even if the
				// others failed.
				if (!ReferenceEquals(ex, null))
				{
					throw new SecretKeyWriteException(5982, MESSAGES.getFormattedMessage("exception.seckey.file.write", ex.Message));

				}
				else
				{
					throw new SecretKeyWriteException(5982, MESSAGES.getMessage("exception.seckey.write"));
				}
			}

		}

		/// <summary>
		/// This method returns a boolean value depending on if the product file has been 
		/// modified or not.
		/// </summary>
		public override bool SecretKeyModified {

				get {

					// A missing file counts as modified. The saved values are the last access
					// times taken at the end of readSecretKeys. They are compared with the current
					// last write times, both in milliseconds.
					FileInfo fp3 = new FileInfo(m_fileDirectory + SecretKeyConstants.m_KeyFileNames[0]);
					long lastWriteTime1 = fp3.LastWriteTime.Ticks / 10000;

					FileInfo fp2 = new FileInfo(m_fileDirectory + SecretKeyConstants.m_KeyFileNames[1]);
					long lastWriteTime2 = fp2.LastWriteTime.Ticks / 10000;

					FileInfo fp1 = new FileInfo(m_fileDirectory + SecretKeyConstants.m_KeyFileNames[2]);
					long lastWriteTime3 = fp1.LastWriteTime.Ticks / 10000;


					if (!fp3.Exists || !fp2.Exists || !fp1.Exists)
					{
						return true;
					}

					if (lastAccessTime1 != lastWriteTime1 || lastAccessTime2 != lastWriteTime2 || lastAccessTime3 != lastWriteTime3)
					{
						return true;
					}
					return false;
				}

		}

		/// <summary>
		/// When any one of the three paths is missing, the remaining ones are deleted too, so a
		/// partial set does not remain. A path may be a file or a directory. Only SecurityException
		/// is caught.
		/// </summary>
		private void revertIO()
		{

			LOG.info(("revertIO"), MESSAGES.getMessage("info.Clean.Secret.Keys"));


			FileInfo fc = new FileInfo(m_configurationBean.getConfigurationManager().getDataDir() + Constants.FILE_SEPERATOR + SecretKeyConstants.KEY1);
			FileInfo fb = new FileInfo(m_configurationBean.getConfigurationManager().getDataDir() + Constants.FILE_SEPERATOR + SecretKeyConstants.KEY2);
			FileInfo fa = new FileInfo(m_configurationBean.getConfigurationManager().getDataDir() + Constants.FILE_SEPERATOR + SecretKeyConstants.KEY3);

			try
			{
				bool fcExists = File.Exists(fc.FullName) || Directory.Exists(fc.FullName);
				bool fbExists = File.Exists(fb.FullName) || Directory.Exists(fb.FullName);
				bool faExists = File.Exists(fa.FullName) || Directory.Exists(fa.FullName);

				if (!fcExists || !fbExists || !faExists)
				{
					if (File.Exists(fc.FullName))
					{
						File.Delete(fc.FullName);
					}
					else if (Directory.Exists(fc.FullName))
					{
						Directory.Delete(fc.FullName);
					}

					if (File.Exists(fb.FullName))
					{
						File.Delete(fb.FullName);
					}
					else if (Directory.Exists(fb.FullName))
					{
						Directory.Delete(fb.FullName);
					}

					if (File.Exists(fa.FullName))
					{
						File.Delete(fa.FullName);
					}
					else if (Directory.Exists(fa.FullName))
					{
						Directory.Delete(fa.FullName);
					}
				}

			}
			catch (System.Security.SecurityException e)
			{
				LOG.error(("revertIO"), MESSAGES.getFormattedMessage("error.not.able.to.revert.IO", e.TargetSite.ToString()));
			}


		}

		/// <summary>
		/// Delete Secret Key file
		/// </summary>
		/// <exception cref="AutopassNException">
		/// Thrown when unable to delete files</exception>
		public override void deleteSecretKeys() {
			LOG.debug(("deleteSecretKeys"), MESSAGES.getMessage("info.Clean.Secret.Keys"));

			// One failed delete does not stop the loop; the error is raised after all names have
			// been tried.
			bool secretKeysNotCleanedUp = false;

			foreach (String fileName in SecretKeyConstants.m_KeyFileNames)
			{

				String filePath = m_fileDirectory + fileName;

				FileInfo fp;
				try
				{
					fp = new FileInfo(filePath);
				}
				catch (Exception e)
				{
					// A path that FileInfo rejects stops the method at once, before later files
					// are tried.
					throw new SecretKeyWriteException(8201, e.ToString());
				}

				try
				{
					//if the specific file exists delete it.. else dont bother to delete 'cause its not there.
					if (FileUtils.checkIfFileExists(filePath))
					{
						// Only SecurityException is collected. Any other exception from Delete
						// leaves the method immediately.
						fp.Delete();
					}
				}
				catch (System.Security.SecurityException)
				{
					LOG.error("deleteSecretKeys", MESSAGES.getFormattedMessage("exception.specific.secret.key.delete.fail", filePath));
					secretKeysNotCleanedUp = true;
				}
			}

			if (secretKeysNotCleanedUp)
			{
				throw new AutopassNException(8201, MESSAGES.getMessage("exception.secret.key.cleanup.fail"));
			}
		}

	}

}
