using System;
using System.Windows.Forms;
using System.Xml; //The System.Xml.dll assembly must be referenced in your Visual Studio project

namespace com.hp.autopassn.common.xml
{
    /// <summary>
    /// Qualified XML name; the prefix is never set by the shown constructor, so it stays null.
    /// </summary>
    public class QName
    {
        // -------------------- class/instance variables  ------------------

        private string local;
        private string nsUri;
        private string prefix;

        // --------------------  instance methods  --------------------

        // ----- constructors and destructors -----

        ///<summary>Builds a QName representing a local element name with the
        ///given local name and uri.
        ///</summary>
        public QName(string local, string nsUri)
        {
            this.local = local;
            this.nsUri = nsUri;
        }

        // ----- get/set methods -----

        ///<summary>The local part of the element.</summary>
        public String LocalPart
        {
            get
            {
                return local;
            }

        }

        ///<summary>The namespace URI.</summary>
        public String NamespaceURI
        {
            get
            {
                return nsUri;
            }

        }

        ///<summary>The prefix or null.</summary>
        public String Prefix
        {
            get
            {
                return prefix;
            }

        }

        // ----- other instance methods -----

        public override string ToString()
        {
            // With no prefix only the local part is printed; the namespace URI never appears.
            if ((Prefix == null) || (Prefix.Length == 0))
            {
                return local;
            }
            else
                return Prefix + ":" + local;
        }
    }
}
