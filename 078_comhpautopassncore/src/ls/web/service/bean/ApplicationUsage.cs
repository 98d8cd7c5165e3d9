using System;
using System.Xml.Serialization;

namespace com.hp.autopassn.core.ls.web.service.bean
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.0.32990")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    public class ApplicationUsage {
        public ApplicationUsage() {
			this.errorDetailField = new ErrorDetail();
			this.productDetailsField = new ProductDetailsType();
        }

        private string applicationNameField;
        
        private string usageStartTimeUTCInSecondsField;
        
        private string usageEndTimeUTCInSecondsField;
        
        private ProductDetailsType productDetailsField;

        private Status statusField;
        
        private ErrorDetail errorDetailField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string applicationName {
            get {
                return this.applicationNameField;
            }
            set {
                this.applicationNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string usageStartTimeUTCInSeconds {
            get {
                return this.usageStartTimeUTCInSecondsField;
            }
            set {
                this.usageStartTimeUTCInSecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string usageEndTimeUTCInSeconds {
            get {
                return this.usageEndTimeUTCInSecondsField;
            }
            set {
                this.usageEndTimeUTCInSecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public ProductDetailsType productDetails
        {
            get {
                return this.productDetailsField;
            }
            set {
                this.productDetailsField = value;
            }
        }
        
        /// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public Status status 
        {
            get {
                return this.statusField;
            }
            set {
				this.statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ErrorDetail errorDetail {
            get {
                return this.errorDetailField;
            }
            set {
                this.errorDetailField = value;
            }
        }
    }
}
