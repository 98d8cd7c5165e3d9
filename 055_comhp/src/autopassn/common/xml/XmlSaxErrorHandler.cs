/*
 * Receives XmlException reports at three levels: warning, error and fatal error.
 */
using System.Xml;
namespace com.hp.autopassn.common.xml
{
    public interface XmlSaxErrorHandler
    {
        void error(XmlException exception);
        void fatalError(XmlException exception);
        void warning(XmlException exception);
    }
}
