using System;
using System.Reflection;
using System.Collections.Generic;
using System.Text;
using com.hp.autopassn.core.config;
using Microsoft.Win32;
using com.hp.autopassn.core.pdf.helper;
using com.hp.autopassn.common.message;
using com.hp.autopassn.core.pdf.builder;
using com.hp.autopassn.exception.pdf;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.common.util;
using System.IO;

namespace com.hp.autopassn.core.pdf
{
	using CryptoType = com.hp.autopassn.services.crypto.AutopassCryptoHandler.CryptoType;

	
	/// <summary>
	/// Process-wide store of loaded product definitions, keyed by the path string given to
	/// addProductDefinition. There is one instance, reached through Instance, and Clone always
	/// throws, so no second copy can be made.
	/// </summary>
	public sealed class ProductDefinitionStore:System.ICloneable
	{
		/// <summary>
		/// PACKAGE identifies the java package in line with the platform_interface
		/// attribute </p>
		/// </summary>
		private static readonly Assembly PACKAGE;
		private static readonly string CLASS;
		private static ProductDefinitionStore s_productDefinitionStore = null;
		/// <summary>
		/// The list is static and shared by all callers. It is changed and enumerated without a
		/// lock, and changing it while notifyListener is iterating makes the foreach throw.
		/// </summary>
		private static List<ProductDefinitionListener> s_eventListener = new List<ProductDefinitionListener>();
		private static MessageImpl MESSAGES;
		private static Logger LOG;
		/// <summary>
		/// This joins the parts of registry value names, and it also appends the _1, _2 suffixes in
		/// updatePrefs.
		/// </summary>
		private static string DELIMITER = "_";

        /// <summary>
        /// The key is the path exactly as passed. With the default ordinal comparer, a relative
        /// path and the full path of the same file are two different keys, as are paths differing
        /// only in case.
        /// </summary>
        private Dictionary<string, ProductDefinition> s_productDefinitions = new Dictionary<string, ProductDefinition>();
        private ProductDefinition m_currentproductDefinition = new ProductDefinition();

		private ProductDefinitionStore()
		{
		}


		/*    
    * Return a new ProductDefinitionStore clone.
    * This shouldn't ever be called in this codebase
    */
		public Object Clone()
		{
			// Always throws, so the single instance cannot be duplicated.
			throw new Exception();
		}

		/*    
    * Return a new ProductDefinitionStore instance.
    */
		static ProductDefinitionStore()
		{
			PACKAGE = typeof(ProductDefinitionStore).Assembly;
			CLASS = typeof(ProductDefinitionStore).FullName;
			MESSAGES = MessageFactory.getMessageSource();
			LOG = Logger.getLogger(CLASS);
		}

		public static ProductDefinitionStore Instance
		{
			get
			{
				if (null == s_productDefinitionStore)
				{
					lock (typeof(ProductDefinitionStore))
					{
						// Checked again inside the lock so that two threads racing on first access
						// create only one instance.
						if (null == s_productDefinitionStore)
						{
							s_productDefinitionStore = new ProductDefinitionStore();
						}
					}
				}
				return s_productDefinitionStore;
			}

		}



		/// <summary>
		/// This is used for testing purpose.This functions can't be called by any other components
		/// Ideally as a best practice test cases should be placed in the package where ever the refereced code is tested..
		/// 
		/// </summary>
		/// <returns> </returns>

		public ProductDefinitionStore resetProductDefinitionStore()
		{
			// Clears the map in place and returns the same instance. Any reference held elsewhere
			// sees the emptied store.
			s_productDefinitions.Clear();

			if (null == s_productDefinitionStore)
			{
				lock (this)
				{
					s_productDefinitionStore = new ProductDefinitionStore();
				}
			}
			return s_productDefinitionStore;
		}


		/// <summary>
		/// PDF Register Listener has to be called before called addProductDefinitionContext
		/// So that ProductDefinitionProvider will recive all the events about PDF add.
		/// </summary>

		public static void registerProductDefinitionListener(ProductDefinitionListener argListener)
		{
			s_eventListener.Add(argListener);
		}

		public static void unregisterProductDefinitionListener(ProductDefinitionListener argListener)
		{
			s_eventListener.Remove(argListener);
		}

		/// <summary>
		/// Listeners run synchronously in registration order. If one throws, the rest are skipped
		/// and the exception reaches the caller. Listeners receive the crypto type before the path,
		/// the reverse of this method's parameter order.
		/// </summary>
		public void notifyListener(ProductDefinition argProductDefinition, string argMode, string argProductDefinitionPath, string argProductDefinitionCryptoType)
		{
			foreach (ProductDefinitionListener e in s_eventListener)
			{
				e.productDefinitionAdded(this, argProductDefinition, argMode, argProductDefinitionCryptoType, argProductDefinitionPath);
			}
		}

