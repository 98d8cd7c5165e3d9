using System.IO;

namespace QuabeVex.COBOL.XmlParse
{
/*
 * This class extends TextReader. It is basically
 * a wrapper for StringReader but it takes a
 * delegate that supplies it with more text when
 * it has read all the text it currently has. 
 */
public class SplitStringReader : TextReader
{
/// <summary>
/// Replaced with each new piece of text; set to null by Dispose.
/// </summary>
private StringReader _stringReader;
private bool _needMore;
private GetNextTextDelegate _getNext;

public SplitStringReader(string initialText, GetNextTextDelegate getNext)  
{
    SetText(initialText);
    _getNext = getNext;
}

private void SetText(string str)
{
    if (str == null) {
        str = "";
    }
    _stringReader = new StringReader(str);
    _needMore = false;
}
    
public override void Close()
{
    Dispose(true);
}
protected override void Dispose(bool disposing)
{
    _stringReader = null;
    _getNext = null;
    base.Dispose(disposing);
}
public override int Peek()
{
    return _stringReader.Peek();
}
public override string ReadLine()
{
    return _stringReader.ReadLine();
}
public override string ReadToEnd()
{
    return _stringReader.ReadToEnd();
}
public override int Read()
{
    return _stringReader.Read();
}
/// <summary>
/// The XmlReader reads through this overload. Once a piece is used up, the next call fetches more
/// text; a null piece returns 0, which means end of input.
/// </summary>
public override int Read(char[] buffer, int offset, int len)
{
    int retVal;
    do {
    if (_needMore) {
        string str = _getNext();
        if (str != null) {
            SetText(str);
        } else {    
            return 0;
        }
    }
    retVal = _stringReader.Read(buffer, offset, len);
    // Flags exhaustion now, so more text is fetched only after this data
    // has been consumed.
    if (Peek() == -1) {
        _needMore = true;
    }
    } while (retVal == 0 && len > 0);
    return retVal;
}
};
}
