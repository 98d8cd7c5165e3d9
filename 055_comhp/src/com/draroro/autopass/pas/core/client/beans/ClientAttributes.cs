using System.Collections.Generic;
using System.Xml.Serialization;

namespace com.draroro.autopass.pas.core.client.beans
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.0.32990")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlRoot(Namespace = "", IsNullable = true)]
    public class ClientAttributes
    {

        private List<ClientAttribute> clientAttributeField;

        public ClientAttributes()
        {
            this.clientAttributeField = new List<ClientAttribute>();
        }

        [System.Xml.Serialization.XmlElementAttribute("clientAttribute", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public List<ClientAttribute> clientAttribute
        {
            get
            {
                return this.clientAttributeField;
            }
            set
            {
                this.clientAttributeField = value;
            }
        }
    }
}