		//On top of R8 use this api for lock size paramater
		public void addProductDefinition(string argMode, string argProductDefinitionPath, string argProductDefinitionCryptoType, long argLockSize,int cryptoType)
		{
			/*
			 * For adding the product definition,  
			 *  - it checks wheather the given path exist 
			 * 	-  whewther the product definition already exits
			 *  - loads the product definition
			 *  - add the product definition to store
			 *  - notify the listeners for PDF add events
			 *  - store the PDF to global repository
			 *  
			 *  On any failure - it would throws exception
			 */

			lock (this)
			{
				// The whole add runs under lock(this), including the listener calls. A listener on
				// another thread that needs this lock waits until the add finishes.
				LOG.debug("addProductDefinition", MESSAGES.getFormattedMessage("info.pdf.add", argMode, argProductDefinitionPath));
				string mode = argMode;
				string path = argProductDefinitionPath;
				string cryptoTypeName = argProductDefinitionCryptoType;
				//if xml comes as argument is a null or a empty string, then get the default pdf mode from configuration properties 
				if (StringUtils.isNullOrWhitespace(mode))
				{
					mode = ConfigurationManager.DefaultProductDefinitionMode;
					LOG.debug("addProductDefinition", MESSAGES.getFormattedMessage("info.pdf.mode", mode));
				}

				//if xml path is null or a empty string; throw exception
				if (StringUtils.isNullOrWhitespace(path))
				{
					// 5991 is the code carried by the exception for a missing path. The check runs
					// after the mode default, so an empty mode never hides an empty path.
					throw new ProductDefinitionPathNotValidException(5991, MESSAGES.getFormattedMessage("exception.pdf.path.missing", path));
				}
				LOG.debug("addProductDefinition", MESSAGES.getFormattedMessage("info.pdf.path", path));
				//check if pdf already exits (same key already exist in map); if not add to repository
				if (!s_productDefinitions.ContainsKey(path))
				{
					//get the product definition to be added
					ProductDefinition productDefinition = getProductDefinitionFromBuilder(mode, path, cryptoTypeName, cryptoType);

					//add product definition to global hash map
					s_productDefinitions.Add(path, productDefinition);

					//pring the product definition to registry
					setProductDefinitionPath(productDefinition, argProductDefinitionPath, argLockSize);

					//notify the ProductDefinitionProvider
					notifyListener(productDefinition, mode, argProductDefinitionPath, argProductDefinitionCryptoType);

					LOG.debug("addProductDefinition", MESSAGES.getFormattedMessage("info.pdf.store", mode, path));

					//store the PDF to global repository
					storeProductDefinitionToGlobalRepository(path, productDefinition);
				}
			}
		}

		/// <summary>
		/// Copies the file under the name built from the definition. Copy failures are only logged
		/// at debug level and never reach the caller.
		/// </summary>
		private void storeProductDefinitionToGlobalRepository(string argProductDefinitionPath, ProductDefinition argProductDefinition)
		{
			string methodName = "storeProductDefinitionToGlobalRepository";
			//Check if PDF Object is Null
			if (argProductDefinition == null)
			{
				LOG.warn(methodName, MESSAGES.getMessage("warn.globalstore.pdf.null"));
				return;
			}
			string prodDefChecksum = ProductDefinitionUtility.constructProductDefinitionFileName(argProductDefinition);
			FileInfo fileInfo = null;
			try
			{
				fileInfo = FileUtils.copyFile(argProductDefinitionPath, FileUtils.getGlobalDirectoryPathList(), prodDefChecksum, false);
			}
			catch (Exception ex)
			{
				LOG.debug(methodName, ex.Message);
			}

			if (fileInfo != null)
			{
				LOG.debug(methodName, MESSAGES.getFormattedMessage("info.globalstore.pdfile.copied", prodDefChecksum, fileInfo.Directory.FullName));
			}
			else
			{
				LOG.debug(methodName, MESSAGES.getFormattedMessage("info.globalstore.pdfile.not.copied", prodDefChecksum));
			}
		}

		/// <summary>
		/// Records the full file path under a value name built from four fields, joined with "_"
		/// and lower-cased. For example, PdfId "P1", version "2", code "ABC" and product version
		/// "1.0" give "p1_2_abc_1.0". Both the LocalMachine and CurrentUser hives are written, and
		/// a failure on one does not stop the other.
		/// </summary>
		private void setProductDefinitionPath(ProductDefinition argProductDefinition, string argProductDefinitionPath, long argLockSize)
		{
			try
			{
				StringBuilder @value = new StringBuilder();
				FileInfo fileInfo = new FileInfo(argProductDefinitionPath);
				// FullName makes the path absolute, so a relative argument is stored resolved
				// against the current directory.
				string filePath = fileInfo.FullName;

				@value.Append(argProductDefinition.PdfId);
				@value.Append(DELIMITER);
				@value.Append(argProductDefinition.PdfCurrentVersion);
				@value.Append(DELIMITER);
				@value.Append(argProductDefinition.ProductCode);
				@value.Append(DELIMITER);
				@value.Append(argProductDefinition.ProductVersion);
				string subKey = @value.ToString().ToLower(); // converted to lower case
				string pathName = "SOFTWARE\\JavaSoft\\Prefs\\pdf\\pdFilePath";

				RegistryKey regKey = null;
				RegistryKey regKeyUser = null;
				try
				{
					if (!pathName.Equals(string.Empty))
					{
						regKey = Registry.LocalMachine.CreateSubKey(pathName, RegistryKeyPermissionCheck.ReadWriteSubTree);
						if (regKey != null)
						{
							updatePrefs(regKey, subKey, filePath);
						}
					}
				}
				catch (Exception ex)
				{
					LOG.debug("setProductDefinitionPath", ex.Message);
				}

				try
				{
					if (!pathName.Equals(string.Empty))
					{
						regKeyUser = Registry.CurrentUser.CreateSubKey(pathName, RegistryKeyPermissionCheck.ReadWriteSubTree);
						if (regKeyUser != null)
						{
							updatePrefs(regKeyUser, subKey, filePath);
						}
					}
				}
				catch (Exception ex)
				{
					LOG.debug("setProductDefinitionPath", ex.Message);
				}
			}
			catch (Exception ex)
			{
				LOG.debug("setProductDefinitionPath", ex.Message);
			}

		}

