using System.Collections;
using System.Collections.Generic;
using com.hp.autopassn.core.pdf.helper;

namespace com.hp.autopassn.core.pdf
{
	/// <summary>
	/// Cache that has been designed specially for generating License Files. </summary>
	/// <seealso cref= com.hp.autopassn.core.pdf.ProductDefinitionCacheFactory </seealso>
	public class ProductDefinitionCache
	{

		private List<Feature> m_explicitFeatureList = null;

		private List<Feature> m_implicitFeatureList = null;

		private List<Feature> m_vudFeatureList = null;

		private List<Feature> m_vuhFeatureList = null;

		private List<Feature> m_floatingFeatureList = null;

		private List<Feature> m_trackerFeatureList = null;

		private List<Feature> m_consumableFeatureList = null;

		private IDictionary<string, Feature> m_featureMap = null;

		private ProductDefinition m_productDefinition = null;

		private List<Feature> m_clockTamperedEnabledFeatureList;

		/// <summary>
		/// The cache is built once from the feature list at construction; later changes to the
		/// definition are not seen until a new cache is made.
		/// </summary>
		public ProductDefinitionCache(ProductDefinition argProductDefintion)
		{
			m_productDefinition = argProductDefintion;
			initializeCache();
		}

		/// <summary>
		/// Get the corresponding product definition from the cache.
		/// </summary>
		/// <returns> ProductDefinition </returns>
		public ProductDefinition getProductDefinition()
		{
			return m_productDefinition;
		}

		/// <summary>
		/// Get the Explicit Features from the product definition
		/// </summary>
		/// <returns> List of Features </returns>
		public List<Feature> getExplicitFeatures()
		{
			return m_explicitFeatureList;
		}

		/// <summary>
		/// Get the Implicit Features from the product definition.
		/// </summary>
		/// <returns> List of Features </returns>
		public List<Feature> getImplicitFeatures()
		{
			return m_implicitFeatureList;
		}

		/// <summary>
		/// Get the Features with VUD from the product definition.
		/// </summary>
		/// <returns> List of Features </returns>
		public List<Feature> getVUDFeatures()
		{
			return m_vudFeatureList;
		}

		/// <summary>
		/// Get the Features with VUH from the product definition.
		/// </summary>
		/// <returns> List of Features </returns>
		public List<Feature> getVUHFeatures()
		{
			return m_vuhFeatureList;
		}

		/// <summary>
		/// Get the Features with CONSUMABLE from the product definition.
		/// </summary>
		/// <returns> List of Features </returns>
		public List<Feature> getConsumableFeatures()
		{
			return m_consumableFeatureList;
		}

		/// <summary>
		/// Get the Features with FLOATING from the product definition.
		/// </summary>
		/// <returns> List of Features </returns>
		public List<Feature> getFloatingFeatures()
		{
			return m_floatingFeatureList;
		}

		/// <summary>
		/// Get the Features with TLF from the product definition.
		/// </summary>
		/// <returns> List of Features </returns>
		public List<Feature> getTrackerFeatures()
		{
			return m_trackerFeatureList;
		}

		/// <summary>
		/// Gets the matching feature (including expirydate). 
		/// </summary>
		/// <param name="argFeatureId"> - integer </param>
		/// <param name="argVersion"> - string </param>
		/// <returns> Feature </returns>
		public Feature getFeature(int argFeatureId, string argVersion)
		{
			Feature tmpFeature = new Feature { FeatureID = argFeatureId, FeatureVersion = argVersion };
			return getFeatureIfPresent(tmpFeature);
		}

		/// <summary>
		/// Gets the matching feature (ignoring expirydate). 
		/// </summary>
		/// <param name="argFeatureId"> - integer </param>
		/// <param name="argVersion"> - string </param>
		/// <returns> Feature </returns>
		public Feature getCoreFeature(int argFeatureId, string argVersion)
		{
			Feature tmpFeature = new Feature { FeatureID = argFeatureId, FeatureVersion = argVersion };
			Feature retCoreFeature = null;
			tmpFeature = getFeatureIfPresent(tmpFeature);
			if (tmpFeature != null)
			{
				// A new Feature with only id and version is returned, so callers do not get the
				// stored feature's other attributes.
				retCoreFeature = new Feature(argFeatureId, argVersion);
			}
			return retCoreFeature;
		}

		/// <summary>
		/// Checks if the passed feature is present (including expirydate).
		/// </summary>
		/// <param name="argFeature"> Feature </param>
		/// <returns> Feature </returns>
		public Feature getFeatureIfPresent(Feature argFeature)
		{
			Feature returnValue;
			// Lookup goes by Feature.Key, so the probe feature must build the same key as stored
			// features from id and version alone.
			bool retVal = m_featureMap.TryGetValue(argFeature.Key, out returnValue);

			if (retVal)
			{
				return returnValue;
			}
			else
			{
				return null;
			}
		}

		private void initializeCache()
		{
			// Features must not be null, or the loop throws.
			List<Feature> fList = m_productDefinition.Features;
			m_implicitFeatureList = new List<Feature>();
			m_vudFeatureList = new List<Feature>();
			m_vuhFeatureList = new List<Feature>();
			m_consumableFeatureList = new List<Feature>();
			m_explicitFeatureList = new List<Feature>();
			m_trackerFeatureList = new List<Feature>();
			m_floatingFeatureList = new List<Feature>();
			m_featureMap = new Dictionary<string, Feature>();
			m_clockTamperedEnabledFeatureList = new List<Feature>();

			foreach (Feature feature in fList)
			{
				// Two features with the same Key make Add throw and stop the cache from being
				// built.
				m_featureMap.Add(feature.Key, feature);
				if (feature.IsExplicit)
				{
					m_explicitFeatureList.Add(feature);
					// Only explicit features are grouped by license model: 3 VUD, 5 VUH, 2
					// consumable, 4 tracker, and 1, 6 or 7 floating; any other model stays only in
					// the explicit list.
					if (3 == feature.LicenseModel)
					{
						m_vudFeatureList.Add(feature);
					}
					else if (5 == feature.LicenseModel)
					{
						m_vuhFeatureList.Add(feature);
					}
					else if (2 == feature.LicenseModel)
					{
						m_consumableFeatureList.Add(feature);
					}
					else if (4 == feature.LicenseModel)
					{
						m_trackerFeatureList.Add(feature);
					}
					else if (1 == feature.LicenseModel || 6 == feature.LicenseModel || 7 == feature.LicenseModel)
					{
						m_floatingFeatureList.Add(feature);
					}

					// Clock tamper tracking is checked for every explicit feature, whatever its
					// license model.
					if (feature.ClockTamperingTracked())
					{
						m_clockTamperedEnabledFeatureList.Add(feature);
					}
				}
				// If implicit features Reportable = TRUE then Implicit Features is a feature level attribute
				else if (!feature.IsExplicit && feature.Reportable)
				{
					// Implicit features that are not reportable are kept only in the feature map.
					m_implicitFeatureList.Add(feature);
				}
			}
		}

		/// <summary>
		/// Get the Clock tamper tracking enabled explicit features
		/// </summary>
		/// <returns> List of Features </returns>
		public List<Feature> getClockTamperedEnabledFeatureList()
		{
			return m_clockTamperedEnabledFeatureList;
		}
	}
}
