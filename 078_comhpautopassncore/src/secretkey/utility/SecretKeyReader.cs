using System;
using System.Reflection;
using System.Collections.Generic;

using com.hp.autopassn.exception;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.services.crypto;
using com.hp.autopassn.common.message;
using com.hp.autopassn.common.util;
using com.hp.autopassn.exception.core;
using com.hp.autopassn.exception.crypto;

namespace com.hp.autopassn.core.secretkey.utility {
	/// <summary>
	/// This class handles the secret key reading.
	/// </summary>
	public class SecretKeyReader {

		// Assembly report.
		private static readonly Assembly PACKAGE = typeof(SecretKeyReader).Assembly;

		// Represents class.
		private static readonly string CLASS = typeof(SecretKeyReader).FullName;

		private static MessageImpl MESSAGES = MessageFactory.getMessageSource();

		private static Logger LOG = Logger.getLogger(CLASS);


		internal SecretKeyFileAccess seckeyFileAccess = null; // Access to the secret key file through which we will write enc sec keys.

		public SecretKeyReader()
		{
		}
		
		/// <summary>
		/// 	This method reads the secret key store and searches for the secret keys for the 
		/// 	encrypted product key passed as a parameter. It returns a map containing one
		/// 	entry per secret key field identifier.
		///  	The caller must handle the invalidity of the license key and take the necessary  
		/// 	steps to ensure that the cmputer falls back to the full license mode.
		///		This also handles the tampered files and while reading the secretkey file, handling
		/// 	the arguments that were passed and making sure no vulnerabilities are exposed.		
		/// </summary>
		/// <param name="strProductKey"> Encrypted Product key</param>
		/// <returns> Map containing product key and secretkey</returns>
		/// <exception cref="SecretKeyReadException">
		/// Thrown when unable to read the secret key file and not valid secret keys</exception>
		public Dictionary<String,String> readSecretKeyFile(String strProductKey, String fileName, long argFileLockSize) {
			Dictionary<String,String> secretKeyMap = new Dictionary<String,String>(); //hm containing prod key and secret key info.
			String strDecrProdKey = null; // Decrypted product Key.
			String strSecKey = null;    //string to get the actual secret key information. 
			Dictionary<String,String> rawmap;
			String METHOD = "readSecretKeyFile";
			// Exceptions from reading the file propagate unchanged.
			rawmap = SecretKeyFileAccess.readSecretKeys(fileName, argFileLockSize);

			String rawValue = null;
			String value = null;
			String rawlsv = null;
			String calcSignature = null;
			String cryptedData = null;
			String encdString = null;


			/* Each field value has the form <encrypted data>:*:<checksum>. */

			//To check whether the moved secretkey file is tampered or not. Some callers do
			// not call verify key file, so the reading of the secretKey checks each field here.
			int count = SecretKeyConstants.m_FieldIdentifiers.Count;
			LOG.debug(METHOD, MESSAGES.getMessage("debug.reading.the.SecretKey.info") + strProductKey);
			LOG.debug(METHOD, MESSAGES.getMessage("debug.Reading.the.secretKey.info.for.the.file") + fileName);


			//first for each field it gets the field and checks the checksum and the adds into the secretKeyMap
			for (int j = 0; j < count; j++)
			{

				LOG.debug(METHOD, "Field Identifiers: " + SecretKeyConstants.m_FieldIdentifiers[j]);

				// The returned map always has one entry per field identifier. A field that is
				// missing, malformed, fails the checksum or fails decryption maps to null.
				if (rawmap.Count != 0)
				{
					// The lookup key is the product key with the field identifier appended.
					// TryGetValue sets rawValue to null on a miss. When rawmap is empty, rawValue
					// keeps its initial null.
					rawmap.TryGetValue(strProductKey + SecretKeyConstants.m_FieldIdentifiers[j], out rawValue);
				}

				if (ReferenceEquals(rawValue, null))
				{
					LOG.debug(METHOD, MESSAGES.getMessage("debug.missing.value.for.key"));
					secretKeyMap.Add(SecretKeyConstants.m_FieldIdentifiers[j], null);
					continue;
				}

				int indexOfDelimiter = -1;

				indexOfDelimiter = rawValue.IndexOf(":*:");

				if (indexOfDelimiter == -1)
				{
					LOG.debug(METHOD, MESSAGES.getMessage("debug.invalid tokens.in.secre.key") + rawValue);
					LOG.debug(METHOD, MESSAGES.getMessage("debug.continue.to.read"));
					secretKeyMap.Add(SecretKeyConstants.m_FieldIdentifiers[j], null);
					continue;
				}

				// Example: for "AB:*:1234XYZ" the delimiter is at 2, cryptedData is "AB", rawlsv
				// starts at 7 ("34XYZ") and encdString at 9 ("XYZ"). Fewer than four characters
				// after ":*:" make Substring throw ArgumentOutOfRangeException, which is not
				// caught here.
				cryptedData = rawValue.Substring(0,indexOfDelimiter);
				indexOfDelimiter += ":*:".Length;
				rawlsv = rawValue.Substring(indexOfDelimiter + 2);

				LOG.debug(METHOD, MESSAGES.getMessage("debug.checksum.value.from.key") + rawlsv);

				encdString = rawValue.Substring(indexOfDelimiter + 4);

				//make composite string containing the raw key and the encrypted data to calculate the signature.
				value = strProductKey + SecretKeyConstants.m_FieldIdentifiers[j] + "," + cryptedData;

				calcSignature = SignatureCalculator.signature(value);

				LOG.debug(METHOD, MESSAGES.getFormattedMessage("info.Checksum.Value.Calculated", encdString));
				// A mismatch sets only this field to null; the remaining fields are still checked.
				if (!encdString.Equals(calcSignature))
				{
					LOG.debug(METHOD, MESSAGES.getMessage("info.Checksum.doesn.match.Key.tampered.product"));
					LOG.debug(METHOD, MESSAGES.getMessage("info.continue.other.fields.valid.data"));
					secretKeyMap.Add(SecretKeyConstants.m_FieldIdentifiers[j], null);
					continue;
				}

				// Grab the actual secret key information from the original string
				// and copy it over to the global structure(secretKeyMap).

				byte[] strByte = SupportClass.ToByteArray(cryptedData);


				//convert from unicode byrs to ascii to be able to compare original String with decrypted string.
				System.Text.UnicodeEncoding uni = new System.Text.UnicodeEncoding(true, true, true);
				// This is big-endian UTF-16 with throwOnInvalidBytes set, so invalid bytes throw
				// DecoderFallbackException, which is not among the handled exceptions.
				System.Text.Decoder uni_decoder = uni.GetDecoder();
				int bytesUsed;
				int charsUsed;
				bool completed;
				char[] originalAsciiNoPadding = new char[strByte.Length];
				uni_decoder.Convert(strByte, 0, strByte.Length, originalAsciiNoPadding, 0, strByte.Length, true, out bytesUsed, out charsUsed, out completed);

				String newString = originalAsciiNoPadding.ToString();

				strSecKey = newString;

				try
				{
					// Only CryptoException turns into a null field; any other exception leaves the
					// method.
					strDecrProdKey = HPCrypto.decryptString(strSecKey,HPCrypto.EncryptionMode.DES);
				}
				catch (CryptoException)
				{
					LOG.error(METHOD, MESSAGES.getMessage("error.decryption.failed") + strSecKey );
					LOG.debug(METHOD, MESSAGES.getMessage("debug.continue.to.read") );
					secretKeyMap.Add(SecretKeyConstants.m_FieldIdentifiers[j], null);
					continue;
				}

				// Add throws if m_FieldIdentifiers holds the same identifier twice.
				secretKeyMap.Add(SecretKeyConstants.m_FieldIdentifiers[j], strDecrProdKey);
				
			}// end of for for each field identifier

			return secretKeyMap;
		}


		private int checksumCRC32(byte[] addr, int nbytes)
		{
			System.Security.Cryptography.MD5CryptoServiceProvider md = new System.Security.Cryptography.MD5CryptoServiceProvider();
			md.ComputeHash(addr, 0, nbytes);
			String signChkSum = System.Convert.ToBase64String(md.Hash);
			return int.Parse(signChkSum);
		}
	}
}
