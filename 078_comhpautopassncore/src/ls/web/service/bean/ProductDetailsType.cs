using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace com.hp.autopassn.core.ls.web.service.bean
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.0.32990")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true)]
    public class ProductDetailsType {
		public ProductDetailsType() {
			this.errorDetailField = new ErrorDetail();
			this.featureUsageField = new List<FeatureUsageType>();
		}
		
        private string productIdField;
        
        private string productVersionField;
        
        private string pdfIDField;
        
        private string pdfVersionField;
        
		private List<FeatureUsageType> featureUsageField;

		[System.Xml.Serialization.XmlElementAttribute("featureUsage", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public List<FeatureUsageType> featureUsage {
            get {
                return this.featureUsageField;
            }
            set {
                this.featureUsageField = value;
            }
        }
        
        private Status statusField;
        
        private ErrorDetail errorDetailField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string productId {
            get {
                return this.productIdField;
            }
            set {
                this.productIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string productVersion {
            get {
                return this.productVersionField;
            }
            set {
                this.productVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pdfID {
            get {
                return this.pdfIDField;
            }
            set {
                this.pdfIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pdfVersion {
            get {
                return this.pdfVersionField;
            }
            set {
                this.pdfVersionField = value;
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
