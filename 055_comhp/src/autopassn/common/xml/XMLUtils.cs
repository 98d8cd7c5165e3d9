using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Text;


namespace com.hp.autopassn.common.xml
{
	/// <summary> Common utilities for manipulating XML documents, including
	/// elements, attributes and text nodes, and support for handling
	/// qualified XML names based upon namespaces
	/// <p>
	/// The intent of this class is encapsulate everything that is required
	/// to work with XML documents, and to work with namespaces. Several
	/// methods are provided to add new elements to an XML document, each one
	/// allowing for various levels of configuration of the new element.
	/// </p>
	/// <p>
	/// In contrast to most other XML manipulation approaches, this approach
	/// allows for specifying the namespace prefixes used by a qualified XML
	/// name. Advanced options allow for selecting a default prefix other than
	/// "ns1" and for specifying the specific prefix to use within an element,
	/// either reusing the prefix already declared by some parent element,
	/// or overriding that definition in une particular element.
	/// </p>
	/// 		
	/// </summary>
	public sealed class XMLUtils
	{
		
		/// <summary> default prefix for XML probable namespaces</summary>
		public const System.String NS_PREFIX = "xmlns:";
		

		
		/// <summary> The MIME type of an XML document. Important for interop
		/// with XSL stylesheets...
		/// </summary>
		public const System.String MIME_TYPE = "text/xml";
		
		private XMLUtils()
		{
			// non instanceable...
		}
		
		/// <summary> Get all the character data that is a child of an element
		/// but in a single string.
		/// 
		/// </summary>
		/// <param name="element">element to get chars from
		/// </param>
		/// <returns> null if the element is null or no character data
		/// was found.
		/// </returns>
		public static System.String getChildCharacterData(XmlElement element)
		{
			// A null element gives null, but an element with no text children gives an empty
			// string, not null.
			if (element == null)
			{
				return null;
			}
			
			XmlNode child = element.FirstChild;
			System.Text.StringBuilder buffer = new System.Text.StringBuilder(80);
			while (child != null)
			{
				XmlCharacterData cdata;
                XmlNodeType nodeType = child.NodeType;
                // Only direct Text and CDATA children are joined, in document order. Text inside
                // nested elements, whitespace nodes, comments and entity references are skipped.
                if (nodeType == XmlNodeType.Text || nodeType == XmlNodeType.CDATA)
				{
					cdata = (XmlCharacterData) child;
					buffer.Append(cdata.Data);
				}
				child = child.NextSibling;
			}
			return buffer.ToString();
		}

		
		/// <summary> get the default XML namespace prefix for a namespace.
		/// 
		/// This defaults to the ns1..nsn naming system, but some common
		/// namespaces get their own names.
		/// 
		/// </summary>
		/// <param name="uri">uri to look up
		/// </param>
		/// <returns> a prefix for all elements in that namespace, defaulting to
		/// "ns1" for unknown URIs.
		/// </returns>
		public static System.String getDefaultPrefix(System.String uri)
		{
			// The map is keyed by namespace URI. A missing key reads as null and falls through to
			// "ns1". A null URI makes SortedList throw ArgumentNullException.
			System.String prefix = (System.String) defaultPrefixMap[uri];
			if (prefix != null)
			{
				return prefix;
			}
			return "ns1";
		}

		
		/// <summary> get the first child element that has the given name and namespace
        /// 
		/// </summary>
		/// <param name="parent">parent
		/// </param>
		/// <param name="NS">xmlns
		/// </param>
		/// <param name="name">name
		/// </param>
		/// <seealso cref="getChildCharacterData">
		/// </seealso>
		/// <returns> the first descendent of the given name or null
		/// </returns>

