using System;
using System.Net;
using System.Xml;
using System.IO;

namespace QuabeVex.COBOL.XmlParse {

    [QuabeVex.COBOL.Info.SettingsAttribute(0, 4, 0)]
    [QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
    public class EmptyXmlResolver : XmlResolver {
        // Ignore all external files by returning an empty stream!
        public override Object GetEntity(Uri uri, String role, Type returnType) {
            if (returnType != typeof(Stream)) {
                throw new System.Xml.XmlException();
            }
            return Stream.Null;
        }

        public override ICredentials Credentials {
            // Setting credentials is accepted and has no effect, since no resource is ever
            // fetched.
            set {
                // Do nothing: we don't need need credentials!
            }
        }
    }
}
