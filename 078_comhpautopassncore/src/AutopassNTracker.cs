/*
 * Wraps an AutopassN instance so capacity can be acquired and released for the explicit LC
 * features of its product definition. The constructor looks up the product definition by the
 * instance's path and throws error 13004 when no explicit LC feature exists, so every tracker has
 * at least one at construction. acquireCapacity raises a lock-detected event and then calls the
 * license handler with the product definition path. releaseCapacity passes the locked unit
 * straight to the handler without that path.
 */
using System.Collections.Generic;
using System.Reflection;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.license;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.core.pdf.helper;
using com.hp.autopassn.common.message;
using com.hp.autopassn.exception;

namespace com.hp.autopassn.core
{
	public class AutopassNTracker
	{
		public AutopassN AutopassN
		{
			get
			{
				return autopassN;
			}
		}

		private static readonly MessageImpl MESSAGES;
		private static readonly Assembly PACKAGE = typeof(AutopassNTracker).Assembly;
		private AutopassN autopassN = null;

		static AutopassNTracker()
		{
			MESSAGES = MessageFactory.getMessageSource();
		}

		public AutopassNTracker(AutopassN objAutopassN)
		{
			ProductDefinition productDefinition = ConfigurationManager.getProductDefinitionStore().getProductDefinition(objAutopassN.getProductDefinitionPath());
			HashSet<Feature> exLCFeatureSet = ProductDefinitionUtility.getExplicitLCFeature(productDefinition);
			if (exLCFeatureSet == null || exLCFeatureSet.Count == 0)
			{
				AutopassNException ape = new AutopassNException(new ErrorDetails() { ErrorCode = 13004, ErrorMessage = MESSAGES.getMessage("exception.tracker.features.not.present") });
				throw ape;
			}

			autopassN = objAutopassN;
		}

		public LockedUnit acquireCapacity(LockUnit argLockUnit)
		{
			autopassN.generateLockDetectedEvent(argLockUnit.Lock);
			return autopassN.m_licenseHandler.acquireCapacity(autopassN.ProductDefinitionPath, argLockUnit);
		}

		public virtual ReleasedUnit releaseCapacity(LockedUnit argLockedUnit)
		{
			return autopassN.m_licenseHandler.releaseCapacity(argLockedUnit);
		}

	}
}
