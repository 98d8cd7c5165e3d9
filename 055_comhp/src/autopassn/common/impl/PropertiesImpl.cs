/*
 * Concrete serializable forms of Properties and its nested Property: PropertiesImpl holds an array
 * of Property entries, and PropertyImpl holds a name with several string values. Both have a
 * parameterless constructor for XmlSerializer and a convenience constructor that stores the given
 * array by reference. Their arrays stay null until set.
 */
using System.Xml.Serialization;

using com.hp.autopassn.common.interfaces;

namespace com.hp.autopassn.common.impl
{
    [XmlType("PropertiesImpl")]
    [XmlInclude(typeof(Properties.Property))]
    public class PropertiesImpl : Properties
    {
        Properties.Property[] m_property = null;

        public PropertiesImpl()
        {
        }

        /// <summary>
        /// Keeps the caller's array itself, not a copy, so later changes to its elements show
        /// through getProperty.
        /// </summary>
        public PropertiesImpl(Properties.Property[] argProperty)
        {
            m_property = argProperty;
        }

        /// <summary>
        /// Produces nested elements: an outer Property wrapper with one Property child per entry,
        /// each child carrying Name and Value.
        /// </summary>
        [XmlArray(ElementName = "Property", Namespace = "com.hp.autopassn.common.interfaces")]
        [XmlArrayItem(ElementName = "Property", Namespace = "com.hp.autopassn.common.interfaces")]
        override public Properties.Property[] getProperty
        {
            get { return m_property; }
            set { m_property = value; }
        }
    }

    [XmlType("PropertyImpl")]
    [XmlInclude(typeof(Properties.Property))]
    [XmlInclude(typeof(Properties))]
    public class PropertyImpl : Properties.Property
    {
        string m_name = null;
        string[] m_value = null;

        public PropertyImpl()
        {
        }

        public PropertyImpl(string argName, string[] argValue)
        {
            m_name = argName;
            m_value = argValue;
        }

        [XmlElement("Name", Namespace = "com.hp.autopassn.common.interfaces")]
        override public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        /// <summary>
        /// Each array entry becomes its own Value element with no wrapper, so one name can carry
        /// several values; a null array writes none.
        /// </summary>
        [XmlElement("Value", Namespace = "com.hp.autopassn.common.interfaces")]
        override public string[] Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

    }
}
