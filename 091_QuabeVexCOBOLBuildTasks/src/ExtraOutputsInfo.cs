/*
 * Serializable record pairing a tracked item with a base name and the extra output paths it
 * produced. XmlSerializer writes it as an Item element with ItemSpec and BaseName attributes and
 * one ExtraOutput child per path.
 */
using System.Collections.ObjectModel;
using System;
using System.Xml.Serialization;

namespace QuabeVex.COBOL.BuildTasks
{
    [XmlType("Item")]
    public class ExtraOutputsInfo : IComparable<ExtraOutputsInfo>
    {
        private string _itemspec;
        private string _basename;

        [XmlArrayItem("ExtraOutput")]
        private Collection<string> _extraOutputs;

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create instances when
        /// reading. Every field starts null, including ExtraOutputs.
        /// </summary>
        public ExtraOutputsInfo()
        {
        }

        public ExtraOutputsInfo(string itemspec)
        {
            this._itemspec = itemspec;
        }

        // default String comparison is Ordinal which is case sensitive. So overriding comparison function to ignore case.
        #region IComparable<ExtraOutputsInfo> Members

        int IComparable<ExtraOutputsInfo>.CompareTo(ExtraOutputsInfo other)
        {
            // Yields 0 when the item specs match ignoring case, so "A.cbl" and "a.CBL" compare
            // equal; any other pair yields 1.
            return String.Equals(_itemspec, other.ItemSpec, 
                StringComparison.InvariantCultureIgnoreCase) ? 0 : 1;
        }

        #endregion

        [XmlAttribute("ItemSpec")]
        public string ItemSpec
        {
            get { return _itemspec; }
            set { _itemspec = value; }
        }
        [XmlAttribute("BaseName")]
        public string Basename
        {
            get { return _basename; }
            set { _basename = value; }
        }

        [XmlElement("ExtraOutput")]
        public Collection<string> ExtraOutputs
        {
            get { return _extraOutputs; }
            set { _extraOutputs = value; }
        }
    }
}
