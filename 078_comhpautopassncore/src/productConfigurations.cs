using System;
using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class productConfigurations {
    private ProductConfiguration[] productConfigurationField;
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("productConfiguration")]
    public ProductConfiguration[] productConfiguration {
        get {
            return this.productConfigurationField;
        }
        set {
            this.productConfigurationField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class ProductConfiguration {
    private long licensePreExpiryNotificationTimeField;
    private bool licensePreExpiryNotificationTimeFieldSpecified;
    private long licensePostExpiryNotificationTimeField;
    private bool licensePostExpiryNotificationTimeFieldSpecified;
    private bool localUsageTrackerField;
    private bool localUsageTrackerFieldSpecified;
    private string externalUsageImplField;
    private PersistenceDB autopassUsagePersistenceLocalDBConfigField;
    private string[] eventListField;
    private FeatureCapacityEventParameter[] featureCapacityEventParameterListField;
    /// <remarks/>
    public long licensePreExpiryNotificationTime {
        get {
            return this.licensePreExpiryNotificationTimeField;
        }
        set {
            this.licensePreExpiryNotificationTimeField = value;
        }
    }
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool licensePreExpiryNotificationTimeSpecified {
        get {
            return this.licensePreExpiryNotificationTimeFieldSpecified;
        }
        set {
            this.licensePreExpiryNotificationTimeFieldSpecified = value;
        }
    }
    /// <remarks/>
    public long licensePostExpiryNotificationTime {
        get {
            return this.licensePostExpiryNotificationTimeField;
        }
        set {
            this.licensePostExpiryNotificationTimeField = value;
        }
    }
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool licensePostExpiryNotificationTimeSpecified {
        get {
            return this.licensePostExpiryNotificationTimeFieldSpecified;
        }
        set {
            this.licensePostExpiryNotificationTimeFieldSpecified = value;
        }
    }
    /// <remarks/>
    public bool localUsageTracker {
        get {
            return this.localUsageTrackerField;
        }
        set {
            this.localUsageTrackerField = value;
        }
    }
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool localUsageTrackerSpecified {
        get {
            return this.localUsageTrackerFieldSpecified;
        }
        set {
            this.localUsageTrackerFieldSpecified = value;
        }
    }
    /// <remarks/>
    public string externalUsageImpl {
        get {
            return this.externalUsageImplField;
        }
        set {
            this.externalUsageImplField = value;
        }
    }
    /// <remarks/>
    public PersistenceDB autopassUsagePersistenceLocalDBConfig {
        get {
            return this.autopassUsagePersistenceLocalDBConfigField;
        }
        set {
            this.autopassUsagePersistenceLocalDBConfigField = value;
        }
    }
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("event", IsNullable=false)]
    public string[] eventList {
        get {
            return this.eventListField;
        }
        set {
            this.eventListField = value;
        }
    }
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("featureCapacityEventParameter", IsNullable=false)]
    public FeatureCapacityEventParameter[] featureCapacityEventParameterList {
        get {
            return this.featureCapacityEventParameterListField;
        }
        set {
            this.featureCapacityEventParameterListField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class PersistenceDB {
    private string urlField;
    private string userNameField;
    private string passwordField;
    private string dbschemaField;
    /// <remarks/>
    public string url {
        get {
            return this.urlField;
        }
        set {
            this.urlField = value;
        }
    }
    /// <remarks/>
    public string userName {
        get {
            return this.userNameField;
        }
        set {
            this.userNameField = value;
        }
    }
    /// <remarks/>
    public string password {
        get {
            return this.passwordField;
        }
        set {
            this.passwordField = value;
        }
    }
    /// <remarks/>
    public string dbschema {
        get {
            return this.dbschemaField;
        }
        set {
            this.dbschemaField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class FeatureCapacityEventParameter {
    private int featureIdField;
    private string featureVersionField;
    private int percentChangeField;
    /// <remarks/>
    public int featureId {
        get {
            return this.featureIdField;
        }
        set {
            this.featureIdField = value;
        }
    }
    /// <remarks/>
    public string featureVersion {
        get {
            return this.featureVersionField;
        }
        set {
            this.featureVersionField = value;
        }
    }
    /// <remarks/>
    public int percentChange {
        get {
            return this.percentChangeField;
        }
        set {
            this.percentChangeField = value;
        }
    }
}
