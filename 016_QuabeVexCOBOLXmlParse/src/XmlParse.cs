using System;

namespace QuabeVex.COBOL.XmlParse {
    /// <summary>
    /// Supplies the next piece of text of an XML document.
    /// </summary>
    public delegate String GetNextTextDelegate();
    
    /// <summary>
    /// The list of events to be returned from a XmlParse call. Additional events will be added in the future without any notice.
    /// Applications should ignore any events it does not care about.
    /// </summary>
    public enum XmlEvent
    {
        /// <summary>Indicates that no event has happened. No values in the XmlParseResult object are valid.</summary>
        None,
        /// <summary>An event that is raised when XmlParse runs out of input, before encountering closing tags. 
        /// </summary>
        EndOfInput,
        /// <summary>Start if an element. Name is in EventString</summary>
        StartElement,
        /// <summary>Name of an attribute. If "xmlns" or "xmlns:name" attribute is found, the full resolved namespace
        /// name is returned in EventString.</summary>
        AttributeName,
        /// <summary>Value of the attribute previously requested.</summary>
        AttributeValue,
        /// <summary>End of element found. EventString has the element name (and field of the same name returns that too).</summary>
        EndElement,
        /// <summary>Start of a CDATA section. EventString is "START-OF-CDATA-SECTION"; with Compat the start marker is returned in Text.</summary>
        StartCdata,
        /// <summary>End of a CDATA section has been reached. EventString is "END-OF-CDATA-SECTION"; with Compat the end marker is returned in Text.</summary>
        EndCdata,
        /// <summary>The text content from inside a CDATA section, or between elements (but not attribute values).</summary>
        ContentCharacters,
        /// <summary>Obsolete. The data is returned with the rest of the document. EventString is always "COMMENT", irrespective of the comment it returns in the field.</summary>
        /// <remarks>Obsolete in 3.1, use ParseSettings.Compat to return this data.</remarks>
        Comment,
        /// <summary>Obsolete. The data is returned with the rest of the document. Rendered XML will still have this.</summary>
        /// <remarks>Obsolete in 3.1, use ParseSettings.Compat to return this data.</remarks>
        Document,
        /// <summary>Obsolete. The data is returned with the rest of the document. Rendered XML will still have this</summary>
        /// <remarks>Obsolete in 3.1, use ParseSettings.Compat to return this data.</remarks>
        Element,
        /// <summary>Obsolete. The data is returned with the rest of the document. Rendered XML will still have this.</summary>
        /// <remarks>Obsolete in 3.1, use ParseSettings.Compat to return this data.</remarks>
        ProcessingInstructionTarget,
        /// <summary>Obsolete. The data is returned with the rest of the document. Rendered XML will still have this.</summary>
        /// <remarks>Obsolete in 3.1, use ParseSettings.Compat to return this data.</remarks>
        ProcessingInstructionValue,
        /// <summary>The start of the document</summary>
        StartDocument,
        /// <summary>The end of the document (even if the document has not been properly terminated).</summary>
        EndDocument,
        /// <summary>Obsolete. Namespaces are returned as additional parameters of AttributeName events with "xmls:" and "xmlns".</summary>
        /// <remarks>Obsolete in 3.1.</remarks>
        Namespace,
        /// <summary>An exception has happened. The exception text is returned in EventString.</summary>
        Exception,
        /// <summary>If a character above 0xffff has been found, the remainder of the string with any other non-national characters are returned with this event. The field will have just the national characters.</summary>
        ContentNationalCharacter,
        /// <summary>If a character above 0xffff has been found, the remainder of the string with any other non-national characters are returned with this event. The field will have just the national characters</summary>
        AttributeNationalValue,
        /// <summary>In the document, eg &lt;?xml version="1.0"?&gt;, the version number is returned with this event with EventString "VERSION-INFORMATION".</summary>
        /// <remarks>New in 3.1.</remarks>
        VersionInformation,
        /// <summary>In the document, eg &lt;?xml version="1.0" encoding="UTF-16"?&gt;, encoding information is returned with this event. Not returned if no encoding information was found.</summary>
        /// <remarks>Obsolete in 3.1.</remarks>
        EncodingDeclaration,
        /// <summary>In the document, eg &lt;?xml version="1.0" standalone="yes"?&gt;, standalone information is returned with this event. Not returned if no encoding information was found.</summary>
        /// <remarks>Obsolete in 3.1.</remarks>
        StandaloneDeclaration,
        /// <summary>The Document Type Declaration. "DECLARATION" is returned in EventString, "DECLARATION" in Text. Note that you may get "DOCTYPE" too (in this specific case.)</summary>
        /// <remarks>New in 3.1.</remarks>
        DocumentTypeDeclaration,  
    }

    /// <summary>When parse results are returned, the events will be accompanied by an object of this type in the caller's delegate.</summary>
    /// <exclude/>
    public delegate XmlParseEventResponse XmlParseResultDelegate(XmlParseResult xmlEvent);

    /// <summary>When parse results are returned, the events will be accompanied by an object of this type in the caller's delegate.
    /// This is the delegate that refers to the new, GENERIC data type, "extraData".</summary>
    /// <param name="xmlEvent">The XML parse result.</param>
    /// <param name="extraData">Generic data that replaces the untyped Object object.</param>
    /// <exclude/>
    public delegate XmlParseEventResponse XmlParseResultDelegateGeneric<T>(XmlParseResult xmlEvent, ref T extraData);

