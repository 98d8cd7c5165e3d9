/*
 * Drives a .NET XmlReader over a document that may arrive in several pieces, and turns each node
 * it reads into one or more XmlParseResult events. Each event is passed through
 * XmlParseUtils.RaiseEvent to the event handler. The static Parse overloads build the reader
 * settings, optionally with a schema set, then construct an instance and call Run. Run pulls
 * events lazily from the IterateEvents iterator and stops when raising an event returns false.
 * When SplitStringReader runs out of text it calls HandleEndOfInput, which asks for the next piece
 * and advances the line base used to place exception positions inside the current piece.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace QuabeVex.COBOL.XmlParse
{
/*
 * This class parses XML using the .NET XmlReader class  
 */

internal class DotNetXmlParse : IDisposable 
{
/// <summary>
/// Reads from _textReader; because CloseInput is set, disposing it also closes that input.
/// </summary>
private XmlReader _xmlReader;
private SplitStringReader _textReader;
private int _baseLineNumber;
/// <summary>
/// Text of the piece being read now; set to null once no further piece is supplied.
/// </summary>
private string _document;
/// <summary>
/// Set when the start-of-document event has been produced, either by IterateEvents or by Run when
/// an exception comes before any node.
/// </summary>
private bool _documentStarted;
/// <summary>
/// Until a start-of-element is seen, HandleEndOfInput keeps asking for more text even at depth 0.
/// </summary>
private bool _hadFirstElement;
private XmlParseResultDelegate _eventHandler;
private XmlParseSettings _parseSettings;
/// <summary>
/// Parses without schema validation, starting from default reader settings.
/// </summary>
static public bool Parse(string initialDocument, XmlParseResultDelegate eventHandler, XmlParseSettings parseSettings)  
{
    return Parse(initialDocument, eventHandler, parseSettings, new XmlReaderSettings());
}

/// <summary>
/// Validates against one schema chosen by schemaSource (see GetSchemas). If the schema cannot be
/// loaded, a single exception event with empty text is raised and its result is returned without
/// parsing.
/// </summary>
static public bool Parse(string initialDocument, XmlParseResultDelegate eventHandler, XmlParseSettings parseSettings,
    string schemaString, int schemaSource)
{
    bool retVal;
    XmlReaderSettings settings;
    
    settings = new XmlReaderSettings();
    settings.ValidationType = ValidationType.Schema;
    try {
        settings.Schemas = GetSchemas(schemaString, schemaSource);
    }    
    catch (Exception) {
        XmlParseResult xmlResult;
        xmlResult = XmlParseResult.GetExceptionResult("");
        retVal = XmlParseUtils.RaiseEvent(eventHandler, xmlResult);
        return retVal;
    }
    retVal = Parse(initialDocument, eventHandler, parseSettings, settings);
    
    return retVal;
}

/// <summary>
/// Keeps whitespace nodes so they can be reported, parses DTDs, and routes external resolution
/// through EmptyXmlResolver. The using block disposes the instance and its readers even if Run
/// throws.
/// </summary>
static private bool Parse(string initialDocument, XmlParseResultDelegate eventHandler, XmlParseSettings parseSettings,
    XmlReaderSettings settings) 
{
    bool retVal;
    
    settings.IgnoreWhitespace = false;
    settings.DtdProcessing = DtdProcessing.Parse;
    settings.XmlResolver = new EmptyXmlResolver();
    using (DotNetXmlParse xmlParse = new DotNetXmlParse(initialDocument, eventHandler, parseSettings, settings)) {
        retVal = xmlParse.Run();
    }
    return retVal;
}

/// <summary>
/// Source 0 treats the trimmed string as the schema text itself, 1 as a file path, and 2 as the
/// name of an environment variable holding the file path.
/// </summary>
static private XmlSchemaSet GetSchemas(string schemaString, int schemaSource)
{
    XmlSchemaSet schemaSet;
    TextReader textReader = null;
    string stripped;
    
    schemaSet = new XmlSchemaSet();
    stripped = schemaString.Trim();
    switch (schemaSource) {
        case 0:
            textReader = new StringReader(stripped);
            break;
            
        case 1:
            textReader = new StreamReader(File.OpenRead(stripped));
            break;
        
        case 2:
            String path = Environment.GetEnvironmentVariable(stripped);
            textReader = new StreamReader(File.OpenRead(path));
            break;
    }
    // Disposing the reader also releases the file stream opened for sources 1 and 2.
    using (textReader) {
        schemaSet.Add(XmlSchema.Read(textReader, null)); 
    }
    return schemaSet;
}

