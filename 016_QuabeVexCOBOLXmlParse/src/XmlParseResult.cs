/*
 * Holds a single parse event: its kind and matching name string, text, namespace, prefix and a
 * numeric code. A new instance has code 0 and empty text and namespace fields, but the event
 * string is null until set. GetExceptionResult builds the EXCEPTION form with a fixed nonzero code
 * and the given text.
 */
using System;

namespace QuabeVex.COBOL.XmlParse
{
public class XmlParseResult 
{
    private int _error;
    private XmlEvent _event;
    private string _eventString, _text, _namespace, _namespacePrefix;
    
    /// <summary>
    /// The text is stored as given, so a null argument leaves Text null instead of the empty
    /// default.
    /// </summary>
    public static XmlParseResult GetExceptionResult(string documentText)
    {
        XmlParseResult xmlResult = new XmlParseResult();
        xmlResult._eventString = "EXCEPTION";
        xmlResult._event = XmlEvent.Exception;
        xmlResult._error = 1572864;
        xmlResult._text = documentText;
        return xmlResult;
    }
    
    public int Code 
    {
        get { return _error; }
        set { _error = value; } 
    }

    public XmlEvent Event
    {
        get { return _event; }
        set { _event = value; }
    }

    public string EventString 
    {
        get { return _eventString; }
        set { _eventString = value; }
    }

    public string Text 
    {
        get { return _text; }
        set { _text = value; }
    }

    public string Namespace 
    {
        get { return _namespace; }
        set { _namespace = value; }
    }

    public string NamespacePrefix 
    {
        get { return _namespacePrefix; }
        set { _namespacePrefix = value; }
    }

      
    /// <summary>
    /// The event keeps XmlEvent's default value and the event string stays null until a caller sets
    /// them.
    /// </summary>
    public XmlParseResult() {
        _error = 0;
        _text = "";
        _namespace = "";
        _namespacePrefix = "";
    }
   
};
}
