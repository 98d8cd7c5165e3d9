/*
 * Wraps an AutopassN instance so units can be consumed and released against the explicit
 * consumable features of its product definition. The internal constructor loads the product
 * definition from the instance's path and refuses to build the wrapper when there is no explicit
 * consumable feature. Every later call goes to the instance's license handler with that same
 * product definition path. consume raises a lock-detected event first, and release converts the
 * long counts from releaseLong to int.
 */
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.license;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.core.pdf.helper;
using com.hp.autopassn.exception;
using com.hp.autopassn.common.message;

namespace com.hp.autopassn.core
{
	public class AutopassNConsumable
	{
		public AutopassN AutopassN
		{
			get
			{
				return autopassN;
			}
		}

		private static readonly MessageImpl MESSAGES;
		private static readonly Assembly PACKAGE = typeof(AutopassNVUD).Assembly;
		private AutopassN autopassN = null;

		static AutopassNConsumable()
		{
			MESSAGES = MessageFactory.getMessageSource();
		}

		internal AutopassNConsumable(AutopassN objAutopassN)
		{
			ProductDefinition productDefinition = ConfigurationManager.getProductDefinitionStore().getProductDefinition(objAutopassN.getProductDefinitionPath());
			HashSet<Feature> exConsumableFeatureSet = ProductDefinitionUtility.getExplicitConsumableFeature(productDefinition);
			// A null set and an empty set both count as missing, and error 13005 is thrown before
			// autopassN is assigned.
			if (exConsumableFeatureSet == null || exConsumableFeatureSet.Count == 0)
			{
				AutopassNException ape = new AutopassNException(new ErrorDetails() { ErrorCode = 13005, ErrorMessage = MESSAGES.getMessage("exception.consumable.features.not.present") });
				throw ape;
			}

			autopassN = objAutopassN;
		}

		public ConsumedUnit consume(ConsumptionUnit argConsumptionUnit)
		{
			// The event is raised before the consume call, so it fires even if plainConsume then
			// fails.
			autopassN.generateLockDetectedEvent(argConsumptionUnit.Lock);
			return autopassN.m_licenseHandler.plainConsume(autopassN.ProductDefinitionPath, argConsumptionUnit);
		}

		public IDictionary<string, int> release(ConsumableRevertUnit argConsumableRevertUnit)
		{
			IDictionary<string, int> result = new Dictionary<string, int>();
			IDictionary<string, long> longRelease = releaseLong(argConsumableRevertUnit);
			foreach (KeyValuePair<string, long> pair in longRelease)
			{
				// In the default unchecked context the cast keeps only the low 32 bits, so
				// 3000000000 becomes -1294967296. Keys cannot clash because they come from a
				// dictionary.
				result.Add(pair.Key, (int)pair.Value);
			}
			return result;
		}

		public IDictionary<string, long> releaseLong(ConsumableRevertUnit argConsumableRevertUnit)
		{
			return autopassN.m_licenseHandler.plainRelease(autopassN.ProductDefinitionPath, argConsumableRevertUnit);
		}
	}
}
