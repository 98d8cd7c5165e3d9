using System;
using System.Collections.Generic;

namespace com.hp.autopassn.ls.ws
{
    /// <summary>Licence server bean: a request for a user context of a feature.</summary>
    [Serializable]
    public class customRequestContext
    {
        public string userContext;
        public int featureID;
        public string featureVersion;
        public int capacity;
        public ConcurrentLicenseOperation licenseOperation;
        public List<CustomAttribute> attributeList;
        public int pdfID;
        public string pdfCurrentVersion;
        public string productCode;
        public string productVersion;
    }
}
