/*
 * SAX-style callbacks for lexical events: comments given as character ranges, the bounds of CDATA
 * sections and the DTD, and the start and end of each named entity.
 */
using System;

namespace com.hp.autopassn.common.xml
{
    public interface XmlSaxLexicalHandler
    {
        void comment(char[] ch, int start, int length);
        void endCDATA();
        void endDTD();
        void endEntity(String name);
        void startCDATA();
        void startDTD(String name, String publicId, String systemId);
        void startEntity(String name);
    }
}
