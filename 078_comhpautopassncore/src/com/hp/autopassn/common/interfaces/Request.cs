/*
 * Abstract XML contract for a request: it sets the root element name and namespace and the element
 * or attribute name for each property, while a subclass supplies the storage. XmlInclude registers
 * RequestImpl, so a serializer built for Request can write and read that subclass. The nested
 * Actions enum lists action names, while the Action property itself is a plain string.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace com.hp.autopassn.common.interfaces
{
	/// <summary>
	/// Without this registration, writing a RequestImpl through a serializer built for Request
	/// fails, because the subclass would be an unexpected type.
	/// </summary>
	[XmlInclude(typeof(com.hp.autopassn.common.impl.RequestImpl))]
	[XmlRoot("Request", Namespace = "com.hp.autopassn.common.interfaces", IsNullable = false)]
	[XmlType("Request")]
	public abstract class Request
	{
	    /// <summary>
	    /// An XML attribute on the root, so it can hold only a simple text value.
	    /// </summary>
	    [XmlAttribute("autopass_version", Namespace = "com.hp.autopassn.common.interfaces")]
	    public abstract string Version { get; set; }

	    [XmlElement("AutoPassClientName", Namespace = "com.hp.autopassn.common.interfaces")]
	    public abstract string AutoPassClientName { get; set; }

	    [XmlElement("Action", Namespace = "com.hp.autopassn.common.interfaces")]
	    public abstract string Action { get; set; }

	    [XmlElement("SubAction", Namespace = "com.hp.autopassn.common.interfaces")]
	    public abstract string SubAction { get; set; }

	    [XmlElement("PdfID", Namespace = "com.hp.autopassn.common.interfaces")]
	    public abstract int PdfID { get; set; }

	    [XmlElement("PdfCurrentVersion", Namespace = "com.hp.autopassn.common.interfaces")]
	    public abstract string PdfCurrentVersion { get; set; }

	    [XmlElement("ProductVersion", Namespace = "com.hp.autopassn.common.interfaces")]
	    public abstract string ProductVersion { get; set; }

	    [XmlElement("ProductCode", Namespace = "com.hp.autopassn.common.interfaces")]
	    public abstract string ProductCode { get; set; }

	    /// <summary>
	    /// This is the only abstract property here without an XML attribute; RequestImpl puts one
	    /// on its override.
	    /// </summary>
	    public abstract ClientRequest ClientRequest { get; set; }

	    [XmlArray(ElementName = "RequestProperties", Namespace = "com.hp.autopassn.common.interfaces")]
	    [XmlArrayItem(ElementName = "Properties", Namespace = "com.hp.autopassn.common.interfaces")]
	    public abstract Properties[] RequestProperties { get; set; }

	    [XmlElement("PD", Namespace = "com.hp.autopassn.common.interfaces")]
	    public abstract string PD { get; set; }

	    [XmlArrayItem(ElementName = "Properties", Namespace = "com.hp.autopassn.common.interfaces")]
	    [XmlArray(ElementName = "CustomProperties", Namespace = "com.hp.autopassn.common.interfaces")]
	    public abstract Properties[] CustomProperties { get; set; }

	    [XmlElement("LocaleLanguage", Namespace = "com.hp.autopassn.common.interfaces")]
	    public abstract string LocaleLanguage { get; set; }

	    [XmlElement("ClientServerTimeDifference", Namespace = "com.hp.autopassn.common.interfaces")]
	    public abstract long ClientServerTimeDifference { get; set; }

	    [XmlArray(ElementName = "CommunicationProtocols", Namespace = "com.hp.autopassn.common.interfaces")]
	    [XmlArrayItem(ElementName = "CommunicationProtocol", Namespace = "com.hp.autopassn.common.interfaces")]
	    public abstract List<string> CommunicationProtocol { get; set; }

	    /// <summary>
	    /// Parameterless and empty; RequestImpl does its own setup in its constructor.
	    /// </summary>
	    public Request()
	    {
	    }
	    
	    /// <summary>
	    /// The members have no explicit values, so they are numbered in order of declaration from
	    /// CHECK_OUT as 0, and reordering them changes those numbers.
	    /// </summary>
	    public enum Actions
	    {
	        CHECK_OUT, CHECK_IN, RENEW, IS_FEATURE_SUPPORTED, TRY_CO, TRYCOMMUTER_CO,
	        COMMUTER_CO, COMMUTER_CI, BORROWING, REMOTE_CO, REMOTE_CI, HEARTBEAT, RE_ISSUE,
	        REVOKE, SERVER_HEARTBEAT, RELEASE_ALL, RELEASE_ALL_LIVE_AND_COMMUTER, LMS_PDF_UPLOAD,
	        RELEASE_ALL_PROPERTIES
	    }
	}
}
