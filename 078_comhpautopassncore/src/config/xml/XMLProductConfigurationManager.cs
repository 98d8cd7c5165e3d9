/*
 * Reads and writes single settings of a product configuration set held by an
 * XMLProductConfiguration store, using small context objects as strategies. Each public getter
 * creates a get context bound to this manager. executeProductConfigurationItemGetStrategy loads
 * the set, takes its first entry and lets the context copy one field into the manager's scratch
 * fields; when no entry exists, or the context returns false, the context's default hook runs
 * instead. Each setter creates a set context. executeProductConfigurationItemSetStrategy loads the
 * set, appends a new entry, lets the context fill one field of it and writes the whole set back.
 * The scratch fields are the only channel between the manager and its contexts.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace com.hp.autopassn.core.config.xml
{
    public class XMLProductConfigurationManager : XMLProductConfigurationPort
    {
        /// <summary>
        /// The backing store. When it is null, getters fall back to their defaults and setters
        /// build the set in memory without writing it anywhere.
        /// </summary>
        private XMLProductConfiguration anXMLProductConfigurationStore;
        private String anAutopassGroup;
        /// <summary>
        /// These are scratch fields. Each get context writes its item into one of them for the
        /// public getter to return, and each set context except the DB one reads its value from one
        /// of them.
        /// </summary>
        private long licensePreExpiryNotificationTime;
        private long licensePostExpiryNotificationTime;
        private PersistenceDB peristenceDB;
        private String[] events;
        private List<FeatureCapacityEventParameter> featureCapacityEventParameter;
        private string externalUsageImpl;

        /// <summary>
        /// Leaves the store null. The nested context classes that derive from this manager call
        /// this constructor implicitly.
        /// </summary>
        public XMLProductConfigurationManager()
        {

        }

        public XMLProductConfigurationManager(
            XMLProductConfiguration argXMLProductConfigurationStore,
            String argAutopassGroup

        )
        {
            anXMLProductConfigurationStore = argXMLProductConfigurationStore;
            anAutopassGroup = argAutopassGroup;
        }


        // get the product config "licensePreExpiryNotificationTime"
        public long getLicensePreExpiryNotificationTime()
        {
            // The default is loaded first, and the get context overwrites it only when an entry is
            // found. With no entry, the default hook acts on the context's own instance, so this
            // field keeps the default.
            licensePreExpiryNotificationTime = DefaultValues.getDefaultPreLicenseExpiryNotificationMinutes();
            executeProductConfigurationItemGetStrategy(new ProductConfigurationItemGetContextPreImpl(this));
            return licensePreExpiryNotificationTime;
        }

        // get the product config "externalUsageImpl"
        public string getExternalUsageImpl()
        {
            // The usage context copies the entry's value but returns false, and its default hook
            // is empty, so the copied value is what is returned. When no entry is found, the field
            // keeps whatever it last held.
            executeProductConfigurationItemGetStrategy(new ProductConfigurationItemGetContextUsageImpl(this));
            return externalUsageImpl;
        }


        // get the product config "licensePostExpiryNotificationTime"
        public long getLicensePostExpiryNotificationTime()
        {
            licensePostExpiryNotificationTime = DefaultValues.getDefaultPostLicenseExpiryNotificationMinutes();
            executeProductConfigurationItemGetStrategy(new ProductConfigurationItemGetContextPostImpl(this));
            return licensePostExpiryNotificationTime;
        }


        public PersistenceDB getAutopassUsagePersistenceLocalDBConfig()
        {
            // No default is applied here. With no entry, the field keeps its previous value, which
            // is null on a new manager.
            executeProductConfigurationItemGetStrategy(new ProductConfigurationItemGetContextDBImpl(this));
            return peristenceDB;
        }

        public Events getEventList()
        {
            executeProductConfigurationItemGetStrategy(new ProductConfigurationItemGetContextEventImpl(this));
            // Wraps the raw string array; setEvent receives null when no event list has been read
            // yet.
            Events aEvents = new Events();
            aEvents.setEvent(events);
            return aEvents;
        }

        public FeatureCapacityEventParameterList getFeatureCapacityEventParameterList()
        {
            // Wraps the list last copied from an entry; this is null if the entry had no parameter
            // list or nothing has been read.
            executeProductConfigurationItemGetStrategy(new ProductConfigurationItemGetContextImpl(this));
            FeatureCapacityEventParameterList aFeatureCapacityEventParameterList = new FeatureCapacityEventParameterList();
            aFeatureCapacityEventParameterList.setFeatureCapacityEventParameter(featureCapacityEventParameter);
            return aFeatureCapacityEventParameterList;
        }

        /// <summary>
        /// This is the shared read path. It fetches the set, picks the first entry, and lets the
        /// context copy one field into the manager. If there is no entry, or the context reports
        /// false, the context's default hook runs instead.
        /// </summary>
        private void executeProductConfigurationItemGetStrategy(
                                        ProductConfigurationItemGetContext aProductConfigurationItemGetContext)
        {

            ProductConfiguration aProductConfiguration = null;
            productConfigurations aProductConfigurations = anXMLProductConfigurationStore != null ? anXMLProductConfigurationStore.getProductConfigurations() : null;
            if (aProductConfigurations != null)
            {
                // With XMLFileProductConfiguration as the store, a non-null set always has a
                // non-empty entry array, because the set is validated on load.
                List<ProductConfiguration> aProductConfigurationList = aProductConfigurations.productConfiguration.ToList<ProductConfiguration>();

                aProductConfiguration = getAutopassGroupProductConfiguration(aProductConfigurationList);
            }

            bool flag = false;
            if (aProductConfiguration != null)
            {
                flag = aProductConfigurationItemGetContext.getProductConfigurationItem(aProductConfiguration);
            }
            if (!flag)
            {
                aProductConfigurationItemGetContext.setProductConfigurationItemDefaultValue();
            }
        }

        /// <summary>
        /// A value of zero or less leaves the field unchanged, so whatever it already holds is
        /// written. Example: after a read returned 30, calling this with -5 writes 30 again.
        /// </summary>
        public void setLicensePreExpiryNotificationTime(long argLicensePreExpiryNotificationTime)
        {
            if (argLicensePreExpiryNotificationTime > 0)
                licensePreExpiryNotificationTime = argLicensePreExpiryNotificationTime;
            executeProductConfigurationItemSetStrategy(
                                    new ProductConfigurationItemSetContextPreImpl(this));
        }

        public void setExternalUsageImpl(string argExternalUsageImpl)
        {
            executeProductConfigurationItemSetStrategy(
                                    new ProductConfigurationItemSetContextUsageImpl(this));
        }

        public void setLicensePostExpiryNotificationTime(long argLicensePostExpiryNotificationTime)
        {
            if (argLicensePostExpiryNotificationTime > 0)
                licensePostExpiryNotificationTime = argLicensePostExpiryNotificationTime;
            executeProductConfigurationItemSetStrategy(
                                    new ProductConfigurationItemSetContextPostImpl(this));
        }

        /// <summary>
        /// Unlike the other setters, this DB context carries the argument itself instead of reading
        /// a manager field.
        /// </summary>
        public void setAutopassUsagePersistenceLocalDBConfig(PersistenceDB argAutopassUsagePeristenceLocalDB)
        {
            executeProductConfigurationItemSetStrategy(
                        new ProductConfigurationItemSetContextDBImpl(argAutopassUsagePeristenceLocalDB));
        }

        public void setEventList(Events argevents)
        {
            // The written event list comes from the manager's events field as it was last read.
            executeProductConfigurationItemSetStrategy(new ProductConfigurationItemSetContextEventImpl(this));
        }

        public void setFeatureCapacityEventParameterList(FeatureCapacityEventParameterList featureCapacityEventParameterList)
        {
            executeProductConfigurationItemSetStrategy(new ProductConfigurationItemSetContextImpl(this));
        }

        private void executeProductConfigurationItemSetStrategy(
                                        ProductConfigurationItemSetContext aProductConfigurationItemSetContext)
        {
           
            // The set is reloaded on every write, so the entries already in the store are kept in
            // what is written back.
            productConfigurations aProductConfigurations = anXMLProductConfigurationStore != null ? anXMLProductConfigurationStore.getProductConfigurations() : null;

            if (aProductConfigurations == null)
            {
                // No file yet: starts from an empty set, so the first write creates one.
                aProductConfigurations = new productConfigurations();

            }

            List<ProductConfiguration> aProductConfigurationList = new List<ProductConfiguration>();

            if (aProductConfigurations != null && aProductConfigurations.productConfiguration != null && aProductConfigurations.productConfiguration.Length > 0)
            {
                aProductConfigurationList.Clear();
                aProductConfigurationList = aProductConfigurations.productConfiguration.ToList<ProductConfiguration>();
            }
            ProductConfiguration aProductConfiguration = null;
            if (aProductConfiguration == null)
            {
                // A new entry is always created and appended at the end of the list, and only that
                // entry receives the item; existing entries are written back unchanged.
                aProductConfiguration = new ProductConfiguration();
                aProductConfigurationList.Add(aProductConfiguration);
                // The array is rebuilt before the item is set. ProductConfiguration is a reference
                // type, so setting the item afterwards still changes the entry inside the array.
                aProductConfigurations.productConfiguration = aProductConfigurationList.ToArray();
            }
            aProductConfigurationItemSetContext.setProductConfigurationItem(aProductConfiguration);
            // Writes the whole set, which replaces the file contents when the store is file-based.
            if (anXMLProductConfigurationStore != null) anXMLProductConfigurationStore.setProductConfigurations(aProductConfigurations);

            

        }

        /// <summary>
        /// Returns the first entry, or null for an empty list.
        /// </summary>
        private ProductConfiguration getAutopassGroupProductConfiguration(
                                    List<ProductConfiguration> argProductConfigurationList)
        {

            if (argProductConfigurationList.Count > 0)
            {
                return argProductConfigurationList[0];
            }
            else return null;
        }


        /// <summary>
        /// Derives from the manager as well as implementing the context, so its default hook can
        /// call the inherited setter on itself. That nested instance has no store, so the default
        /// path writes nothing, and the outer manager's field keeps the default the getter loaded.
        /// </summary>
        internal class ProductConfigurationItemGetContextPreImpl : XMLProductConfigurationManager, ProductConfigurationItemGetContext
        {
            private XMLProductConfigurationManager reference;

            public ProductConfigurationItemGetContextPreImpl()
            {
            }
            public ProductConfigurationItemGetContextPreImpl(XMLProductConfigurationManager argProductConfiguration)
            {
                reference = argProductConfiguration;
               
            }

            /// <summary>
            /// Always returns true, so the default hook never runs when an entry exists and the
            /// entry's value replaces the preloaded default.
            /// </summary>
            public bool getProductConfigurationItem(ProductConfiguration argTheProductConfiguration)
            {
                bool isSet = false;
                long time = argTheProductConfiguration.licensePreExpiryNotificationTime;
                reference.licensePreExpiryNotificationTime =time;
                isSet = true;
                return isSet;
            }

            public void setProductConfigurationItemDefaultValue()
            {
                // Runs on this nested instance, not on reference. Its store is null, so the set
                // path builds an in-memory set and discards it.
                setLicensePreExpiryNotificationTime(reference.licensePreExpiryNotificationTime);
            }
        }

        /// <summary>
        /// Mirrors the pre-expiry get context for the post-expiry time, including the self-targeted
        /// default hook.
        /// </summary>
        internal class ProductConfigurationItemGetContextPostImpl : XMLProductConfigurationManager,ProductConfigurationItemGetContext
        {
            public ProductConfigurationItemGetContextPostImpl(XMLProductConfigurationManager argProductConfiguration)
            {
                reference = argProductConfiguration;               
            }

            public ProductConfigurationItemGetContextPostImpl()
            {
            }

            private XMLProductConfigurationManager reference;


            public bool getProductConfigurationItem(
                                        ProductConfiguration argTheProductConfiguration)
            {

                bool isSet = false;
        
                long lTime = argTheProductConfiguration.licensePostExpiryNotificationTime;
                reference.licensePostExpiryNotificationTime = lTime;
                isSet = true;
                return isSet;
            }

            public void setProductConfigurationItemDefaultValue()
            {
                // Like the pre-expiry hook, this acts on this nested instance, so reference keeps
                // the preloaded default.
                setLicensePostExpiryNotificationTime(reference.licensePostExpiryNotificationTime);
            }
        }

        internal class ProductConfigurationItemGetContextUsageImpl : ProductConfigurationItemGetContext
        {
            private XMLProductConfigurationManager reference;
            public void setProductConfigurationItemDefaultValue()
            {

            }

            public ProductConfigurationItemGetContextUsageImpl(XMLProductConfigurationManager argProductConfiguration)
            {
                reference = argProductConfiguration;
            }


            public bool getProductConfigurationItem(
                                        ProductConfiguration argTheProductConfiguration)
            {
                reference.externalUsageImpl = argTheProductConfiguration.externalUsageImpl;
                // Returning false sends the strategy to the empty default hook, which leaves the
                // value just copied in place.
                return false;
            }
        }

        internal class ProductConfigurationItemSetContextUsageImpl : ProductConfigurationItemSetContext
        {
            private XMLProductConfigurationManager reference;

            public ProductConfigurationItemSetContextUsageImpl(XMLProductConfigurationManager argProductConfiguration)
            {
                reference = argProductConfiguration;
            }


            public void setProductConfigurationItem(

                                        ProductConfiguration argTheProductConfiguration)
            {
                // Writes the manager's current externalUsageImpl into the new entry.
                argTheProductConfiguration.externalUsageImpl = reference.externalUsageImpl;

            }
        }


        private class ProductConfigurationItemSetContextPreImpl : ProductConfigurationItemSetContext
        {
            private XMLProductConfigurationManager reference;

            public ProductConfigurationItemSetContextPreImpl(XMLProductConfigurationManager argProductConfiguration)
            {
                reference = argProductConfiguration;
            }

            public void setProductConfigurationItem(
                                        ProductConfiguration argTheProductConfiguration)
            {
                // Copies the manager's pre-expiry time onto the new entry, and marks it specified
                // only when the time is positive. XmlSerializer uses a matching Specified flag to
                // decide whether the value is written, so with 0 the flag is not set to true.
                argTheProductConfiguration.licensePreExpiryNotificationTime = reference.licensePreExpiryNotificationTime;
                if (reference.licensePreExpiryNotificationTime > 0)
                {
                    argTheProductConfiguration.licensePreExpiryNotificationTimeSpecified = true;
                }
            }
        }

        private class ProductConfigurationItemSetContextPostImpl : ProductConfigurationItemSetContext
        {
            private XMLProductConfigurationManager reference;

            public ProductConfigurationItemSetContextPostImpl(XMLProductConfigurationManager argProductConfiguration)
            {
                reference = argProductConfiguration;
            }
            public void setProductConfigurationItem(
                                        ProductConfiguration argTheProductConfiguration)
            {
                // Same as the pre-expiry case: the time is always copied, and the Specified flag
                // is set only for a positive value.
                argTheProductConfiguration.licensePostExpiryNotificationTime = reference.licensePostExpiryNotificationTime;
                if (reference.licensePostExpiryNotificationTime > 0)
                {
                    argTheProductConfiguration.licensePostExpiryNotificationTimeSpecified = true;
                }

            }
        }

        internal class ProductConfigurationItemGetContextDBImpl : ProductConfigurationItemGetContext
        {
            private XMLProductConfigurationManager reference;
            public bool getProductConfigurationItem(
                                        ProductConfiguration argTheProductConfiguration)
            {
                // Copies the entry's DB config as it is, null included, and always reports
                // success.
                reference.peristenceDB = argTheProductConfiguration.autopassUsagePersistenceLocalDBConfig;
                return true;
            }
            internal ProductConfigurationItemGetContextDBImpl(XMLProductConfigurationManager argProductConfigManager)
            {
                reference = argProductConfigManager;
            }

            public void setProductConfigurationItemDefaultValue()
            {
            }
        }

        internal class ProductConfigurationItemSetContextDBImpl : ProductConfigurationItemSetContext
        {
            private PersistenceDB usagePeristenceLocalDB;
            public void setProductConfigurationItem(
                                        ProductConfiguration argTheProductConfiguration)
            {
                // Writes the value captured at construction, so this setter does not depend on any
                // manager field.
                argTheProductConfiguration.autopassUsagePersistenceLocalDBConfig = usagePeristenceLocalDB;
            }

            public ProductConfigurationItemSetContextDBImpl(PersistenceDB argAutopassUsagePeristenceLocalDB)
            {
                usagePeristenceLocalDB = argAutopassUsagePeristenceLocalDB;
            }
        }

        internal class ProductConfigurationItemGetContextEventImpl : ProductConfigurationItemGetContext
        {
            private XMLProductConfigurationManager reference;

            public ProductConfigurationItemGetContextEventImpl(XMLProductConfigurationManager argProductConfiguration)
            {
                reference = argProductConfiguration;
            }

            public bool getProductConfigurationItem(
                                    ProductConfiguration argTheProductConfiguration)
            {
                // Copies the entry's event array reference directly; the manager and the loaded
                // entry then hold the same array.
                reference.events = argTheProductConfiguration.eventList;
                return true;
            }

            public void setProductConfigurationItemDefaultValue()
            {
           }
        }

        /// <summary>
        /// Derives from the manager like the pre- and post-expiry get contexts, but it only reads
        /// from reference.
        /// </summary>
        internal class ProductConfigurationItemSetContextEventImpl : XMLProductConfigurationManager,
            ProductConfigurationItemSetContext
        {
            private XMLProductConfigurationManager reference;
            public ProductConfigurationItemSetContextEventImpl(XMLProductConfigurationManager argProductConfiguration)
            {
                reference = argProductConfiguration; ;
            }

            public void setProductConfigurationItem(
                                   ProductConfiguration argTheProductConfiguration)
            {
               
                argTheProductConfiguration.eventList = reference.events;
            }


        }

        internal class ProductConfigurationItemGetContextImpl : ProductConfigurationItemGetContext
        {
            private XMLProductConfigurationManager reference;

            public ProductConfigurationItemGetContextImpl(XMLProductConfigurationManager argProductConfiguration)
            {
                reference = argProductConfiguration;
            }


            public bool getProductConfigurationItem(ProductConfiguration argTheProductConfiguration)
            {
                if (argTheProductConfiguration.featureCapacityEventParameterList != null)
                {
                    // OfType skips null elements and builds a new list, so later changes to the
                    // manager's list do not alter the entry's array.
                    reference.featureCapacityEventParameter = argTheProductConfiguration.featureCapacityEventParameterList.OfType<FeatureCapacityEventParameter>().ToList<FeatureCapacityEventParameter>();
                }
                else reference.featureCapacityEventParameter = null;
                return true;
            }

            public void setProductConfigurationItemDefaultValue()
            {
            }
        }

        internal class ProductConfigurationItemSetContextImpl : ProductConfigurationItemSetContext
        {
            private XMLProductConfigurationManager reference;

            public ProductConfigurationItemSetContextImpl(XMLProductConfigurationManager argProductConfiguration)
            {
                reference = argProductConfiguration;
            }

            public void setProductConfigurationItem(ProductConfiguration argTheProductConfiguration)
            {
                // Requires featureCapacityEventParameter to be non-null, as it is after reading an
                // entry that has a parameter list; ToArray copies it into the entry.
                argTheProductConfiguration.featureCapacityEventParameterList = reference.featureCapacityEventParameter.ToArray();


            }
        }

        /// <summary>
        /// A get context copies one field from an entry into the manager and returns whether that
        /// read counts. Its default hook runs when no entry exists or the read returned false.
        /// </summary>
        interface ProductConfigurationItemGetContext
        {
            bool getProductConfigurationItem(ProductConfiguration theProductConfiguration);
            void setProductConfigurationItemDefaultValue();
        }

        /// <summary>
        /// A set context copies one value onto the new entry before the whole set is written back.
        /// </summary>
        interface ProductConfigurationItemSetContext
        {
            void setProductConfigurationItem(ProductConfiguration theProductConfiguration);
        }
        
    }
}
