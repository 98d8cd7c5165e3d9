/*
 * Receives XsltException reports at three levels: warning, error and fatal error.
 */
using System.Xml.Xsl;

namespace com.hp.autopassn.common.xml
{
    public interface XsltExceptionManager
    {
        void Error(XsltException Exception);

        void FatalError(XsltException Exception);

        void Warning(XsltException Exception);
    }
}
