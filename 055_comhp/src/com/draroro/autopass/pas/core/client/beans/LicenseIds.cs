using System.Collections.Generic;
using System.Xml.Serialization;

namespace com.draroro.autopass.pas.core.client.beans
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.0.32990")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlRoot(Namespace = "", IsNullable = true)]
    public class LicenseIds
    {

        private List<string> licenseIdField;

        public LicenseIds()
        {
            this.licenseIdField = new List<string>();
        }

        [System.Xml.Serialization.XmlElementAttribute("licenseId", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public List<string> licenseId
        {
            get
            {
                return this.licenseIdField;
            }
            set
            {
                this.licenseIdField = value;
            }
        }
    }
}