		public static XmlElement getElement(XmlNode parent, System.String NS, System.String name)
		{
			XmlNodeList list = parent.ChildNodes;
			for (int i = 0; i < list.Count; i++)
			{
				XmlNode node = list.Item(i);
				// NS.Equals is called first, so a null NS throws. Elements with no namespace have
				// an empty NamespaceURI, so pass "" to match them. Only direct children are
				// searched, not deeper descendants.
				if (NS.Equals(node.NamespaceURI) && name.Equals(node.LocalName) && node is XmlElement)
				{
					return (XmlElement) node;
				}
			}
			return null;
		}
		
		
		/// <summary> get the first child element by tag name</summary>
		/// <param name="parent">parent
		/// </param>
		/// <param name="name">child name
		/// </param>
		/// <seealso cref="getChildCharacterData">
		/// </seealso>
		/// <returns> the first descendent of the given name or null
		/// </returns>
		public static XmlElement getElement(XmlNode parent, System.String name)
		{
			XmlNodeList list = parent.ChildNodes;
			for (int i = 0; i < list.Count; i++)
			{
				XmlNode node = list.Item(i);
				// Name includes any prefix, so a prefixed child such as "p:item" only matches the
				// full "p:item" string.
				if (name.Equals(node.Name) && node is XmlElement)
				{
					return (XmlElement) node;
				}
			}
			return null;
		}

		/// <summary> get all the child elements that have the specified xmlns and name
        /// 
		/// </summary>
		/// <param name="parent">parent
		/// </param>
		/// <param name="NS">xmlns
		/// </param>
		/// <param name="name">name
		/// </param>
		/// <returns> a list of the matching child elements
		/// </returns>
		
		public static System.Collections.IList getElements(XmlNode parent, System.String NS, System.String name)
		{
			System.Collections.IList nodes = new System.Collections.ArrayList();
			XmlNodeList list = parent.ChildNodes;
			for (int i = 0; i < list.Count; i++)
			{
				XmlNode node = list.Item(i);
				// Same matching rule as getElement: NS must be non-null and only direct child
				// elements count. No match gives an empty list, never null.
				if (NS.Equals(node.NamespaceURI) && name.Equals(node.LocalName) && node is XmlElement)
				{
					nodes.Add(node);
				}
			}
			return nodes;
		}
		
		
		/// <summary> return a list of all the elements that are children of this list
		/// (no grandchildren
		/// </summary>
		/// <param name="body">body element
		/// </param>
		/// <returns> a list of child elements
		/// </returns>
		public static System.Collections.IList getElements(XmlElement body)
		{
			
			System.Collections.IList nodes = new System.Collections.ArrayList();
			XmlNodeList list = body.ChildNodes;
			for (int i = 0; i < list.Count; i++)
			{
				XmlNode node = list.Item(i);
				// Text, comment and processing-instruction children are left out. Only element
				// children are returned.
				if (node is XmlElement)
				{
					nodes.Add(node);
				}
			}
			return nodes;
		}

