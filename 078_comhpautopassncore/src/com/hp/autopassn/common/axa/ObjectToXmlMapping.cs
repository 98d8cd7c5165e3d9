/*
 * Serializes one object to an XmlDocument by choosing one of five ObjectToXml generic types from
 * the tag name that ReflectionUtil gives for the stored type. The object and type are fixed in the
 * constructor, and both Document and addElementToDocument reach the three-argument map, which
 * builds the document through CoreSaveObject with an ns1 prefix. The other private methods walk an
 * object by reflection. formXMLFromClass calls each getter, formXML drops null results, and
 * writeXMLElement turns each value into an attribute, a text element, an array or collection pass,
 * or a nested map call. writeXMLForArray applies the same choice to each item of an array or
 * collection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

using com.hp.autopassn.common.interfaces;
using com.hp.autopassn.common.xml;

namespace com.hp.autopassn.common.axa
{
    public class ObjectToXmlMapping
    {
        /// <summary>
        /// Name of the one method that isOmitMethods excludes from the reflective getter walk.
        /// </summary>
        private const string GET_CLASS = "getClass";
        /// <summary>
        /// m_object and m_class are set once by the constructor and used by every mapping call.
        /// </summary>
        private object m_object;
        private Type m_class;
        /// <summary>
        /// Passed as the document argument by the two-argument map, so it is the result when the
        /// tag name matches none of the five types.
        /// </summary>
        private XmlDocument m_document;

        /// <summary>
        /// Each read serializes again, so every access returns a newly built document rather than a
        /// cached one.
        /// </summary>
        public virtual XmlDocument Document
        {
            get { return map(m_object, m_class); }
        }

        /**
         * Initializes an empty <code>ObjectToXml</code> object with 
         * the given object and Class. This object can be USED to convert
         * the give object to Xml
         * @param argObject              the object to be converted
         * @param argObjectClass        the class defining the methods 
         *                      for retrieving the value from the object
         */

        public ObjectToXmlMapping(object argObject, Type argInterfaceClass)
        {
            // Nothing is validated here, so the object and type are only checked against each
            // other when map casts the object.
            m_object = argObject;
            m_class = argInterfaceClass;
        }

        /**
         * Serializes the object and returns the serialized document
         * @argDocument         the document passed to the serialization
         * @return             the serialized XmlDocument, or the given one if the type is not mapped
         */
        public virtual XmlDocument addElementToDocument(XmlDocument argDocument)
        {
            return map(m_object, m_class, argDocument);
        }

        public virtual void addToElement(XmlElement argElement)
        {
            map(m_object, m_class, argElement);
        }

        /**
         * Converts a given object to XML.
         * @param object    the object to be converted
         * @param class     the class whose tag name selects the serialized type
         * @return the xml document that was created from the given object
         */
        private XmlDocument map(object argObject, Type argClass)
        {
            // This new document is replaced on the next line, so only the result of the
            // three-argument map is returned.
            XmlDocument document = new XmlDocument();

            document = map(argObject, argClass, m_document);

            return document;
        }

        /**
         * Serializes the object with XmlSerialization, chosen by the tag name of the class
         * */
        private XmlDocument map(object argObject, Type argClass, XmlDocument argDocument)
        {
            string nameSpace = ReflectionUtil.getNameSpace(argClass);
            // The tag name comes from the declared type, not from the object's runtime type, so
            // the cast in the chosen branch must succeed. For example, a type whose tag is
            // "Response" paired with a Request object throws InvalidCastException.
            string tagName = ReflectionUtil.getTagName(argClass);

            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // XmlSerializerNamespaces maps the prefix ns1 to this namespace URI, so the serializer
            // writes elements in that namespace as ns1-qualified names.
            ns.Add("ns1", "com.hp.autopassn.common.interfaces");

            // String.Equals is ordinal and case-sensitive here, so a tag of "request" matches no
            // branch and argDocument is returned as given.
            if (tagName.Equals("Request"))
            {
                ObjectToXml<Request> otoXML = new ObjectToXml<Request>();
                argDocument = otoXML.CoreSaveObject((Request)argObject, ns);
            }
            else if (tagName.Equals("Response"))
            {
                ObjectToXml<Response> otoXML = new ObjectToXml<Response>();
                argDocument = otoXML.CoreSaveObject((Response)argObject, ns);
            }
            else if (tagName.Equals("ClientResponse"))
            {
                ObjectToXml<ClientResponse> otoXML = new ObjectToXml<ClientResponse>();
                argDocument = otoXML.CoreSaveObject((ClientResponse)argObject, ns);
            }
            else if (tagName.Equals("ClientRequest"))
            {
                ObjectToXml<ClientRequest> otoXML = new ObjectToXml<ClientRequest>();
                argDocument = otoXML.CoreSaveObject((ClientRequest)argObject, ns);
            }
            else if (tagName.Equals("GenericRequest"))
            {
                ObjectToXml<GenericRequest> otoXML = new ObjectToXml<GenericRequest>();
                argDocument = otoXML.CoreSaveObject((GenericRequest)argObject, ns);
            }
            // CoreSaveObject builds the returned document, so any content already in argDocument
            // is not carried over, and addElementToDocument returns this document.
            return argDocument;
        }

        private void map(object argObject, Type argClass, XmlElement argParentElement)
        {
            String nameSpace = ReflectionUtil.getNameSpace(argClass, (MethodInfo)null);
            String tagName = ReflectionUtil.getTagName(argClass);
        }

        /// <summary>
        /// Returns true only for a method named exactly "getClass". Any other name, including a
        /// differently cased one, is kept.
        /// </summary>
        private bool isOmitMethods(MethodInfo argMethod)
        {
            string tmpMethodName = argMethod.Name;
            if (tmpMethodName.Equals(GET_CLASS))
            {
                return true;
            }
            return false;
        }

        private void formXMLFromClass(object argObject, Type argClass, XmlElement argElement)
        {
            // GetMethods returns public methods, including inherited ones, in no guaranteed order,
            // so the order of the written elements follows reflection order.
            MethodInfo[] arrayOfMethodInfo = argClass.GetMethods();
            int numOfMethodInfo = arrayOfMethodInfo.Length;

            for (int count = 0; count < numOfMethodInfo; count++)
            {
                // A method is written only if ReflectionUtil calls it a getter, shouldConvertToXML
                // accepts it, and it is not the getClass method.
                if (ReflectionUtil.isGetOrIsMethod(arrayOfMethodInfo[count])
                      && shouldConvertToXML(arrayOfMethodInfo[count])
                      && !isOmitMethods(arrayOfMethodInfo[count]))
                {
                    formXML(argObject, argClass, arrayOfMethodInfo[count], argElement);
                }
            }
        }

        private bool shouldConvertToXML(MethodInfo argMethod)
        {
            // Every method passes this check.
            bool argShouldConvert = true;
            return argShouldConvert;
        }

        private object getReturnValue(object argObject, MethodInfo argMethod)
        {
            object invokedReturnValue = null;
            try
            {
                // Invoke is called with no arguments, so only parameterless getters work.
                // TargetInvocationException wraps an exception thrown inside the getter itself.
                invokedReturnValue = argMethod.Invoke(argObject, null);
            }
            catch (ArgumentException e)
            {
                // Reflection failures are written to standard error rather than thrown, and the
                // returned null makes formXML skip the value.
                SupportClass.WriteStackTrace(e, Console.Error);
            }
            catch (UnauthorizedAccessException e)
            {
                SupportClass.WriteStackTrace(e, Console.Error);
            }
            catch (TargetInvocationException e)
            {
                SupportClass.WriteStackTrace(e, Console.Error);
            }

            return invokedReturnValue;
        }

        private void iterateCollection(ICollection argCollection, Type argClass, MethodInfo argMethod, XmlElement argElement)
        {
            XmlElement localElement = argElement;
            // This is the raw method name, which is never empty, so the simple-type test below
            // also adds the wrapper element.
            string innerName = getInnerName(argMethod);
            Type returnTypeClass = argMethod.ReturnType;
            // The item type comes from the collection's generic argument. A null result here makes
            // the loop below use each item's runtime type.
            Type returnTypeClassForCollection = ReflectionUtil.getParameterizedReturnTypeForCollection(returnTypeClass);

            string argNameSpaceNew = ReflectionUtil.getNameSpace(argClass, argMethod);
            string tagName = ReflectionUtil.getTagName(argClass, argMethod);

            // Simple items get a wrapper element only when the inner name is non-empty. Complex
            // items always get one, and every item is written inside it.
            if (ReflectionUtil.isSimpleClass(returnTypeClassForCollection))
            {
                if (innerName != null && innerName.Length > 0)
                {
                    //Creating a non content child element to correctly maintain XML and Object Order
                    localElement = XMLUtils.appendChildElement(argElement, argNameSpaceNew, tagName);
                }
            }
            else
            {
                //Creating a non content child element to correctly maintain XML and Object Order
                localElement = XMLUtils.appendChildElement(argElement, argNameSpaceNew, tagName);  
            }

            foreach (object item in argCollection)
            {
                // With no known item type, each item is classified by its own type, so a mixed
                // collection can produce a mix of text elements and nested mappings.
                if (returnTypeClassForCollection == null)
                    writeXMLForArray(item, argClass, argMethod, localElement, item.GetType());
                else
                    writeXMLForArray(item, argClass, argMethod, localElement, returnTypeClassForCollection);
            }
        }

        private void iterateArray(object argObject, Type argClass, MethodInfo argMethod, XmlElement argElement)
        {
            XmlElement localElement = argElement;
            // A value that is not an array adds nothing to argElement.
            if (argObject.GetType().IsArray)
            {
                int arrayLength = (int)((Array)argObject).Length;
                object tmp = null;

                Type returnTypeClass = argMethod.ReturnType.GetType();
                string innerName = getInnerName(argMethod);

                string argNameSpaceNew = ReflectionUtil.getNameSpace(argClass, argMethod);
                string tagName = ReflectionUtil.getTagName(argClass, argMethod);

                if (ReflectionUtil.isSimpleClass(returnTypeClass))
                {
                    if (innerName != null && innerName.Length > 0)
                    {
                        //Creating a non content child element to correctly maintain XML and Object Order
                        localElement = XMLUtils.appendChildElement(argElement, argNameSpaceNew, tagName);
                    }
                }
                else
                {
                    //Creating a non content child element to correctly maintain XML and Object Order
                    localElement = XMLUtils.appendChildElement(argElement, argNameSpaceNew, tagName);
                }

                for (int count = 0; count < arrayLength; count++)
                {
                    // Array.GetValue boxes value-type elements, so simple items reach ToString as
                    // objects.
                    tmp = ((Array)argObject).GetValue(count);
                    writeXMLForArray(tmp, argClass, argMethod, localElement, returnTypeClass);
                }
            }
        }

        private string getInnerName(MethodInfo argMethod)
        {
            return argMethod.Name;
        }

        /// <summary>
        /// The item element is named from the getter with its get or is prefix removed by
        /// ReflectionUtil. argClass is not used here.
        /// </summary>
        private string getTagNameForArray(Type argClass, MethodInfo argMethod)
        {
            string retVal = null;
            retVal = ReflectionUtil.getMethodNameWithoutGetOrIs(argMethod);
            return retVal;
        }

        private void formXML(object argObject, Type argClass, MethodInfo argMethod, XmlElement argElement)
        {
            object invokedReturnValue = getReturnValue(argObject, argMethod);

            // A null getter result writes neither an element nor an attribute.
            if (invokedReturnValue != null)
            {
                writeXMLElement(invokedReturnValue, argClass, argMethod, argElement);
            }
        }

        private void writeXMLForArray(object argObject, Type argClass,
                                      MethodInfo argMethod, XmlElement argElement,
                                      Type returnTypeClass)
        {
            // Array items are written like writeXMLElement values, but the item element's name
            // comes from getTagNameForArray and there is no attribute case.
            if (ReflectionUtil.isSimpleClass(returnTypeClass))
            {
                string argNameSpaceNew = ReflectionUtil.getNameSpace(argClass, argMethod);
                string tagName = getTagNameForArray(argClass, argMethod);

                XmlElement element = XMLUtils.appendChildElement(argElement, argNameSpaceNew, tagName);
                // ToString formats numbers in the current culture, so the text of a double or
                // float depends on the machine's settings.
                XMLUtils.appendTextNode(element, argObject.ToString());
            }
            else if (ReflectionUtil.isArrayClass(returnTypeClass))
            {
                // A nested array is passed to iterateArray again with the same getter, which adds
                // another wrapper level inside argElement.
                iterateArray(argObject, argClass, argMethod, argElement);
            }
            else if (ReflectionUtil.isCollectionClass(returnTypeClass))
            {
                ICollection collection = (ICollection)argObject;
                iterateCollection(collection, argClass, argMethod, argElement);
            }
            else
            {
                // A complex item is passed to the element overload of map, using the item type
                // chosen by the caller.
                map(argObject, returnTypeClass, argElement);
            }
        }

        private void writeXMLElement(object argObject, Type argClass,
                                     MethodInfo argMethod, XmlElement argElement)
        {
            // The declared return type decides the branch, not the runtime type of argObject.
            Type returnTypeClass = argMethod.ReturnType;

            if (ReflectionUtil.isSimpleClass(returnTypeClass))
            {
                string argNameSpaceNew = ReflectionUtil.getNameSpace(argClass, argMethod);
                string tagName = ReflectionUtil.getTagName(argClass, argMethod);
                // Only simple values can become attributes. SetAttribute with a namespace URI
                // places the attribute in that namespace, and it replaces any earlier attribute
                // with the same name and namespace.
                if (ReflectionUtil.isAttribute(argMethod))
                {
                    argElement.SetAttribute(tagName, argNameSpaceNew, argObject.ToString());
                }
                else
                {
                    // Each simple value that is not an attribute becomes its own child element
                    // with a single text node.
                    XmlElement element = XMLUtils.appendChildElement(argElement, argNameSpaceNew, tagName);
                    XMLUtils.appendTextNode(element, argObject.ToString());
                }
            }
            else if (ReflectionUtil.isArrayClass(returnTypeClass))
            {
                iterateArray(argObject, argClass, argMethod, argElement);
            }
            else if (ReflectionUtil.isCollectionClass(returnTypeClass))
            {
                // The cast assumes that a return type ReflectionUtil treats as a collection holds
                // an ICollection at run time.
                ICollection collection = (ICollection)argObject;
                iterateCollection(collection, argClass, argMethod, argElement);
            }
            else
            {
                map(argObject, returnTypeClass, argElement);
            }
        }
    }
}
