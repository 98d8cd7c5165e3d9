/*
 * Concrete request that XmlSerializer reads and writes through the Request base type. Each
 * overridden property is a plain get and set over one private field, and it repeats the base
 * class's XML element, attribute or array names, so the XML stays the same whichever type the
 * serializer is looking at. Only the constructor does any work: it loads the names of the
 * supported communication protocols. PdfID starts at -1 and ClientServerTimeDifference at 0 until
 * a caller sets them.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using com.hp.autopassn.common.interfaces;

namespace com.hp.autopassn.common.impl
{
	/// <summary>
	/// When the object is written as a Request, it is tagged with this type name and namespace, and
	/// the serializer uses that tag on reading to create a RequestImpl.
	/// </summary>
	[XmlType("RequestImpl", Namespace = "com.hp.autopassn.common.interfaces")]
	public class RequestImpl : Request
	{
	    private string m_action = null;
	    private ClientRequest m_clientRequest = null;
	    /// <summary>
	    /// Starts at -1 until set; as an int it is always written as a PdfID element, since it
	    /// cannot be null.
	    /// </summary>
	    private int m_pdfID = -1;
	    private string m_pdfCurrentVersion = null;
	    private string m_autopassVersion = null;
	    private string m_productVersion = null;
	    private string m_productCode = null;
	    /// <summary>
	    /// Backs RequestProperties; while it is null, the RequestProperties array element is left
	    /// out of the XML.
	    /// </summary>
	    private Properties[] m_properties = null;
	    private string m_pdContent = null;
	    private string m_autoPassClientName = null;
	    /// <summary>
	    /// Backs CustomProperties.
	    /// </summary>
	    private Properties[] contextProperties = null;
	    private string m_localeLanguage = null;
	    private string m_subAction = null;
	    /// <summary>
	    /// Filled by init with a copy of the factory's names, so adding or removing entries here
	    /// does not touch the factory's collection.
	    /// </summary>
	    private List<string> m_commProtocol = null;
	    /// <summary>
	    /// Starts at 0; this class only stores the value and does no clock arithmetic.
	    /// </summary>
	    private long m_clientServerTimeDifference = 0L;
	    /// <summary>
	    /// Constructor
	    /// </summary>
	    public RequestImpl()
	    {
	        // Runs on every construction, including the parameterless one XmlSerializer uses when
	        // reading, so each new object begins with the protocol list.
	        init();
	    }

	    /// <summary>
	    /// Initialize method for RequestImpl
	    /// </summary>
		private void init()
		{
	        // The list holds the names the factory reports when this object is built; protocols
	        // that become supported later are not added to an existing request.
	        m_commProtocol = new List<string>(com.hp.autopassn.cp.CommunicationProtocolFactory.getSupportedCommunicationProtocolsNames());
		}

	    /// <summary>
	    /// Methods getter/setter for the instance variable
	    /// </summary>
	    [XmlElement("SubAction", Namespace = "com.hp.autopassn.common.interfaces")]
	    public override string SubAction
	    {
	        get {
	            return m_subAction;
	        }
	        set {
	            this.m_subAction = value;
	        }
	    }

	    /// <summary>
	    /// Methods getter/setter for the instance variable
	    /// </summary>
	    [XmlElement("LocaleLanguage", Namespace = "com.hp.autopassn.common.interfaces")]
	        public override string LocaleLanguage
	        {
	            // Any string is accepted unchecked; a null value leaves the LocaleLanguage element
	            // out of the XML.
	            get {
	                return m_localeLanguage;
	            }
	            set {
	                this.m_localeLanguage = value;
	            }
	        }

	    /// <summary>
	    /// Methods getter/setter for the instance variable
	    /// </summary>
	    [XmlElement("Action", Namespace = "com.hp.autopassn.common.interfaces")]
	    public override string Action
	    {
	        // Stored as free text; nothing here checks it against the Request.Actions names.
	        get {
	            return m_action;
	        }
	        set {
	            this.m_action = value;
	        }
	    }

	    /// <summary>
	    /// Methods getter/setter for the instance variable
	    /// </summary>
	    [XmlElement(ElementName = "ClientRequest", Type = typeof(ClientRequest), Namespace = "com.hp.autopassn.common.interfaces")]
	    public override ClientRequest ClientRequest
	    {
	        // The attribute on this override gives the ClientRequest element its name, type and
	        // namespace; the base property has no XML attribute.
	        get {
	            return m_clientRequest;
	        }
	        set {
	            this.m_clientRequest = value;
	        }
	    }

	    /// <summary>
	    /// Methods getter/setter for the instance variable
	    /// </summary>
	    [XmlArray(ElementName = "RequestProperties", Namespace = "com.hp.autopassn.common.interfaces")]
	    [XmlArrayItem(ElementName = "Properties", Namespace = "com.hp.autopassn.common.interfaces")]
	    public override Properties[] RequestProperties
	    {
	        // Returns the array itself, not a copy, so callers that change its items change this
	        // request.
	        get {
	            return m_properties;
	        }
	        set {
	            this.m_properties = value;
	        }
	    }

	    /// <summary>
	    /// Methods getter/setter for the instance variable
	    /// </summary>
	    [XmlElement("PdfID", Namespace = "com.hp.autopassn.common.interfaces")]
	    public override int PdfID
	    {
	        get {
	            return m_pdfID;
	        }
	        set {
	            this.m_pdfID = value;
	        }
	    }

	    /// <summary>
	    /// Methods getter/setter for the instance variable
	    /// </summary>
	    [XmlElement("PdfCurrentVersion", Namespace = "com.hp.autopassn.common.interfaces")]
	    public override string PdfCurrentVersion
	    {
	        get {
	            return m_pdfCurrentVersion;
	        }
	        set {
	            this.m_pdfCurrentVersion = value;
	        }
	    }

	    /// <summary>
	    /// Methods getter/setter for the instance variable
	    /// </summary>
	    [XmlElement("ProductVersion", Namespace = "com.hp.autopassn.common.interfaces")]
	    public override string ProductVersion
	    {
	        get {
	            return m_productVersion;
	        }
	        set {
	            this.m_productVersion = value;
	        }
	    }

	    /// <summary>
	    /// Methods getter/setter for the instance variable
	    /// </summary>
	    [XmlElement("ProductCode", Namespace = "com.hp.autopassn.common.interfaces")]
	  public override string ProductCode
	    {
	        get {
	            return m_productCode;
	        }
	        set {
	            this.m_productCode = value;
	        }
	    }

	    /// <summary>
	    /// Methods getter/setter for the instance variable
	    /// </summary>
	    [XmlAttribute("autopass_version", Namespace = "com.hp.autopassn.common.interfaces")]
	    public override string Version
	    {
	        // Written as the autopass_version attribute on the root element, not as a child
	        // element.
	        get {
	            return m_autopassVersion;
	        }
	        set {
	            this.m_autopassVersion = value;
	        }
	    }

	    /// <summary>
	    /// Methods getter/setter for the instance variable
	    /// </summary>
	    [XmlElement("PD", Namespace = "com.hp.autopassn.common.interfaces")]
	    public override string PD
	    {
	        // Holds the PD content as one string under the PD element; it is not parsed here.
	        get {
	            return m_pdContent;
	        }
	        set {
	            this.m_pdContent = value;
	        }
	    }

	    /// <summary>
	    /// Methods getter/setter for the instance variable
	    /// </summary>
	    [XmlElement("AutoPassClientName", Namespace = "com.hp.autopassn.common.interfaces")]
	    public override string AutoPassClientName
	    {
	        get {
	            return m_autoPassClientName;
	        }
	        set {
	            this.m_autoPassClientName = value;
	        }
	    }

	    /// <summary>
	    /// Methods getter/setter for the instance variable
	    /// </summary>
	    [XmlArrayItem(ElementName = "Properties", Namespace = "com.hp.autopassn.common.interfaces")]
	    [XmlArray(ElementName = "CustomProperties", Namespace = "com.hp.autopassn.common.interfaces")]
	    public override Properties[] CustomProperties
	    {
	        // Written as a CustomProperties wrapper around Properties items; RequestProperties
	        // uses the same item name, and the wrapper element keeps the two apart.
	        get {
	            return contextProperties;
	        }
	        set {
	            this.contextProperties = value;
	        }
	    }

	    /// <summary>
	    /// Methods getter/setter for the instance variable
	    /// </summary>
	    [XmlArrayItem(ElementName = "CommunicationProtocol", Namespace = "com.hp.autopassn.common.interfaces")]
	    [XmlArray(ElementName = "CommunicationProtocols", Namespace = "com.hp.autopassn.common.interfaces")]
	    public override List<string> CommunicationProtocol
	    {
	        // The getter returns the live list built in init; the setter replaces it, and a null
	        // list leaves the CommunicationProtocols element out.
	        get {
	            return m_commProtocol;
	        }
	        set {
	            this.m_commProtocol = value;
	        }
	    }

	    /// <summary>
	    /// Methods getter/setter for the instance variable
	    /// </summary>
	    [XmlElement("ClientServerTimeDifference", Namespace = "com.hp.autopassn.common.interfaces")]
	    public override long ClientServerTimeDifference
	    {
	        get {
	            // Returned exactly as stored; no conversion or offset is applied on read or write.
	            return m_clientServerTimeDifference;
	        }
	        set {
	            this.m_clientServerTimeDifference = value;
	        }
	    }
	}
}