		/// <summary>
		/// Probes argPDFKey, then argPDFKey_1, argPDFKey_2 and so on. It stops without writing at
		/// the first value that equals the path, ignoring case. It writes the path into the first
		/// name that is absent or empty. For example, if "k" holds another path and "k_1" is
		/// absent, the path goes to "k_1". A non-string value at a probed name makes the cast
		/// throw; the caller logs it and that hive is left unchanged.
		/// </summary>
		private void updatePrefs(RegistryKey argRegKey, string argPDFKey, string argPDFPath)
		{
			string value = string.Empty;
			int i = 1;
			string argPDFKeyTemp = argPDFKey;
			while (true)
			{
				value = (string)argRegKey.GetValue(argPDFKeyTemp);
				if (value != null)
				{
					if (value.Length != 0)
					{
						if (value.Equals(argPDFPath, StringComparison.InvariantCultureIgnoreCase)) //pdf path was matching :
						{
							break;
						}
						else
						{
							argPDFKeyTemp = argPDFKey + DELIMITER + i.ToString();
							i++;
						}
					}
					else // pdf path is an empty string :
					{
						argRegKey.SetValue(argPDFKeyTemp, argPDFPath, RegistryValueKind.String);
						break;
					}

				}
				else // null pdf key :
				{
					if (argRegKey != null)
					{
						argRegKey.SetValue(argPDFKeyTemp, argPDFPath, RegistryValueKind.String);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Returns null for an unknown key. The key must match the path string used when adding. A
		/// null argument makes ContainsKey throw ArgumentNullException.
		/// </summary>
		public ProductDefinition getProductDefinition(string argProductDefinitionContext)
		{
			lock (this)
			{
				ProductDefinition productDefinition = null;
				if (s_productDefinitions != null)
				{
					if (s_productDefinitions.ContainsKey(argProductDefinitionContext))
					{
						productDefinition = s_productDefinitions[argProductDefinitionContext];
					}
				}
				return productDefinition;
			}
		}

		/// <summary>
		/// Returns the live dictionary, not a copy. Enumerating it while addProductDefinition runs
		/// on another thread can throw, because callers do not share the store's lock.
		/// </summary>
		public Dictionary<string, ProductDefinition> getAllProductContext()
		{
			return s_productDefinitions;
		}

		private ProductDefinition getProductDefinitionFromBuilder(string argProductDefinitionMode, string argProductDefinitionPath, string argProductDefinitionCryptoType,int cryptoType)
		{
			LOG.debug("getProductDefinitionFromBuilder", MESSAGES.getFormattedMessage("info.pdf.builder.init", argProductDefinitionMode, argProductDefinitionPath));
			ProductDefinitionBuilder productDefinitionBuilder = new ProductDefinitionBuilder(argProductDefinitionMode, argProductDefinitionPath, argProductDefinitionCryptoType);
			productDefinitionBuilder.CryptoType = cryptoType;
			return productDefinitionBuilder.buildProductDefintion();
		}

		/// <summary>
		/// Scans every entry without taking the lock and returns null when nothing matches. If
		/// several keys hold definitions that compare equal, the last key enumerated is returned.
		/// </summary>
		public string getProductDefinitionKey(ProductDefinition argProductDefinition)
		{
			Dictionary<string, ProductDefinition> productDetailsMap = s_productDefinitions;
			string productKey = null;
			foreach (string productContext in productDetailsMap.Keys)
			{
				ProductDefinition productDefinition = productDetailsMap[productContext];
				if (productDefinition.equals(argProductDefinition))
				{
					productKey = productContext;
				}
			}
			return productKey;
		}

		/// <summary>
		/// Returns a snapshot list, so later adds or a reset do not change it.
		/// </summary>
		public List<ProductDefinition> getAllProductDefinitions()
		{
			return new List<ProductDefinition>(s_productDefinitions.Values);
		}
	}
}
