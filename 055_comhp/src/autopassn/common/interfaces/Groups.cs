/*
 * Abstract serializable group of features that exposes one FeatureData list. XmlInclude ties it to
 * GroupsImpl, so XmlSerializer can handle a Groups member holding that subclass, and XmlRoot
 * allows a Groups document root.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using com.hp.autopassn.common.impl;

namespace com.hp.autopassn.common.interfaces
{
    [XmlType("Groups")]
    [XmlRoot("Groups", Namespace = "com.hp.autopassn.common.interfaces", IsNullable = false)]
    [XmlInclude(typeof(GroupsImpl))]
    public abstract class Groups
    {
        [XmlArrayItem(ElementName = "FeatureData", Namespace = "com.hp.autopassn.common.interfaces")]
        [XmlArray(ElementName = "Features", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract List<FeatureData> Features { get; set;}

        public Groups()
        {
        }
    }
}
