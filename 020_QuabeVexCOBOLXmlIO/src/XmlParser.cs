/*
 * Turns an XML byte buffer into one of two results: a doubly linked chain of xd_parse_info event
 * records (an event name, a byte payload, and a numeric code on EXCEPTION records), or a tree of
 * XmlDomTree.xd_dom_node records. The event Parse checks the declaration by hand with GetXmlDecl
 * and ProcessXmlDecl, may rewrite EBCDIC input with ModifyXmlStream, and then drives an
 * XmlTextReader. ParseText splits text at entity references, and ProcessParseError maps an
 * XmlException to a code. The tree Parse feeds reader nodes to StartElement, EndElement, TextNode
 * and ProcessingInstruction, which link nodes through AddNode under the shared dom.currentNode
 * cursor. A third Parse only sets validateErr.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Reflection;
using System.Text;
using System.Collections.Generic;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.XmlIO
{
    /// <summary>
    /// Each Parse overload resets the fields it relies on before reading, except validateErr, which
    /// carries over between calls. The static helpers (AddNode, InitNewNode, the mFt_xe_xml_dom_*
    /// builders, TranscodeUnicodeToLCPUnicode and the two reflection readers) take everything they
    /// need as arguments.
    /// </summary>
    internal class XmlParser
    {
        /// <summary>
        /// Tree built by Parse(byte[], uint). It is replaced at the start of each such call and
        /// returned at its end. Its currentNode is the insertion cursor: StartElement links a new
        /// element under it and moves down, and EndElement moves back to the parent. A null cursor
        /// tells the read loop that the document node has not been created yet.
        /// </summary>
        private XmlDomTree dom;
        /// <summary>
        /// Encoding the XmlTextReader reports when the first node of a tree parse is read. Every
        /// name, URI and value put into the tree goes through TranscodeUnicodeToLCPUnicode with
        /// this encoding. The read loop sets it in the same step that creates the document node, so
        /// it is in place before StartElement, TextNode or ProcessingInstruction runs.
        /// </summary>
        private Encoding xmlEncoding;
        /// <summary>
        /// Byte count that ModifyXmlStream added in front of the input, or a negative count if it
        /// shortened it. The event Parse copies it from its local ModifyOffset before the reader
        /// starts. ParseText subtracts it from positions the reader reports, because the reader
        /// reads the rewritten stream while ParseText indexes the original arrXmlBytes.
        /// </summary>
        private int modifyOffset;
        /// <summary>
        /// Set to true by ValidationCallBack and by the exception handlers of the validate-only
        /// Parse. No shown code sets it back to false, so on a reused instance it stays true after
        /// the first failing document.
        /// </summary>
        internal bool validateErr = false;

        internal XmlParser()
        {
        }

        internal XmlParser(uint ParseFlag)
        {
        }

        /// <summary>
        /// Returns the string unchanged when the target is UTF-8. For any other code page it
        /// encodes the text as UTF-16LE and converts those bytes to encNative with
        /// Encoding.Convert; characters the target lacks follow that encoding's fallback. It then
        /// returns what Helper.MoveAlphaToString builds from the whole converted byte array. A null
        /// encNative throws as soon as CodePage is read.
        /// </summary>
        internal static string TranscodeUnicodeToLCPUnicode(string strUnicode, Encoding encNative)
        {
            if (encNative.CodePage != System.Text.Encoding.UTF8.CodePage)
            {
                byte[] bUnicode = System.Text.Encoding.Unicode.GetBytes(strUnicode);
                byte[] bNative = System.Text.Encoding.Convert(System.Text.Encoding.Unicode, encNative, bUnicode);
                return Helper.MoveAlphaToString(bNative, 0, bNative.Length);
            }
            else
               return strUnicode;
        }

        /// <summary>
        /// Appends NewNode to the end of one of two lists owned by currentNode: attributes go to
        /// the xddn_attrs list, and every other type goes to the xddn_children list. Each list
        /// keeps a head and a tail pointer, so appending never walks the list. Example: adding text
        /// T and then element E under P gives P.xddn_children = T, T.xddn_n_sibling = E,
        /// E.xddn_p_sibling = T and P.xddn_c_tail = E.
        /// </summary>
        internal static void AddNode(XmlDomTree.xd_dom_node currentNode, XmlDomTree.xd_dom_node NewNode)
        {
            XmlDomTree.xd_dom_node prevNode = null;
            // The document node accepts only element and processing-instruction children. Any
            // other node offered to it returns here, before it is linked and before its parent is
            // set.
            if (currentNode.xddn_ntype == XmlDomTree.dn_type.DOM_DOCUMENT_NODE)
            {
                if (NewNode.xddn_ntype != XmlDomTree.dn_type.DOM_ELEMENT_NODE
                    && NewNode.xddn_ntype != XmlDomTree.dn_type.DOM_PROCESSING_INSTRUCTION_NODE) {
                    return;
                }
            }
            // The parent link is set for attributes as well, so an attribute's xddn_parent is its
            // element even though the attribute is not in the children list.
            NewNode.xddn_parent = currentNode;
            if (NewNode.xddn_ntype == XmlDomTree.dn_type.DOM_ATTRIBUTE_NODE)
            {
                prevNode = currentNode.xddn_a_tail;
                currentNode.xddn_a_tail = NewNode;
            }
            else
            {
                prevNode = currentNode.xddn_c_tail;
                currentNode.xddn_c_tail = NewNode;
            }
            // A null previous tail means the chosen list was empty, so the new node also becomes
            // its head. Otherwise the new node is chained after the old tail in both directions.
            if (prevNode != null)
            {
                prevNode.xddn_n_sibling = NewNode;
                NewNode.xddn_p_sibling = prevNode;
            }
            else
            {
                if (NewNode.xddn_ntype == XmlDomTree.dn_type.DOM_ATTRIBUTE_NODE)
                {
                    currentNode.xddn_attrs = NewNode;
                }
                else
                {
                    currentNode.xddn_children = NewNode;
                }
            }
        }

        private static int SetBufPos(byte[] buffer, int LineNo, int ColumnNo)
        {
            int pos = 0;

            const int LF = 10;

            // If the buffer holds fewer line feeds than the line number needs, the loop stops at
            // buffer.Length and the column is added beyond it. ProcessParseError clamps such a
            // result to the buffer length.
            while (pos < buffer.Length && LineNo != 1)
            {
                if (buffer[pos] == LF)
                {
                    LineNo--;
                }
                pos++;
            }
            return pos + (ColumnNo - 1);
        }

        /// <summary>
        /// Reads the non-public resource key of the framework's XmlException through reflection, to
        /// classify the error without relying on the localized message. Under Mono the property
        /// holds the (English) message text instead of the key. Returns "" if the property does not
        /// exist on this runtime.
        /// </summary>
        internal static string GetXmlErrorCode(XmlException e)
        {
            PropertyInfo pdesc
                = e.GetType().GetProperty("ResString", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);

            if (pdesc != null)
            {
                // Parse compares this value with the XmlParse_Consts.XmlErrString entries, and the
                // tree Parse compares it with "Xml_MultipleRoots".
                return (String)pdesc.GetValue(e, null);
            }
            else
                return "";
        }

        /// <summary>
        /// Reads the non-public "msg" property of the exception by reflection, casts it to a string
        /// array and returns its first element, or "" when the property is absent.
        /// ProcessParseError compares the result with tokens such as "EQUALS", "QUOTE", "TAGEND",
        /// "NAME" and "PI". On a runtime without the property, those cases therefore take their
        /// fallback branches.
        /// </summary>
        internal static string GetXmlErrorMessage(XmlException e)
        {
            PropertyInfo pdesc
                = e.GetType().GetProperty("msg", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);

            if (pdesc != null)
            {
                return ((String[])pdesc.GetValue(e, null))[0];
            }
            else
            {
                return "";
            }
        }

        internal string GetNextXmlDoc(string XmlString, XmlDomTree.xd_error_info errorInfo)
        {
            // move reader to the location of the error
            StringReader sr = new StringReader(XmlString);

            for (int i = 1; i < errorInfo.iLineNo; i++)
                sr.ReadLine();

            return sr.ReadToEnd().Substring(errorInfo.iColumnNo - 2);
        }

        /// <summary>
        /// Turns one text or attribute-value node into events: a ...-CHARACTERS event for each
        /// literal run, a one-byte ...-CHARACTER event for each predefined entity, and a
        /// ...-NATIONAL-CHARACTER event for each character reference. The reader's Value already
        /// has references expanded, so the method re-reads the node's raw bytes from arrXmlBytes to
        /// find each '&amp;'. It walks the expanded value (cur_String) alongside to pick up what
        /// each reference produced, and advances cur_xdpi past every event it appends.
        /// </summary>
        private void ParseText(byte[] arrXmlBytes, XmlTextReader xml, ref xd_parse_info cur_xdpi, string EventType, Encoding XMLEnc)
        {
            string EventChar = null;
            string EventChars = null;
            string EventNat = null;

            byte[] checkEndByte = null;
            switch (EventType)
            {
                case "ATTRIBUTE":
                    EventChar = "ATTRIBUTE-CHARACTER";
                    EventChars = "ATTRIBUTE-CHARACTERS";
                    EventNat = "ATTRIBUTE-NATIONAL-CHARACTER";
                    checkEndByte = XMLEnc.GetBytes(xml.QuoteChar + "");
                    break;
                case "TEXT":
                    EventChar = "CONTENT-CHARACTER";
                    EventChars = "CONTENT-CHARACTERS";
                    EventNat = "CONTENT-NATIONAL-CHARACTER";
                    checkEndByte = XMLEnc.GetBytes("<");
                    break;
            }
            // Byte offset of the node's first raw character in the original buffer: the reader's
            // current line and position, minus the bytes ModifyXmlStream added.
            int StartPos = SetBufPos(arrXmlBytes, xml.LineNumber, xml.LinePosition) - modifyOffset;
            int checklen = 0;
            // The raw slice runs from StartPos up to, but not including, the first byte equal to
            // the first byte of the encoded terminator. Only that first byte is compared. Example:
            // for content "a&lt;b</x>", the slice is the six bytes "a&lt;b".
            while (arrXmlBytes[StartPos + checklen] != checkEndByte[0]) {
                checklen++;
            }
            
            byte[] inputBytes = new byte[checklen];
            for (int i = 0; i < checklen; i++) {
                inputBytes[i] = arrXmlBytes[StartPos + i];
            }
            // inputString is the raw text with references still written out, while cur_String is
            // the reader's value with them expanded; for example, raw "a&lt;b" against value
            // "a<b".
            string inputString = XMLEnc.GetString(inputBytes);

            string cur_String = xml.Value;

            // Trace for raw "a&lt;b" and value "a<b". First pass: i = 1, so "a" is emitted and
            // cur_String becomes "<b". The 'l' then emits "<", cur_String becomes "b", and the ';'
            // at index 4 cuts the raw text to "b". Second pass: no '&' is found, i = 1 is not
            // below cur_String.Length, so "b" is emitted and the method returns.
            while (inputString != null)
            {
                int i;
                // i ends at the index of the first '&', or at inputString.Length when there is
                // none.
                for (i = 0; i < inputString.Length; i++)
                    if (inputString[i] == '&')
                        break;

                if (i >= 0)
                {
                    xd_parse_info TempInfo = new xd_parse_info();
                    TempInfo.xdpi_event = EventChars;
                    TempInfo.xdpi_prev = cur_xdpi;
                    cur_xdpi.xdpi_next = TempInfo;
                    cur_xdpi = TempInfo;

                    // When no reference remains within the expanded text, the rest of the run is
                    // emitted, limited to cur_String.Length characters, and the node is finished.
                    // Otherwise only the i characters before the '&' are emitted, which is zero
                    // characters when the reference comes first.
                    if (i >= cur_String.Length)
                    {
                        TempInfo.xdpi_opointer = XMLEnc.GetBytes(inputString.ToCharArray(), 0, cur_String.Length);
                        return;
                    }
                    else
                    {
                        TempInfo.xdpi_opointer = XMLEnc.GetBytes(inputString.ToCharArray(), 0, i);
                    }
                    if (i < inputString.Length)
                    {
                        // Drops the literal run from the expanded value, so cur_String[0] is now
                        // the character the reference expanded to.
                        cur_String = cur_String.Substring(i);
                        char nextChar = inputString[i + 1];
                        // The character after '&' selects the kind of reference: '#' is a
                        // character reference, and 'a', 'g', 'l' and 'q' are predefined entities.
                        // Any other character adds no event, and the raw text is still cut after
                        // the next ';'.
                        switch (nextChar)
                        {
                            case '#':
                                TempInfo = new xd_parse_info();
                                TempInfo.xdpi_event = EventNat;
                                TempInfo.xdpi_prev = cur_xdpi;
                                cur_xdpi.xdpi_next = TempInfo;
                                cur_xdpi = TempInfo;
                                // A high surrogate (0xD800 to 0xDBFF) means the expanded character
                                // is a surrogate pair. Both UTF-16 units then go into a 4-byte
                                // national payload and two characters are consumed. Any other
                                // character takes 2 bytes and consumes one character.
                                if (cur_String[0] > 0xd7ff && cur_String[0] < 0xdc00)
                                {
                                    TempInfo.xdpi_opointer = new byte[4];
                                    Helper.MoveStringToNational(TempInfo.xdpi_opointer, 0, 4, cur_String.Substring(0, 2), true);
                                    cur_String = cur_String.Substring(2);
                                }
                                else
                                {
                                    TempInfo.xdpi_opointer = new byte[2];
                                    Helper.MoveStringToNational(TempInfo.xdpi_opointer, 0, 2, cur_String.Substring(0, 1), true);
                                    cur_String = cur_String.Substring(1);
                                }
                                break;
                            case 'a':
                                TempInfo = new xd_parse_info();
                                TempInfo.xdpi_event = EventChar;
                                TempInfo.xdpi_prev = cur_xdpi;
                                cur_xdpi.xdpi_next = TempInfo;
                                cur_xdpi = TempInfo;
                                // "&amp;" and "&apos;" both start with 'a'. The third character
                                // tells them apart: 'm' gives '&', anything else gives an
                                // apostrophe.
                                if (inputString[i + 2] == 'm')
                                {
                                    TempInfo.xdpi_opointer = Encoding.ASCII.GetBytes("&");
                                }
                                else
                                {
                                    TempInfo.xdpi_opointer = Encoding.ASCII.GetBytes("'");
                                }
                                cur_String = cur_String.Substring(1);
                                break;
                            // Each of 'g', 'l' and 'q' stands for a single entity, so each emits
                            // its one ASCII character and consumes one expanded character.
                            case 'g':
                                TempInfo = new xd_parse_info();
                                TempInfo.xdpi_event = EventChar;
                                TempInfo.xdpi_opointer = Encoding.ASCII.GetBytes(">");
                                TempInfo.xdpi_prev = cur_xdpi;
                                cur_xdpi.xdpi_next = TempInfo;
                                cur_xdpi = TempInfo;
                                cur_String = cur_String.Substring(1);
                                break;
                            case 'l':
                                TempInfo = new xd_parse_info();
                                TempInfo.xdpi_event = EventChar;
                                TempInfo.xdpi_opointer = Encoding.ASCII.GetBytes("<");
                                TempInfo.xdpi_prev = cur_xdpi;
                                cur_xdpi.xdpi_next = TempInfo;
                                cur_xdpi = TempInfo;
                                cur_String = cur_String.Substring(1);
                                break;
                            case 'q':
                                TempInfo = new xd_parse_info();
                                TempInfo.xdpi_event = EventChar;
                                TempInfo.xdpi_opointer = Encoding.ASCII.GetBytes("\"");
                                TempInfo.xdpi_prev = cur_xdpi;
                                cur_xdpi.xdpi_next = TempInfo;
                                cur_xdpi = TempInfo;
                                cur_String = cur_String.Substring(1);
                                break;
                            default:
                                break;
                        }

                        // Moves i to the ';' that ends the reference. If that ';' is the last raw
                        // character, or no ';' is found, the node is finished; otherwise the raw
                        // text restarts just after it.
                        for (; i < inputString.Length && inputString[i] != ';'; i++) ;
                        if (i >= inputString.Length - 1)		//EOL
                        {
                            inputString = null;
                            break;
                        }
                        else					//Still something on Line
                        {
                            inputString = inputString.Substring(i + 1);
                        }
                    }
                    else    //EOL
                    {
                        inputString = null;
                    }
                }
            }

            return;
        }

        /// <summary>
        /// Builds the event chain for arrXmlBytes and returns its head through xdpi. On a normal
        /// return the head is a START-OF-DOCUMENT record carrying a copy of the whole input. Bit
        /// value 2 of ParseFlag marks an explicit encoding, which turns on the encoding pre-checks
        /// and allows the EBCDIC rewrite. Problems found by hand end the chain with an EXCEPTION
        /// record right after the head. Reader errors end it with an EXCEPTION record after the
        /// events produced so far.
        /// </summary>
        internal void Parse(byte[] arrXmlBytes, ref xd_parse_info xdpi, int ParseFlag)
        {
            int ModifyOffset = 0;
            Encoding XMLEnc = null;

            // Returns the declaration text when the input starts with one in a recognised
            // encoding. XMLEnc is set from a BOM or from the declaration's byte pattern, and stays
            // null when neither matches.
            string XmlDecl = GetXmlDecl(arrXmlBytes, ref XMLEnc);	//can change the xmlencode. 

            if (XmlDecl != null)
            {
                xd_parse_info Decl_XdpiWithError = new xd_parse_info();
                // A malformed declaration is reported without running the reader: the chain is
                // just START-OF-DOCUMENT followed by the EXCEPTION record that ProcessXmlDecl
                // filled in.
                if (ProcessXmlDecl(XmlDecl, Decl_XdpiWithError, XMLEnc))
                {
                    xdpi = new xd_parse_info();
                    xdpi.xdpi_event = "START-OF-DOCUMENT";
                    // Clone gives the head its own copy, so later changes to the caller's array do
                    // not show in the event.
                    xdpi.xdpi_opointer = (byte[])arrXmlBytes.Clone();
                    xdpi.xdpi_next = Decl_XdpiWithError;
                    Decl_XdpiWithError.xdpi_prev = xdpi;
                    return;
                }
            }

            //parse exception codes
            if ((ParseFlag & 2) != 0)      // explicit encoding
            {
                // With an explicit encoding, input that has no detected encoding, starts with '<'
                // and has a non-zero second byte gets code 306, with its first byte as the
                // payload. These checks read arrXmlBytes[1], so the input must hold at least two
                // bytes.
                if (XMLEnc == null && arrXmlBytes[0] == '<' && arrXmlBytes[1] != '\0')		//not BOM
                {
                    xdpi = new xd_parse_info();
                    xdpi.xdpi_event = "START-OF-DOCUMENT";
                    xdpi.xdpi_opointer = (byte[])arrXmlBytes.Clone();

                    xd_parse_info ExceptInfo;
                    xdpi.xdpi_next = ExceptInfo = new xd_parse_info();
                    ExceptInfo.xdpi_event = "EXCEPTION";
                    ExceptInfo.xdpi_opointer = new byte[1];
                    ExceptInfo.xdpi_opointer[0] = arrXmlBytes[0];
                    ExceptInfo.xdpi_code = 306;
                    ExceptInfo.xdpi_prev = xdpi;
                    return;
                }
                // && binds tighter than ||, so this reads as (encoding detected, '<', then a zero
                // byte) or (a zero byte, then '<'). The second part applies whether or not an
                // encoding was detected, and either part gives code 310.
                if (XMLEnc != null && arrXmlBytes[0] == '<' && arrXmlBytes[1] == 0 || arrXmlBytes[0] == 0 && arrXmlBytes[1] == '<')
                {
                    xdpi = new xd_parse_info();
                    xdpi.xdpi_event = "START-OF-DOCUMENT";
                    xdpi.xdpi_opointer = (byte[])arrXmlBytes.Clone();

                    xd_parse_info ExceptInfo = new xd_parse_info();
                    xdpi.xdpi_next = ExceptInfo;
                    ExceptInfo.xdpi_event = "EXCEPTION";
                    ExceptInfo.xdpi_opointer = new byte[1];
                    ExceptInfo.xdpi_opointer[0] = arrXmlBytes[0];
                    ExceptInfo.xdpi_code = 310;
                    ExceptInfo.xdpi_prev = xdpi;
                    return;
                }
            }
            else              //'[ Not Explicit Encoding
            {

                // Without an explicit encoding, a first byte of 'L' with no detected encoding gets
                // code 300.
                if (XMLEnc == null && arrXmlBytes[0] == 'L')	//'NOT BOM & EBCDIC Encoding
                {
                    xdpi = new xd_parse_info();
                    xdpi.xdpi_event = "START-OF-DOCUMENT";
                    xdpi.xdpi_opointer = (byte[])arrXmlBytes.Clone();

                    xd_parse_info ExceptInfo = new xd_parse_info();
                    xdpi.xdpi_next = ExceptInfo;
                    ExceptInfo.xdpi_event = "EXCEPTION";
                    ExceptInfo.xdpi_opointer = new byte[1];
                    ExceptInfo.xdpi_opointer[0] = arrXmlBytes[0];
                    ExceptInfo.xdpi_code = 300;
                    ExceptInfo.xdpi_prev = xdpi;
                    return;
                }
            }

            // Process EBCDIC Encoding
            string EncName = null;
            byte[] TempbBytes = arrXmlBytes;
            Encoding DeclEnc = XMLEnc;
            // The left && keeps BodyName from being read when no declaration was found, since
            // DeclEnc may then be null. The rewrite needs a first byte of 'L', plus either a
            // declaration decoded with code page 037 or the explicit-encoding bit.
            if (XmlDecl != null && DeclEnc.BodyName == "IBM037" || (ParseFlag & 2) != 0)
            {
                if (arrXmlBytes[0] == 'L')		//'EBCDIC script & no BOM
                {
                    TempbBytes = ModifyXmlStream(arrXmlBytes, XmlDecl, ref EncName);
                    // Net size change from the rewrite. Parse keeps it so that reader positions
                    // can be mapped back to the original bytes.
                    ModifyOffset = TempbBytes.Length - arrXmlBytes.Length;
                }
            }

            // Use .Net parser to parse XML...

            xd_parse_info cur_xdpi = null;
            // Starts as the detected encoding and is refreshed from the reader after every Read.
            // It encodes each name and value into event payloads, and it decodes raw slices in
            // ParseText and in the DOCTYPE case.
            Encoding xml_encoding = DeclEnc;
            modifyOffset = ModifyOffset;

            XmlTextReader xml = new XmlTextReader(new MemoryStream(TempbBytes));
            // With no resolver, the reader does not fetch external DTDs or entities.
            xml.XmlResolver = null;
            try
            {
                cur_xdpi = new xd_parse_info();
                xdpi = cur_xdpi;
                cur_xdpi.xdpi_event = "START-OF-DOCUMENT";
                cur_xdpi.xdpi_opointer = (byte[])arrXmlBytes.Clone();
                // Node types without a case here, such as Whitespace and EndEntity, add no event.
                while (xml.Read())
                {
                    xml_encoding = xml.Encoding;
                    XmlNodeType nType = xml.NodeType;
                    switch (nType)
                    {
                        case XmlNodeType.Element:
                            {
                                xd_parse_info TempInfo = new xd_parse_info();
                                TempInfo.xdpi_event = "START-OF-ELEMENT";
                                // Name payloads use LocalName, so a prefix such as the p in <p:a>
                                // is not part of the event.
                                TempInfo.xdpi_opointer = xml_encoding.GetBytes(xml.LocalName);
                                TempInfo.xdpi_prev = cur_xdpi;
                                cur_xdpi.xdpi_next = TempInfo;
                                cur_xdpi = TempInfo;
                                // IsEmptyElement and LocalName are captured before the attribute
                                // loop, because MoveToAttribute repositions the reader and those
                                // properties then describe the attribute. The synthesized
                                // END-OF-ELEMENT needs the element's own name.
                                bool isEmpty = xml.IsEmptyElement;
                                string tmpLocal = xml.LocalName;

                                if (xml.HasAttributes)
                                {
                                    for (int i2 = 0; i2 < xml.AttributeCount; i2++)
                                    {
                                        // Unlike the tree path, namespace declarations such as
                                        // xmlns are reported here like any other attribute.
                                        xml.MoveToAttribute(i2);
                                        TempInfo = new xd_parse_info();
                                        TempInfo.xdpi_event = "ATTRIBUTE-NAME";
                                        TempInfo.xdpi_opointer = xml_encoding.GetBytes(xml.LocalName);
                                        TempInfo.xdpi_prev = cur_xdpi;
                                        cur_xdpi.xdpi_next = TempInfo;
                                        cur_xdpi = TempInfo;
                                        // ReadAttributeValue steps through the pieces of the
                                        // value. Text pieces go to ParseText, which re-reads the
                                        // raw value up to the closing quote. Entity references the
                                        // reader did not expand become
                                        // UNKNOWN-REFERENCE-IN-ATTRIBUTE events naming the entity.
                                        // The loop also stops at a piece with an empty value, so
                                        // an empty attribute gives only its ATTRIBUTE-NAME event.
                                        while (xml.ReadAttributeValue() && xml.Value.Length > 0)
                                        {
                                            if (xml.NodeType == XmlNodeType.Text)
                                            {
                                                ParseText(arrXmlBytes, xml, ref cur_xdpi, "ATTRIBUTE", xml_encoding);
                                            }
                                            else
                                            {
                                                TempInfo = new xd_parse_info();
                                                TempInfo.xdpi_event = "UNKNOWN-REFERENCE-IN-ATTRIBUTE";
                                                TempInfo.xdpi_opointer = xml_encoding.GetBytes(xml.LocalName);
                                                TempInfo.xdpi_prev = cur_xdpi;
                                                cur_xdpi.xdpi_next = TempInfo;
                                                cur_xdpi = TempInfo;
                                            }
                                        }
                                    }
                                }

                                // An empty element such as <a/> yields no EndElement node from the
                                // reader, so its END-OF-ELEMENT is added here, after its attribute
                                // events.
                                if (isEmpty)
                                {
                                    TempInfo = new xd_parse_info();
                                    TempInfo.xdpi_event = "END-OF-ELEMENT";
                                    TempInfo.xdpi_opointer = xml_encoding.GetBytes(tmpLocal);
                                    TempInfo.xdpi_prev = cur_xdpi;
                                    cur_xdpi.xdpi_next = TempInfo;
                                    cur_xdpi = TempInfo;
                                }
                            }
                            break;

                        case XmlNodeType.EndElement:
                            {
                                xd_parse_info TempInfo = new xd_parse_info();
                                TempInfo.xdpi_event = "END-OF-ELEMENT";
                                TempInfo.xdpi_opointer = xml_encoding.GetBytes(xml.LocalName);
                                TempInfo.xdpi_prev = cur_xdpi;
                                cur_xdpi.xdpi_next = TempInfo;
                                cur_xdpi = TempInfo;
                            }
                            break;

                        case XmlNodeType.Comment:
                            {
                                xd_parse_info TempInfo = new xd_parse_info();
                                TempInfo.xdpi_event = "COMMENT";
                                TempInfo.xdpi_opointer = xml_encoding.GetBytes(xml.Value);
                                TempInfo.xdpi_prev = cur_xdpi;
                                cur_xdpi.xdpi_next = TempInfo;
                                cur_xdpi = TempInfo;
                            }
                            break;

                        case XmlNodeType.ProcessingInstruction:
                            {
                                xd_parse_info TempInfo = new xd_parse_info();
                                // A processing instruction gives two events: its target name, then
                                // its data text.
                                TempInfo.xdpi_event = "PROCESSING-INSTRUCTION-TARGET";
                                TempInfo.xdpi_opointer = xml_encoding.GetBytes(xml.LocalName);
                                TempInfo.xdpi_prev = cur_xdpi;
                                cur_xdpi.xdpi_next = TempInfo;
                                cur_xdpi = TempInfo;
                                TempInfo = new xd_parse_info();
                                TempInfo.xdpi_event = "PROCESSING-INSTRUCTION-DATA";
                                TempInfo.xdpi_opointer = xml_encoding.GetBytes(xml.Value);
                                TempInfo.xdpi_prev = cur_xdpi;
                                cur_xdpi.xdpi_next = TempInfo;
                                cur_xdpi = TempInfo;
                            }
                            break;

                        // Declaration attributes become VERSION-INFORMATION, ENCODING-INFORMATION
                        // and STANDALONE-DECLARATION events. With the explicit-encoding bit,
                        // version is reported only if the original declaration text contains
                        // "version". Encoding reports the name from the original declaration
                        // (EncName) instead of the one the reader sees, and is dropped when
                        // EncName is null, which is the case for every input that was not
                        // rewritten.
                        case XmlNodeType.XmlDeclaration:
                            if (xml.HasAttributes)
                            {
                                for (int i = 0; i < xml.AttributeCount; i++)
                                {
                                    xml.MoveToAttribute(i);
                                    xd_parse_info TempInfo = new xd_parse_info();

                                    switch (xml.LocalName)
                                    {
                                        case "version":
                                            if ((ParseFlag & 2) != 0)
                                            {
                                                if (XmlDecl == null || XmlDecl.IndexOf("version") == -1)
                                                {
                                                    TempInfo = null;
                                                    break;
                                                }
                                            }
                                            TempInfo.xdpi_event = "VERSION-INFORMATION";
                                            break;

                                        case "encoding":
                                            if ((ParseFlag & 2) != 0)
                                            {
                                                if (EncName != null)
                                                {
                                                    TempInfo.xdpi_opointer = xml_encoding.GetBytes(EncName);
                                                }
                                                else
                                                {
                                                    TempInfo = null;
                                                    break;
                                                }
                                            }
                                            TempInfo.xdpi_event = "ENCODING-INFORMATION";
                                            break;

                                        case "standalone":
                                            TempInfo.xdpi_event = "STANDALONE-DECLARATION";
                                            break;
                                    }
                                    if (TempInfo != null)
                                    {
                                        // A payload set in the encoding case is kept; every other
                                        // attribute carries its value from the reader.
                                        if (TempInfo.xdpi_opointer == null)
                                        {
                                            TempInfo.xdpi_opointer = xml_encoding.GetBytes(xml.Value);
                                        }
                                        TempInfo.xdpi_prev = cur_xdpi;
                                        cur_xdpi.xdpi_next = TempInfo;
                                        cur_xdpi = TempInfo;
                                    }
                                }
                            }
                            break;

                        // With an internal subset, the reader's Value holds it, and the
                        // declaration is rebuilt as "<!DOCTYPE name [subset]>". Without one, the
                        // raw bytes from the reader's position up to the first '>' byte are
                        // decoded and wrapped in "<!DOCTYPE " and ">", which keeps any external
                        // identifier as written.
                        case XmlNodeType.DocumentType:
                            {
                                xd_parse_info TempInfo = new xd_parse_info();
                                TempInfo.xdpi_event = "DOCUMENT-TYPE-DECLARATION";
                                string xml_DocTypeValue = null;
                                if (xml.Value.Length > 0)
                                {
                                    xml_DocTypeValue = "<!DOCTYPE " + xml.LocalName + " [" + xml.Value + "]>";
                                }
                                else
                                {
                                    int StartPos = SetBufPos(arrXmlBytes, xml.LineNumber, xml.LinePosition) - ModifyOffset;
                                    int checklen = 0;
                                    byte[] checkEndByte = xml_encoding.GetBytes(">");
                                    while (arrXmlBytes[StartPos + checklen] != checkEndByte[0]) {
                                        checklen++;
                                    }
                                    byte[] inputBytes = new byte[checklen];
                                    for (int i = 0; i < checklen; i++) {
                                        inputBytes[i] = arrXmlBytes[StartPos + i];
                                    }
                                    xml_DocTypeValue = "<!DOCTYPE " + xml_encoding.GetString(inputBytes) + ">";
                                }
                                TempInfo.xdpi_opointer = xml_encoding.GetBytes(xml_DocTypeValue);

                                TempInfo.xdpi_prev = cur_xdpi;
                                cur_xdpi.xdpi_next = TempInfo;
                                cur_xdpi = TempInfo;
                            }
                            break;

                        // A CDATA section becomes three events whose first and last payloads are
                        // the literal delimiters. The content is one CONTENT-CHARACTERS event and
                        // is not split, because CDATA holds no references.
                        case XmlNodeType.CDATA:
                            {
                                xd_parse_info TempInfo = new xd_parse_info();
                                TempInfo.xdpi_event = "START-OF-CDATA";
                                TempInfo.xdpi_opointer = xml_encoding.GetBytes("<![CDATA[");
                                TempInfo.xdpi_prev = cur_xdpi;
                                cur_xdpi.xdpi_next = TempInfo;
                                cur_xdpi = TempInfo;

                                TempInfo = new xd_parse_info();
                                TempInfo.xdpi_event = "CONTENT-CHARACTERS";
                                TempInfo.xdpi_opointer = xml_encoding.GetBytes(xml.Value);
                                TempInfo.xdpi_prev = cur_xdpi;
                                cur_xdpi.xdpi_next = TempInfo;
                                cur_xdpi = TempInfo;

                                TempInfo = new xd_parse_info();
                                TempInfo.xdpi_event = "END-OF-CDATA";
                                TempInfo.xdpi_opointer = xml_encoding.GetBytes("]]>");
                                TempInfo.xdpi_prev = cur_xdpi;
                                cur_xdpi.xdpi_next = TempInfo;
                                cur_xdpi = TempInfo;
                            }
                            break;

                        case XmlNodeType.Text:
                            ParseText(arrXmlBytes, xml, ref cur_xdpi, "TEXT", xml_encoding);
                            break;

                        // Entity references that the reader reports as nodes instead of expanding
                        // become UNKNOWN-REFERENCE-IN-CONTENT events naming the entity.
                        case XmlNodeType.EntityReference:
                            {
                                xd_parse_info TempInfo = new xd_parse_info();
                                TempInfo.xdpi_event = "UNKNOWN-REFERENCE-IN-CONTENT";
                                TempInfo.xdpi_opointer = xml_encoding.GetBytes(xml.LocalName);
                                TempInfo.xdpi_prev = cur_xdpi;
                                cur_xdpi.xdpi_next = TempInfo;
                                cur_xdpi = TempInfo;
                            }
                            break;
                    }
                }
                // END-OF-DOCUMENT is appended only when the whole input was read without an
                // exception.
                xd_parse_info EODInfo = new xd_parse_info();
                EODInfo.xdpi_event = "END-OF-DOCUMENT";
                EODInfo.xdpi_prev = cur_xdpi;
                cur_xdpi.xdpi_next = EODInfo;
                cur_xdpi = EODInfo;
            }
            catch (XmlException e)
            {
                // Finds the position of the exception's resource key in XmlErrString; when nothing
                // matches, the index ends equal to the array length. ProcessParseError casts this
                // index to ParseErrCode, so each string's position in the array has to equal the
                // value of its enum member.
                int ErrCodeIndex;
                for (ErrCodeIndex = 0; ErrCodeIndex < XmlParse_Consts.XmlErrString.Length; ErrCodeIndex++)
                {
                    if (GetXmlErrorCode(e) == XmlParse_Consts.XmlErrString[ErrCodeIndex])
                        break;
                }

                // ProcessParseError links its EXCEPTION record before doing anything that can
                // fail. If it throws, for example by indexing past the decoded text, cur_xdpi is
                // already that record, and only its code is overwritten with 201.
                try
                {
                    ProcessParseError(arrXmlBytes, e, ErrCodeIndex, ref cur_xdpi, xml_encoding, xml, ModifyOffset);
                }
                catch (SystemException)
                {
                    cur_xdpi.xdpi_code = 201;
                }
            }
            catch (ArgumentOutOfRangeException e)
            {
                // ArgumentOutOfRangeException derives from SystemException, and C# requires its
                // handler to come before the general one. Both handlers print the message and end
                // the chain with an EXCEPTION record of code 201. XmlException is also a
                // SystemException but is caught first.
                Console.WriteLine(e.Message);
                AddExceptionEvent(ref cur_xdpi);
            }
            catch (SystemException e)
            {
                Console.WriteLine(e.Message);
                AddExceptionEvent(ref cur_xdpi);
            }
        }

        /// <summary>
        /// Appends an EXCEPTION record with code 201 and no payload after cur_xdpi, and moves
        /// cur_xdpi onto it. cur_xdpi must not be null.
        /// </summary>
        private static void AddExceptionEvent(ref xd_parse_info cur_xdpi)
        {
            xd_parse_info ErrInfo = new xd_parse_info();
            ErrInfo.xdpi_event = "EXCEPTION";
            ErrInfo.xdpi_code = 201;
            ErrInfo.xdpi_prev = cur_xdpi;
            cur_xdpi.xdpi_next = ErrInfo;
            cur_xdpi = ErrInfo;
        }

        /// <summary>
        /// Validate-only pass: reads the whole input through a schema-validating XmlReader wrapped
        /// around an XmlTextReader and discards every node. The only outcome is validateErr. A
        /// validation error or warning reported to ValidationCallBack sets it, and so does any
        /// XmlException or SystemException, including one raised by malformed XML.
        /// </summary>
        internal void Parse(byte[] arrXmlBytes)
        {
            MemoryStream arrXmlBytesStream = new MemoryStream(arrXmlBytes);
            try
            {
                XmlTextReader xml = new XmlTextReader(arrXmlBytesStream);
                xml.XmlResolver = null;
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.DtdProcessing = DtdProcessing.Parse;
                // Inline schemas and schemaLocation hints are processed, and warnings are reported
                // as well, so a warning alone also sets validateErr.
                settings.ValidationFlags |= XmlSchemaValidationFlags.ProcessInlineSchema;
                settings.ValidationFlags |= XmlSchemaValidationFlags.ProcessSchemaLocation;
                settings.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;
                settings.ValidationType = ValidationType.Schema;
                settings.ValidationEventHandler += new ValidationEventHandler(ValidationCallBack);
                XmlReader reading = XmlReader.Create(xml, settings);
                while (reading.Read())
                {
                }
            }
            catch (XmlException)
            {
                validateErr = true;
            }
            catch (SystemException)
            {
                validateErr = true;
            }

        }

        /// <summary>
        /// Builds an XmlDomTree from arrXmlBytes and returns it, possibly only partly built, with
        /// errorInfo set when the reader throws an XmlException. Bit value 4096 of parseFlag turns
        /// on schema validation; validation problems only set validateErr through
        /// ValidationCallBack and do not stop the build. Text and CDATA go into text nodes, and the
        /// declaration and processing instructions go into PI nodes. Comments and entity references
        /// are left out.
        /// </summary>
        internal XmlDomTree Parse(byte[] arrXmlBytes, uint parseFlag)
        {
            // A fresh tree and placeholder root for each call. StartDocument replaces the
            // placeholder with the real document node when the first node is read.
            dom = new XmlDomTree();
            dom.ParseTree = new XmlDomTree.xd_dom_node();

            bool XmlDeclFound = false;

            MemoryStream arrXmlBytesStream = new MemoryStream(arrXmlBytes);
            try
            {
                XmlTextReader xml = new XmlTextReader(arrXmlBytesStream);
                xml.XmlResolver = null;
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.DtdProcessing = DtdProcessing.Parse;
                settings.ValidationFlags |= XmlSchemaValidationFlags.ProcessInlineSchema;
                settings.ValidationFlags |= XmlSchemaValidationFlags.ProcessSchemaLocation;
                settings.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;
                if ((parseFlag & 4096) != 0)
                {
                    settings.ValidationType = ValidationType.Schema;
                }
                else
                {
                    settings.ValidationType = ValidationType.None;
                }
                settings.ValidationEventHandler += new ValidationEventHandler(ValidationCallBack);
                XmlReader reading = XmlReader.Create(xml, settings);
                while (reading.Read())
                {
                    // currentNode is null until the first node is read. This step creates the
                    // document node and captures the reader's encoding once, before that first
                    // node is dispatched below.
                    if (dom.currentNode == null) {
                        xmlEncoding = xml.Encoding;
                        StartDocument(reading);
                    }

                    switch (reading.NodeType)
                    {
                        case XmlNodeType.Document:
                            StartDocument(reading);
                            break;
                        // The XML declaration is stored as a processing-instruction node named
                        // "xml", whose value is the declaration's attribute text, such as
                        // version="1.0".
                        case XmlNodeType.XmlDeclaration:
                            ProcessingInstruction(reading);
                            break;
                        case XmlNodeType.ProcessingInstruction:
                            ProcessingInstruction(reading);
                            break;
                        case XmlNodeType.Element:
                            // IsEmptyElement is read before StartElement, because StartElement
                            // moves the reader onto the attributes. An empty element is opened and
                            // closed at once, so the cursor returns to its parent.
                            if (reading.IsEmptyElement)
                            {
                                StartElement(reading);
                                EndElement(reading);
                            }
                            else
                            {
                                StartElement(reading);
                            }
                            break;
                        case XmlNodeType.EndElement:
                            EndElement(reading);
                            break;
                        // Text and CDATA both go through TextNode, which merges a piece into the
                        // preceding text node when there is one.
                        case XmlNodeType.Text:
                        case XmlNodeType.CDATA:
                            TextNode(reading);
                            break;
                        // These node kinds add nothing to the tree: Read does not return Attribute
                        // nodes, and comments and entity references are dropped. Whitespace and
                        // other unlisted types are skipped as well.
                        case XmlNodeType.Attribute:
                            break;
                        case XmlNodeType.EntityReference:
                            break;
                        case XmlNodeType.Entity:
                            break;
                        case XmlNodeType.Comment:
                            break;
                    }
                }

            }
            catch (XmlException e)
            {
                dom.errorInfo = new XmlDomTree.xd_error_info();
                dom.errorInfo.strErrorMessage = e.Message;
                if (XmlDeclFound)
                {
                    dom.errorInfo.iLineNo = e.LineNumber - 1;       // In DotNet though the XMLDecl is provided to DotNet by making it empty, Error descriptpion shows the no of lines in the original XmlInput
                }
                else
                {
                    dom.errorInfo.iLineNo = e.LineNumber;           // So offset by -1
                }
                dom.errorInfo.iColumnNo = e.LinePosition;
                // Identify the error code
                try
                {
                    if (e.LineNumber == 0 && e.LinePosition == 0)
                        dom.errorInfo.eErrorType = XmlDomTree.err_type.ERR_EMPTY_DOC;
                    else if (GetXmlErrorCode(e) == "Xml_MultipleRoots" || GetXmlErrorCode(e) == "There are multiple root elements.")
                        dom.errorInfo.eErrorType = XmlDomTree.err_type.ERR_MULTIPLE_DOC;
                    else
                        dom.errorInfo.eErrorType = XmlDomTree.err_type.ERR_OTHER;
                }
                catch (Exception)
                {

                }
            }
            catch (SystemException e)
            {
                // Any other system exception is printed, and the partly built tree is returned
                // without errorInfo.
                Console.WriteLine(e.Message);
            }

            return dom;
        }

        /// <summary>
        /// Counts warnings and errors alike. Because a handler is attached, the validating reader
        /// reports these through this event instead of throwing, so reading continues.
        /// </summary>
        private void ValidationCallBack(Object sender, ValidationEventArgs args)
        {
            validateErr = true;
        }

        private void DeclarationNode(XmlTextReader xml)
        {

        }

        /// <summary>
        /// Creates a new document node named "DOCUMENT" with no owner, parent or URI, stores it
        /// through the reference, and returns 0 on every call.
        /// </summary>
        static internal int mFt_xe_xml_dom_doc_node(ref XmlDomTree.xd_dom_node DocNode)
        {
            DocNode = new XmlDomTree.xd_dom_node();
            DocNode.xddn_ntype = XmlDomTree.dn_type.DOM_DOCUMENT_NODE;
            DocNode.xddn_name = "DOCUMENT";
            InitNewNode(null, ref DocNode);
            return 0;
        }

        /// <summary>
        /// Replaces the whole tree with a new document node and makes it the cursor, so anything
        /// built before is no longer reachable from dom.ParseTree.
        /// </summary>
        private void StartDocument(XmlReader xml)
        {
            if (mFt_xe_xml_dom_doc_node(ref dom.ParseTree) == 0)
                dom.currentNode = dom.ParseTree;
        }

        /// <summary>
        /// Always allocates a new node into PINode and returns 0. Only a non-empty Name gives the
        /// node its processing-instruction type, takes the target from Name and the data from
        /// Target, and resets its links with DocNode as owner.
        /// </summary>
        static internal int mFt_xe_xml_dom_pi_node(XmlDomTree.xd_dom_node DocNode, ref XmlDomTree.xd_dom_node PINode,
            string Name, string Target)
        {
            PINode = new XmlDomTree.xd_dom_node();
            if (Name.Length > 0)
            {
                PINode.xddn_ntype = XmlDomTree.dn_type.DOM_PROCESSING_INSTRUCTION_NODE;
                PINode.xddn_name = Name;
                PINode.xddn_value = Target;
                InitNewNode(DocNode, ref PINode);
            }
            return 0;
        }

        /// <summary>
        /// Transcodes the target and data with xmlEncoding, then links the node under the current
        /// cursor. At top level it becomes a child of the document node; inside an element it
        /// becomes a child of that element. The cursor itself does not move.
        /// </summary>
        private void ProcessingInstruction(XmlReader xml)
        {
            XmlDomTree.xd_dom_node PINode = null;

            if (mFt_xe_xml_dom_pi_node(dom.ParseTree, ref PINode,
                                       TranscodeUnicodeToLCPUnicode(
                                           xml.LocalName, xmlEncoding),
                                       TranscodeUnicodeToLCPUnicode(
                                           xml.Value, xmlEncoding)) == 0)
            {
                AddNode(dom.currentNode, PINode);
            }
        }

        /// <summary>
        /// Clears every list and sibling link of a freshly built node and sets its owner document.
        /// The document node also has its URI and parent cleared, and gets a null owner because its
        /// builder passes null.
        /// </summary>
        private static void InitNewNode(XmlDomTree.xd_dom_node DocNode, ref XmlDomTree.xd_dom_node CurrentNode)
        {
            if (CurrentNode.xddn_ntype == XmlDomTree.dn_type.DOM_DOCUMENT_NODE)
            {
                CurrentNode.xddn_uri = null;
                CurrentNode.xddn_parent = null;
            }
            CurrentNode.xddn_children = null;
            CurrentNode.xddn_n_sibling = null;
            CurrentNode.xddn_p_sibling = null;
            CurrentNode.xddn_attrs = null;
            CurrentNode.xddn_docowner = DocNode;
            CurrentNode.xddn_c_tail = null;
            CurrentNode.xddn_a_tail = null;
        }

        /// <summary>
        /// Returns 1 without building anything when the name is null. When DocNode is null it
        /// allocates a node, leaves it unset and also returns 1. Otherwise the node gets the
        /// element type, the name, a URI that is null when empty or whitespace-only, and reset
        /// links, and the method returns 0.
        /// </summary>
        static internal int mFt_xe_xml_dom_element_node(XmlDomTree.xd_dom_node DocNode, ref XmlDomTree.xd_dom_node ElementNode,
            string localname, string uri)
        {
            if (localname == null)
            {
                return 1;
            }
            ElementNode = new XmlDomTree.xd_dom_node();

            if (DocNode != null && ElementNode != null)
            {
                ElementNode.xddn_ntype = XmlDomTree.dn_type.DOM_ELEMENT_NODE;
                ElementNode.xddn_name = localname;
                if (uri == null || uri.TrimStart() == "" || uri.Length == 0)
                    ElementNode.xddn_uri = null;
                else
                    ElementNode.xddn_uri = uri;
                InitNewNode(DocNode, ref ElementNode);
                return 0;
            }
            else
                return 1;
        }

        /// <summary>
        /// Returns 1 for a null name, and also for an empty or whitespace-only name, in which case
        /// AttrNode is set back to null. A whitespace-only URI or value is stored as null, so an
        /// attribute written a=" " keeps no value; a null URI or value stays null. DocNode is not
        /// checked and becomes the owner.
        /// </summary>
        static internal int mFt_xe_xml_dom_attr_node(XmlDomTree.xd_dom_node DocNode, ref XmlDomTree.xd_dom_node AttrNode, string localname, string uri, string strValue)
        {
            if (localname == null)
            {
                return 1;
            }

            AttrNode = new XmlDomTree.xd_dom_node();

            AttrNode.xddn_ntype = XmlDomTree.dn_type.DOM_ATTRIBUTE_NODE;

            if (localname.TrimStart() == "")
            {
                AttrNode = null;
                return 1;
            }
            AttrNode.xddn_name = localname;

            if (uri != null && uri.TrimStart() == "")
                AttrNode.xddn_uri = null;
            else
                AttrNode.xddn_uri = uri;

            if (strValue != null && strValue.TrimStart() == "")
                AttrNode.xddn_value = null;
            else
                AttrNode.xddn_value = strValue;

            InitNewNode(DocNode, ref AttrNode);
            return 0;
        }


        /// <summary>
        /// Builds the element from the reader's transcoded local name and namespace URI, then walks
        /// its attributes, skipping any whose qualified name starts with "xmlns". Attributes are
        /// attached before the element is linked under the cursor, and the cursor then moves down
        /// to it so following nodes become its children. If the element cannot be built, its
        /// attributes are not read and the cursor stays where it was.
        /// </summary>
        private void StartElement(XmlReader xml)
        {
            XmlDomTree.xd_dom_node ElementNode = null;
            XmlDomTree.xd_dom_node attributeNode = null;

            if (mFt_xe_xml_dom_element_node(dom.ParseTree, ref ElementNode,
                                            TranscodeUnicodeToLCPUnicode(
                                                xml.LocalName, xmlEncoding),
                                            TranscodeUnicodeToLCPUnicode(xml.NamespaceURI,							
                                                                         xmlEncoding)) == 0)
            {

                while (xml.MoveToNextAttribute())
                {
                    if (xml.Name.StartsWith("xmlns"))
                        continue;

                    if (mFt_xe_xml_dom_attr_node(dom.ParseTree, ref attributeNode,
                                                 TranscodeUnicodeToLCPUnicode(
                                                     xml.LocalName, xmlEncoding),
                                                 TranscodeUnicodeToLCPUnicode(
                                                     xml.NamespaceURI, xmlEncoding),
                                                 TranscodeUnicodeToLCPUnicode(
                                                     xml.Value, xmlEncoding)) == 0)
                    {
                        AddNode(ElementNode, attributeNode);
                    }
                }

                AddNode(dom.currentNode, ElementNode);
                dom.currentNode = ElementNode;
            }
        }

        /// <summary>
        /// Moves the cursor to the parent of the current node; closing the root element returns it
        /// to the document node.
        /// </summary>
        private void EndElement(XmlReader xml)
        {
            if (dom.currentNode != null)
                dom.currentNode = dom.currentNode.xddn_parent;
        }

        /// <summary>
        /// Returns 1 if DocNode is null. Otherwise it allocates a node and returns 0. The node gets
        /// the text type, the name "TEXT" and the data only when the data has a non-whitespace
        /// character or iKeepWhitespace is 1. Whitespace-only data with any other flag leaves the
        /// node's type, name and value unset, and the caller still links it.
        /// </summary>
        static internal int mFt_xe_xml_dom_text_node(XmlDomTree.xd_dom_node DocNode, ref XmlDomTree.xd_dom_node TextNode, string strData, int iKeepWhitespace)
        {
            if (DocNode != null)
            {
                TextNode = new XmlDomTree.xd_dom_node();
                bool bNullSpaceChar = true;
                if (strData.TrimStart().Length > 0)
                    bNullSpaceChar = false;

                if (!bNullSpaceChar || iKeepWhitespace == 1)
                {
                    TextNode.xddn_ntype = XmlDomTree.dn_type.DOM_TEXT_NODE;
                    TextNode.xddn_name = "TEXT";
                    TextNode.xddn_value = strData;
                }
                InitNewNode(DocNode, ref TextNode);
                return 0;
            }
            else
                return 1;
        }

        private void TextNode(XmlReader xml)
        {
            XmlDomTree.xd_dom_node TextNode = null;

            // Adjacent text and CDATA pieces are merged into the last child text node. The value
            // added is transcoded, like the first piece.
            XmlDomTree.xd_dom_node prevSiblingNode = dom.currentNode.xddn_children;
            // Finds the cursor's last child by following sibling links from the head of its
            // children list.
            while (prevSiblingNode != null && prevSiblingNode.xddn_n_sibling != null)
            {
                prevSiblingNode = prevSiblingNode.xddn_n_sibling;
            }

            if (prevSiblingNode != null && prevSiblingNode.xddn_ntype == XmlDomTree.dn_type.DOM_TEXT_NODE)
            {
                prevSiblingNode.xddn_value += TranscodeUnicodeToLCPUnicode(xml.Value, xmlEncoding);
                return;
            }

            // Otherwise a new text node is built with whitespace not kept (flag 0) and appended
            // under the cursor.
            if (mFt_xe_xml_dom_text_node(dom.ParseTree, ref TextNode,
                                         TranscodeUnicodeToLCPUnicode(
                                             xml.Value, xmlEncoding),0) == 0)
            {
                AddNode(dom.currentNode, TextNode);
            }
        }

    /// <summary>
    /// Compares length bytes of ByteArrayA from StartIndxA with ByteArrayB from StartIndxB. It
    /// returns false instead of throwing when either range would run past its array, so testing a
    /// 3-byte BOM against a 2-byte input simply fails. A zero length with in-range starts returns
    /// true.
    /// </summary>
    private bool ByteArrayCompare(byte[] ByteArrayA, byte[] ByteArrayB, uint StartIndxA, uint StartIndxB, uint length)
        {
            if (length + StartIndxA > ByteArrayA.Length || length + StartIndxB > ByteArrayB.Length)
                return false;

            for (int i = 0; i < length; i++)
            {
                if (ByteArrayA[StartIndxA + i] != ByteArrayB[StartIndxB + i])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Detects the document's encoding from its first bytes and returns the declaration text.
        /// The tests run in this order: UTF-8, UTF-16BE and UTF-16LE byte-order marks; an unmarked
        /// declaration opening in UTF-8, UTF-16BE and UTF-16LE; then the EBCDIC pattern. A BOM not
        /// followed by a declaration sets XmlDeclEnc and returns null. Input matching nothing
        /// returns null and leaves XmlDeclEnc as it was.
        /// </summary>
        private string GetXmlDecl(byte[] arrXmlBytes, ref Encoding XmlDeclEnc)
        {
            // BOM values are used to find encoding used so assigning them values
            byte[] UTF8_BOM = { 0xEF, 0xBB, 0xBF };
            byte[] UTF16BE_BOM = { 0xFE, 0xFF };
            byte[] UTF16LE_BOM = { 0xFF, 0xFE };
            uint UTF8_BOM_LEN = 3;
            uint UTF16_BOM_LEN = 2;
            // Xmls's encoded in UTF - 8, without a BOM
            byte[] UTF8_ENCODING = { 0x3c, 0x3f, 0x78, 0x6d, 0x6c, 0x20 }; // <?xml
            uint UTF8_ENCODING_LEN = 6;
            // Xmls's encoded in UTF - 16BE, without a BOM
            byte[] UTF16BE_ENCODING = { 0x00, 0x3c, 0x00, 0x3f, 0x00, 0x78, 0x00, 0x6d, 0x00, 0x6c, 0x00, 0x20 }; // <?xml
            uint UTF16BE_ENCODING_LEN = 12;
            // Xmls's encoded in UTF - 16LE, without a BOM
            byte[] UTF16LE_ENCODING = { 0x3c, 0x00, 0x3f, 0x00, 0x78, 0x00, 0x6d, 0x00, 0x6c, 0x00, 0x20, 0x00 }; // <?xml
            uint UTF16LE_ENCODING_LEN = 12;

            // Xmls's encoded in EBCDIC , without a BOM
            byte[] EBCDIC_ENCODING = { 0x4c, 0x6f, 0xa7, 0x94, 0x93, 0x40 };   // Lo§"“@

            uint EBCDIC_ENCODING_LEN = 6;

            // Encoding Declaration Terminator values
            byte[] UTF8_ENCODING_DECL_END = { 0x3f, 0x3e }; // ?>
            byte[] UTF16BE_ENCODING_DECL_END = { 0x00, 0x3f, 0x00, 0x3e }; // ?>
            byte[] UTF16LE_ENCODING_DECL_END = { 0x3f, 0x00, 0x3e, 0x00 }; // ?>

            // Encoding declaration identifiers
            byte[] UTF8_ENC = { 111, 110 }; // on
            // ENC_LEN ends up as the byte length of the pattern that marks the end of the
            // declaration: 2 for UTF-8 and EBCDIC, 4 for UTF-16.
            uint ENC_LEN = 2;

            byte[] EncEndPtr = null;

            uint BomLen = 0;
            uint xmlpos = 0;

            if (ByteArrayCompare(UTF8_BOM, arrXmlBytes, 0, 0, UTF8_BOM_LEN))
            {
                if (ByteArrayCompare(UTF8_ENCODING, arrXmlBytes, 0, UTF8_BOM_LEN, UTF8_ENCODING_LEN))
                {
                    XmlDeclEnc = Encoding.UTF8;
                    EncEndPtr = UTF8_ENCODING_DECL_END;
                    ENC_LEN = (uint)UTF8_ENC.Length;
                    xmlpos = UTF8_ENCODING_LEN;
                    BomLen = UTF8_BOM_LEN;
                }
                else
                {
                    XmlDeclEnc = Encoding.UTF8;
                    return null;
                }
            }
            else if (ByteArrayCompare(UTF16BE_BOM, arrXmlBytes, 0, 0, UTF16_BOM_LEN))
            {
                if (ByteArrayCompare(UTF16BE_ENCODING, arrXmlBytes, 0, UTF16_BOM_LEN, UTF16BE_ENCODING_LEN))
                {
                    XmlDeclEnc = Encoding.BigEndianUnicode;
                    EncEndPtr = UTF16BE_ENCODING_DECL_END;
                    ENC_LEN = (uint)UTF8_ENC.Length * 2;
                    xmlpos = UTF16BE_ENCODING_LEN;
                    BomLen = UTF16_BOM_LEN;
                }
                else
                {
                    XmlDeclEnc = Encoding.BigEndianUnicode;
                    return null;
                }
            }
            else if (ByteArrayCompare(UTF16LE_BOM, arrXmlBytes, 0, 0, UTF16_BOM_LEN))
            {
                if (ByteArrayCompare(UTF16LE_ENCODING, arrXmlBytes, 0, UTF16_BOM_LEN, UTF16LE_ENCODING_LEN))
                {
                    XmlDeclEnc = Encoding.Unicode;
                    EncEndPtr = UTF16LE_ENCODING_DECL_END;
                    ENC_LEN = (uint)UTF8_ENC.Length * 2;
                    xmlpos = UTF16LE_ENCODING_LEN;
                    BomLen = UTF16_BOM_LEN;
                }
                else
                {
                    XmlDeclEnc = Encoding.Unicode;
                    return null;
                }
            }
            else if (ByteArrayCompare(UTF8_ENCODING, arrXmlBytes, 0, 0, UTF8_ENCODING_LEN))
            {
                XmlDeclEnc = Encoding.UTF8;
                EncEndPtr = UTF8_ENCODING_DECL_END;
                xmlpos = UTF8_ENCODING_LEN;
            }
            else if (ByteArrayCompare(UTF16BE_ENCODING, arrXmlBytes, 0, 0, UTF16BE_ENCODING_LEN))
            {
                XmlDeclEnc = Encoding.BigEndianUnicode;
                EncEndPtr = UTF16BE_ENCODING_DECL_END;
                ENC_LEN = (uint)UTF8_ENC.Length * 2;
                xmlpos = UTF16BE_ENCODING_LEN;
            }
            else if (ByteArrayCompare(UTF16LE_ENCODING, arrXmlBytes, 0, 0, UTF16LE_ENCODING_LEN))
            {
                XmlDeclEnc = Encoding.Unicode;
                EncEndPtr = UTF16LE_ENCODING_DECL_END;
                ENC_LEN = (uint)UTF8_ENC.Length * 2;
                xmlpos = UTF16LE_ENCODING_LEN;
            }
            else if (ByteArrayCompare(EBCDIC_ENCODING, arrXmlBytes, 0, 0, EBCDIC_ENCODING_LEN))
            {
                // For EBCDIC, the end search uses the UTF8_ENC byte pair instead of a terminator
                // pattern, and code page 037 decodes the result.
                XmlDeclEnc = Encoding.GetEncoding(037);
                EncEndPtr = UTF8_ENC;
                ENC_LEN = (uint)UTF8_ENC.Length;
                xmlpos = EBCDIC_ENCODING_LEN;
            }
            else
            {
                return null;
            }
            // retrieving the end of the xmldecl.
            for (uint i = BomLen; i < arrXmlBytes.Length; i++)
            {
                // Searches from just after any BOM for the first match of the end pattern. The
                // decode starts at BomLen and takes i + ENC_LEN bytes; with no BOM this ends
                // exactly after the match. Example: "<?xml version="1.0"?><a/>" has "?>" at index
                // 19, so 21 bytes are decoded and the declaration through "?>" is returned. With
                // no match, the result is null.
                if (ByteArrayCompare(EncEndPtr, arrXmlBytes, 0, i, ENC_LEN))
                {
                    return XmlDeclEnc.GetString(arrXmlBytes, (int)BomLen, (int)(i + ENC_LEN));
                }
            }
            return null;
        }

        /// <summary>
        /// Runs the same detection as GetXmlDecl but returns only the encoding. It returns null
        /// when no pattern matches, and also when a BOM is not followed by a declaration. It does
        /// not look for the end of the declaration.
        /// </summary>
        private Encoding GetXmlDeclEncoding(byte[] arrXmlBytes, uint ParseFlag)
        {
            byte[] UTF8_BOM = { 0xEF, 0xBB, 0xBF };
            byte[] UTF16BE_BOM = { 0xFE, 0xFF };
            byte[] UTF16LE_BOM = { 0xFF, 0xFE };
            // Bytelength
            uint UTF8_BOM_LEN = 3;
            uint UTF16_BOM_LEN = 2;

            // Xmls's encoded in UTF - 8, without a BOM
            byte[] UTF8_ENCODING = { 0x3c, 0x3f, 0x78, 0x6d, 0x6c, 0x20 }; // <?xml
            uint UTF8_ENCODING_LEN = 6;
            // Xmls's encoded in UTF - 16BE, without a BOM
            byte[] UTF16BE_ENCODING = { 0x00, 0x3c, 0x00, 0x3f, 0x00, 0x78, 0x00, 0x6d, 0x00, 0x6c, 0x00, 0x20 }; // <?xml
            uint UTF16BE_ENCODING_LEN = 12;
            // Xmls's encoded in UTF - 16LE, without a BOM
            byte[] UTF16LE_ENCODING = { 0x3c, 0x00, 0x3f, 0x00, 0x78, 0x00, 0x6d, 0x00, 0x6c, 0x00, 0x20, 0x00 }; // <?xml
            uint UTF16LE_ENCODING_LEN = 12;

            // Xmls's encoded in EBCDIC , without a BOM
            byte[] EBCDIC_ENCODING = { 0x4c, 0x6f, 0xa7, 0x94, 0x93, 0x40 };   // Lo§"“@

            uint EBCDIC_ENCODING_LEN = 6;

            //utf8
            if (ByteArrayCompare(UTF8_BOM, arrXmlBytes, 0, 0, UTF8_BOM_LEN))
            {
                if (ByteArrayCompare(UTF8_ENCODING, arrXmlBytes, 0, UTF8_BOM_LEN, UTF8_ENCODING_LEN))
                {
                    return Encoding.UTF8;
                }
                else
                {
                    return null;
                }
            }
            else if (ByteArrayCompare(UTF16BE_BOM, arrXmlBytes, 0, 0, UTF16_BOM_LEN))
            {
                if (ByteArrayCompare(UTF16BE_ENCODING, arrXmlBytes, 0, UTF16_BOM_LEN, UTF16BE_ENCODING_LEN))
                {
                    return Encoding.BigEndianUnicode;
                }
                else
                {
                    return null;
                }
            }
            else if (ByteArrayCompare(UTF16LE_BOM, arrXmlBytes, 0, 0, UTF16_BOM_LEN))
            {
                if (ByteArrayCompare(UTF16LE_ENCODING, arrXmlBytes, 0, UTF16_BOM_LEN, UTF16LE_ENCODING_LEN))
                {
                    return Encoding.Unicode;
                }
                else
                {
                    return null;
                }
            }
            else if (ByteArrayCompare(UTF8_ENCODING, arrXmlBytes, 0, 0, UTF8_ENCODING_LEN))
            {
                return Encoding.UTF8;
            }
            else if (ByteArrayCompare(UTF16BE_ENCODING, arrXmlBytes, 0, 0, UTF16BE_ENCODING_LEN))
            {
                return Encoding.BigEndianUnicode;
            }
            else if (ByteArrayCompare(UTF16LE_ENCODING, arrXmlBytes, 0, 0, UTF16LE_ENCODING_LEN))
            {
                return Encoding.Unicode;
            }
            else if (ByteArrayCompare(EBCDIC_ENCODING, arrXmlBytes, 0, 0, EBCDIC_ENCODING_LEN))
            {
                return Encoding.GetEncoding(037);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Skips whitespace from curPos, leaving lastPos on the token's first character. At "?&gt;"
        /// it returns "?&gt;" and leaves curPos unchanged. Otherwise curPos moves to the next
        /// whitespace, '=', quote or '?' at or after lastPos, or to the end, and the text between
        /// is returned. That text is empty when lastPos itself is on '=' or a quote, which callers
        /// then test through XmlDecl[lastPos]. Example on &lt;?xml version="1.0"?&gt; from curPos
        /// 2: "xml" with curPos 5, then "version" with curPos 13.
        /// </summary>
        private string MoveToNextToken(string XmlDecl, ref int curPos, ref int lastPos)
        {
            lastPos = curPos;
            while (lastPos < XmlDecl.Length &&
                    (XmlDecl[lastPos] == ' ' || XmlDecl[lastPos] == '\t' || XmlDecl[lastPos] == '\n' || XmlDecl[lastPos] == '\r'))
            {
                lastPos = lastPos + 1;
            }

            // Needs a non-whitespace character at lastPos and one more character after it. Text
            // that ends in whitespace or a lone '?' makes this indexing throw
            // IndexOutOfRangeException.
            if (XmlDecl[lastPos] == '?' && XmlDecl[lastPos + 1] == '>')
            {
                return "?>";
            }

            curPos = XmlDecl.IndexOfAny(new char[] { ' ', '\t', '\n', '\r', '=', '\'', '"', '?' }, lastPos);
            if (curPos == -1)
                curPos = XmlDecl.Length;

            return XmlDecl.Substring(lastPos, curPos - lastPos);
        }

        /// <summary>
        /// Reads = "value" or = 'value' starting at curPos and returns the value. It returns null
        /// when the '=' or the opening quote is missing, or when the value is not ended by its own
        /// quote. Example after "encoding" in encoding="IBM-037": the first call returns an empty
        /// token with lastPos on '=', and the next stops on the quote. "IBM-037" is then returned
        /// with curPos on the closing quote. A value containing whitespace, '=' or '?' ends early
        /// and yields null.
        /// </summary>
        private string ProcessQuotedValue(string XmlDecl, ref int curPos, ref int lastPos)
        {
            string retValue = null;

            MoveToNextToken(XmlDecl, ref curPos, ref lastPos);
            if (XmlDecl[lastPos] == '=')
            {
                curPos = curPos + 1;
                MoveToNextToken(XmlDecl, ref curPos, ref lastPos);
                char QuoteChar;
                if (XmlDecl[lastPos] == '\'')
                {
                    // single quoted string
                    QuoteChar = '\'';
                }
                else
                {
                    if (XmlDecl[lastPos] == '"')
                    {
                        // double quoted string
                        QuoteChar = '"';
                    }
                    else
                    {
                        return retValue;
                    }
                }
                curPos = curPos + 1;
                retValue = MoveToNextToken(XmlDecl, ref curPos, ref lastPos);
                // The value counts only when the delimiter that ended it is the same quote that
                // opened it.
                if (XmlDecl[curPos] == QuoteChar)
                {
                    return retValue;
                }
            }
            return null;
        }

        /// <summary>
        /// Same walk as the three-argument overload, but it records a code in NewInfo.xdpi_code for
        /// the item named by expectedToken (version, encoding or standalone). The codes are: no '='
        /// (143, 148, 153); no opening quote (144, 149, 154); not closed by its own quote (145,
        /// 150, 156); version other than "1.0" (145); standalone other than "yes" or "no" (155);
        /// and nothing after the closing quote that is whitespace or "?&gt;" (146, 151, 157). It
        /// returns the value text, or null when '=' or the opening quote is missing.
        /// </summary>
        private string ProcessQuotedValue(string XmlDecl, int expectedToken, xd_parse_info NewInfo, ref int curPos, ref int lastPos)
        {
            string retValue = null;

            MoveToNextToken(XmlDecl, ref curPos, ref lastPos);
            if (XmlDecl[lastPos] == '=')
            {
                curPos = curPos + 1;
                MoveToNextToken(XmlDecl, ref curPos, ref lastPos);
                char QuoteChar;
                if (XmlDecl[lastPos] == '\'')
                {
                    // single quoted string
                    QuoteChar = '\'';
                }
                else
                {
                    if (XmlDecl[lastPos] == '"')
                    {
                        // double quoted string
                        QuoteChar = '"';
                    }
                    else        // Missing value
                    {
                        if (expectedToken == (int)XmlParse_Consts.XmlDecl_Token.XD_VERSION_INFO)
                        {
                            NewInfo.xdpi_code = 144;
                        }
                        else if (expectedToken == (int)XmlParse_Consts.XmlDecl_Token.XD_ENCODING_INFO)
                        {
                            NewInfo.xdpi_code = 149;
                        }
                        else if (expectedToken == (int)XmlParse_Consts.XmlDecl_Token.XD_STANDALONE)
                        {
                            NewInfo.xdpi_code = 154;
                        }
                        return retValue;
                    }
                }
                curPos = curPos + 1;
                retValue = MoveToNextToken(XmlDecl, ref curPos, ref lastPos);
                if (XmlDecl[curPos] != QuoteChar)
                {
                    lastPos = curPos;
                    if (expectedToken == (int)XmlParse_Consts.XmlDecl_Token.XD_VERSION_INFO)
                    {
                        NewInfo.xdpi_code = 145;
                    }
                    else if (expectedToken == (int)XmlParse_Consts.XmlDecl_Token.XD_ENCODING_INFO)
                    {
                        NewInfo.xdpi_code = 150;
                    }
                    else if (expectedToken == (int)XmlParse_Consts.XmlDecl_Token.XD_STANDALONE)
                    {
                        NewInfo.xdpi_code = 156;
                    }
                }
                else
                {
                    // lastPos moves to the closing quote and curPos just past it, so the next
                    // token search starts after the value.
                    lastPos = curPos++;
                    if (expectedToken == (int)XmlParse_Consts.XmlDecl_Token.XD_VERSION_INFO &&
                        retValue != "1.0")
                    {
                        NewInfo.xdpi_code = 145;
                        return retValue;
                    }
                    if (expectedToken == (int)XmlParse_Consts.XmlDecl_Token.XD_STANDALONE &&
                        retValue != "yes" && retValue != "no")
                    {
                        NewInfo.xdpi_code = 155;
                        return retValue;
                    }
                    if (XmlDecl[curPos] != ' ' &&
                        XmlDecl[curPos] != '\n' &&
                        XmlDecl[curPos] != '\t' &&
                        XmlDecl[curPos] != '\r' &&
                        XmlDecl.Substring(curPos, 2) != "?>")
                    {
                        if (expectedToken == (int)XmlParse_Consts.XmlDecl_Token.XD_VERSION_INFO)
                        {
                            NewInfo.xdpi_code = 146;
                        }
                        else if (expectedToken == (int)XmlParse_Consts.XmlDecl_Token.XD_ENCODING_INFO)
                        {
                            NewInfo.xdpi_code = 151;
                        }
                        else if (expectedToken == (int)XmlParse_Consts.XmlDecl_Token.XD_STANDALONE)
                        {
                            NewInfo.xdpi_code = 157;
                        }
                    }
                }
            }
            else
            {
                if (expectedToken == (int)XmlParse_Consts.XmlDecl_Token.XD_VERSION_INFO)
                {
                    NewInfo.xdpi_code = 143;
                }
                else if (expectedToken == (int)XmlParse_Consts.XmlDecl_Token.XD_ENCODING_INFO)
                {
                    NewInfo.xdpi_code = 148;
                }
                else if (expectedToken == (int)XmlParse_Consts.XmlDecl_Token.XD_STANDALONE)
                {
                    NewInfo.xdpi_code = 153;
                }
            }
            return retValue;
        }

        /// <summary>
        /// Returns the value of the first occurrence of "encoding" in the declaration text, or null
        /// when the word is absent or its value is not a properly quoted value. j and k both start
        /// on the word; the first MoveToNextToken consumes it and leaves j after it for
        /// ProcessQuotedValue.
        /// </summary>
        private string ProcessEncName(string XmlDecl)
        {
            int i = XmlDecl.IndexOf("encoding");
            int j = i, k = i;
            if (i >= 0)
            {
                MoveToNextToken(XmlDecl, ref j, ref k);
                return ProcessQuotedValue(XmlDecl, ref j, ref k); ;
            }
            return null;
        }

        /// <summary>
        /// Returns a new byte stream whose declaration names IBM037. When a declaration exists, the
        /// encoding name found in it is reported through EncName; without one, EncName is left as
        /// it was. In that case XMLDeclNEW, a complete 39-byte declaration with version 1.0 and
        /// encoding IBM037, goes in front of the input.
        /// </summary>
        private byte[] ModifyXmlStream(byte[] arrXmlBytes, string XmlDecl, ref string EncName)
        {
            byte[] XMLDeclNEW = {(byte)'<', (byte)'?', (byte)'x', (byte)'m', (byte)'l', (byte)' ',
                                    (byte)'v', (byte)'e', (byte)'r', (byte)'s', (byte)'i', (byte)'o', (byte)'n', (byte)'=',
                                    (byte)'"', (byte)'1', (byte)'.', (byte)'0', (byte)'"', (byte)' ',
                                    (byte)'e', (byte)'n', (byte)'c', (byte)'o', (byte)'d', (byte)'i', (byte)'n', (byte)'g',
                                    (byte)'=',(byte)'"', (byte)'I', (byte)'B', (byte)'M', (byte)'0', (byte)'3', (byte)'7',
                                    (byte)'"', (byte)'?', (byte)'>'};
            if (XmlDecl != null)
            {
                string MutateXmlDecl = null;

                int pos = 0;

                EncName = ProcessEncName(XmlDecl);

                // The listed names are matched exactly and are case-sensitive. Each one is
                // replaced in the text by "IBM037", and any other name is kept as written.
                if (EncName != null)
                {
                    if (EncName == "EBCDIC-CP-US"
                        || EncName == "CP037"
                        || EncName == "CP-037"
                        || EncName == "CP_037"
                        || EncName == "CCSID-037"
                        || EncName == "CCSID_037"
                        || EncName == "IBM-037"
                        || EncName == "IBM1140"
                        || EncName == "IBM01140"
                        || EncName == "IBM-1140"
                        || EncName == "IBM-1140"
                        || EncName == "CCSID01140"
                        || EncName == "CCSID-1140"
                        || EncName == "CCSID_1140"
                        || EncName == "CP01140"
                        || EncName == "CP1140"
                        || EncName == "CP-1140"
                        || EncName == "CP_1140")
                    {
                        pos = XmlDecl.IndexOf(EncName);
                        MutateXmlDecl = XmlDecl.Substring(0, pos) + "IBM037" + XmlDecl.Substring(pos + EncName.Length);
                    }
                    else
                    MutateXmlDecl = XmlDecl;
                }
                else
                {
                    // When there is no encoding attribute, one naming IBM037 is inserted before
                    // "standalone", or before the final two characters when there is no
                    // standalone. Example: <?xml version="1.0"?> becomes <?xml version="1.0"
                    // encoding="IBM037" ?>.
                    int i = XmlDecl.IndexOf("standalone");
                    if (i == -1)
                        i = XmlDecl.Length - 2;
                    MutateXmlDecl = XmlDecl.Substring(0, i) + " encoding=\"IBM037\" " + XmlDecl.Substring(i);
                }

                pos = 0;

                // Finds the first 'o', 'n' byte pair in the original input, the same pair
                // GetXmlDecl searches for to end an EBCDIC declaration, and cuts just after it.
                // The rewritten declaration, encoded as UTF-8, replaces everything before the cut,
                // and the remaining original bytes follow unchanged.
                while (arrXmlBytes[pos] != (byte)'o' || arrXmlBytes[pos + 1] != (byte)'n')
                {
                    pos++;
                }
                pos += 2;
                {
                    byte[] OutputStream = new byte[MutateXmlDecl.Length + arrXmlBytes.Length - pos];

                    Encoding.UTF8.GetBytes(MutateXmlDecl, 0, MutateXmlDecl.Length, OutputStream, 0);
                    for (int j = 0; j < arrXmlBytes.Length - pos; j++)
                    {
                        OutputStream[MutateXmlDecl.Length + j] = arrXmlBytes[pos + j];
                    }
                    return OutputStream;
                }
            }
            else
            {


                /* If XMLDecl tag is not provided, we are providing ourself with XMLEncoding = IBM037. */
                byte[] OutputStream = new byte[XMLDeclNEW.Length + arrXmlBytes.Length];
                // Prepending leaves the original bytes intact after the new declaration, so the
                // offset Parse computes from the lengths is 39.
                XMLDeclNEW.CopyTo(OutputStream, 0);
                arrXmlBytes.CopyTo(OutputStream, XMLDeclNEW.Length);
                return OutputStream;
            }
        }

        /// <summary>
        /// Checks a declaration string token by token with a small state machine: "xml", then
        /// version, then optional encoding, then optional standalone, then "?&gt;". On the first
        /// problem it fills NewInfo with a code and the declaration bytes up to the failing token,
        /// and returns true. It returns false when "?&gt;" is reached cleanly. Example: &lt;?xml
        /// version="1.0" encoding="UTF-8"?&gt; passes, while &lt;?xml encoding="x"?&gt; gets 142
        /// because version must come first.
        /// </summary>
        private bool ProcessXmlDecl(string XmlDecl, xd_parse_info NewInfo, Encoding XmlDeclEnc)
        {
            int expectedToken = (int)XmlParse_Consts.XmlDecl_Token.XD_XML;
            string Token = null;
            bool isExcept = false;

            int i = XmlDecl.IndexOf("xml"), j = i;
            // The event name is set before any check; when the method returns false, the caller
            // discards NewInfo.
            NewInfo.xdpi_event = "EXCEPTION";
            while (XmlDecl != null)
            {
                Token = this.MoveToNextToken(XmlDecl, ref i, ref j);
                switch (expectedToken)
                {
                    case (int)XmlParse_Consts.XmlDecl_Token.XD_XML:
                        expectedToken = (int)XmlParse_Consts.XmlDecl_Token.XD_VERSION_INFO;
                        break;
                    case (int)XmlParse_Consts.XmlDecl_Token.XD_VERSION_INFO:
                        {
                            if (Token == "version")
                            {
                                ProcessQuotedValue(XmlDecl, expectedToken, NewInfo, ref i, ref j);
                                expectedToken = (int)XmlParse_Consts.XmlDecl_Token.XD_ENCODING_INFO;
                            }
                            else
                            {
                                // Meeting "?>" where an optional part could come ends the
                                // declaration. In the version state the same jump goes to the end
                                // check, so <?xml ?> is accepted here.
                                if (Token.StartsWith("?"))
                                {
                                    goto case (int)XmlParse_Consts.XmlDecl_Token.XD_END;
                                }
                                NewInfo.xdpi_code = 142;
                            }
                            break;
                        }
                    case (int)XmlParse_Consts.XmlDecl_Token.XD_ENCODING_INFO:
                        {
                            if (Token == "encoding")
                            {
                                ProcessQuotedValue(XmlDecl, expectedToken, NewInfo, ref i, ref j);
                                expectedToken = (int)XmlParse_Consts.XmlDecl_Token.XD_STANDALONE;
                            }
                            else if (Token == "standalone")
                            {
                                // A standalone right after version is accepted, but its value is
                                // checked with expectedToken still in the encoding state. Its
                                // errors therefore use the encoding codes, and the yes/no test is
                                // not applied.
                                ProcessQuotedValue(XmlDecl, expectedToken, NewInfo, ref i, ref j);
                                expectedToken = (int)XmlParse_Consts.XmlDecl_Token.XD_END;
                            }
                            else
                            {
                                if (Token.StartsWith("?"))
                                {
                                    goto case (int)XmlParse_Consts.XmlDecl_Token.XD_END;
                                }
                                NewInfo.xdpi_code = 147;
                            }
                            break;
                        }
                    case (int)XmlParse_Consts.XmlDecl_Token.XD_STANDALONE:
                        {
                            if (Token == "standalone")
                            {
                                ProcessQuotedValue(XmlDecl, expectedToken, NewInfo, ref i, ref j);
                                expectedToken = (int)XmlParse_Consts.XmlDecl_Token.XD_END;
                            }
                            else
                            {
                                if (Token.StartsWith("?"))
                                {
                                    goto case (int)XmlParse_Consts.XmlDecl_Token.XD_END;
                                }
                                NewInfo.xdpi_code = 152;
                            }
                            break;
                        }
                    case (int)XmlParse_Consts.XmlDecl_Token.XD_END:
                        {
                            if (Token != "?>")
                            {
                                NewInfo.xdpi_code = 158;
                            }
                            else
                            {
                                XmlDecl = null;
                            }
                            break;
                        }
                }
                // Any code, whether set here or in ProcessQuotedValue, stops the loop. The payload
                // covers the declaration from its start through j, the start of the last token
                // read, and is taken before XmlDecl is cleared. XD_END clears XmlDecl only while
                // the code is still 0, so this step does not read a cleared string.
                if (NewInfo.xdpi_code != 0)
                {
                    NewInfo.xdpi_opointer = XmlDeclEnc.GetBytes(XmlDecl.ToCharArray(), 0, j + 1);
                    XmlDecl = null;
                    isExcept = true;
                }
            }
            return isExcept;
        }

        /// <summary>
        /// Appends an EXCEPTION record after cur_xdpi. Its code comes from ErrCode (the position of
        /// the reader's resource key in XmlErrString) and from the input characters around the
        /// error. The payload is the input from its start through the byte at the error position.
        /// Several branches end without setting a code and leave 0, and XmlErr_Unrecognize, the
        /// target of the fallbacks, sets 201.
        /// </summary>
        private void ProcessParseError( byte[] arrXmlBytes, XmlException XmlErr, int ErrCode,
                                            ref xd_parse_info cur_xdpi, Encoding XMLEnc, XmlTextReader xml, int ModOffset)
        {
            xd_parse_info ErrInfo = new xd_parse_info();
            ErrInfo.xdpi_event = "EXCEPTION";

            // update what information we have of the exception
            ErrInfo.xdpi_prev = cur_xdpi;
            cur_xdpi.xdpi_next = ErrInfo;
            cur_xdpi = ErrInfo;

            bool EOF = false;
            int len = SetBufPos(arrXmlBytes, XmlErr.LineNumber, XmlErr.LinePosition) + 1 - ModOffset;
            // A position past the end, meaning the reader ran out of input, is clamped to the
            // input length. EOF records this, and several cases use it to choose between two
            // codes.
            if (len > arrXmlBytes.Length)
            {		//if a needed token is missing, parse gets the end of strings.
                len = arrXmlBytes.Length;
                EOF = true;						//argument is in the input
            }
            ErrInfo.xdpi_opointer = new byte[len];
            Array.Copy(arrXmlBytes, 0, ErrInfo.xdpi_opointer, 0, len);

            String inputString = null;
            // Without a detected encoding, the input is decoded as UTF-8.
            if (XMLEnc == null) XMLEnc = Encoding.UTF8;
            // The decoded text is indexed with byte offsets. So the character checks below line up
            // only for single-byte input.
            inputString = XMLEnc.GetString(arrXmlBytes);

            // The cast depends on the array order noted in Parse. The no-match index, equal to the
            // XmlErrString length, lands on whichever enum member has that value, or on default.
            XmlParse_Consts.ParseErrCode parseErrCode = (XmlParse_Consts.ParseErrCode)ErrCode;
            switch (parseErrCode)
            {
                case XmlParse_Consts.ParseErrCode.XmlErr_MultiRoots:
                    {
                        ErrInfo.xdpi_code = 160;
                    }
                    break;

                // Looks back from the error for the nearest '<' or '>', and none gives code 1. A
                // '>' means the error is in content: without an earlier START-OF-ELEMENT the code
                // is 1. Otherwise the scan back stops at the first '&' or ';' it meets, going no
                // further than the character before that '>'; an '&' gives 6 and anything else
                // leaves 0. A '<' sends the error to the tag checks below.
                case XmlParse_Consts.ParseErrCode.XmlErr_InvalidChar:
                    {
                        int pos = len - 1;
                        for (; pos >= 0 && inputString[pos] != '<' && inputString[pos] != '>'; pos--) ;
                        //XmlDecl Encoding will cause error too.
                        if (pos < 0)
                        {
                            ErrInfo.xdpi_code = 1;
                            break;
                        }

                        if (inputString[pos] == '>')
                        {		//Invalid Entity Reference caused.
                            xd_parse_info tmp2 = cur_xdpi;
                            for (; tmp2 != null; tmp2 = tmp2.xdpi_prev)
                            {
                                if (tmp2.xdpi_event == "START-OF-ELEMENT") break;
                            }
                            if (tmp2 == null)
                            {
                                ErrInfo.xdpi_code = 1;
                                break;
                            }
                            int tmppos = len - 1;
                            for (; tmppos >= pos && inputString[tmppos] != ';' && inputString[tmppos] != '&'; tmppos--) ;
                            if (inputString[tmppos] != '&') break;	//via Element other exception occurs.
                            ErrInfo.xdpi_code = 6;
                            break;
                        }
                        else
                        {		//Invalid char in Tagname caused.
                            // The tag text from '<' to the error is split at its first whitespace.
                            // "<?xml" leaves 0, any other "<?" gives 11, "<!--" gives 9 and a
                            // CDATA start gives 201. For other tags, the last part is searched
                            // backward for a quote, ';' or '&'. An '&' gives 17 unless it is the
                            // second-to-last character, which leaves 0; anything else gives 18.
                            String wholeTag = inputString.Substring(pos, len - pos);
                            String[] tagName = wholeTag.Split(null, 2);
                            if (tagName[0].StartsWith("<?"))		//XMLDeclaration or PIs error
                            {
                                if (tagName[0].Equals("<?xml"))
                                {
                                    break;
                                }
                                else
                                {
                                    ErrInfo.xdpi_code = 11;
                                    break;
                                }
                            }
                            else if (tagName[0].StartsWith("<!--"))
                            {		//No step check for duplicate '--'.	
                                ErrInfo.xdpi_code = 9;
                                break;
                            }
                            else if (tagName[0].StartsWith("<![CDATA["))		//Can't have error
                            {
                                goto case XmlParse_Consts.ParseErrCode.XmlErr_Unrecognize;	// it becomes Exception Code 201.
                            }
                            else
                            {		//'actual tag content
                                wholeTag = tagName[tagName.Length - 1];
                                pos = wholeTag.Length - 1;
                                for (; pos >= 0
                                     && wholeTag[pos] != '\''
                                     && wholeTag[pos] != '"'
                                     && wholeTag[pos] != ';'
                                     && wholeTag[pos] != '&'
                                     ; pos--) ;
                                if (pos >= 0 && wholeTag[pos] == '&')
                                {//If the Element content has '&' and '>'
                                    if (pos != wholeTag.Length - 2)
                                    {
                                        ErrInfo.xdpi_code = 17;
                                        break;
                                    }
                                }
                                else
                                {
                                    ErrInfo.xdpi_code = 18;
                                    break;
                                }
                            }
                        }
                        break;
                    }

                case XmlParse_Consts.ParseErrCode.XmlErr_InvalidRootData:
                    {
                        ErrInfo.xdpi_code = 2;
                        break;
                    }

                case XmlParse_Consts.ParseErrCode.XmlErr_DupAttributeName:
                    {
                        ErrInfo.xdpi_code = 3;
                        break;
                    }

                // A '<' at the error position gives 4; anything else falls through to 201.
                case XmlParse_Consts.ParseErrCode.XmlErr_BadAttributeChar:
                    {
                        if (inputString[len - 1] == '<')
                        {
                            ErrInfo.xdpi_code = 4;
                            break;
                        }
                        else goto case XmlParse_Consts.ParseErrCode.XmlErr_Unrecognize;	//Can't have other errors.
                    }

                case XmlParse_Consts.ParseErrCode.XmlErr_TagMismatch:
                    {
                        // If the character at the error cannot start a name (it is not a letter,
                        // ':' or '_'), the code is 133. Otherwise the text from the error onward
                        // is scanned up to the next '<': a '>' on the way gives 5, and none gives
                        // 134.
                        char tmpErrChar = inputString[len - 1];
                        if (!Char.IsLetter(tmpErrChar) && tmpErrChar != ':' && tmpErrChar != '_')
                        {
                            ErrInfo.xdpi_code = 133;
                            break;
                        }
                        else
                        {
                            for (int i = len - 1; i < inputString.Length && inputString[i] != '<'; i++)
                            {
                                if (inputString[i] == '>')
                                {
                                    ErrInfo.xdpi_code = 5;
                                    break;
                                }
                            }
                            if (ErrInfo.xdpi_code == 0)
                            {
                                ErrInfo.xdpi_code = 134;
                                break;
                            }
                        }
                        break;
                    }

                case XmlParse_Consts.ParseErrCode.XmlErr_BadElementData:
                    {
                        // Only "]]>" starting at the error position gives 8; anything else gives
                        // 201. The test reads two characters past the error.
                        if (inputString[len - 1] != ']' || inputString[len] != ']' || inputString[len + 1] != '>')
                        {
                            goto case XmlParse_Consts.ParseErrCode.XmlErr_Unrecognize;	//Can't have other error
                        }
                        else
                        {
                            ErrInfo.xdpi_code = 8;
                            break;
                        }
                    }

                case XmlParse_Consts.ParseErrCode.XmlErr_BadComment:
                    {
                        ErrInfo.xdpi_code = 10;
                        break;
                    }

                case XmlParse_Consts.ParseErrCode.XmlErr_XmlDeclNotFirst:
                    {
                        ErrInfo.xdpi_code = 12;
                        break;
                    }

                case XmlParse_Consts.ParseErrCode.XmlErr_InvalidPIName:
                    {
                        // && binds tighter than ||, so each line tests one letter in either case.
                        // "xml" in any case followed by a space, starting at the error, is handled
                        // like a misplaced declaration and gets 12; anything else gets 201.
                        if (inputString[len - 1] != 'x' && inputString[len - 1] != 'X'
                           || inputString[len] != 'm' && inputString[len] != 'M'
                           || inputString[len + 1] != 'l' && inputString[len + 1] != 'L'
                           || inputString[len + 2] != ' ')
                        {
                            goto case XmlParse_Consts.ParseErrCode.XmlErr_Unrecognize;
                        }
                        else
                        {
                            goto case XmlParse_Consts.ParseErrCode.XmlErr_XmlDeclNotFirst;
                        }
                    }

                case XmlParse_Consts.ParseErrCode.XmlErr_BadDecimalEntity:
                    {
                        // At end of input the code is 120; otherwise it is 13, just as the
                        // hexadecimal case below gives 14.
                        if (EOF)
                        {
                            ErrInfo.xdpi_code = 120;
                            break;
                        }
                        ErrInfo.xdpi_code = 13;
                        break;
                    }

                case XmlParse_Consts.ParseErrCode.XmlErr_BadHexEntity:
                    {
                        if (EOF)
                        {
                            ErrInfo.xdpi_code = 120;
                            break;
                        }
                        ErrInfo.xdpi_code = 14;
                        break;
                    }

                case XmlParse_Consts.ParseErrCode.XmlErr_UnknownEncoding:
                    {
                        // A letter at the error position gives 15; anything else leaves 0.
                        if (Char.IsLetter(inputString[len - 1]))
                        {
                            ErrInfo.xdpi_code = 15;
                            break;
                        }
                        break;//Can't distinguish Exception justly.
                    }

                case XmlParse_Consts.ParseErrCode.XmlErr_UnexpectedToken:
                    {
                        // When the error record directly follows START-OF-DOCUMENT and the text up
                        // to the error starts with "<?xml ", the declaration is re-read by hand.
                        // Each name before '=' is checked in turn, and infoFlag numbers the order
                        // in which names appear: version counts only first, encoding only second,
                        // and standalone second or third. The loop stops at an unknown name, a
                        // missing '=', or an unquoted or unclosed value.
                        if (cur_xdpi.xdpi_prev.xdpi_event == "START-OF-DOCUMENT")
                        {			//XMLDecl errors
                            String TmpString = inputString.Substring(0, len).TrimStart();
                            if (TmpString.StartsWith("<?xml "))
                            {
                                int vFlag = 0;
                                string vInfo = null;
                                int eFlag = 0;
                                string eInfo = null;
                                int sFlag = 0;
                                string sInfo = null;
                                // A null separator splits on whitespace, and the limit of 2 keeps
                                // everything after "<?xml" together.
                                string[] DeclPart = TmpString.Split(null, 2);	//<?xml For Checking Info.
                                if (DeclPart.Length > 1)
                                {
                                    TmpString = DeclPart[1].Trim();	//version="1.0" encoding="" standalone=""?>
                                    int infoFlag = 0;
                                    bool declEnd = false;
                                    while (declEnd == false && TmpString != null)
                                    {
                                        // Each pass splits off the name before the first '='; the
                                        // value after it is handled below.
                                        DeclPart = TmpString.Split(new char[] { '=' }, 2);
                                        TmpString = DeclPart[0].Trim();
                                        switch (TmpString)
                                        {
                                            case "version":
                                                {
                                                    vFlag = ++infoFlag;
                                                    break;
                                                }
                                            case "encoding":
                                                {
                                                    if (vFlag != 1)
                                                    {
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        eFlag = ++infoFlag;
                                                        break;
                                                    }
                                                }
                                            case "standalone":
                                                {
                                                    if (vFlag != 1)
                                                    {
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        sFlag = ++infoFlag;
                                                        break;
                                                    }
                                                }
                                            default:
                                                {
                                                    declEnd = true;
                                                    break;
                                                }
                                        }
                                        if (!declEnd && DeclPart.Length > 1)
                                        {			//Check value of Attribute
                                            TmpString = DeclPart[1].Trim();
                                            DeclPart = TmpString.Split(new char[] { '=' }, 2);	//check missing attribute value
                                            TmpString = DeclPart[0].Trim();
                                            if (TmpString[0] == '\'' || TmpString[0] == '"')
                                            {
                                                TmpString = TmpString.Substring(1);
                                                // A quoted value runs to the next quote of either
                                                // kind and is kept in vInfo. If text follows it, the
                                                // loop continues so that the next pass reads the
                                                // next name.
                                                int valueEndIndex = TmpString.IndexOfAny(new char[] { '\'', '"' });		//It Excepts the value includes "single quote" or "double quote" mark.
                                                if (valueEndIndex >= 0)
                                                {
                                                    vInfo = TmpString.Substring(0, valueEndIndex);
                                                    if (valueEndIndex + 1 < TmpString.Length)
                                                    {
                                                        TmpString = TmpString.Substring(valueEndIndex + 1).Trim();
                                                        continue;
                                                    }
                                                    else
                                                    {
                                                        declEnd = true;
                                                    }
                                                }
                                                else
                                                {
                                                    declEnd = true;
                                                }
                                            }
                                            else
                                            {
                                                declEnd = true;
                                            }
                                        }
                                        else
                                        {
                                            declEnd = true;
                                        }
                                    }
                                    // The results become codes. When a version value was found, a
                                    // VERSION-INFORMATION record is linked in just before the
                                    // EXCEPTION record, and the remaining checks pick 104, 106,
                                    // 101, 108 or 103. Each of these codes is used only at end of
                                    // input; before the end, the case falls back to 201.
                                    xd_parse_info tmpInfo = new xd_parse_info();
                                    if (vFlag == 1)
                                    {
                                        if (vInfo != null)
                                        {
                                            tmpInfo.xdpi_event = "VERSION-INFORMATION";
                                            tmpInfo.xdpi_opointer = XMLEnc.GetBytes(vInfo);
                                            tmpInfo.xdpi_next = ErrInfo;
                                            tmpInfo.xdpi_prev = ErrInfo.xdpi_prev;
                                            tmpInfo.xdpi_prev.xdpi_next = tmpInfo;
                                            ErrInfo.xdpi_prev = tmpInfo;
                                        }
                                        else
                                        {
                                            if (!EOF)
                                            {
                                                goto case XmlParse_Consts.ParseErrCode.XmlErr_Unrecognize; //Can't have other error cause
                                            }
                                            ErrInfo.xdpi_code = 104;
                                            break;
                                        }

                                        if (eFlag == 2)
                                        {
                                            if (eInfo != null)
                                            {
                                                tmpInfo.xdpi_event = "ENCODING-DECLARATION";
                                                tmpInfo.xdpi_opointer = XMLEnc.GetBytes(eInfo);
                                                tmpInfo.xdpi_next = ErrInfo;
                                                tmpInfo.xdpi_prev = ErrInfo.xdpi_prev;
                                                tmpInfo.xdpi_prev.xdpi_next = tmpInfo;
                                                ErrInfo.xdpi_prev = tmpInfo;
                                            }
                                            else
                                            {
                                                if (!EOF)
                                                {
                                                    goto case XmlParse_Consts.ParseErrCode.XmlErr_Unrecognize; //Can't have other error cause
                                                }
                                                ErrInfo.xdpi_code = 106;
                                                break;
                                            }
                                        }

                                        if (sFlag == 2 || sFlag == 3)
                                        {
                                            if (sInfo != null)
                                            {
                                                tmpInfo.xdpi_event = "STANDALONE-DECLARATION";
                                                tmpInfo.xdpi_opointer = XMLEnc.GetBytes(sInfo);
                                                tmpInfo.xdpi_next = ErrInfo;
                                                tmpInfo.xdpi_prev = ErrInfo.xdpi_prev;
                                                tmpInfo.xdpi_prev.xdpi_next = tmpInfo;
                                                ErrInfo.xdpi_prev = tmpInfo;
                                                if (!EOF)
                                                {
                                                    goto case XmlParse_Consts.ParseErrCode.XmlErr_Unrecognize; //Can't have other error cause
                                                }
                                                ErrInfo.xdpi_code = 101;
                                                break;
                                            }
                                            else
                                            {
                                                if (!EOF)
                                                {
                                                    goto case XmlParse_Consts.ParseErrCode.XmlErr_Unrecognize; //Can't have other error cause
                                                }
                                                ErrInfo.xdpi_code = 108;
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            if (!EOF)
                                            {
                                                goto case XmlParse_Consts.ParseErrCode.XmlErr_Unrecognize; //Can't have other error cause
                                            }
                                            ErrInfo.xdpi_code = 101;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        if (!EOF)
                                        {
                                            goto case XmlParse_Consts.ParseErrCode.XmlErr_Unrecognize; //Can't have other error cause
                                        }
                                        ErrInfo.xdpi_code = 103;
                                        break;
                                    }
                                }
                                else
                                {
                                    if (!EOF)
                                    {
                                        goto case XmlParse_Consts.ParseErrCode.XmlErr_Unrecognize; //Can't have other error cause
                                    }
                                    ErrInfo.xdpi_code = 103;
                                    break;
                                }
                            }
                        }
                        // Outside the declaration case, the exception's message argument picks the
                        // code. "EQUALS" gives 109 at end of input or 127 otherwise, and "QUOTE"
                        // gives 110 or 128. "TAGEND" depends on a '/' at the error, "NAME" on open
                        // elements, and "EndElement" on whether a '<' follows. "[" gives 119 at
                        // end of input, "SEMICOLON" gives 120, and anything else gives 201.
                        if (GetXmlErrorMessage(XmlErr) == "EQUALS")
                        {
                            if (EOF)
                            {
                                ErrInfo.xdpi_code = 109;
                                break;
                            }

                            ErrInfo.xdpi_code = 127;
                            break;
                        }
                        else if (GetXmlErrorMessage(XmlErr) == "QUOTE")
                        {
                            if (EOF)
                            {
                                ErrInfo.xdpi_code = 110;
                                break;
                            }
                            ErrInfo.xdpi_code = 128;
                            break;
                        }
                        else if (GetXmlErrorMessage(XmlErr) == "TAGEND")
                        {
                            // A '/' at the error gives 112 at end of input and 201 before it. Any
                            // other character gives 134 at end of input and 132 before it.
                            if (inputString[len - 1] == '/')
                            {
                                if (!EOF)
                                {
                                    goto case XmlParse_Consts.ParseErrCode.XmlErr_Unrecognize; //Can't have other error cause
                                }
                                ErrInfo.xdpi_code = 112;
                                break;
                            }
                            else
                            {
                                if (EOF)
                                {
                                    ErrInfo.xdpi_code = 134;
                                    break;
                                }
                                ErrInfo.xdpi_code = 132;
                                break;
                            }
                        }
                        else if (GetXmlErrorMessage(XmlErr) == "NAME")
                        {
                            // Before end of input the code is 201. At end of input it is 114 if
                            // any START-OF-ELEMENT record precedes the error, and 113 if none
                            // does.
                            if (!EOF)
                            {
                                goto case XmlParse_Consts.ParseErrCode.XmlErr_Unrecognize; //Can't have other error cause
                            }
                            xd_parse_info OpenElement = cur_xdpi;
                            for (; OpenElement != null; OpenElement = OpenElement.xdpi_prev)
                            {
                                if (OpenElement.xdpi_event == "START-OF-ELEMENT")
                                    break;
                            }
                            if (OpenElement == null)
                            {
                                ErrInfo.xdpi_code = 113;
                                break;
                            }
                            ErrInfo.xdpi_code = 114;
                            break;
                        }
                        else if (GetXmlErrorMessage(XmlErr) == "EndElement")
                        {
                            // Scans forward from the error for a '<'. Reaching the end of the text
                            // without one gives 115; finding one gives 201.
                            int pos = len - 1;
                            for (; pos < inputString.Length && inputString[pos] != '<'; pos++) ;
                            if (pos != inputString.Length)
                            {
                                goto case XmlParse_Consts.ParseErrCode.XmlErr_Unrecognize; //Can't have other error cause
                            }
                            ErrInfo.xdpi_code = 115;
                            break;
                        }
                        else if (GetXmlErrorMessage(XmlErr) == "[")
                        {
                            if (!EOF)
                            {
                                goto case XmlParse_Consts.ParseErrCode.XmlErr_Unrecognize; //Can't have other error cause
                            }
                            ErrInfo.xdpi_code = 119;
                            break;
                        }
                        else if (GetXmlErrorMessage(XmlErr) == "SEMICOLON")
                        {
                            ErrInfo.xdpi_code = 120;
                            break;
                        }
                        else goto case XmlParse_Consts.ParseErrCode.XmlErr_Unrecognize;
                    }

                case XmlParse_Consts.ParseErrCode.XmlErr_UnclosedQuote:
                    {
                        // Applies only at end of input, where the code is 110. It becomes 111 when
                        // scanning back from the error toward the nearest quote meets an '&'
                        // before any ';'.
                        if (!EOF)
                        {
                            goto case XmlParse_Consts.ParseErrCode.XmlErr_Unrecognize; //Can't have other error cause
                        }
                        ErrInfo.xdpi_code = 110;

                        int tmpPos = len - 1;
                        while (tmpPos > 0
                              && inputString[tmpPos] != '\''
                              && inputString[tmpPos] != '"'
                              )
                        {
                            if (inputString[tmpPos] == '&')
                            {
                                ErrInfo.xdpi_code = 111;
                                break;
                            }
                            if (inputString[tmpPos] == ';')
                            {
                                break;
                            }
                            tmpPos--;
                        }
                        break;
                    }
                case XmlParse_Consts.ParseErrCode.XmlErr_UnexpectedEOF:
                    {
                        // A '<' at the error gives 114 when any START-OF-ELEMENT precedes it, and
                        // 113 otherwise. Otherwise the nearest earlier '<' decides. If '?' follows
                        // it, the code is 116. If '!' follows, the code is 117 when the '!' is the
                        // last character read, 118 for "<!-", 119 for "<![" and 0 for anything
                        // else. Any other tag gives 140 when the message argument is "PI" and 201
                        // otherwise.
                        xd_parse_info OpenElement;
                        if (inputString[len - 1] == '<')
                        {
                            OpenElement = cur_xdpi;
                            for (; OpenElement != null; OpenElement = OpenElement.xdpi_prev)
                            {
                                if (OpenElement.xdpi_event == "START-OF-ELEMENT")
                                    break;
                            }
                            if (OpenElement == null)
                            {
                                ErrInfo.xdpi_code = 113;
                                break;
                            }
                            ErrInfo.xdpi_code = 114;
                            break;
                        }
                        int pos = len - 1;
                        for (; pos > 0 && inputString[pos] != '<'; pos--) ;
                        if (inputString[pos + 1] == '?')
                        {
                            ErrInfo.xdpi_code = 116;
                            break;
                        }
                        else if (inputString[pos + 1] == '!')
                        {
                            if (pos + 1 == len - 1)
                            {		//Element section begins with "<" & "!".
                                ErrInfo.xdpi_code = 117;
                                break;
                            }
                            else if (inputString[pos + 2] == '-')
                            {
                                ErrInfo.xdpi_code = 118;
                                break;
                            }
                            else if (inputString[pos + 2] == '[')
                            {
                                ErrInfo.xdpi_code = 119;
                                break;
                            }
                        }
                        else
                        {
                            if (GetXmlErrorMessage(XmlErr) == "PI")
                            {
                                ErrInfo.xdpi_code = 140;
                                break;
                            }
                            else
                            {
                                goto case XmlParse_Consts.ParseErrCode.XmlErr_Unrecognize;  //Can't have other error cause
                            }
                        }
                        break;
                    }
                case XmlParse_Consts.ParseErrCode.XmlErr_BadDTDLocation:
                    {
                        // A "<!DOCTYPE" starting at the error position gives 159 when the first
                        // START-OF-ELEMENT's name begins with the bytes of the most recent
                        // END-OF-ELEMENT's name. It gives 123 otherwise, including when no
                        // END-OF-ELEMENT exists. Any other text at the error gives 122.
                        int pos = len - 1;
                        if (pos + 8 <= (inputString.Length - 1) && inputString.Substring(pos, 9) == "<!DOCTYPE")
                        {
                            xd_parse_info EndofElement = cur_xdpi;
                            for (; EndofElement.xdpi_event != "END-OF-ELEMENT" && EndofElement.xdpi_event != "START-OF-DOCUMENT"; EndofElement = EndofElement.xdpi_prev) ;

                            xd_parse_info Element = cur_xdpi;
                            if (EndofElement.xdpi_event == "END-OF-ELEMENT")
                            {
                                for (; Element.xdpi_event != "START-OF-DOCUMENT"; Element = Element.xdpi_prev) ;
                                for (; Element.xdpi_event != "START-OF-ELEMENT"; Element = Element.xdpi_next) ;
                                if (ByteArrayCompare(EndofElement.xdpi_opointer, Element.xdpi_opointer, 0, 0, (uint)EndofElement.xdpi_opointer.Length))
                                {
                                    ErrInfo.xdpi_code = 159;
                                    break;
                                }
                            }
                            ErrInfo.xdpi_code = 123;
                            break;
                        }
                        else
                        {
                            ErrInfo.xdpi_code = 122;
                            break;
                        }
                    }

                case XmlParse_Consts.ParseErrCode.XmlErr_NumEntityOverflow:
                    {
                        // The character before the error separates a hexadecimal reference ('x',
                        // code 14) from a decimal one (13).
                        if (inputString[len - 2] == 'x')
                        {
                            ErrInfo.xdpi_code = 14;
                        }
                        else
                        {
                            ErrInfo.xdpi_code = 13;
                        }
                        break;
                    }

                case XmlParse_Consts.ParseErrCode.XmlErr_BadStartNameChar:
                    {
                        // The character before the error decides. A '<' gives 135 when any
                        // START-OF-ELEMENT precedes the error, and 124 otherwise. A '?' gives 138.
                        // Otherwise the reader's AttributeCount separates a node with no
                        // attributes (125) from one that has some (130).
                        if (inputString[len - 2] == '<')
                        {		//End-tag name error, invalid valie probably.
                            xd_parse_info OpenElement = cur_xdpi;
                            for (; OpenElement != null; OpenElement = OpenElement.xdpi_prev)
                            {
                                if (OpenElement.xdpi_event == "START-OF-ELEMENT")
                                    break;
                            }
                            if (OpenElement == null)
                            {
                                ErrInfo.xdpi_code = 124;
                                break;
                            }
                            ErrInfo.xdpi_code = 135;
                            break;
                        }
                        else if (inputString[len - 2] == '?')
                        {
                            ErrInfo.xdpi_code = 138;
                            break;
                        }
                        else if (xml.AttributeCount == 0)
                        {
                            //Notation name like "--> or <!DOCTYPE or <[CDATA..  is invalid
                            ErrInfo.xdpi_code = 125;
                            break;
                        }
                        else
                        {	//PITarget char or beginning of attr name is invalid
                            ErrInfo.xdpi_code = 130;
                            break;
                        }
                    }

                case XmlParse_Consts.ParseErrCode.XmlErr_BadNameChar:
                    {
                        // If the error character is '<', isElement is set and the scan starts one
                        // character earlier. Scanning back to the previous '<', a space, tab or
                        // line feed gives 127 when isElement is set or the error character is a
                        // quote, and 131 otherwise. With no whitespace, a '?' after that '<' gives
                        // 140 when isElement is set and 139 otherwise, and any other tag gives
                        // 126.
                        bool isElement = false;
                        int pos = len - 1;
                        if (inputString[pos] == '<')
                        {
                            isElement = true;
                            pos--;
                        }
                        for (; pos >= 0 && inputString[pos] != '<'; pos--)
                        {
                            if (inputString[pos] == ' ' || inputString[pos] == '\t' || inputString[pos] == '\n')
                            {
                                if (isElement || inputString[len - 1] == '\'' || inputString[len - 1] == '"')
                                {
                                    ErrInfo.xdpi_code = 127;
                                    break;
                                }
                                ErrInfo.xdpi_code = 131;
                                break;
                            }
                        }
                        if (ErrInfo.xdpi_code == 0)
                        {
                            if (inputString[pos + 1] == '?')
                            {
                                if (isElement)
                                {
                                    ErrInfo.xdpi_code = 140;
                                    break;
                                }
                                else
                                {
                                    ErrInfo.xdpi_code = 139;
                                    break;
                                }
                            }
                            ErrInfo.xdpi_code = 126;
                            break;
                        }
                        break;
                    }

                case XmlParse_Consts.ParseErrCode.XmlErr_ErrorParsingEntityName:
                    {
                        ErrInfo.xdpi_code = 17;
                        break;
                    }

                // Target of every fallback above; it sets code 201.
                case XmlParse_Consts.ParseErrCode.XmlErr_Unrecognize:
                    {
                        ErrInfo.xdpi_code = 201;
                        break;
                    }

                // Any value without a case leaves the code at 0.
                default:
                    break;
            }
            return;
        }


    }
}
