using System.Collections.Generic;
using System.Xml.Serialization;

namespace com.draroro.autopass.pas.core.client.beans
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.0.32990")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlRoot(Namespace = "", IsNullable = true)]

    public class usage
    {

        private string productIdentifierField;

        private string tenantField;

        private long usageTimeInMillisField;

        private double usageValueField;

        private string metricNameField;

        private string featureIdField;

        private string featureVersionField;

        private List<string> licenseIdsField;

        private List<ClientAttribute> clientAttributesField;

        private SystemInfo systemInfoField;

        public usage()
        {
            this.systemInfoField = new SystemInfo();
            this.clientAttributesField = new List<ClientAttribute>();
            this.licenseIdsField = new List<string>();
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string productIdentifier
        {
            get
            {
                return this.productIdentifierField;
            }
            set
            {
                this.productIdentifierField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tenant
        {
            get
            {
                return this.tenantField;
            }
            set
            {
                this.tenantField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long usageTimeInMillis
        {
            get
            {
                return this.usageTimeInMillisField;
            }
            set
            {
                this.usageTimeInMillisField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double usageValue
        {
            get
            {
                return this.usageValueField;
            }
            set
            {
                this.usageValueField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string metricName
        {
            get
            {
                return this.metricNameField;
            }
            set
            {
                this.metricNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string featureId
        {
            get
            {
                return this.featureIdField;
            }
            set
            {
                this.featureIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string featureVersion
        {
            get
            {
                return this.featureVersionField;
            }
            set
            {
                this.featureVersionField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("licenseId", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public List<string> licenseIds
        {
            get
            {
                return this.licenseIdsField;
            }
            set
            {
                this.licenseIdsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("clientAttribute", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public List<ClientAttribute> clientAttributes
        {
            get
            {
                return this.clientAttributesField;
            }
            set
            {
                this.clientAttributesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SystemInfo systemInfo
        {
            get
            {
                return this.systemInfoField;
            }
            set
            {
                this.systemInfoField = value;
            }
        }
    }
}
