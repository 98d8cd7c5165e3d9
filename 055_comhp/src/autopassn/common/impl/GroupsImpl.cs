/*
 * Concrete Groups holding a feature list, which XmlSerializer writes as a Features element with
 * one FeatureData child per entry. The list is null until assigned, so a new GroupsImpl serializes
 * without a Features element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

using com.hp.autopassn.common.interfaces;

namespace com.hp.autopassn.common.impl
{
    [XmlType("GroupsImpl")]
    public class GroupsImpl:Groups
    {

        List<FeatureData> m_featuresList = null;


        public GroupsImpl ()
        {

        }

        [XmlArray(ElementName = "Features", Namespace = "com.hp.autopassn.common.interfaces")]
        [XmlArrayItem (ElementName = "FeatureData", Namespace = "com.hp.autopassn.common.interfaces")]
        public override List<FeatureData> Features
        {
            get { return m_featuresList; }
            set { m_featuresList = value; }
        }
    }
}
