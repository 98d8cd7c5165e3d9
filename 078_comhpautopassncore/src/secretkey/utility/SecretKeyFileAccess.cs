using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;

using com.hp.autopassn.services.logger;
using com.hp.autopassn.common;
using com.hp.autopassn.common.util;
using com.hp.autopassn.common.message;
using com.hp.autopassn.exception;
using com.hp.autopassn.exception.core;

namespace com.hp.autopassn.core.secretkey.utility {

	/// <summary>
	/// This class handles the SecretKey file access.
	/// </summary>
	public class SecretKeyFileAccess {
		private static readonly string CLASS = typeof(SecretKeyFileAccess).FullName;
		private static MessageImpl MESSAGES = MessageFactory.getMessageSource();
		private static Logger LOG = Logger.getLogger(CLASS);
		private static readonly Assembly PACKAGE = typeof(SecretKeyFileAccess).Assembly;


		/// <summary>
		/// This method removes the input product key secret key information from the secret key file.
		/// </summary>
		/// <param name="strEncProductKey"> Product key that needs to be removed from secret key file</param>
		/// <param name="argFileLockSize"> Size of the region locked in the secret key file</param>
		/// <exception cref="SecretKeyWriteException"> Thrown when Secret key file write issues </exception>	
		public static void removeSecKeys(string strEncProductKey, long argFileLockSize) {

			String METHOD = "removeSecKeys";

			//first for each of the file.
			foreach (String secretKeyFile in SecretKeyConstants.m_KeyFileNames)
			{
				List<String> remainingSecretKeys = new List<String>();

				// The stream is opened before the try, so a missing or inaccessible file throws
				// straight out of this method and later files are not processed. FileShare.None
				// keeps other handles out until Close.
				FileStream secretKeyFilestream = new FileStream(secretKeyFile, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
				StreamReader secretKeyFileReader = null;
				StreamWriter secretKeyFileWriger = null;

				try
				{
					//lock the file before starting any IO operations (read/write) on the secret key. 
					secretKeyFilestream.Lock(0, argFileLockSize);
					// The reader and the writer share one stream and both use UTF-16 big-endian.
					secretKeyFileReader = new StreamReader(secretKeyFilestream, System.Text.Encoding.BigEndianUnicode);
					secretKeyFileWriger = new StreamWriter(secretKeyFilestream, System.Text.Encoding.BigEndianUnicode);
					String strSecKeyLine = null;

					//go to the begining of the file. as it may be altered by some other operation.
					secretKeyFilestream.Seek(0, SeekOrigin.Begin);
					while ((strSecKeyLine = secretKeyFileReader.ReadLine()) != null)
					{
						// Empty lines are skipped and are not written back.
						if (strSecKeyLine.Length > 0)
						{
							//store all the product keys except for encrypted product key, which needs to be removed.
							if (!strSecKeyLine.StartsWith(strEncProductKey))
							{
								remainingSecretKeys.Add(strSecKeyLine);
							}
						}
					}

					//At this point the secret key textdatasource handle is at the end of the file, so go to the
					//begining of the file to rewrite the whole set of secret keys for future reference.
					secretKeyFilestream.SetLength(0);
					// SetLength(0) discards the old content. The seek puts the writer at offset 0,
					// whatever the reader left buffered.
					secretKeyFilestream.Seek(0, SeekOrigin.Begin);

					int secretKeysCount = remainingSecretKeys.Count;
					for (int i = 0; i < secretKeysCount; i++)
					{
						// Each entry is preceded by Constants.NEW_LINE, not followed by it, so
						// nothing comes after the last entry.
						secretKeyFileWriger.Write(Constants.NEW_LINE + remainingSecretKeys[i]);
					}
					// The flush comes before Unlock so the rewritten bytes reach the file while
					// the range is still locked.
					secretKeyFileWriger.Flush();

					secretKeyFilestream.Unlock(0, argFileLockSize);

					LOG.debug(METHOD, MESSAGES.getFormattedMessage("debug.remaining.secret.keys.are.written", secretKeyFile));
				}
				catch (System.Security.SecurityException e)
				{
					// Can't access the secret key file
					LOG.error(METHOD, "Secret Key Write Access Denied", e.Message);
					// Throwing here ends the loop, and files already processed stay rewritten.
					throw new SecretKeyWriteException(5982, MESSAGES.getFormattedMessage("exception.seckey.file.write", e.Message));
				}
				catch (System.IO.IOException e)
				{
					LOG.error(METHOD, "Error writing Secret Key info", e);
					throw new SecretKeyWriteException(5982, MESSAGES.getFormattedMessage("exception.seckey.file.write", e.Message));
				}
				finally
				{
					try
					{
						// The catch-all below keeps a close failure from replacing an exception
						// already in flight.
						if (!NullUtils.isNull(secretKeyFilestream))
						{
							secretKeyFilestream.Close();
						}
						if (!NullUtils.isNull(secretKeyFileReader))
						{
							secretKeyFileReader.Close();
						}
						if (!NullUtils.isNull(secretKeyFileWriger))
						{
							secretKeyFileWriger.Close();
						}
					}
					catch (Exception)
					{
						LOG.error(METHOD, MESSAGES.getMessage("error.io.closing.stream"));
					}
				}
			}
		}

		/// <summary>
		/// This method reads the secretkey information from the given file and returns the map containing 
		/// encrypted product key as key and the secret key information in comma(,) separated values. To pickup
		/// a specific secret key information, use the specific product key as key for the map. e.g; if the
		/// secrtkey information for the instant on AutopassN product requires, then pass the encrypted product
		/// key string associated with instant on AutopassN product.
		/// </summary>
		/// <param name="strSecKeyFileName">Key file name that must be opened to search for Secret key</param>
		/// <param name="argFileLockSize">Size of the region locked in the secret key file</param>
		/// <returns>Map containing the encrypted product key as the key and the secret key information as the value.</returns>
		/// <exception cref="SecretKeyReadException">
		/// Thrown when unable to read the secret key file</exception>
		public static Dictionary<String,String> readSecretKeys(String strSecKeyFileName, long argFileLockSize) {
			Dictionary<String,String> secretKeyMap = new Dictionary<String,String>(); //hm containing prod key and secret key info.
			String strDecrProdKey = null; // Decrypted product Key.
			String strSecKey = null;    //string to get the actual secret key information.
			String strSecretKeyLine = null;

			String METHOD = "readSecretKeys";
			// The stream is opened outside both try blocks, so a missing file throws from this
			// constructor and is not wrapped in SecretKeyReadException.
			FileStream secretKeyFilestream = new FileStream(strSecKeyFileName, FileMode.Open, FileAccess.Read, FileShare.Read);
			StreamReader inSecretKeyFileReader = null;

			try
			{
				try
				{
					// begin the actual reading from the secret key file./
					LOG.debug(METHOD, MESSAGES.getMessage("info.Opening.InputStream") + strSecKeyFileName);

					inSecretKeyFileReader = new StreamReader(secretKeyFilestream, System.Text.Encoding.BigEndianUnicode);
					// If another process holds the range, Lock throws IOException. The outer catch
					// turns that into SecretKeyReadException 5981.
					secretKeyFilestream.Lock(0, argFileLockSize);
					LOG.info(METHOD, MESSAGES.getMessage("info.File.lock.size") + argFileLockSize);
				}
				catch (FileNotFoundException e)
				{
					LOG.debug(METHOD, MESSAGES.getMessage("debug.secret.key.file.not.found"), e.Message);
					throw new SecretKeyReadException(5981, MESSAGES.getMessage("debug.secret.key.file.not.found"));
				}
				catch (System.Security.SecurityException e)
				{
					LOG.error(METHOD, MESSAGES.getMessage("error.secret.key.read.access.denied"), e.Message); // Can't access the secret key file
					throw new SecretKeyReadException(5981, MESSAGES.getMessage("exception.seckey.readaccess.failed"));
				}

				while ((strSecretKeyLine = inSecretKeyFileReader.ReadLine()) != null) {

					// Check if the line has proper information in it. ',' is the delimter that
					// seperates the key and secret key information.
					int iIndx = -1;
					// The line is split at the first comma; lines without a comma are skipped.
					iIndx = strSecretKeyLine.IndexOf(",");
					if (iIndx == -1) {
						LOG.debug(METHOD, MESSAGES.getMessage("debug.invalid.tokens.in.secretKey"), strSecretKeyLine );
						continue;
					}

					strDecrProdKey = strSecretKeyLine.Substring(0,iIndx );
					iIndx = iIndx + ("," ).Length;
					strSecKey = strSecretKeyLine.Substring(iIndx );

					LOG.debug(METHOD, MESSAGES.getMessage("info.Tokens.SecretKey") + strDecrProdKey );
					// Add throws ArgumentException when a product key appears twice, and no
					// handler here catches it. SecretKeyTextDataSource overwrites the value
					// instead.
					secretKeyMap.Add(strDecrProdKey, strSecKey);
				}
				LOG.debug(METHOD, MESSAGES.getMessage("info.Closing.InputStream") + strSecKeyFileName);
				secretKeyFilestream.Unlock(0, argFileLockSize);
				inSecretKeyFileReader.Close();
			}
			catch (System.IO.IOException e) {
				LOG.error(METHOD, e.Message, e );
				throw new SecretKeyReadException(5981, MESSAGES.getMessage("exception.seckey.read.fail") );
			}
			finally {
				try {
					if(!NullUtils.isNull(inSecretKeyFileReader)) {
						inSecretKeyFileReader.Close();
					}
					if(!NullUtils.isNull(secretKeyFilestream)) {
						secretKeyFilestream.Close();
					}
				}
				catch(IOException e) {
					LOG.error(METHOD, MESSAGES.getMessage("error.IO.closing.stream.handle.for.secret.key"), e.ToString() );
				}
				// An empty map is only logged and returned; it is not an error.
				if (secretKeyMap.Count == 0)
				{
					LOG.debug(METHOD, MESSAGES.getMessage("debug.instant.On.license.keys.not.found"), MESSAGES.getMessage("debug.either.not.installed.or.deleted") );
				}
			}
			return secretKeyMap;
		}
	}
}
