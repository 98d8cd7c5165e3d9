using System;
using System.Collections.Generic;

namespace com.hp.autopassn.core.pdf.helper
{
    /// <summary>
    /// The properties the product definition's feature property table (FPT) gives a feature.
    /// </summary>
    public class FeatureProperty
    {
        private string m_featureKey = null;
        private readonly Dictionary<string, string> m_properties = new Dictionary<string, string>();

        public void addFeature(string argFeatureKey)
        {
            m_featureKey = argFeatureKey;
        }

        /// <summary>Adds a property; a later value of the same key replaces the earlier one.</summary>
        public void addProperty(string argKey, string argValue)
        {
            m_properties[argKey] = argValue;
        }

        public string FeatureKey
        {
            get { return m_featureKey; }
        }

        public Dictionary<string, string> PropertiesList
        {
            get { return m_properties; }
        }
    }
}
