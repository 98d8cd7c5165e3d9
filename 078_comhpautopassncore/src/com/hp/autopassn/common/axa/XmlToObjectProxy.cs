using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Xml;

using com.hp.autopassn.common.interfaces;

namespace com.hp.autopassn.common.axa
{
    /**
     * Creates an object for an Xml document of the given interface class.
     * The Xml document follows specific patterns for the Xml representation of an object
     * <p>
     * The Concept is similar to a proxy design patter that is used to act on behalf on 
     * the actual Xml document, acting as an object.
     * </p>
     *
     * <p>
     *   Failure to retrieve the value for a given method from the Xml Document
     *   does not result in any exception. It instead returns a null String. This is because
     *   the value is expected to be null, as repesented by absence in the Xml Document
     * </p>
     * **/

    public class XmlToObjectProxy
    {
        /// <summary>
        /// Holds the document, the current element, the deserialized object and the interface type.
        /// The public constructor fills these in, and the parameterless one leaves them null.
        /// </summary>
        private XmlDocument m_document = null;
        private XmlElement m_element = null; // for inner methods
        private Object m_object = null;
        private Type m_interfaceClass = null;

        public virtual Object ImplementationObject
        {
            get
            {
                return m_object;
            }
        }

        public XmlToObjectProxy()
        {

        }

        /**
         * Intializes an xml document proxy object with an Xml document
         * @param document  the XmlDocument associated with the proxy
         * @param argInterface  the class defining the method patterns for accessing
         *                         the different elements of the Xml Document.
         **/
        public XmlToObjectProxy(XmlDocument argDocument, Type argInterface)
        {
            m_document = argDocument;
            // A document with no root element leaves m_element null. The private constructor would
            // then throw when importing it.
            m_element = m_document.DocumentElement;
            m_interfaceClass = argInterface;
            init(m_interfaceClass);
        }

        /**
         * Intializes an xml document proxy object with an Xml element
         * @param element    element to be used with methods in the 
         *                    reflected class
         * @param argInterface  the class defining the method patterns for accessing
         *                         the different elements of the Xml Document.
         **/
        private XmlToObjectProxy(XmlElement argElement, Type argInterface)
        {
            m_element = argElement;
            // A nested proxy deserializes a document that holds only a copy of argElement, because
            // init always reads m_document.
            m_document = new XmlDocument();
            m_document.AppendChild(m_document.ImportNode(argElement, true));
            m_interfaceClass = argInterface;
            init(m_interfaceClass);
        }

        /**
         * Initializes the object for the given class by deserializing the document.
         * @param argClass  the class whose name selects the deserialized type
         * */
        private void init(Type argClass)
        {
            // Unlike the serializer, which selects by tag name, this selects by the short name of
            // the CLR type. A type with any other name leaves ImplementationObject null.
            string interfaceString = argClass.Name;
            if (interfaceString.Equals("Request"))
            {
                ObjectToXml<Request> otoXML = new ObjectToXml<Request>();
                m_object = otoXML.LoadObject(m_document);
            }
            else if (interfaceString.Equals("Response"))
            {
                ObjectToXml<Response> otoXML = new ObjectToXml<Response>();
                m_object = otoXML.LoadObject(m_document);
            }
            else if (interfaceString.Equals("ClientResponse"))
            {
                ObjectToXml<ClientResponse> otoXML = new ObjectToXml<ClientResponse>();
                m_object = otoXML.LoadObject(m_document);
            }
            else if (interfaceString.Equals("ClientRequest"))
            {
                ObjectToXml<ClientRequest> otoXML = new ObjectToXml<ClientRequest>();
                m_object = otoXML.LoadObject(m_document);
            }
            else if (interfaceString.Equals("GenericRequest"))
            {
                ObjectToXml<GenericRequest> otoXML = new ObjectToXml<GenericRequest>();
                m_object = otoXML.LoadObject(m_document);
            }

        }

