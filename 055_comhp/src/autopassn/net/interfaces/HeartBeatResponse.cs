/*
 * Abstract XML-serializable response base whose XmlInclude registers HeartBeatResponseImpl from
 * the autopassj namespace as its derived type.
 */
using System.Xml.Serialization;
using com.hp.autopassn.net.impl;

namespace com.hp.autopassn.net.interfaces
{
    [XmlInclude(typeof(global::com.hp.autopassj.net.impl.HeartBeatResponseImpl))]
    [XmlType("HeartBeatResponse", Namespace = "com.hp.autopassn.net.interfaces")]
    public abstract class HeartBeatResponse
    {
    }
}
