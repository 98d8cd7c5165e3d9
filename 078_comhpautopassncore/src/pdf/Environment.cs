/*
 * XML-serializable enumeration whose seven members serialize as exactly their own names.
 */
using System;

namespace com.hp.autopassn.core.pdf
{
    /// <summary>
    /// The XmlType name makes the schema type lowercase environment, independent of the C# enum
    /// name.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "environment")]
    public enum Environment
    {
        [System.Xml.Serialization.XmlEnumAttribute(Name = "P")]
        P,
        [System.Xml.Serialization.XmlEnumAttribute(Name = "H")]
        H,
        [System.Xml.Serialization.XmlEnumAttribute(Name = "C")]
        C,
        [System.Xml.Serialization.XmlEnumAttribute(Name = "D")]
        D,
        [System.Xml.Serialization.XmlEnumAttribute(Name = "T1")]
        T1,
        [System.Xml.Serialization.XmlEnumAttribute(Name = "T2")]
        T2,
        [System.Xml.Serialization.XmlEnumAttribute(Name = "T3")]
        T3
    }
}