        private string getValueForNumber(Object argFromObject)
        {
            // A null or blank value parses as zero instead of throwing. For example, "  " gives
            // "0" and then 0.
            if (argFromObject == null || argFromObject.ToString().Trim().Length == 0)
            {
                argFromObject = "0";
            }

            return argFromObject.ToString().Trim();
        }

        private string getValueForBoolean(Object argFromObject)
        {
            if (argFromObject == null || argFromObject.ToString().Trim().Length == 0)
            {
                // A null or blank value parses as false. Any other text must be "true" or "false",
                // ignoring case, or bool.Parse throws.
                argFromObject = "false";
            }

            return argFromObject.ToString().Trim();
        }

        private Object convert(Object argFromObject, Type argToClass)
        {
            Object retVal = argFromObject;

            // The numeric branches accept only an exact type match, because value types have no
            // subtypes. The later Int64 and string branches are reached only when the earlier ones
            // fail, which they cannot do.
            if (typeof(System.String).IsAssignableFrom(argToClass))
            {
                // A null input stays null here. Only the numeric and boolean branches turn null into a
                // default.
                retVal = argFromObject == null ? null : argFromObject.ToString().Trim();
            }
            else if (typeof(System.Int32).IsAssignableFrom(argToClass) ||
                     argToClass.Equals(typeof(System.Int32)))
            {
                retVal = int.Parse(getValueForNumber(argFromObject));
            }
            else if (typeof(System.Boolean).IsAssignableFrom(argToClass) ||
                     argToClass.Equals(typeof(System.Boolean)))
            {
                retVal = bool.Parse(getValueForBoolean(argFromObject));
            }
            else if (typeof(System.Int64).IsAssignableFrom(argToClass) ||
                     argToClass.Equals(typeof(System.Int64)))
            {
                retVal = long.Parse(getValueForNumber(argFromObject));
            }
            else if (typeof(System.Single).IsAssignableFrom(argToClass) ||
                     argToClass.Equals(typeof(System.Single)))
            {
                // Parsing uses the invariant culture, so the decimal separator of the XML data is
                // read the same on every machine.
                retVal = float.Parse(getValueForNumber(argFromObject), CultureInfo.InvariantCulture);
            }
            else if (typeof(System.Double).IsAssignableFrom(argToClass) ||
                     argToClass.Equals(typeof(System.Double)))
            {
                retVal = double.Parse(getValueForNumber(argFromObject), CultureInfo.InvariantCulture);
            }
            else if (typeof(System.Int64).IsAssignableFrom(argToClass))
            {
                retVal = long.Parse(getValueForNumber(argFromObject));
            }
            else if (typeof(System.Decimal).IsAssignableFrom(argToClass))
            {
                retVal = decimal.Parse(getValueForNumber(argFromObject), CultureInfo.InvariantCulture);
            }
            else if (typeof(string).IsAssignableFrom(argToClass))
            {
                retVal = argFromObject.ToString().Trim();
            }
            else if (typeof(System.Byte).IsAssignableFrom(argToClass) ||
                     argToClass.Equals(typeof(System.Byte)))
            {
                retVal = byte.Parse(getValueForNumber(argFromObject));
            }
            else if (typeof(System.Int16).IsAssignableFrom(argToClass) ||
                     argToClass.Equals(typeof(System.Int16)))
            {
                retVal = short.Parse(getValueForNumber(argFromObject));
            }

            // Types that no branch covers are returned as they were, without conversion.
            return retVal;
        }