    /// <summary>For the XmlParse class.</summary> 
    [Flags]
    public enum XmlParseSettings {
        /// <value>For empty parse settings.</value>
        None = 0,
        /// <value>Text is returned "whole", with national characters returned as a part. Useful when dealing with cultural characters that are outside Unicode's BMP.</value>
        ReturningNational = 1,
        /// <value>When an element is returned, the original tag is returned too. When an attribute name is returned, the key-value pair is returned as well.</value>
        Compat = 2,
    }

    [QuabeVex.COBOL.Info.SettingsAttribute(0, 4, 0)]
    [QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
    public class XmlParseEventResponse {
        readonly bool ignoreException;
        readonly string nextText;

        /// <summary>
        /// nextText is the next piece of the document after an end-of-input event; null means there
        /// is no more. ignoreException matters only for Exception events.
        /// </summary>
        public XmlParseEventResponse(bool ignoreException, string nextText)
        {
            this.ignoreException = ignoreException;
            this.nextText = nextText;
        }

        public virtual bool IgnoreException {
            get {
                return ignoreException;
            }
        }

        public virtual string NextText {
            get {
                return nextText;
            }
        }
    }

    /// <summary>Parses an XML document and raises events about the parts of the XML document.</summary>
    [QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
    [QuabeVex.COBOL.Info.SettingsAttribute(0, 4, 0)]
    public class XmlParse {

        /// <summary>For the class XmlParse.</summary> 
        /// <exclude/>
        public static Boolean Parse(
            /// <exclude/>
            String initialDocument,
            /// <exclude/>
            XmlParseResultDelegate eventHandler,
            /// <exclude/>
            XmlParseSettings parseSettings) {
            // All work is handed to DotNetXmlParse. The returned Boolean is passed through
            // unchanged.
            return DotNetXmlParse.Parse(initialDocument, eventHandler, parseSettings);
        }

        /// <summary>For the class XmlParse.</summary> 
        /// <exclude/>
        public static Boolean Parse(
            /// <exclude/>
            String initialDocument, 
            /// <exclude/>
            XmlParseResultDelegate eventHandler,
            /// <exclude/>
            XmlParseSettings parseSettings, 
            /// <exclude/>
            String schemaString, 
            /// <exclude/>
            Int32 schemaSource) {
            // Same as the other overload, with a schema. The meaning of schemaSource is decided by
            // DotNetXmlParse.
            return DotNetXmlParse.Parse(initialDocument, eventHandler, parseSettings, schemaString, schemaSource);
        }

        /// <summary>For the class XmlParse, the wrapper.</summary> 
        /// <exclude/>
        [QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
        [QuabeVex.COBOL.Info.SettingsAttribute(0, 4, 0)]
        public class Wrapper<T>
        {
            private XmlParseResultDelegateGeneric<T> _handler;
            private T _value;

            /// <summary>
            /// A simple wrapper around XmlParse that stores a generic data type for passing between the caller's
            /// original event handler and the Wrapper delegate.
            /// </summary>
            /// <typeparam name="T">The Generic data type referred to.</typeparam>
           
            /// <param name="handler">The delegate that handles data that appears as
            /// a parameter already declared in the XmlParse.Parse method's signature.</param>

            /// <param name="theValue">The name of the generic data type to refer to.</param> 

            /// <exclude/>
            public Wrapper(XmlParseResultDelegateGeneric<T> handler, ref T theValue)
            {
                _handler = handler;
                // Copies the value at construction time. Changes the handler makes later go to
                // this copy, not to the caller's variable, because ref is not kept past the
                // constructor.
                _value = theValue;
            }
            /// <summary>
            /// Return the Wrapper delegate for passing elsewhere in the call chain. Sets up the relationships
            /// of invocation and the storage location of the generic data type.
            /// </summary>
            /// <returns>The delegate to be used by the XmlParse's Parse method instead
            /// of a given method or delegate.</returns>
            /// <exclude/>
            public virtual XmlParseResultDelegate GetWrappedHandler()
            {
                // A fresh delegate is created on each call, but all of them share this wrapper's
                // handler and stored value.
                return new XmlParseResultDelegate(TheMethod);  // invokes handler
            }
            /// <summary>
            /// The Wrapper delegate for use elsewhere in the call chain. Invokes the given method or delegate 
            /// that has access to the generic data type (_value).
            /// </summary>
            /// <param name="xmlEvent">The XML event.</param>
            /// <returns>The parse event response for that event.</returns>
            /// <exclude/>
            public virtual XmlParseEventResponse TheMethod(XmlParseResult xmlEvent)
            {
                // _value is passed by ref, so whatever the handler assigns is kept and seen on the
                // next event.
                return _handler(xmlEvent, ref _value);  // this runs the delegate instance given to the parse method.
            }
        }

        /// <summary>Provides a wrapper around XmlParse for generic data types passed in.</summary>
        /// <typeparam name="T">The Generic data type referred to.</typeparam>

        /// <param name="handler">The delegate that handles data that appears as
        /// a parameter already declared in the XmlParse.Parse method's signature.</param>

        /// <param name="theValue">The name of the generic data type to refer to.</param> 

        public static XmlParseResultDelegate WrapResultDelegate<T>(
            XmlParseResultDelegateGeneric<T> handler,
            ref T theValue) {
            // The wrapper is reachable only through the returned delegate. The caller's variable
            // is not updated by the handler's changes; only the wrapper's copy is.
            return new Wrapper<T>(handler, ref theValue).GetWrappedHandler();
        }
    }
}
