namespace com.hp.autopassn.core.license
{
	using System;
	using System.Collections.Generic;
	using Microsoft.Win32;

	using MessageImpl = com.hp.autopassn.common.message.MessageImpl;
	using MessageFactory = com.hp.autopassn.common.message.MessageFactory;
	using Logger = com.hp.autopassn.services.logger.Logger;
	using ProductDefinition = com.hp.autopassn.core.pdf.ProductDefinition;
	using ProductDefinitionCache = com.hp.autopassn.core.pdf.ProductDefinitionCache;
	using Feature = com.hp.autopassn.core.Feature;
	using HPCrypto = com.hp.autopassn.services.crypto.HPCrypto;
	using AutopassCryptoHandler = com.hp.autopassn.services.crypto.AutopassCryptoHandler;
	using CryptoException = com.hp.autopassn.exception.crypto.CryptoException;
	using LicenseStoreException = com.hp.autopassn.exception.license.LicenseStoreException;
	using ProductDefinitionCacheFactory = com.hp.autopassn.core.pdf.ProductDefinitionCacheFactory;
	using ConfigurationManager = com.hp.autopassn.core.config.ConfigurationManager;
	using ConfigurationBean = com.hp.autopassn.core.config.ConfigurationBean;
	using TrackingStoreAccessException = com.hp.autopassn.exception.core.TrackingStoreAccessException;
	using RegistryItemAccessor = com.hp.autopassn.core.trackingstore.registry.RegistryItemAccessor;
	using HPStringUtils = com.hp.autopassn.common.util.StringUtils;
	using StringUtils = com.hp.autopassn.common.util.StringUtils;


	/// <summary>
	/// Detects a system clock set back since the license store was last read, by keeping the last
	/// access time encrypted in a registry-backed store.
	/// </summary>
	public class ClockTamper
	{
		/// <summary>Error codes of a check-in refused because the licence is locked, or not available.</summary>
		public const int exception_license_locked = 8101;
		public const int exception_license_not_available = 8102;

		private static readonly System.Reflection.Assembly PACKAGE;
		private static readonly MessageImpl MESSAGES;
		private static readonly Logger LOG;
		private static readonly string CLASS;

		/*
		   registry keys created for storing the last access period
		*/
		private static String LAST_ACESS_TIME = "LicenseStoreLastAccessTime";

		// Default crypto type
		private static String m_cryptoType = com.hp.autopassn.core.config.DefaultValues.DefaultProductDefinitionCryptoType;

		private static long lastKnownAccessTime = 0;

		private string m_lastAccessTimeKey = null;
		private AutopassCryptoHandler m_productDefinitionCrypto = null;

		/*
		 * It is the implementer of registry key storage unit.
		 */
		private com.hp.autopassn.core.trackingstore.ItemAccessor licStoreLastAccessTime = null;

		private string m_autopassGroup = null;

		/// <summary>
		/// The clock-tamper license text is held here only as a constant and is decrypted each time
		/// it is needed.
		/// </summary>
		static ClockTamper()
		{
			PACKAGE = typeof(ClockTamper).Assembly;
			CLASS = typeof(ClockTamper).FullName;
			LOG = Logger.getLogger(CLASS);
			MESSAGES = com.hp.autopassn.common.message.MessageFactory.getMessageSource();
			CLOCK_TAMPER_LICNESE_KEY = "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><HPLicense><licenseVersion>1.0</licenseVersion><licenseID>4ef6a9ee-4d22-4277-aa99-d1c7c687f24a</licenseID><keyID>b75f4b8650d2fb951dbcdf815ea8083787d1eaff~f211abdfd4a9ef7f3e3143fe540cff378d8fd116</keyID><productInfo>iLAGwRX18S420rZy/09+1WcrRw87f65YFCbsOg52vOE=</productInfo><ltu>1</ltu><creation>02/12/2014T18:22:13+0530</creation><activation>02/12/2014T18:22:13+0530</activation><expiration type=\"com.hp.license.expirationValueType.date\">FOREVER</expiration><capacity uom=\"units\">1</capacity><validity>permanent</validity><origin><system>APSC</system><user>HPCLTP</user><purpose>ClockTamper</purpose></origin><constraints><lockList><lock type=\"com.hp.license.lockType.ipAddress\">*.*.*.*</lock><lock type=\"com.hp.license.lockType.deviceID\">any</lock><lock type=\"com.hp.license.lockType.hostName\">any</lock><lock type=\"com.hp.license.lockType.cloudID\">any</lock></lockList></constraints><description>HP Clock Tampering Explicit Feature</description><signature>fLpS6hjvniWhfLzL8QGUCCsofHtKtGh1n8UqGWi36gKIfYdlSpOyzKhEdHB4roo5Xz/Bsd+7hoK0OLjsMQLMXuss7DwQNn1Xnu/BN6xvRSCdDFfmfbY7NQ4e6GlK/AEP8/TSC7zUWT6Zs+hV3dNfUbTH6xVh2I8JOTxn1bS9VNN8eQ+vwmtkxzw8CK7rNK1Za8se43ywt5tyfPI2bgGX2nF59k67KouUxeprTxdC9F/uWUQVR9iw8/Brx/UIdGwds7Gxnf3i1+95aYFAJ7AwAbG7v9p1tPSDd/UFcVhnRl6/cLyoBx7Vn6VDz/6WEuPT8chnqioD3q/bNnL6fK175A==</signature></HPLicense>";

		}