        private static XmlNodeList getNodeListForArrayAndCollection(XmlNodeList argNodeList, string argNameSpace, MethodInfo argMethod, bool argIsSimpleType, Type argInnerClass)
        {
            XmlNodeList tmpList = argNodeList;
            if (argIsSimpleType)
            {
                // For simple items, the first matching element is taken as the wrapper, and its
                // descendants with the inner name become the list.
                string innerName = ReflectionUtil.getInnerName(argMethod);

                if (innerName != null)
                {
                    if (tmpList.Count > 0)
                    {
                        XmlElement node = (XmlElement)tmpList.Item(0);
                        // GetElementsByTagName searches all descendants, not only direct children.
                        tmpList = node.GetElementsByTagName(innerName, argNameSpace);
                    }
                }
            }
            else if (tmpList.Count > 0)
            {
                string nameSpaceNew = ReflectionUtil.getNameSpace(argInnerClass, argMethod);
                string tagNameNew = ReflectionUtil.getTagName(argInnerClass);
                XmlElement node = (XmlElement)tmpList.Item(0);
                // For complex items, the item elements are looked up by the tag name of the
                // element type under the first match.
                tmpList = node.GetElementsByTagName(tagNameNew, nameSpaceNew);
            }

            return tmpList;
        }

        private static string[] getNameSpaceAndTagName(Type argClass, MethodInfo argMethod)
        {
            string[] tmpArray = new string[2];

            Type argReturnTypeClass = argMethod.ReturnType;
            // For simple, array and collection values, the names come from the accessor on the
            // owning class. For nested objects, they come from the returned type itself.
            if (ReflectionUtil.isSimpleClass(argReturnTypeClass) ||
                ReflectionUtil.isArrayClass(argReturnTypeClass) ||
                ReflectionUtil.isCollectionClass(argReturnTypeClass))
            {
                tmpArray[0] = ReflectionUtil.getNameSpace(argClass, argMethod);
                tmpArray[1] = ReflectionUtil.getTagName(argClass, argMethod);
            }
            else
            {
                tmpArray[0] = ReflectionUtil.getNameSpace(argReturnTypeClass);
                tmpArray[1] = ReflectionUtil.getTagName(argReturnTypeClass);
            }

            return tmpArray;
        }

        /** 
         * Retrieves the return value of the given method as an object, based
         *  on the XmlElement given. If the return value involves an inner class, 
         *  a proxy is created for the inner element, the proxy acting as an object.
         **/
        public class XmlToObjectProxyHandler : IProxyInvocationHandler
        {
            public XmlElement m_element;
            public Type m_interfaceClass;

            /// <summary>
            /// Each call builds a new, empty proxy only to reach getObject. Its fields stay null,
            /// and the lookup runs against this handler's m_element and m_interfaceClass.
            /// </summary>
            public object Invoke(object argProxy, MethodInfo argMethod, object[] argArguments)
            {
                XmlToObjectProxy returnXmlToObjectProxy = new XmlToObjectProxy();
                return returnXmlToObjectProxy.getObject(m_element, argMethod, m_interfaceClass);
            }
        }

        public interface IProxyInvocationHandler
        {
            object Invoke(object proxy, MethodInfo method, object[] parameters);
        }

        private object getObject(XmlElement argElement, MethodInfo argMethod, Type argClass)
        {
            Object retVal = null;

            bool isArray = false;
            bool isCollection = false;

