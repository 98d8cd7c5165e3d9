/*
 * Memberless concrete response type that XmlSerializer writes under the type name
 * HeartBeatResponse in its own XML namespace, and that HeartBeatResponse lists through XmlInclude.
 */
using System.Xml.Serialization;
using com.hp.autopassn.net.interfaces;
using com.hp.autopassn.common.util;
using com.hp.autopassn.common.message;
using com.hp.autopassn.services.logger;

namespace com.hp.autopassj.net.impl
{
    [XmlType("HeartBeatResponse", Namespace = "com.hp.autopassn.net.impl")]
    public class HeartBeatResponseImpl : HeartBeatResponse
    {
    }
}
