/*
 * Creates a usage persistence store as a schedulable task and reports it, or the failure, to a
 * callback. The caller sets the callback, class type name, local database flag and group name.
 * call() does nothing when it has been stopped or when the class type name is null or empty. With
 * the local flag set, it instantiates the named type, connects it using the group's local database
 * configuration, and applies the group's crypto type, symmetric key and public certificate.
 * Without the flag, the named type is ignored and AutopassUsagePersistenceLocal is created
 * instead. Any exception is handed to the callback together with whatever store had been assigned
 * so far.
 */
using com.hp.autopassn.common.interfaces;
using com.hp.autopassn.common.message;
using com.hp.autopassn.common.task.scheduler;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.config.xml;
using com.hp.autopassn.core.usage;
using com.hp.autopassn.exception;
using com.hp.autopassn.services.logger;
using Attribute = System.Attribute;

using System;
using System.Reflection;



namespace com.hp.autopassn.persistence.sync.facilitator
{
	//Step:1  -- Set The Local Flag to true/false
	//Step:2 -- Create Connection To Any one of the Functionalities mentioned above(Local/Remote)
	//Step:3 -- Set The Encryption Passwords If You Want Encryption to happen
	// Encryption Public key/Symmetric Key Setting Step

	public class UsagePersistenceStore : RequestStop, ICallable
	{

		/// <summary>
		/// Checked once, at the start of call().
		/// </summary>
		private bool stopTask = false;
		/// <summary>
		/// Kept after a failure, so a store created before its connection failed is still passed to
		/// the callback with the error.
		/// </summary>
		private AutoPassUsagePersistanceServiceStore autopassUsagePersistenceStore = null;
		private UsagePersistenceCallBackInterface returnTo;
		private string groupName = null;
		private string classTypeName = null;
		/// <summary>
		/// Selects the branch in call(). It defaults to false, which is the branch that ignores
		/// classTypeName apart from requiring it to be non-empty.
		/// </summary>
		private bool localDB = false;
		private static readonly Assembly PACKAGE;
		private static readonly string CLASS;
		private static MessageImpl MESSAGES;
		private static Logger LOG;

		static UsagePersistenceStore()
		{
			PACKAGE = typeof(UsagePersistenceStore).Assembly;
			CLASS = typeof(UsagePersistenceStore).FullName;
			MESSAGES = MessageFactory.getMessageSource();
			LOG = Logger.getLogger(CLASS);
		}
		public void setReturnTo(UsagePersistenceCallBackInterface argReturner)
		{
			returnTo = argReturner;
		}
		public void requestStop()
		{
			stopTask = true;
		}

		public void setClassTypeName(string argClassTypeName)
		{
			classTypeName = argClassTypeName;
		}

		public void setLocalDB(bool argLocalDB)
		{
			localDB = argLocalDB;
		}

		public void setGroupName(string argGroupName)
		{
			groupName = argGroupName;
		}

		public void call()
		{
			if (!stopTask && classTypeName != null && classTypeName.Length > 0)
			{
				try
				{
					string CLASSNAME = typeof(UsagePersistenceStore).FullName;
					if (localDB)
					{
						// local:true -->Local DB
						XMLProductConfigurationManager mgr = ConfigurationManager.getConfiguration(groupName).getXMLProductConfigurationManager();
						// A null manager, like a null database configuration, leaves the store
						// null and leads to the not-connected error below.
						if (mgr != null)
						{
							PersistenceDB perDBConn = mgr.getAutopassUsagePersistenceLocalDBConfig();
							// With no local database configuration the store stays null and
							// the task reports a not-connected error.
							if (perDBConn != null)
							{
								try
								{
									// A name that does not resolve makes Type.GetType return null
									// and CreateInstance throw, which is reported here as a
									// creation error.
									autopassUsagePersistenceStore = (AutoPassUsagePersistanceServiceStore)Activator.CreateInstance(System.Type.GetType(classTypeName));
								}
								catch (Exception e)
								{
									String exMesg = MESSAGES.getFormattedMessage("exception.config.autopass.usage.persistence.local.store.instance.creation.error", e.Message, classTypeName);
									Console.WriteLine(e.Message);
									throw new AutopassNException(14522, exMesg);
								}
								String url = perDBConn.url;
								String userName = perDBConn.userName;
								String password = perDBConn.password;
								String dbschema = perDBConn.dbschema;
								try
								{
									autopassUsagePersistenceStore.createConnection(url, userName, password, dbschema, false);
									// The crypto type and keys are read from the group's
									// configuration on each call; a failure in any of these
									// setters is also reported as not connected.
									autopassUsagePersistenceStore.setEnableCryptoType(ConfigurationManager.getConfiguration(groupName).getAutopassJConfigData().getEnableAutoPassCryptoType());
									// Set the encrypt key
									autopassUsagePersistenceStore.setSymmetricKey(ConfigurationManager.getConfiguration(groupName).getAutopassJConfigData().SymmetricKey);
									autopassUsagePersistenceStore.setPublicKey(ConfigurationManager.getConfiguration(groupName).getAutopassJConfigData().PublicCertificate);
								}
								catch (Exception)
								{
									String exMesg = MESSAGES.getFormattedMessage("exception.config.autopass.usage.database.not.connected", classTypeName);
									throw new AutopassNException(14522, exMesg);
								}
							}
						}
						if (autopassUsagePersistenceStore == null)
						{
							throw new AutopassNException(14522, MESSAGES.getFormattedMessage("exception.config.autopass.usage.database.not.connected", classTypeName));
						}
					}
					else
					{
						try
						{
							// This overload takes an assembly name and a type name and returns an
							// ObjectHandle, which Unwrap turns into the object; the assembly's
							// string form is its full display name.
							autopassUsagePersistenceStore = (AutoPassUsagePersistanceServiceStore)Activator.CreateInstance(Convert.ToString(typeof(AutopassUsagePersistenceLocal).Assembly), Convert.ToString(typeof(AutopassUsagePersistenceLocal).FullName)).Unwrap();
						}
						catch (Exception e)
						{
							String exMesg = MESSAGES.getFormattedMessage("exception.config.autopass.usage.persistence.local.store.instance.creation.error", e.Message, classTypeName);
							LOG.error("ConfigurationManager.configUsagePersistenceLocalStore(...)", exMesg);
							throw new AutopassNException(14522, exMesg);
						}
					}
				}
				catch (Exception e)
				{
					// After an error is reported, the task returns without a second callback.
					returnTo.onUsageConfiguration(autopassUsagePersistenceStore, e);
					return;
				}
				// Reached only when no exception occurred, so the store is set on both branches.
				returnTo.onUsageConfiguration(autopassUsagePersistenceStore, null);
			}
		}
	}

}