            // A method that is not a getter returns null.
            if (ReflectionUtil.isGetOrIsMethod(argMethod))
            {
                string[] nameSpaceAndTagName = getNameSpaceAndTagName(argClass, argMethod);
                string nameSpace = nameSpaceAndTagName[0];
                string tagName = nameSpaceAndTagName[1];
                Type argReturnTypeClass = argMethod.ReturnType;

                if (ReflectionUtil.isAttribute(argMethod))
                {
                    retVal = argElement.GetAttribute(tagName, nameSpace);
                    retVal = convert(retVal, argReturnTypeClass);
                }
                else
                {
                    XmlNodeList nodeList = argElement.GetElementsByTagName(tagName, nameSpace);

                    tagName = ReflectionUtil.getMethodNameWithoutGetOrIs(argMethod);
                    // The lookup by tag name above is discarded. Elements are found by the
                    // accessor name without its prefix, and the search includes all descendants.
                    nodeList = argElement.GetElementsByTagName(tagName, nameSpace);
                    int length = nodeList.Count;

                    XmlNode nodeListItem = null;
                    XmlText textNode = null;
                    ICollection col = null; //for use with collection

                    //if ReturnType is array at this point, it means that the 
                    //Xml representation is top-level array
                    Type innerReturnType = argReturnTypeClass;

                    if (ReflectionUtil.isArrayClass(argReturnTypeClass))
                    {
                        isArray = true;
                        innerReturnType = argReturnTypeClass.GetElementType();

                        if (length > 0)
                        {
                            nodeList = getNodeListForArrayAndCollection(nodeList, nameSpace,
                                                argMethod,
                                                ReflectionUtil.isSimpleClass(innerReturnType),
                                                innerReturnType);
                            length = nodeList.Count;
                        }

                        // The array is created with its full length, and each converted item is
                        // stored in it by the loop below.
                        retVal = Array.CreateInstance(innerReturnType, length);
                    }
                    else if (ReflectionUtil.isCollectionClass(argReturnTypeClass))
                    {
                        isCollection = true;

                        //this are used as generics
                        innerReturnType = ReflectionUtil.getParameterizedReturnTypeForCollection(argMethod);

                        col = ReflectionUtil.createCollection(argReturnTypeClass);
                        retVal = col;

                        if (length > 0)
                        {
                            nodeList = getNodeListForArrayAndCollection(nodeList, nameSpace,
                                                                        argMethod,
                                                                        ReflectionUtil.isSimpleClass(innerReturnType),
                                                                        innerReturnType);
                            length = nodeList.Count;
                        }
                    }

                    object xMLValue = null;
                    XmlNode fc = null;

                    // Only the first match is used for a single value, because of the break below.
                    // The loop runs over every item only for arrays and collections.
                    for (int count = 0; count < length; count++)
                    {
                        nodeListItem = nodeList.Item(count);

                        if (ReflectionUtil.isSimpleClass(innerReturnType))
                        {
                            //At this point you probably have a XmleElement having another Xml Element
                            //with same tag name.
                            //eg. <tag1><tag1>some_value</tag1></tag>
                            //        ....->^..........^> don't want this as child
                            fc = nodeListItem.FirstChild;

                            if (fc != null)
                            {
                                //when the value is present and not blank
                                if (fc is XmlText)
                                {
                                    textNode = (XmlText)fc;
                                    xMLValue = textNode.Value;
                                }
                                    //Element tag might be present, but the Xml value might be null
                                else if (nodeListItem is XmlElement)
                                {
                                    // When the first child is an element rather than text, its
                                    // Value is null. A string target then stays null, and a
                                    // number target becomes 0.
                                    xMLValue = fc.Value; //this will be null
                                }
                            }
                            else //value not present in the Xml document
                            {
                                // An empty element yields an empty string, which becomes 0 or
                                // false for number and boolean targets.
                                xMLValue = "";
                            }
                        }
                        else //if not simple class....the class is a proxy for an XmlElement
                        {
                            XmlElement fcAsElement = (XmlElement)nodeListItem;
                            // A nested proxy deserializes its type from a copy of its element.
                            XmlToObjectProxy proxy = new XmlToObjectProxy(fcAsElement, innerReturnType);
                            xMLValue = proxy.ImplementationObject;
                        }

                        xMLValue = convert(xMLValue, innerReturnType);

                        //if the object has been returned for array and collection
                        if (isArray)
                        {
                            ((Array)retVal).SetValue(xMLValue, count);
                        }
                        else if (isCollection)
                        {
                            //there will only be one collection....confirmed from XML query
                            // Only a list can take items; another collection type stays empty.
                            if (col is IList)
                            {
                                ((IList)col).Add(xMLValue);
                            }
                            retVal = col;
                        }
                        else
                        {
                            retVal = xMLValue;
                            break;
                        }
                    }
                } 
            }
            return retVal;
        }
    }
}