		/// <summary>
		/// The group name is kept for later configuration lookups; the constructor throws if the
		/// value name cannot be encrypted.
		/// </summary>
		public ClockTamper(string argAutopassJGroup)
		{
			m_autopassGroup = argAutopassJGroup;

			init();
		}

		/*
		  Invoke this function when the Autopass-N product is installed. This will create
		  registry keys for storing the last acess time of license store.
		*/
		private static bool entriesExist = false;
		public void createClockTamperingKeys()
		{

			// The flag is static, so after one instance has opened the store, later instances skip
			// this and keep a null accessor.
			if (!entriesExist)
			{
				try
				{

					licStoreLastAccessTime = new com.hp.autopassn.core.trackingstore.registry.RegistryItemAccessor("SOFTWARE\\Velvito-Calmelix\\HPOvLIC\\ccb0889197a159684d33ecc970d7b57593004781 ", com.hp.autopassn.services.crypto.HPCrypto.EncryptionMode.LICENSE_DB);

					LOG.debug("ClockTamper:createClockTamperingKeys", MESSAGES.getMessage("Clock.tampering.store.is.created.successfully"));
					entriesExist = true;
				}
				catch (TrackingStoreAccessException ex)
				{
					LOG.error("ClockTamper:createClockTamperingKeys", "Unable to create clock tampering keys", ex);
					throw new com.hp.autopassn.exception.license.LicenseStoreException(ex.AutopassNErrorDetails);
				}
			}
		}

		/// <summary>
		/// The registry value name is stored encrypted, so it is computed once per instance and
		/// reused for every get and put.
		/// </summary>
		private void init()
		{
			try
			{
				if (m_lastAccessTimeKey == null)
				{
					m_lastAccessTimeKey = com.hp.autopassn.services.crypto.HPCrypto.encryptString(LAST_ACESS_TIME, com.hp.autopassn.services.crypto.HPCrypto.EncryptionMode.LICENSE_DB);
				}
			}
			catch (CryptoException ex)
			{
				LOG.debug("ClockTamper:init", MESSAGES.getMessage("exception.pdf.encryption.failed"), ex);
				throw new com.hp.autopassn.exception.license.LicenseStoreException(7011, MESSAGES.getFormattedMessage("exception.pdf.encryption.failed", m_cryptoType));
			}
		}

		// Is Clock Tampering enabled
		public static bool isClockTamperingTracked = false;

		public bool isClockTamperingEanabled(com.hp.autopassn.core.pdf.ProductDefinition argProductDefinition)
		{
			com.hp.autopassn.core.pdf.ProductDefinitionCacheFactory pdfCacheFactory = com.hp.autopassn.core.pdf.ProductDefinitionCacheFactory.getInstance();
			com.hp.autopassn.core.pdf.ProductDefinitionCache pdfCache = pdfCacheFactory.getProductDefinitionCache(argProductDefinition);

			com.hp.autopassn.core.Feature feature = pdfCache.getFeature(CLOCK_TAMPER_FEATURE_ID, CLOCK_TAMPER_FEATURE_VERSION);

			if (feature != null)
			{
				// The static flag is never reset here, so once any product has the feature, every
				// instance reports tracking as on.
				isClockTamperingTracked = true;
			}
			return isClockTamperingTracked;

		}

		// Clock tampering license key to be added to license store, where the license store has feature IDs in PDF enabled for clock tampering.
		public void addClockTamperLicense(System.Collections.Generic.List<License> argLicList)
		{
			License license = null;

			try
			{
				license = com.hp.autopassn.services.crypto.HPCrypto.decryptLicense(CLOCK_TAMPER_LICNESE_KEY, com.hp.autopassn.services.crypto.HPCrypto.PASSWORD);

				// An equal license already in the list means nothing is added, so repeated calls
				// leave only one copy.
				foreach (License lic in argLicList)
				{
					if (LicenseUtility.isDuplicateLicense(lic, license))
					{
						return;
					}
				}
			}
			catch (CryptoException e)
			{

			}

			argLicList.Add(license);
		}



