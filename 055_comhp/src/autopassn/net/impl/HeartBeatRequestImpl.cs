/*
 * Memberless concrete request type that XmlSerializer writes under the type name HeartBeatRequest,
 * which HeartBeatRequest lists through XmlInclude.
 */
using System.Xml.Serialization;
using com.hp.autopassn.net.interfaces;
using com.hp.autopassn.common.util;
using com.hp.autopassn.common.message;
using com.hp.autopassn.services.logger;

namespace com.hp.autopassn.net.impl
{
    [XmlType("HeartBeatRequest", Namespace = "com.hp.autopassn.net.impl")]
    public class HeartBeatRequestImpl: HeartBeatRequest
    {
    }
}
