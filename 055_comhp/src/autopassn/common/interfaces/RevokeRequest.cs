/*
 * Abstract revoke request that adds a list of license ID strings to GenericRequest. XmlInclude
 * registers RevokeRequestImpl, so XmlSerializer can handle RevokeRequest members holding that
 * subclass.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using com.hp.autopassn.common.impl;

namespace com.hp.autopassn.common.interfaces
{


    [XmlType("RevokeRequest", Namespace = "com.hp.autopassn.common.interfaces")]
    [XmlInclude(typeof(RevokeRequestImpl))]
    public abstract class RevokeRequest : GenericRequest
    {
        [XmlArrayItem(ElementName = "LicenseId", Namespace = "com.hp.autopassn.common.interfaces")]
        [XmlArray(ElementName = "LicenseIdList", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract List<String> LicenseIdList { get; set; }
    }

}