		// Clock tampering license key to be added to license store, where the license store has feature IDs in PDF enabled for clock tampering.
		private static readonly string CLOCK_TAMPER_LICNESE_KEY;

		// All the Adapters in the current PDF will have this feature always.
		public static readonly int CLOCK_TAMPER_FEATURE_ID = 11111;

		// All the Adapters in the current PDF will have this version for the clock tamper feature.
		public static readonly string CLOCK_TAMPER_FEATURE_VERSION = "1";

		/// <summary>
		/// Compares UTC ticks (100 ns units) with the stored time without writing it back, so the
		/// stored time stays where it was.
		/// </summary>
		public bool checkIfMachineIsClockTampered()
		{
			bool isClockTampered = false;

			long lastAccessedTime = getLicenseStoreLastAccessTime();

			long currentAccessTime = System.DateTime.UtcNow.Ticks;

			// Only a strictly earlier time counts; 10,000,000 ticks (one second) behind is
			// tampering, an equal time is not.
			if (currentAccessTime < lastAccessedTime)
			{
				LOG.debug("checkIfExceedsGracePeriod=>(currentAccessTime < lastAccessedTimed", currentAccessTime.ToString() + "<" + lastAccessedTime.ToString());
				isClockTampered = true;
			}

			return isClockTampered;
		}

		/*
		  Invoke this method to find if the clock has been set back since the last access of the
		  license store. When notifyListeners is set, the license handler is notified of the tampering.
		*/
		public bool checkIfExceedsGracePeriod(bool notifyListeners)
		{
			// Makes the same comparison as checkIfMachineIsClockTampered, and can also notify the
			// license handler.
			bool isClockTampered = false;

			long lastAccessedTime = getLicenseStoreLastAccessTime();

			long currentAccessTime = System.DateTime.UtcNow.Ticks;

			if (currentAccessTime < lastAccessedTime)
			{
				isClockTampered = true;
				LOG.debug("checkIfExceedsGracePeriod=>(currentAccessTime < lastAccessedTimed", currentAccessTime.ToString() + "<" + lastAccessedTime.ToString());
				LOG.error("isClockTampered", MESSAGES.getMessage("error.clock.tampered"));
				if (notifyListeners)
				{

					com.hp.autopassn.core.config.ConfigurationBean bean = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup);
					// No notification is sent when the group has no configuration.
					if (bean != null)
					{
						// Ticks were taken from UtcNow, so both values are rebuilt with UTC kind.
						bean.getLicenseHandler().clockTamperingNotification(new System.DateTime(lastAccessedTime, System.DateTimeKind.Utc), new System.DateTime(currentAccessTime, System.DateTimeKind.Utc));
					}
				}
			}

			return isClockTampered;
		}

		/*
		 * Reads the encrypted last access time of the license store from the registry.
		 * If it is missing or cannot be decrypted, the current time is stored and returned.
		 */
		private long getLicenseStoreLastAccessTime()
		{
			// When the value is missing or cannot be decrypted, the current time is written and
			// returned, so that call never reports tampering.
			long lastAccessedTime = 0;
			String encryptedLastAccessTime = null;

			try
			{
				// With no store opened, nothing is read and the current time is returned, so
				// tampering is never detected.
				if (licStoreLastAccessTime != null)
					encryptedLastAccessTime = licStoreLastAccessTime.get(m_lastAccessTimeKey);
			}
			catch (com.hp.autopassn.exception.core.TrackingStoreAccessException tex)
			{
				LOG.debug("getLicenseStoreLastAccessTime", tex.ToString());
			}

			if (encryptedLastAccessTime == null)
			{
				lastAccessedTime = updateLicenseStoreLastAccessTime(false);
			}
			else
			{

				String lastAccessTimeString = null;

				try
				{
					lastAccessTimeString = com.hp.autopassn.services.crypto.HPCrypto.decryptString(encryptedLastAccessTime, com.hp.autopassn.services.crypto.HPCrypto.EncryptionMode.LICENSE_DB);

					lastAccessedTime = com.hp.autopassn.common.util.StringUtils.getLongValue(lastAccessTimeString);
				}
				catch (CryptoException e)
				{
					lastAccessedTime = updateLicenseStoreLastAccessTime(false);
				}
				if (lastAccessTimeString != null)
				{
					lastAccessedTime = long.Parse(lastAccessTimeString);
				}
			}

			return lastAccessedTime;
		}

