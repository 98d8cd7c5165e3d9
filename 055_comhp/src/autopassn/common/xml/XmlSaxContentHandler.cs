/*
 * Callbacks for SAX-style parsing: document and element start and end, prefix mappings, runs of
 * characters and whitespace, processing instructions, skipped entities and a locator for
 * positions.
 */
using System;

namespace com.hp.autopassn.common.xml
{
    public interface XmlSaxContentHandler
    {
        /// <summary>
        /// Text arrives as a shared array, and only length characters starting at start belong to
        /// this call.
        /// </summary>
        void characters(char[] ch, int start, int length);
        void endDocument();
        void endElement(String namespaceURI, String localName, String qName);
        void endPrefixMapping(String prefix);
        void ignorableWhitespace(char[] Ch, int Start, int Length);
        void processingInstruction(String target, String data);
        void setDocumentLocator(XmlSaxLocator locator);
        void skippedEntity(String name);
        void startDocument();
        void startElement(String namespaceURI, String localName, String qName, SaxAttributesSupport atts);
        void startPrefixMapping(String prefix, String uri); 
    }
}
