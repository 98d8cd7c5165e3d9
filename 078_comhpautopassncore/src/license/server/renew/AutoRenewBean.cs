/*
 * Pairs a product definition with a list of licences, and compares itself against another product
 * definition by that definition's unique key.
 */
using com.hp.autopassn.core.license;
using com.hp.autopassn.core.pdf;
using System.Collections.Generic;

namespace com.hp.autopassn.core.license.server.renew
{

    public class AutoRenewBean
    {

        /// <summary>
        /// Stored exactly as passed to setLicenseList, and null until that setter runs.
        /// </summary>
        private List<License> m_licenseList = null;

        private ProductDefinition m_productDefinition = null;

        public AutoRenewBean()
        {
            InitBlock();
        }

        private void InitBlock()
        {

        }


        public virtual ProductDefinition ProductDefinition
        {
            get
            {
                return m_productDefinition;
            }
            set
            {
                m_productDefinition = value;
            }
        }


        public void setLicenseList(List<License> licenseList)
        {
            m_licenseList = licenseList;
        }
        public List<License> getLicenseList()
        {
            return m_licenseList;
        }

        /// <summary>
        /// Compares only the getUniqueProductDefinitionKey values, with ordinal string equality. It
        /// is a separate method from object.Equals, so collections and lookups do not call it.
        /// </summary>
        public bool equals(ProductDefinition argProductDefinition)
        {
            string key1 = m_productDefinition.getUniqueProductDefinitionKey();
            string key2 = argProductDefinition.getUniqueProductDefinitionKey();

            return key1.Equals(key2);
        }

    }

}