 public DotNetXmlParse(string initialDocument, XmlParseResultDelegate eventHandler,
     XmlParseSettings parseSettings, XmlReaderSettings settings)      
{
    _baseLineNumber = 0;
    // This changes the caller's settings object, so disposing _xmlReader closes the
    // SplitStringReader as well.
    settings.CloseInput = true;
    _document = initialDocument;
    _eventHandler = eventHandler;
    _parseSettings = parseSettings;
    // SplitStringReader calls HandleEndOfInput whenever it needs the next piece of text.
    _textReader = new SplitStringReader(initialDocument, HandleEndOfInput);
    _xmlReader = XmlReader.Create(_textReader, settings);
}    
/// <summary>
/// Adds the finished piece's line count to the base. It then requests more text only while the
/// reader is inside an element or no element has started yet; otherwise it returns null, which ends
/// input. The returned text becomes _document, so later exception positions refer to it.
/// </summary>
private string HandleEndOfInput()
{
    string retVal;
    if (_document != null) {
       _baseLineNumber = _baseLineNumber + XmlParseUtils.CountLines(_document);
    }
    retVal = null;
    if ((_xmlReader.Depth != 0) || (!_hadFirstElement)) {
        retVal = XmlParseUtils.HandleEndOfInput(_eventHandler, true);
    }
    _document = retVal;
    return retVal;
}
private bool RaiseEvent(XmlParseResult xmlResult)
{
    bool retVal;
    retVal = XmlParseUtils.RaiseEvent(_eventHandler, xmlResult);
    return retVal;
}

/// <summary>
/// For an XmlException, the current piece is cut at the reported line and column so the event text
/// ends where the error occurred; other exceptions report the whole piece.
/// </summary>
private XmlParseResult GetExceptionResult(Exception exc)
{
    XmlParseResult retVal;
    string documentText = _document;
    if (exc is XmlException && documentText != null) {
        XmlException xByX = (XmlException)exc;
        // Converts the reader's cumulative line number into a line within _document.
        int line = xByX.LineNumber - _baseLineNumber;
        documentText = XmlParseUtils.GetStringToPosition(documentText, line, xByX.LinePosition);
        if (documentText.Length > 0) {
           int docLength = _document.Length;
           int i = documentText.Length - 1;
           char c = documentText[i];
           // Extends the cut past letters and digits through a closing ';' so a whole reference is
           // kept. Example: "a&amp;b" cut as "a&" scans 'a', 'm', 'p', reaches ';' at index 5 and
           // becomes "a&amp;". A non-alphanumeric character such as '#' stops the scan at once.
           if (c == '&') {
               // will be a character code or a spurious &. Find terminating ';' if exists
               while (true) {
                  i++;
                  if (i >= docLength) {
                      break;
                  }
                  c = _document[i];
                  if (c == ';') {
                     i++;
                     break;
                  }
                  if (!Char.IsLetterOrDigit(c)) {
                      break;
                  }
               }
               // Applied only when the scan stopped inside the piece; if it ran to the end, the
               // earlier cut text is kept.
               if (i < docLength && i >= documentText.Length) {
                   documentText = _document.Substring(0, i);
               }
           }
        }
    }
    retVal = XmlParseResult.GetExceptionResult(documentText);
    return retVal;
}

/// <summary>
/// Pumps events to the callback until the reader finishes or an exception event is not ignored,
/// which stops parsing; returns false when it stopped that way.
/// </summary>
private bool Run() 
{
    bool go = false;
    IEnumerator<XmlParseResult> enumerator = null;
    // The enumerator is advanced by hand so that an exception thrown during one MoveNext can be
    // caught and reported on its own.
    enumerator = IterateEvents().GetEnumerator();
    while (true) {
        try {
            if (!enumerator.MoveNext()) {
                break;
            }
        }
        catch (PrematureEndException) {
            break;
        }
        catch (Exception ex) {
            // An error before any node still produces a start-of-document event first, so the
            // handler sees the start before the exception.
            if (!_documentStarted) {
                _documentStarted = true;
                go = RaiseEvent(XmlParseUtils.EventForStartDocument(_parseSettings, _document));
                if (!go) {
                   break;
                } 
            }

            XmlParseResult exceptionResult = GetExceptionResult(ex);
            go = RaiseEvent(exceptionResult);
            if (!go) {
               break;
            }
            // After an ignored reader exception the loop keeps calling MoveNext.
            continue;
        }
        XmlParseResult xmlResult = enumerator.Current;
        go = RaiseEvent(xmlResult);
        if (!go) {
           break;
        } 
    }
    return go;
}

/// <summary>
/// A node can yield several events, such as split text, attributes, or a processing instruction's
/// target and data. The same result object is sometimes changed after being yielded, so a consumer
/// that keeps a reference will see it change.
/// </summary>
private IEnumerable<XmlParseResult> IterateEvents()
{
    XmlParseResult xmlResult;
    _hadFirstElement = false;
    while (true) {
        xmlResult = new XmlParseResult();
        // Emits END-OF-DOCUMENT only when the reader ends at depth 0 without an error, then
        // finishes the iterator.
        if (!_xmlReader.Read() || _xmlReader.ReadState == ReadState.EndOfFile) {
            if (_xmlReader.Depth == 0 && _xmlReader.ReadState != ReadState.Error) {
                xmlResult.EventString = "END-OF-DOCUMENT";
                xmlResult.Event = XmlEvent.EndDocument;
                yield return xmlResult;
            }
            yield break;
        }        
        // Captured before the switch because the XmlDeclaration case consumes its attributes and
        // zeroes the count, so they are not reported again as ordinary attributes below.
        int attributeCount = 0;
        if (_xmlReader.HasAttributes) {
            attributeCount = _xmlReader.AttributeCount;
        }    
        XmlNodeType nodeType = _xmlReader.NodeType;
        if (!_documentStarted) {
            _documentStarted = true;
            xmlResult = XmlParseUtils.EventForStartDocument(_parseSettings, _document);
            yield return xmlResult;
        }
        // Event None means nothing is emitted by the common yield after the switch; the cases that
        // yield their own events reset it to None.
        xmlResult.Event = XmlEvent.None;
        switch (nodeType) {
            case XmlNodeType.Attribute:
            {
               foreach(var result in XmlParseUtils.EventsForAttribute(_parseSettings, _xmlReader.LocalName,
                     _xmlReader.NamespaceURI, _xmlReader.Prefix, _xmlReader.Value)) {
                  xmlResult = result;
                  yield return xmlResult;
               }
               xmlResult.Event = XmlEvent.None;
               break;
            }
            case XmlNodeType.CDATA:
            {
               foreach(var result in XmlParseUtils.EventsForCData(_parseSettings, _xmlReader.Value)) {
                  xmlResult = result;
                  yield return xmlResult;
               }
               xmlResult.Event = XmlEvent.None;
               break;
            }
            case XmlNodeType.Text:
            {
               foreach(var result in XmlParseUtils.EventsForText(_parseSettings, _xmlReader.Value)) {
                  xmlResult = result;
                  yield return xmlResult;
               }
               xmlResult.Event = XmlEvent.None;
               break;
            }
            case XmlNodeType.Whitespace:
               xmlResult = XmlParseUtils.EventForWhitespace(_xmlReader.Depth, _xmlReader.Value);
               break;
            case XmlNodeType.Comment:
               xmlResult.Event = XmlEvent.Comment;
               xmlResult.EventString = "COMMENT";
               xmlResult.Text = _xmlReader.Value;
               break;
            case XmlNodeType.DocumentType:
               xmlResult.Event = XmlEvent.DocumentTypeDeclaration;
               xmlResult.EventString = "DOCUMENT-TYPE-DECLARATION";
               xmlResult.Text = _xmlReader.LocalName;
               break;     
           case XmlNodeType.Document: 
               break;
            case XmlNodeType.Element:
               xmlResult.Event = XmlEvent.Element;
               xmlResult.EventString = "START-OF-ELEMENT";
               xmlResult.Text = _xmlReader.LocalName;
               xmlResult.Namespace = _xmlReader.NamespaceURI;
               xmlResult.NamespacePrefix = _xmlReader.Prefix;
               // Lets HandleEndOfInput end input once depth returns to 0.
               _hadFirstElement = true;
               break;
            case XmlNodeType.EndElement:
               SetEndOfElement(xmlResult);
               break;
            case XmlNodeType.ProcessingInstruction:
               xmlResult.Event = XmlEvent.ProcessingInstructionTarget;
               xmlResult.EventString = "PROCESSING-INSTRUCTION-TARGET";
               xmlResult.Text = _xmlReader.LocalName;
               // The target is yielded first; the same object is then reused for the data, which
               // the common yield after the switch emits.
               yield return xmlResult;
               xmlResult.Event = XmlEvent.ProcessingInstructionValue;
               xmlResult.EventString = "PROCESSING-INSTRUCTION-DATA";
               xmlResult.Text = _xmlReader.Value;
               break;
            case XmlNodeType.XmlDeclaration:
            {
               // Version, encoding and standalone are each yielded as a separate event in
               // attribute order; any other pseudo-attribute is skipped.
               if (_xmlReader.HasAttributes) {
                  for (int i = 0; i < attributeCount; i++) {
                     _xmlReader.MoveToAttribute(i);
                     string attributeName = _xmlReader.LocalName;
                     if (attributeName == "version") {
                        xmlResult.Event = XmlEvent.VersionInformation;
                        xmlResult.EventString = "VERSION-INFORMATION";
                        xmlResult.Text = _xmlReader.Value;
                     }
                     else if (attributeName == "encoding") {
                        xmlResult.Event = XmlEvent.EncodingDeclaration;
                        xmlResult.EventString = "ENCODING-DECLARATION";
                        xmlResult.Text = _xmlReader.Value;
                     }
                     else if (attributeName == "standalone") {
                        xmlResult.Event = XmlEvent.StandaloneDeclaration;
                        xmlResult.EventString = "STANDALONE-DECLARATION";
                        xmlResult.Text = _xmlReader.Value;
                     }
                     else {
                        continue;
                     }
                     yield return xmlResult;
                  }
                  _xmlReader.MoveToElement();
                  attributeCount = 0;
                  xmlResult.Event = XmlEvent.None;
               }
               break;
            }
            case XmlNodeType.SignificantWhitespace:
               // Skips the node entirely, including the attribute and empty-element handling
               // below.
               continue;
        }
        if (xmlResult.Event != XmlEvent.None) {
            yield return xmlResult;
        }            
        // Attributes are emitted after the element's start event. A prefix of "xmlns" makes a
        // namespace declaration whose prefix is the local name, so xmlns:p="ns" gives prefix p and
        // namespace ns; an unprefixed xmlns attribute goes through EventsForAttribute.
        if (attributeCount != 0) {
            for (int i = 0; i < attributeCount; i++) {
               _xmlReader.MoveToAttribute(i);
               if ("xmlns" == _xmlReader.Prefix) {
                  xmlResult.Text = "";
                  xmlResult.Event = XmlEvent.Namespace;
                  xmlResult.EventString = "NAMESPACE-DECLARATION";
                  xmlResult.Namespace = _xmlReader.Value;
                  xmlResult.NamespacePrefix = _xmlReader.LocalName;
                  yield return xmlResult;
               } else {
                   foreach(var result in XmlParseUtils.EventsForAttribute(_parseSettings, _xmlReader.LocalName,
                        _xmlReader.NamespaceURI, _xmlReader.Prefix, _xmlReader.Value)) {
                       xmlResult = result;
                       yield return xmlResult;
                   }
               }
            }
            // Returns to the element so that IsEmptyElement below tests the element and not an
            // attribute.
            _xmlReader.MoveToElement();
            
        }
        // The reader gives no EndElement node for a self-closing element such as <a/>, so an
        // END-OF-ELEMENT event is synthesised here, overwriting whichever result object is
        // current.
        if (_xmlReader.IsEmptyElement) {
            SetEndOfElement(xmlResult);
            yield return xmlResult;
        }
    }
}
/// <summary>
/// Used both for real EndElement nodes and for self-closing elements, taking the name and namespace
/// from the current reader node.
/// </summary>
private void SetEndOfElement(XmlParseResult xmlResult)
{
    xmlResult.Event = XmlEvent.EndElement;
    xmlResult.EventString = "END-OF-ELEMENT";
    xmlResult.Text = _xmlReader.LocalName;
    xmlResult.Namespace = _xmlReader.NamespaceURI;
    xmlResult.NamespacePrefix = _xmlReader.Prefix;
}
    
/// <summary>
/// Disposes the reader before the text reader and nulls both fields, so repeated calls do nothing.
/// </summary>
public virtual void Dispose()
{
    if (_xmlReader != null) {
        _xmlReader.Dispose();
        _xmlReader = null;
    }
    if (_textReader != null) {
        _textReader.Dispose();
        _textReader = null;
    }
}

}

}
