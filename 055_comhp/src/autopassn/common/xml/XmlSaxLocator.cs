/*
 * Reports the current line, column, public id and system id during a parse.
 */
namespace com.hp.autopassn.common.xml
{
    public interface XmlSaxLocator
    {
        int getColumnNumber();
        int getLineNumber();
        string getPublicId();
        string getSystemId();
    }
}