        /// <summary> get an element's first child element</summary>
        /// <param name="element">element to look in
        /// </param>
        /// <returns> first child or null
        /// </returns>
        public static XmlElement getFirstChildElement(XmlElement element)
        {

            for (XmlNode node = element.FirstChild; node != null; node = node.NextSibling)
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    return (XmlElement)node;
                }
            }
            return null;
        }
		
		/// <summary> Get the first text node from an element.
		/// 
		/// Any other child elements are ignored.
		/// 
		/// </summary>
		/// <param name="entry">parent element
		/// </param>
		/// <param name="create">create the element if not found?
		/// </param>
		/// <returns> null if there is no text node and the create parameter is set false.
		/// </returns>
		public static XmlText getFirstTextNode(XmlElement entry, bool create)
		{
			// first: look for a text element
			XmlNodeList nodes = entry.ChildNodes;
			for (int i = 0; i < nodes.Count; i++)
			{
				XmlNode node = (XmlNode) nodes[i];
				// CDATA sections and whitespace nodes are not XmlText, so they are passed over
				// here.
				if (node is XmlText)
				{
					return (XmlText) node;
				}
			}
			// create an empty text node and append under parent
			if (!create)
			{
				return null;
			}
			// The new empty text node goes after all existing children, so it becomes the last
			// child.
			XmlText textNode = entry.OwnerDocument.CreateTextNode("");
			entry.AppendChild(textNode);
			return textNode;
		}
		
		/// <summary> get the next sibling of this element or null.
		/// This skips all non-element siblings
		/// 
		/// </summary>
		/// <param name="element">element to look in
		/// </param>
		/// <returns> next sibling or null
		/// </returns>
		public static XmlElement getNextSiblingElement(XmlElement element)
		{
			
			for (XmlNode node = element.NextSibling; node != null; node = node.NextSibling)
			{
				if (node.NodeType == XmlNodeType.Element)
				{
					return (XmlElement) node;
				}
			}
			return null;
		}

		/// <summary> is a prefix declared for an element?</summary>
		/// <param name="element">element to start with
		/// </param>
		/// <param name="prefix">prefix to look up
		/// </param>
		/// <returns> true if the prefix is declared at this point in the tree
		/// or any parent node
		/// </returns>
		public static bool isPrefixDeclared(XmlElement element, System.String prefix)
		{

			return prefixToUri(element, prefix) != null;
		}

		/// <summary> get a QName from a string</summary>
		/// <param name="value_Renamed">string value of element
		/// </param>
		/// <returns> qname of 
		/// </returns>
		public static QName getQName(XmlElement element, System.String value_Renamed)
		{
			// index < 1 covers both "no colon" (-1) and a leading colon (0). Both are read as a
			// local name in the element's own namespace.
			int index = value_Renamed.IndexOf(':');
			if (index < 1)
			{
				//no prefix, assume local namespace
				return new QName(element.NamespaceURI, value_Renamed);
			}
			// Example: "p:item" gives prefix "p" and local name "item". If "p" is not declared on
			// this element or any ancestor, the QName gets a null URI.
			System.String prefix = value_Renamed.Substring(0, (index) - (0));
			System.String localName = value_Renamed.Substring(index + 1, (value_Renamed.Length) - (index + 1));
			System.String uri = prefixToUri(element, prefix);
            QName qname = new QName(uri, localName);
            return qname;
        }

		/// <summary> return a qualified name for a child, creating a namespace if needed.
		/// 
		/// </summary>
		/// <param name="element">element
		/// </param>
		/// <param name="uri">the namespace URI for the element
		/// </param>
		/// <returns> a name for the tag
		/// </returns>
		public static System.String getQualifiedName(XmlElement element, System.String uri, System.String localName, bool create)
		{
			// The prefix is declared on the root element, so later siblings anywhere in the tree
			// can reuse it.
			return getQualifiedName(element, uri, localName, create, findRootElement(element));
		}

		/// <summary> return a qualified name for a child, creating a namespace if needed
        /// at a specific node in the tree
		/// 
		/// </summary>
		/// <seealso cref="createPrefix(XmlElement,System.String,XmlElement)">
		/// </seealso>
		/// <param name="element">element
		/// </param>
		/// <param name="uri">the namespace URI for the element
		/// </param>
		/// <param name="localName">name to incorporate into the qualified name
		/// </param>
		/// <param name="create">flag to control auto-creation of prefix
		/// </param>
		/// <param name="prefixElement">element to set the xmlns attribute
		/// </param>
		/// <returns> a name for the tag
		/// </returns>
		public static System.String getQualifiedName(XmlElement element, System.String uri, System.String localName, bool create, XmlElement prefixElement)
		{
			// A null prefix means the URI is not bound on this element or its ancestors. An empty
			// prefix means it is the default namespace.
			System.String prefix = uriToPrefix(element, uri);
			if (prefix == null)
			{
				if (!create)
				{
					return null;
				}
				prefix = createPrefix(element, uri, prefixElement);
			}
			// Example: a URI bound to "ns2" gives "ns2:foo". A URI bound as the default namespace
			// gives just "foo".
			if (prefix.Length == 0)
			{
				return localName;
			}
			else
			{
				return prefix + ":" + localName;
			}
		}

		/// <summary> return a qualified name for a child, creating a namespace if needed
        /// at a specific node in the tree
		/// 
		/// </summary>
		/// <seealso cref="createPrefix(XmlElement,System.String,XmlElement)">
		/// </seealso>
		/// <param name="element">element
		/// </param>
		/// <param name="qName">name of the element required in the tree
		/// </param>
		/// <param name="create">flag to control auto-creation of prefix
		/// </param>
		/// <param name="prefixElement">element to set the xmlns attribute
		/// </param>
		/// <returns> a name for the tag
		/// </returns>
		public static System.String getQualifiedName(XmlElement element, QName qName, bool create, XmlElement prefixElement)
		{
			return getQualifiedName(element, qName.NamespaceURI, qName.LocalPart, create, prefixElement);
		}

		
		/// <summary> Search for an element under the parent element of the specified name
        /// and return its value.
		/// 
		/// </summary>
		/// <param name="parent">parent element to look under
		/// </param>
		/// <param name="ns">namespace uri for element
		/// </param>
		/// <param name="tag">tag to look for in that namespace
		/// </param>
		/// <returns> the string value of the element
		/// </returns>
		public static System.String getTextValue(XmlElement parent, System.String ns, System.String tag)
		{
			XmlElement el = getElement(parent, ns, tag);
			if (el == null)
			{
				return null;
			}
			return getTextValue(el);
		}
		
		/// <summary> Search for an element under the parent element of the specified name
        /// and return its value.
		/// 
		/// </summary>
		/// <param name="parent">parent element to look under
		/// </param>
		/// <param name="tag">tag to look for
		/// </param>
		/// <returns> the string value of the element
		/// </returns>
		public static System.String getTextValue(XmlElement parent, System.String tag)
		{
			XmlElement el = getElement(parent, tag);
			if (el == null)
			{
				return null;
			}
			return getTextValue(el);
		}
		
		
		/// <summary> get the value of the text node that is the first child of an element</summary>
		/// <param name="element">element to look in
		/// </param>
		/// <returns> the value of text node of this element, or "" if it has no children
		/// </returns>
		public static System.String getTextValue(XmlElement element)
		{
			// Only the first child is examined. A leading comment, element or whitespace node
			// makes this throw XmlException, even if text follows.
			XmlNode child = element.FirstChild;
			if (child == null)
			{
				return "";
			}
			else if (child is XmlText)
			{
				return child.Value;
			}
			else
			{
				throw new XmlException("expected text node not found, node is " + child.GetType().FullName);
			}
		}


		/// <summary> add a child element -prefix is built from the namespace, appended to parent.</summary>
		/// <param name="parent">parent element
		/// </param>
		/// <param name="uri">namespace
		/// </param>
		/// <param name="localName">name of element
		/// </param>
		/// <returns> new element instance
		/// </returns>
		public static XmlElement appendChildElement(XmlElement parent, System.String uri, System.String localName)
		{
			// creating the element bonds it to its owner, but not to the parent yet
			XmlElement element = createElement(parent, uri, localName);
			// bind to the parent
			parent.AppendChild(element);
			return element;
		}
		
		/// <summary> Append a child with the given qualified name under the parent.</summary>
		/// <param name="parent">parent element
		/// </param>
		/// <param name="elementName">name of element -may have URI and localname
		/// </param>
		/// <returns> the created node
		/// </returns>
		public static XmlElement appendChildElement(XmlElement parent, QName elementName)
		{
			return appendChildElement(parent, elementName.NamespaceURI, elementName.LocalPart);
		}
		
		/// <summary> add a child element -only to be called when adding a document which already lists
		/// itself im Apache SOAP format. 
		/// </summary>
		/// <param name="parent">parent element
		/// </param>
		/// <param name="uri">namespace
		/// </param>
		/// <param name="localName">name of element
		/// </param>
		/// <returns> new element instance
		/// </returns>
		public static XmlElement appendChildElement(XmlDocument parent, System.String uri, System.String localName)
		{
			// The prefix comes only from the default map, "ns1" for unknown URIs. It is not
			// checked against prefixes already present in the document.
			System.String prefix = getDefaultPrefix(uri);
			System.String name = prefix + ":" + localName;
			XmlElement elt = parent.CreateElement(name, uri);
			// this line is always needed for XML to be valid
			elt.SetAttribute(NS_PREFIX + prefix, uri);
			parent.AppendChild(elt);
			return elt;
		}


		/// <summary> Add a child element with a text node inside
		/// </summary>
		/// <param name="parent">parent element
		/// </param>
		/// <param name="ns">namespace
		/// </param>
		/// <param name="tag">name of element
		/// </param>
		/// <param name="value_Renamed">string value
		/// </param>
		/// <returns>  the node at the far end (a text node)
		/// </returns>
		public static XmlNode appendTextNode(XmlElement parent, System.String ns, System.String tag, System.String value_Renamed)
		{
			XmlElement child = appendChildElement(parent, ns, tag);
			XmlText text = parent.OwnerDocument.CreateTextNode(value_Renamed);
			child.AppendChild(text);
			return text;
		}

		/// <summary> Append a text node to the node
		/// 
		/// </summary>
		/// <param name="parent">parent element
		/// </param>
		/// <param name="value_Renamed">string value
		/// </param>
		/// <returns>  the node at the far end (a text node)
		/// </returns>
		public static XmlNode appendTextNode(XmlElement parent, System.String value_Renamed)
		{
			XmlText text = parent.OwnerDocument.CreateTextNode(value_Renamed);
			parent.AppendChild(text);
			return text;
		}

		
        public static XmlDocument build(Stream in_Renamed)
        {

            // Cloning an empty document yields another empty document.
            XmlDocument document = (XmlDocument)new XmlDocument().Clone();
            // With no resolver, external DTDs and entities are not fetched while loading.
            document.XmlResolver = null;
				
            document.Load(in_Renamed);

            return document;
        }


		/// <summary> create a new qname element, does not attach it to the parent
		/// 
		/// </summary>
		/// <param name="parent">parent element -must be in a document
		/// </param>
		/// <param name="uri">the URI of the namespaces to use
		/// </param>
		/// <param name="localName">the local name
		/// </param>
		/// <returns> the created element
		/// </returns>
		public static XmlElement createElement(XmlElement parent, System.String uri, System.String localName)
		{
			// Building the qualified name may add an xmlns declaration on the root element as a
			// side effect. The new element is not attached to parent.
			System.String tag = getQualifiedName(parent, uri, localName, true);
			return parent.OwnerDocument.CreateElement(tag, uri);
		}
		
		/// <summary> create a namespace prefix for an element</summary>
		/// <param name="element">parent element to use
		/// </param>
		/// <param name="uri">namespace name
		/// </param>
		/// <returns> the namespace prefix attached to this class
		/// </returns>
		public static System.String createPrefix(XmlElement element, System.String uri)
		{
			return createPrefix(element, uri, null);
		}

		/// <summary> create a namespace prefix for an element, adding it to the
		/// prefix element.
		/// 
		/// </summary>
		/// <param name="element">parent element to use
		/// </param>
		/// <param name="uri">namespace name
		/// </param>
		/// <param name="prefixElement">element to set the prefix attribute
		/// 
		/// </param>
		/// <returns> the namespace prefix attached to this class
		/// </returns>
		public static System.String createPrefix(XmlElement element, System.String uri, XmlElement prefixElement)
		{
			// lookup if there is already a prefix defined
			System.String prefix = uriToPrefix(element, uri);
			if (prefix != null)
			{
				return prefix;
			}
			// get the default prefix
			prefix = getDefaultPrefix(uri);
			// if the default prefix is already defined, create a new one
			if (prefixToUri(element, prefix) != null)
			{
				// The post-increment makes the first candidate "ns1", then "ns2", and so on. The
				// first unbound nsN wins. Example: if ns1 and ns2 are bound, the result is "ns3".
				int index = 1;
				prefix = "ns" + index++;
				while (prefixToUri(element, prefix) != null)
				{
					prefix = "ns" + index++;
				}
			}
			// add that prefix to each namespace
			if (prefixElement == null)
			{
				// With no prefixElement, the declaration lands on the element itself.
				element.SetAttribute(NS_PREFIX + prefix, "http://www.w3.org/2000/xmlns/", uri);
			}
			else
			{
			    prefixElement.SetAttribute(NS_PREFIX + prefix, uri);
			}
			return prefix;
		}
		
		/// <summary> find the node matching this uri, and with this local name</summary>
		/// <param name="parent">parent element
		/// 
		/// </param>
		/// <param name="uri">
		/// </param>
		/// <param name="localName">
		/// </param>
		/// <returns> the XmlNode found, or null
		/// </returns>
		public static XmlNode findFirstChildNode(XmlElement parent, System.String uri, System.String localName)
		{
			XmlNodeList children = parent.ChildNodes;
			for (int i = 0; i < children.Count; i++)
			{
				XmlNode node = (XmlNode) children[i];
				// Any child node type can match, not only elements. A null uri or localName
				// throws.
				if (localName.Equals(node.LocalName) && uri.Equals(node.NamespaceURI))
				{
					return node;
				}
			}
			return null;
		}
		
		/// <summary> find the root element for a node, or itself if it has no parent element</summary>
		/// <param name="element">element to look at
		/// </param>
		/// <returns> the root element
		/// </returns>
		public static XmlElement findRootElement(XmlElement element)
		{
			// Recursion stops at the document node or a detached element, so the topmost element
			// is returned.
			XmlNode parentNode = element.ParentNode;
			if (parentNode != null && parentNode is XmlElement)
			{
				return findRootElement((XmlElement) parentNode);
			}
			return element;
		}

		/// <summary> map a prefix to a namespace</summary>
		/// <param name="element">element to start lookup at
		/// </param>
		/// <param name="prefix">prefix 'foo' or ""
		/// </param>
		/// <returns> the URI bound to a prefix or null
		/// </returns>
		public static System.String prefixToUri(XmlElement element, System.String prefix)
		{
			System.String attribute = NS_PREFIX + prefix;
			System.String value_Renamed = element.GetAttribute(attribute);
			// GetAttribute returns "" for a missing attribute, so an empty declaration also counts
			// as undeclared and the lookup moves up to the parent.
			if (value_Renamed == null || value_Renamed.Length == 0)
			{
				XmlNode node = element.ParentNode;
				if (node != null && node is XmlElement)
				{
					return prefixToUri((XmlElement) node, prefix);
				}
				else
				{
					return null;
				}
			}
			else
			{
				return value_Renamed;
			}
		}

		/// <summary> This is a method that goes through the tree of a given element
		/// and picks up namespaces that haven't been declared closer to the element.
		/// i.e. all the namespaces that the element doesn't have directly involved with it
		/// This should be called when separating an element from its context, e.g. before
		/// storing it in ObjectStore. 
        /// </summary>
		public static void processNamespacesForSeparation(XmlElement element)
		{
			// The document node is an ancestor too. Its Attributes is null, which the null check
			// below handles.
			XmlNode parent = null;
			XmlNode parentNode = element.ParentNode;
			if (parentNode != null)
			{
				parent = parentNode;
			}

			while (parent != null)
			{
				XmlNamedNodeMap parentAttributes = parent.Attributes;
				if (parentAttributes != null)
				{
					for (int i = 0; i < parentAttributes.Count; i++)
					{
						XmlAttribute attribute = (XmlAttribute) parentAttributes.Item(i);
						if (attribute.Name.StartsWith("xmlns"))
						{
							// Ancestors are visited nearest first, and a declaration already on
							// the element is never overwritten. This way the element's own
							// declaration wins over an ancestor's, and the closest ancestor's
							// declaration wins over a farther one for the same prefix.
							if (element.GetAttribute(attribute.Name).Length == 0)
							{
								element.SetAttribute(attribute.Name, "http://www.w3.org/2000/xmlns/", attribute.Value);
							}
						}
					}
				}
				parentNode = parent.ParentNode;
				if (parentNode == null)
				{
					parent = null;
					break;
				}
				else
				{
					parent = (XmlNode) parentNode;
				}
			}
		}

		/// <summary> map a uri to a prefix</summary>
		/// <param name="element">element to start lookup at
		/// </param>
		/// <param name="uri">uri to map
		/// 
		/// </param>
		/// <returns> 'foo' if bound to a prefix or null
		/// prefix could be null, just checking on value of uri
		/// </returns>
		public static System.String uriToPrefix(XmlElement element, System.String uri)
		{
			XmlNamedNodeMap nodeMap = element.Attributes;
			for (int i = 0; i < nodeMap.Count; i++)
			{
				XmlAttribute attribute = (XmlAttribute) nodeMap.Item(i);
				// The first attribute in attribute order whose value equals uri and whose name is
				// xmlns or xmlns:* decides the prefix. Declarations on closer elements take
				// precedence over those on ancestors.
				if (attribute.Value.Equals(uri))
				{
					if (attribute.Name.StartsWith(NS_PREFIX))
					{
						System.String stringPrefix = attribute.Name.Substring(NS_PREFIX.Length);
						return stringPrefix;
					}
					else if ("xmlns".Equals(attribute.Name))
					{
						return "";
					}
				}
			}
			
			XmlNode parent = element.ParentNode;
			if (parent != null && parent is XmlElement)
			{
				return uriToPrefix(((XmlElement) parent), uri);
			}
			else
			{
				return null;
			}
		}

		/// <summary> Create a namespaced-aware, expanded-entity reference,
		/// ignoring comments, and not validating.
		/// 
		/// </summary>
		/// <returns> a new document instance
		/// </returns>
		public static XmlDocument newDocument()
		{
			return newDocument(true, true, false, false);
		}
		
		/// <summary> Write an XmlDocument to a stream.
		/// 
		/// </summary>
		/// <param name="argDocument">XML document object.
		/// </param>
		/// <param name="argOutputStream">Stream the result is written to.
		/// </param>
        public static void writeDocument(XmlDocument argDocument, System.IO.Stream argOutputStream)
        {

            TransformerSupport templates = TransformerSupport.NewInstance();

            TransformerSupport transformer = TransformerSupport.NewTransform(templates);
            transformer.DoTransform(new DomSourceSupport(argDocument.DocumentElement), new GenericResultSupport(argOutputStream));
        }

        public static MemoryStream getDocumentAsStream(XmlDocument argDocument)
        {
            // The bytes are UTF-8 whatever encoding an XML declaration inside the document names.
            string xmlString = argDocument.OuterXml.ToString();
            byte[] asBytes = Encoding.UTF8.GetBytes(xmlString);
            MemoryStream receivedDataStream = new MemoryStream(asBytes);
            // The returned stream starts at position 0 and cannot be resized.
            MemoryStream receivedDataStreamCopy = new MemoryStream(receivedDataStream.ToArray());
            return receivedDataStreamCopy;
        }

        public static byte[] getDocumentAsStreamOfBytes(XmlDocument argDocument)
        {
            // Same UTF-8 encoding rule as getDocumentAsStream.
            string xmlString = argDocument.OuterXml.ToString();
            byte[] asBytes = Encoding.UTF8.GetBytes(xmlString);
            MemoryStream receivedDataStream = new MemoryStream(asBytes);
            return receivedDataStream.ToArray();
        }

		/// <summary> Create a new document using the specified options
		/// 
		/// </summary>
		/// <param name="argNamespaceAware">XML namespaces are desirable
		/// </param>
		/// <param name="argIgnoreElementContentWhitespace">ignoring whitespace in XML content
		/// </param>
		/// <param name="argIgnoreComments">XML comments are desirable
		/// </param>
		/// <param name="argValidate">operate in validating mode
		/// 
		/// </param>
		/// <returns> a new document instance
		/// </returns>
		public static XmlDocument newDocument(bool argNamespaceAware, bool argIgnoreElementContentWhitespace, bool argIgnoreComments, bool argValidate)
		{
			XmlDocument document = new XmlDocument();
			return document;

		}

		
		/// <summary>
		/// Maps namespace URI to prefix. Values are cast to String on lookup, so only strings may
		/// be stored.
		/// </summary>
		private static readonly System.Collections.SortedList defaultPrefixMap = new System.Collections.SortedList();
	}
}
