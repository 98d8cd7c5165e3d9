/*
 * Builds lists of stored licenses for one product and license group, and removes chosen licenses
 * from that group's store. Each public call turns a product context into a ProductDefinition and
 * fetches that product's licenses through LicenseUtility as a key-to-license dictionary. The
 * reporting methods then filter by feature ID and version, fill secret-key trial fields, copy
 * feature descriptions and keep only licenses that pass validation. The removal methods gather
 * their matches into one list and hand it to LicenseStore.removeLicenseSet in a single call.
 * License objects are changed in place, and the group name set at construction is the only
 * instance state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using com.hp.autopassn.common.message;
using com.hp.autopassn.common.util;
using com.hp.autopassn.common.xml;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.hplicense;
using com.hp.autopassn.core.license;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.core.pdf.helper;
using com.hp.autopassn.core.secretkey;
using com.hp.autopassn.core.util;
using com.hp.autopassn.exception;
using com.hp.autopassn.exception.core;
using com.hp.autopassn.exception.crypto;
using com.hp.autopassn.exception.license;
using com.hp.autopassn.services.crypto;
using com.hp.autopassn.services.logger;
using Tokenizer = SupportClass.Tokenizer;
namespace com.hp.autopassn.core.report
{
	/// <summary>
	/// Every store, configuration and license lookup is keyed by the group passed to the
	/// constructor, so one instance works on one group only.
	/// </summary>
	public class Reporter
	{
		/// <summary>
		/// Full type name, used as the logger name.
		/// </summary>
		private static readonly string CLASS = typeof(com.hp.autopassn.core.report.Reporter).FullName;
		private static Logger LOG = Logger.getLogger(CLASS);
		private static readonly Assembly PACKAGE = typeof(com.hp.autopassn.core.report.Reporter).Assembly;
		private static MessageImpl MESSAGES = (MessageFactory.getMessageSource());
		/// <summary>
		/// Group name given to ConfigurationManager and LicenseUtility on every call; it never
		/// changes after construction.
		/// </summary>
		private string m_autopassGroup;
		public Reporter(string argAutopassGroup)
		{
			this.m_autopassGroup = argAutopassGroup;
		}
		/// <summary>
		/// Fetches licenses of one mode and passes them to validate for filtering. Modes 1 to 7
		/// each pick one LicenseUtility query; for example, mode 5 calls
		/// getAllSeatAndNormalConcurrentLicenses. Any other mode leaves the dictionary empty, which
		/// ends in the "no product-specific license" report exception.
		/// </summary>
		private List<License> getAllLicenses(int argLicenseMode, bool argIncludeExpiredPasswords, Lock argLock, int argFeatureID, string argFeatureVersion, string argProductContext)
		{
			ProductDefinition pd = this.getProductDefinition(argProductContext);
			List<License> list = new List<License>();
			Dictionary<string, License> allLicenses = new Dictionary<string, License>();
			try
			{
				if (argLicenseMode == 1)
				{
					allLicenses = LicenseUtility.getAllSeatLicenses(pd, this.m_autopassGroup);
				}
				else
				{
					if (argLicenseMode == 2)
					{
						allLicenses = LicenseUtility.getAllNomalConcurrentLicenses(pd, this.m_autopassGroup);
					}
					else
					{
						if (argLicenseMode == 3)
						{
							allLicenses = LicenseUtility.getAllCommuterLicenses(pd, this.m_autopassGroup);
						}
						else
						{
							if (argLicenseMode == 4)
							{
								allLicenses = LicenseUtility.getAllConcurrentLicenses(pd, this.m_autopassGroup);
							}
							else
							{
								if (argLicenseMode == 5)
								{
									allLicenses = LicenseUtility.getAllSeatAndNormalConcurrentLicenses(pd, this.m_autopassGroup);
								}
								else
								{
									if (argLicenseMode == 6)
									{
										allLicenses = LicenseUtility.getAllSeatAndCommuterLicenses(pd, this.m_autopassGroup);
									}
									else
									{
										if (argLicenseMode == 7)
										{
											allLicenses = LicenseUtility.getAllSeatAndConncurrentLicenses(pd, this.m_autopassGroup);
										}
									}
								}
							}
						}
					}
				}
				// An empty or null result is reported as error 5997 rather than as an empty list,
				// so callers never get an empty list from this lookup step.
				if (NullUtils.isNull(allLicenses) || allLicenses.Count == 0)
				{
					throw new LicenseReportException(5997, MESSAGES.getMessage("info.no.product.specific.lic"));
				}
			}
			catch (LicenseNotFoundException lneExp)
			{
				throw new LicenseReportException(lneExp.AutopassNErrorDetails);
			}
			catch (LicenseStoreException lsExp)
			{
				throw new LicenseReportException(lsExp.AutopassNErrorDetails);
			}
			// Only licenses that passed the lookup step reach filtering; validate may still return
			// an empty list if none match or validate.
			list = this.validate(allLicenses, argFeatureID, argFeatureVersion, argIncludeExpiredPasswords, argLock, pd);
			return list;
		}
		/// <summary>
		/// Reports every license of the product that matches the feature filter and passes
		/// validation. Passing -1 as the feature ID matches all features. When
		/// argIncludeExpiredPasswords is true, only validateNode is checked, so expired licenses
		/// can still appear in the result.
		/// </summary>
		public List<License> getAllLicenses(bool argIncludeExpiredPasswords, Lock argLock, int argFeatureID, string argFeatureVersion, string argProductContext)
		{
			ProductDefinition pd = this.getProductDefinition(argProductContext);
			List<License> list = new List<License>();
			Dictionary<string, License> allLicenses;
			try
			{
				allLicenses = LicenseUtility.getLicenses(pd, this.m_autopassGroup);
				if (NullUtils.isNull(allLicenses) || allLicenses.Count == 0)
				{
					throw new LicenseReportException(5997, MESSAGES.getMessage("error.no.product.specific.license.is.found.in.the.license.file"));
				}
			}
			catch (LicenseNotFoundException lneExp)
			{
				throw new LicenseReportException(lneExp.AutopassNErrorDetails);
			}
			// Copies all licenses except those with the ClockTamper feature ID, so those licenses
			// never show up in the report.
			Dictionary<string, License> removedClockTampeFeatureIDLicenseList = new Dictionary<string, License>();
			foreach (KeyValuePair<string, License> item in allLicenses)
			{
				if (item.Value.FeatureID != ClockTamper.CLOCK_TAMPER_FEATURE_ID)
				{
					// Source keys are already unique, so the indexer branch only overwrites;
					// either way each key ends up once.
					if (removedClockTampeFeatureIDLicenseList.ContainsKey(item.Key))
					{
						removedClockTampeFeatureIDLicenseList[item.Key] = item.Value;
					}
					else
					{
						removedClockTampeFeatureIDLicenseList.Add(item.Key, item.Value);
					}
				}
			}
			foreach (License l in removedClockTampeFeatureIDLicenseList.Values)
			{
				string licVersion = l.FeatureVersion;
				// Only the first dot-separated part of each version is compared; for example,
				// "2.1" against a license version "2.0" compares "2" with "2", which matches.
				Tokenizer argToken = new Tokenizer(argFeatureVersion, ".");
				Tokenizer licToken = new Tokenizer(licVersion, ".");
				if (argToken.HasMoreTokens())
				{
					// The parameter is replaced by its first part on the first pass; later passes
					// re-split "2" into "2", so the value stays stable.
					argFeatureVersion = argToken.NextToken();
				}
				if (licToken.HasMoreTokens())
				{
					licVersion = licToken.NextToken();
				}
				// A license is kept when its feature ID matches and the major versions agree, or
				// when either side is "x" in any case; a feature ID of -1 keeps every license
				// regardless of version.
				if ((l.FeatureID == argFeatureID && (licVersion.Equals(argFeatureVersion) || argFeatureVersion.Equals("x", StringComparison.InvariantCultureIgnoreCase) || licVersion.Equals("x", StringComparison.InvariantCultureIgnoreCase))) || argFeatureID == -1)
				{
					// Licenses with password type 0 get their trial fields from the secret key
					// stored for the same feature ID and version.
					if (l.PasswordType == 0)
					{
						// secret key
						SecretKeyStore secretKeyStore = ConfigurationManager.getConfiguration(this.m_autopassGroup).getSecretKeyStore();
						try
						{
							SecretKey secretKey = secretKeyStore.getSecretKey(l.FeatureID, l.FeatureVersion);
							// A key that is not marked as migrated is treated as invalid; the
							// SecretKeyException catch below then skips this license.
							if (!secretKey.BIsMigrated)
							{
								throw new SecretKeyNotValidException(7014, MESSAGES.getFormattedMessage("exception.invalid.secretkey", l.FeatureID + ":" + l.FeatureVersion));
							}
							// Days left are the license duration minus days already used, clamped
							// at zero; for example, 30 - 12 = 18, while 30 - 40 gives 0.
							int daysRemaining = l.IODuration - secretKey.UsedDayCount;
							if (daysRemaining < 0)
							{
								daysRemaining = 0;
							}
							// The expiry date is today plus the remaining days, cut back to
							// midnight; 18 days left at 15:20 UTC gives midnight 18 days ahead.
							DateTime nextDay = DateTime.UtcNow;
							nextDay = nextDay.AddDays(daysRemaining);
							nextDay = new DateTime(nextDay.Year, nextDay.Month, nextDay.Day, 0, 0, 0, 0);
							l.ExtExpiryDate = AutopassNDate.GetSecondsFromEpoch(nextDay);
							l.IODaysRemaining = daysRemaining;
							l.IOStartDate = AutopassNDate.GetUtcSecondsFromEpoch(secretKey.DateOfInstallation);
						}
						catch (SecretKeyException e)
						{
							continue;
						}
						catch (CryptoException cryptoExp)
						{
							throw new LicenseReportException(this.getErrorDetailsFromCrypto(cryptoExp));
						}
					}
					// The description comes from the product definition's entry with the same
					// feature ID; if several share it, the last one wins.
					List<com.hp.autopassn.core.Feature> pdFeatureList = pd.Features;
					int pdFeatureListSize = pdFeatureList.Count;
					for (int pdFeatureCounter = 0; pdFeatureCounter < pdFeatureListSize; pdFeatureCounter++)
					{
						com.hp.autopassn.core.Feature pdFeature = pdFeatureList[pdFeatureCounter];
						if (pdFeature.FeatureID == l.FeatureID)
						{
							l.FeatureDescription = pdFeature.FeatureDescription;
						}
					}
					if (argIncludeExpiredPasswords)
					{
						try
						{
							if (LicenseUtility.validateNode(pd, argLock, l, this.m_autopassGroup))
							{
								// Password types 201, 101 and 301 keep their stored expiry time;
								// every other type has its expiry moved to midnight before it is
								// added.
								if (l.PasswordType != 201 && l.PasswordType != 101 && l.PasswordType != 301)
								{
									LicenseUtility.setExpiryDateToMidnight(l);
								}
								list.Add(l);
							}
							else
							{
								// A license that fails validation is only logged at debug level
								// and left out; no error reaches the caller.
								LOG.debug("getAllLicenses", "Invalid License" + l.DecryptedLicense);
							}
						}
						catch (LicenseValidationException lvexcp)
						{
							LOG.debug("getAllLicenses", "Invalid License" + l.DecryptedLicense);
						}
					}
					else
					{
						try
						{
							// Without expired passwords the full LicenseUtility.validate check is
							// used instead of validateNode, so expired licenses are dropped.
							if (LicenseUtility.validate(pd, l, argLock, this.m_autopassGroup, false, false))
							{
								if (l.PasswordType != 201 && l.PasswordType != 101 && l.PasswordType != 301)
								{
									LicenseUtility.setExpiryDateToMidnight(l);
								}
								list.Add(l);
							}
							else
							{
								LOG.debug("getAllLicenses", "Invalid License" + l.DecryptedLicense);
							}
						}
						catch (LicenseValidationException lvexcp)
						{
							LOG.debug("getAllLicenses", "Invalid License" + l.DecryptedLicense);
						}
					}
				}
			}
			return list;
		}
		/// <summary>
		/// Lists commuter licenses selected by argArgValue, which is treated as a description or
		/// another key depending on argIsDescription. Unlike the other report methods, an empty
		/// lookup result is not an error here and simply yields an empty list.
		/// </summary>
		public List<License> reportCommuterLicenses(string argProductContext, bool argIncludeExpiredLicenes, Lock argLock, string argArgValue, bool argIsDescription)
		{
			ProductDefinition pd = this.getProductDefinition(argProductContext);
			Dictionary<string, License> allLicenses = new Dictionary<string, License>();
			List<License> validLicenses = new List<License>();
			allLicenses = LicenseUtility.getAllCommuterLicenses(pd, argArgValue, argIsDescription, this.m_autopassGroup);
			// Feature ID -1 and version "X" make validate accept every feature, so only the lookup
			// and validation filter the result.
			validLicenses = this.validate(allLicenses, -1, "X", argIncludeExpiredLicenes, argLock, pd);
			return validLicenses;
		}
		/// <summary>
		/// Every public method resolves its context through this helper, so all of them read the
		/// same product definition store.
		/// </summary>
		private ProductDefinition getProductDefinition(string argProductContext)
		{
			return (ConfigurationManager.ProductDefinitionStore.getProductDefinition(argProductContext));
		}
		/// <summary>
		/// Removes every stored license of the product that matches the feature filter and passes
		/// validateNode, and returns the removed licenses with their fields filled in. No license
		/// is removed unless it reaches the single removeLicenseSet call at the end.
		/// </summary>
		public List<License> removeLicenses(string argProductContext, Lock argLock, int argFeatureID, string argFeatureVersion)
		{
			ProductDefinition pd = this.getProductDefinition(argProductContext);
			List<License> removableLicList = new List<License>();
			LicenseStore licenseStore = ConfigurationManager.getConfiguration(this.m_autopassGroup).getLicenseStore();
			Dictionary<string, License> prodSpecLicDict;
			try
			{
				prodSpecLicDict = LicenseUtility.getLicenses(pd, this.m_autopassGroup);
				if (NullUtils.isNull(prodSpecLicDict) || prodSpecLicDict.Count == 0)
				{
					throw new LicenseReportException(5997, MESSAGES.getMessage("info.no.product.specific.lic"));
				}
			}
			catch (LicenseNotFoundException lnfe)
			{
				throw new LicenseReportException(lnfe.AutopassNErrorDetails);
			}
			// A version with a zero minor part is cut to its major part, while any other is kept
			// whole; for example, "3.0" becomes "3", "3.5" stays "3.5" and "3" is left as it is.
			String tokenString = argFeatureVersion;
			Tokenizer token = new Tokenizer(tokenString, ".");
			if (token.Count > 1)
			{
				argFeatureVersion = token.NextToken();
				if (!token.NextToken().Equals("0"))
				{
					argFeatureVersion = tokenString;
				}
			}
			foreach (License l in prodSpecLicDict.Values)
			{
				// Unlike the report methods, this compares the stored FeatureVersion whole, so
				// after the cut "3" matches a stored "3" but not a stored "3.0".
				if ((l.FeatureID == argFeatureID && (l.FeatureVersion.Equals(argFeatureVersion) || argFeatureVersion.Equals("x", StringComparison.InvariantCultureIgnoreCase) || l.FeatureVersion.Equals("x", StringComparison.InvariantCultureIgnoreCase))) || argFeatureID == -1)
				{
					try
					{
						// Licenses that fail or throw in validateNode are skipped and stay in the
						// store.
						if (!LicenseUtility.validateNode(pd, argLock, l, this.m_autopassGroup))
						{
							continue;
						}
					}
					catch (LicenseValidationException lne)
					{
						continue;
					}
					List<com.hp.autopassn.core.Feature> pdFeatureList = pd.Features;
					int pdFeatureListSize = pdFeatureList.Count;
					for (int pdFeatureCounter = 0; pdFeatureCounter < pdFeatureListSize; pdFeatureCounter++)
					{
						com.hp.autopassn.core.Feature pdFeature = pdFeatureList[pdFeatureCounter];
						if (pdFeature.FeatureID == l.FeatureID)
						{
							l.FeatureDescription = pdFeature.FeatureDescription;
						}
					}
					if (l.PasswordType == 0)
					{
						// secret key
						SecretKeyStore secretKeyStore = ConfigurationManager.getConfiguration(this.m_autopassGroup).getSecretKeyStore();
						try
						{
							SecretKey secretKey = secretKeyStore.getSecretKey(l.FeatureID, l.FeatureVersion);
							if (!secretKey.BIsMigrated)
							{
								throw new SecretKeyNotValidException(7014, MESSAGES.getFormattedMessage("exception.invalid.secretkey", l.FeatureID + ":" + l.FeatureVersion));
							}
							// Here the remaining days are not clamped, so an overused key gives a
							// negative count and an expiry date in the past.
							int daysRemaining = l.IODuration - secretKey.UsedDayCount;
							DateTime nextDay = DateTime.UtcNow;
							nextDay = nextDay.AddDays(daysRemaining);
							nextDay = new DateTime(nextDay.Year, nextDay.Month, nextDay.Day, 0, 0, 0, 0);
							l.ExtExpiryDate = AutopassNDate.GetSecondsFromEpoch(nextDay);
							l.IODaysRemaining = daysRemaining;
							l.IOStartDate = AutopassNDate.GetUtcSecondsFromEpoch(secretKey.DateOfInstallation);
						}
						catch (SecretKeyException se)
						{
							continue;
						}
						catch (CryptoException cryptoExp)
						{
							throw new LicenseReportException(this.getErrorDetailsFromCrypto(cryptoExp));
						}
					}
					if (l.PasswordType != 201 && l.PasswordType != 101 && l.PasswordType != 301)
					{
						LicenseUtility.setExpiryDateToMidnight(l);
					}
					removableLicList.Add(l);
				}
			}
			// All matched licenses go to the store in one call; store and data source failures are
			// rethrown as LicenseReportException with their details.
			try
			{
				licenseStore.removeLicenseSet(removableLicList);
			}
			catch (LicenseNotFoundException lne)
			{
				throw new LicenseReportException(lne.AutopassNErrorDetails);
			}
			catch (DataSourceNotFoundException lne)
			{
				throw new LicenseReportException(lne.AutopassNErrorDetails);
			}
			catch (DataSourcePersistException lne)
			{
				throw new LicenseReportException(lne.AutopassNErrorDetails);
			}
			return removableLicList;
		}
		/// <summary>
		/// Removes stored licenses that match the given license strings. Each string is decrypted
		/// with the group's crypto settings and compared against the product's stored licenses;
		/// every stored match adds the decrypted license to the removal list. Strings that fail to
		/// decrypt are skipped without error.
		/// </summary>
		public List<License> removeLicensesList(string argProductContext, List<string> argLicenseStringList)
		{
			ProductDefinition pd = this.getProductDefinition(argProductContext);
			List<License> removableLicList = new List<License>();
			LicenseStore licenseStore = ConfigurationManager.getConfiguration(this.m_autopassGroup).getLicenseStore();
			Dictionary<string, License> prodSpecLicDict;
			try
			{
				prodSpecLicDict = LicenseUtility.getLicenses(pd, this.m_autopassGroup);
				if (NullUtils.isNull(prodSpecLicDict) || prodSpecLicDict.Count == 0)
				{
					throw new LicenseReportException(5997, MESSAGES.getMessage("info.no.product.specific.lic"));
				}
			}
			catch (LicenseNotFoundException lnfe)
			{
				throw new LicenseReportException(lnfe.AutopassNErrorDetails);
			}
			// Crypto settings are read once before the loop and reused for every string.
			int cryptoType = ConfigurationManager.getConfiguration(this.m_autopassGroup).getAutopassJConfigData().getEnableAutoPassCryptoType();
			String secretKeyString = ConfigurationManager.getConfiguration(this.m_autopassGroup).getAutopassJConfigData().SymmetricKey;
			Stream publicCertificate = ConfigurationManager.getConfiguration(this.m_autopassGroup).getAutopassJConfigData().PublicCertificate;
			String commonName = ConfigurationManager.getConfiguration(this.m_autopassGroup).getAutopassJConfigData().CommonName;
			foreach (String licString in argLicenseStringList)
			{
				License l = null;
				bool isNormalLic = true;
				// A string whose root element is named after LicenseList is taken as a wrapper
				// holding several licenses; its root children are decrypted.
				XMLParser xmlParser = new XMLParser();
				List<String> licenseList = null;
				try
				{
					xmlParser.loadXML(licString);
					//check if root element is 'LicenseList'
					if (xmlParser.isRootName(typeof(LicenseList).FullName))
					{
						licenseList = xmlParser.getRootChildren();
					}
				}
				catch (Exception e)
				{
					// A string that cannot be parsed as XML is treated as a single license and
					// decrypted whole below.
					isNormalLic = false;
				}
				try
				{
					// Inside a LicenseList, each child is decrypted into the same variable, so the
					// last child decides which license is matched.
					if ((licenseList != null && licenseList.Count > 0) && isNormalLic)
					{
						foreach (String license in licenseList)
						{
							// The keyed decrypt overload is used when a symmetric key is set or a
							// public certificate is present; otherwise the default one is used.
							if (!StringUtils.isNullOrWhitespace(secretKeyString) || publicCertificate != null)
							{
								l = HPCrypto.decryptLicense(license, cryptoType, secretKeyString, commonName);
							}
							else
							{
								l = HPCrypto.decryptLicense(license, cryptoType);
							}
						}
					}
					else
					{
						if (!StringUtils.isNullOrWhitespace(secretKeyString) || publicCertificate != null)
						{
							l = HPCrypto.decryptLicense(licString, cryptoType, secretKeyString, publicCertificate);
						}
						else
						{
							l = HPCrypto.decryptLicense(licString, cryptoType);
						}
					}
				}
				catch (AutopassNException ane)
				{
					continue;
				}
				// Each stored license that isDuplicateLicense matches adds the decrypted license
				// to the removal list, so one string can add it more than once.
				foreach (License license in prodSpecLicDict.Values)
				{
					if (LicenseUtility.isDuplicateLicense(license, l))
					{
						if (l.PasswordType == 0)
						{
							//secret key
							SecretKeyStore secretKeyStore = ConfigurationManager.getConfiguration(this.m_autopassGroup).getSecretKeyStore();
							try
							{
								SecretKey secretKey = secretKeyStore.getSecretKey(l.FeatureID, l.FeatureVersion);
								if (!secretKey.BIsMigrated)
								{
									throw new SecretKeyNotValidException(7014, MESSAGES.getFormattedMessage("exception.invalid.secretkey", l.FeatureID + ":" + l.FeatureVersion));
								}
								int daysRemaining = l.IODuration - secretKey.UsedDayCount;
								DateTime nextDay = DateTime.UtcNow;
								nextDay = nextDay.AddDays(daysRemaining);
								nextDay = new DateTime(nextDay.Year, nextDay.Month, nextDay.Day, 0, 0, 0, 0);
								l.ExtExpiryDate = AutopassNDate.GetSecondsFromEpoch(nextDay);
								l.IODaysRemaining = daysRemaining;
								l.IOStartDate = AutopassNDate.GetUtcSecondsFromEpoch(secretKey.DateOfInstallation);
							}
							catch (SecretKeyException se)
							{
								// A missing or unmigrated secret key skips only this stored match;
								// the loop goes on with the next stored license.
								continue;
							}
							catch (CryptoException cryptoExp)
							{
								throw new LicenseReportException(this.getErrorDetailsFromCrypto(cryptoExp));
							}
						}
						if (l.PasswordType != 201 && l.PasswordType != 101 && l.PasswordType != 301)
						{
							LicenseUtility.setExpiryDateToMidnight(l);
						}
						removableLicList.Add(l);
					}
				}
			}
			// The decrypted licenses, not the stored objects, are passed for removal, so the store
			// must match them through its own comparison.
			try
			{
				licenseStore.removeLicenseSet(removableLicList);
			}
			catch (LicenseNotFoundException lne)
			{
				throw new LicenseReportException(lne.AutopassNErrorDetails);
			}
			catch (DataSourceNotFoundException lne)
			{
				throw new LicenseReportException(lne.AutopassNErrorDetails);
			}
			catch (DataSourcePersistException lne)
			{
				throw new LicenseReportException(lne.AutopassNErrorDetails);
			}
			return removableLicList;
		}
		/// <summary>
		/// Extracts the error details carried by a crypto exception so they can be rethrown inside
		/// a LicenseReportException; it is virtual, so subclasses can supply different details.
		/// </summary>
		public virtual ErrorDetails getErrorDetailsFromCrypto(CryptoException argCryptoExcption)
		{
			return argCryptoExcption.AutopassNErrorDetails;
		}
		/// <summary>
		/// Explicit and implicit feature maps are both read straight from the resolved product
		/// definition and keyed by an integer.
		/// </summary>
		public Dictionary<int, List<string>> getExplicitFeaturesList(string argProductContext)
		{
			return (ProductDefinitionUtility.getExplicitFeaturesList(this.getProductDefinition(argProductContext)));
		}
		public Dictionary<int, List<string>> getImplicitFeaturesList(string argProductContext)
		{
			return (ProductDefinitionUtility.getImplicitFeaturesList(this.getProductDefinition(argProductContext)));
		}
		/// <summary>
		/// Public entry point for the mode-based private overload; modes outside 1 to 7 end in the
		/// "no product-specific license" report exception.
		/// </summary>
		public List<License> getAllLicensesPerMode(int argLicenseMode, bool argIncludeExpiredPasswords, Lock argLock, int argFeatureID, string argFeatureVersion, string argProductContext)
		{
			return (getAllLicenses(argLicenseMode, argIncludeExpiredPasswords, argLock, argFeatureID, argFeatureVersion, argProductContext));
		}
		/// <summary>
		/// Shared filter for the mode-based and commuter reports, using the same feature matching,
		/// secret-key fields, description copy and validation as the public getAllLicenses. It
		/// returns only licenses that pass, in dictionary order, and changes them in place.
		/// </summary>
		private List<License> validate(Dictionary<string, License> licenses, int argFeatureID, string argFeatureVersion, bool argIncludeExpiredPasswords, Lock argLock, ProductDefinition productDefinition)
		{
			List<License> validLicenses = new List<License>();
			Dictionary<string, License> removedClockTampeFeatureIDLicenseList = new Dictionary<string, License>();
			foreach (KeyValuePair<string, License> item in licenses)
			{
				// An ArgumentException from Add, raised by a duplicate key, is swallowed, so the
				// first license for a key is kept.
				try
				{
					if (item.Value.FeatureID != ClockTamper.CLOCK_TAMPER_FEATURE_ID)
					{
						License l = item.Value;
						removedClockTampeFeatureIDLicenseList.Add(item.Key, l);
					}
				}
				catch (ArgumentException ex)
				{
				}
			}
			foreach (License l in removedClockTampeFeatureIDLicenseList.Values)
			{
				string licVersion = l.FeatureVersion;
				// As in getAllLicenses, only first version parts are compared, and "x" on either
				// side matches any version.
				Tokenizer argToken = new Tokenizer(argFeatureVersion, ".");
				Tokenizer licToken = new Tokenizer(licVersion, ".");
				if (argToken.HasMoreTokens())
				{
					argFeatureVersion = argToken.NextToken();
				}
				if (licToken.HasMoreTokens())
				{
					licVersion = licToken.NextToken();
				}
				if ((l.FeatureID == argFeatureID && (licVersion.Equals(argFeatureVersion) || argFeatureVersion.Equals("x", StringComparison.InvariantCultureIgnoreCase) || licVersion.Equals("x", StringComparison.InvariantCultureIgnoreCase))) || argFeatureID == -1)
				{
					if (l.PasswordType == 0)
					{
						// secret key
						SecretKeyStore secretKeyStore = ConfigurationManager.getConfiguration(this.m_autopassGroup).getSecretKeyStore();
						try
						{
							SecretKey secretKey = secretKeyStore.getSecretKey(l.FeatureID, l.FeatureVersion);
							if (!secretKey.BIsMigrated)
							{
								throw new SecretKeyNotValidException(7014, MESSAGES.getFormattedMessage("exception.invalid.secretkey", l.FeatureID + ":" + l.FeatureVersion));
							}
							// The date is built from the unclamped count, and only the stored day
							// count is clamped; for example, 30 - 40 stores 0 days but an expiry
							// 10 days back.
							int daysRemaining = l.IODuration - secretKey.UsedDayCount;
							DateTime nextDay = DateTime.UtcNow;
							nextDay = nextDay.AddDays(daysRemaining);
							nextDay = new DateTime(nextDay.Year, nextDay.Month, nextDay.Day, 0, 0, 0, 0);
							if (daysRemaining < 0)
							{
								daysRemaining = 0;
							}
							// This path stores the expiry through GetUtcSecondsFromEpoch, unlike
							// the public report, which uses GetSecondsFromEpoch.
							l.ExtExpiryDate = AutopassNDate.GetUtcSecondsFromEpoch(nextDay);
							l.IODaysRemaining = daysRemaining;
							l.IOStartDate = AutopassNDate.GetUtcSecondsFromEpoch(secretKey.DateOfInstallation);
						}
						catch (SecretKeyException e)
						{
							continue;
						}
						catch (CryptoException cryptoExp)
						{
							throw new LicenseReportException(this.getErrorDetailsFromCrypto(cryptoExp));
						}
					}
					List<com.hp.autopassn.core.Feature> pdFeatureList = productDefinition.Features;
					int pdFeatureListSize = pdFeatureList.Count;
					for (int pdFeatureCounter = 0; pdFeatureCounter < pdFeatureListSize; pdFeatureCounter++)
					{
						com.hp.autopassn.core.Feature pdFeature = pdFeatureList[pdFeatureCounter];
						if (pdFeature.FeatureID == l.FeatureID)
						{
							l.FeatureDescription = pdFeature.FeatureDescription;
						}
					}
					// The expired-password choice works as in getAllLicenses: validateNode only
					// when true, the full validate otherwise.
					if (argIncludeExpiredPasswords)
					{
						try
						{
							if (LicenseUtility.validateNode(productDefinition, argLock, l, this.m_autopassGroup))
							{
								if (l.PasswordType != 201 && l.PasswordType != 101 && l.PasswordType != 301)
								{
									LicenseUtility.setExpiryDateToMidnight(l);
								}
								validLicenses.Add(l);
							}
							else
							{
								LOG.debug("getAllLicenses", "Invalid License" + l.DecryptedLicense);
							}
						}
						catch (LicenseValidationException lvexcp)
						{
							LOG.debug("getAllLicenses", "Invalid License" + l.DecryptedLicense);
						}
					}
					else
					{
						try
						{
							if (LicenseUtility.validate(productDefinition, l, argLock, this.m_autopassGroup, false, false))
							{
								if (l.PasswordType != 201 && l.PasswordType != 101 && l.PasswordType != 301)
								{
									LicenseUtility.setExpiryDateToMidnight(l);
								}
								validLicenses.Add(l);
							}
							else
							{
								// A rejected license is logged through the formatted message, not
								// through plain text as in the expired branch, and is left out.
								LOG.debug("getAllLicenses", MESSAGES.getFormattedMessage("Invalid.License", l.DecryptedLicense));
							}
						}
						catch (LicenseValidationException lvexcp)
						{
							LOG.debug("getAllLicenses", MESSAGES.getFormattedMessage("Invalid.License", l.DecryptedLicense));
						}
					}
				}
			}
			// An empty list is a normal result here; no exception is raised when nothing passes.
			return validLicenses;
		}
	}
}