		/// <summary>
		/// Stores the current UTC ticks as an encrypted decimal string and returns them.
		/// </summary>
		public long updateLicenseStoreLastAccessTime(Boolean cleanUp32)
		{

			// Locks on the type so writes from every instance are serialized.
			lock (typeof(ClockTamper))
			{

				long currentTime = System.DateTime.UtcNow.Ticks;
				/*
				 * It is not safe to encrypt String using Byte Array in HPCrypto
				 * because depending on the platform there is a possibility that
				 * encoding will be done diffrently (eg: in some cases Passphrase appended to it.)
				 */
				String encryptedCurrentTime = null;
				try
				{
					// An encryption failure is raised as error 7011 and nothing is stored.
					encryptedCurrentTime = com.hp.autopassn.services.crypto.HPCrypto.encryptString(currentTime.ToString(),com.hp.autopassn.services.crypto.HPCrypto.EncryptionMode.LICENSE_DB);
				}
				catch (CryptoException ex)
				{
					LOG.debug("ClockTamper:updateLicenseStoreLastAccessTime", MESSAGES.getMessage("exception.pdf.encryption.failed"), ex);
					throw new com.hp.autopassn.exception.license.LicenseStoreException(7011, MESSAGES.getFormattedMessage("exception.pdf.encryption.failed", m_cryptoType));
				}

				// A store failure is only logged, and the caller still gets the current time.
				try
				{
					if (licStoreLastAccessTime != null)
					{
						licStoreLastAccessTime.put(m_lastAccessTimeKey, encryptedCurrentTime, cleanUp32);
					}
				}
				catch (Exception e)
				{
					LOG.debug("ClockTamper:updateLicenseStoreLastAccessTime", e.ToString());
				}

				return currentTime;
			}

		}

		/*
		* This function is needed for removing Clock Tamper Explicit feature.
		* The clock tamper license is a hidden feature and must not be shown to the client.
		*/

		public static void removeClockTamperLicense(System.Collections.Generic.List<License> lics, String argAutopassGroup)
		{

			// Licenses equal to the hidden clock-tamper license are removed so it is not shown to
			// clients.
			License license = HPCrypto.decryptLicense(CLOCK_TAMPER_LICNESE_KEY, HPCrypto.PASSWORD);

			for (int i = 0; i < lics.Count; i++)
			{

				if (LicenseUtility.isDuplicateLicense(lics[i], license))
				{
					lics.RemoveAt(i);
				}
			}
		}

		/*
		 * Returns the valid licenses of the clock tamper enabled features of the product,
		 * when the clock has been set back.
		 */

		public System.Collections.Generic.List<License> getClockTamperedLicenseKeys(String argProductContext,Lock argLock)
		{
			// An empty list, never null, comes back when the clock is not behind or no feature is
			// clock-tamper enabled.
			System.Collections.Generic.List<License> retList = new System.Collections.Generic.List<License>();
			if (checkIfMachineIsClockTampered())
			{
				// Passing false here sends no notification to the license handler.
				if (checkIfExceedsGracePeriod(false))
				{
					com.hp.autopassn.core.pdf.ProductDefinitionCacheFactory cacheFactory = com.hp.autopassn.core.pdf.ProductDefinitionCacheFactory.getInstance();
					com.hp.autopassn.core.pdf.ProductDefinitionCache cache = cacheFactory.getProductDefinitionCache(argProductContext);

					//Gets List over all features that are clock tampered
					System.Collections.Generic.List<Feature> ftList = cache.getClockTamperedEnabledFeatureList();

					if (ftList != null)
					{
						System.Collections.Generic.Dictionary<string, License> licMap = com.hp.autopassn.core.license.LicenseUtility.getLicenses(cache.getProductDefinition(), m_autopassGroup);

						foreach (string licenseID in licMap.Keys)
						{
							License lic = licMap[licenseID];
							int featureID = lic.FeatureID;
							string featureVersion = lic.FeatureVersion;

							Feature ft = cache.getFeature(featureID, featureVersion);

							// Only licenses whose feature is in the clock-tamper enabled list are
							// returned, and only when they also validate.
							if (ftList.Contains(ft))
							{
								if (com.hp.autopassn.core.license.LicenseUtility.validate(cache.getProductDefinition(), lic, argLock, m_autopassGroup, false, false))
								{
									retList.Add(lic);
								}
							}
						}
					}
				}
			}
			if (retList == null)
			{
				retList = new List<License>();
			}
			return retList;
		}

		/*
		  This method can be used to modify the grace period.
		*/
		public void setGracePeriod(long argGracePeriod)
		{
			m_gracePeriod = argGracePeriod;
		}

		/*
		  The grace period for which the tampering will have effect.
		*/
		private long m_gracePeriod = 10 * 60 * 1000; // 10 minutes
	}

}
