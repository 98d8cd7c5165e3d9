/*
 * Defines the "ImporterSettings" configuration section, whose "Importers" collection holds
 * importer definitions keyed by Name. Each definition carries required string attributes, three of
 * which are pipe-separated lists exposed again as arrays. GetImporters reads the section through
 * ConfigurationManager and hands back its collection.
 */
using System;
using System.Configuration;

namespace QuabeVex.Relativity.Import
{
    /// <summary>
    /// Every attribute is marked required, so a configuration entry lacking one fails when the
    /// section is loaded.
    /// </summary>
    public class ImporterDefinition : ConfigurationElement
    {
        [ConfigurationProperty("Name", IsRequired = true)]
        public string Name
        {
            get { return (string)this["Name"]; }
            set { this["Name"] = value; }
        }
        [ConfigurationProperty("TypeName", IsRequired = true)]
        public string TypeName
        {
            get { return (string)this["TypeName"]; }
            set { this["TypeName"] = value; }
        }
        [ConfigurationProperty("AssemblyName", IsRequired = true)]
        public string AssemblyName
        {
            get { return (string)this["AssemblyName"]; }
            set { this["AssemblyName"] = value; }
        }
        [ConfigurationProperty("CompilerVersionRanges", IsRequired = true)]
        public string CompilerVersionRanges
        {
            get { return (string)this["CompilerVersionRanges"]; }
            set { this["CompilerVersionRanges"] = value; }
        }
        /// <summary>
        /// Splits on '|' without dropping empty entries, so "a|b" gives two items and "a||b" three,
        /// the middle one empty; a new array is built on every read.
        /// </summary>
        public string[] CompilerVersionRangeArray
        {
            get { return CompilerVersionRanges.Split('|'); }
        }
        [ConfigurationProperty("SchemaVersions", IsRequired = true)]
        public string SchemaVersions
        {
            get { return (string)this["SchemaVersions"]; }
            set { this["SchemaVersions"] = value; }
        }
        public string[] SchemaVersionsArray
        {
            get { return SchemaVersions.Split('|'); }
        }
        [ConfigurationProperty("Extensions", IsRequired = true)]
        public string Extensions
        {
            get { return (string)this["Extensions"]; }
            set { this["Extensions"] = value; }
        }
        public string[] ExtensionsArray
        {
            get { return Extensions.Split('|'); }
        }
    }

    /// <summary>
    /// Items are keyed by Name through GetElementKey, so Remove(ImporterDefinition) and
    /// Remove(string) both find entries by that name.
    /// </summary>
    [ConfigurationCollection(typeof (ImporterDefinition))]
    public class ImporterCollection : ConfigurationElementCollection
    {
        internal const string PropertyName = "ImporterDefinition";

        protected override string ElementName
        {
            get { return PropertyName; }
        }

        /// <summary>
        /// Accepts the element name in any casing, using an invariant-culture comparison.
        /// </summary>
        protected override bool IsElementName(string elementName)
        {
            return elementName.Equals(PropertyName,
                StringComparison.InvariantCultureIgnoreCase);
        }

        [ConfigurationProperty("ImporterDefinition")]
        public ImporterDefinition this[int index]
        {
            get { return (ImporterDefinition)BaseGet(index); }
            // Replaces in place: any item already at index is removed before the new one is added
            // at that same index.
            set
            {
                if (BaseGet(index) != null)
                {
                    BaseRemoveAt(index);
                }
                BaseAdd(index, value);
            }
        }

        public void Add(ImporterDefinition serviceConfig)
        {
            BaseAdd(serviceConfig);
        }

        public void Clear()
        {
            BaseClear();
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new ImporterDefinition();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((ImporterDefinition)element).Name;
        }

        public void Remove(ImporterDefinition serviceConfig)
        {
            BaseRemove(serviceConfig.Name);
        }

        public void RemoveAt(int index)
        {
            BaseRemoveAt(index);
        }

        public void Remove(String name)
        {
            BaseRemove(name);
        }
    }

    public class ImporterSettings : ConfigurationSection
    {
        [ConfigurationProperty("Importers")]
        [ConfigurationCollection(typeof(ImporterCollection), AddItemName = "add", ClearItemsName = "clear",
            RemoveItemName = "remove")]
        public ImporterCollection Importers
        {
            get { return (ImporterCollection)base["Importers"]; }
        }

        /// <summary>
        /// Returns null when no "ImporterSettings" section exists or it is not an ImporterSettings,
        /// so callers must check before using the collection.
        /// </summary>
        public static ImporterCollection GetImporters()
        {
            var section = ConfigurationManager.GetSection("ImporterSettings") as ImporterSettings;
            if (section == null)
            {
                return null;
            }
            return section.Importers;
        }
    }
}
