/*
 * Abstract XML-serializable request base whose XmlInclude lets XmlSerializer handle
 * HeartBeatRequestImpl instances.
 */
using System.Xml.Serialization;
using com.hp.autopassn.net.impl;

namespace com.hp.autopassn.net.interfaces
{
    [XmlType("HeartBeatRequest", Namespace = "com.hp.autopassn.common.interfaces")]
    [XmlInclude(typeof(HeartBeatRequestImpl))]
    public abstract class HeartBeatRequest 
    {

    }
}
