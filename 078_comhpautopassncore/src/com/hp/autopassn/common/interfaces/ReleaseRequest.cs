using System.Xml.Serialization;
using com.hp.autopassn.common.impl;

namespace com.hp.autopassn.common.interfaces
{
    /// <summary>Release-all request payload: the client whose licences the server releases.</summary>
    [XmlType("ReleaseRequest", Namespace = "com.hp.autopassn.common.interfaces")]
    [XmlInclude(typeof(ReleaseRequestImpl))]
    public abstract class ReleaseRequest : GenericRequest
    {
    }
}
