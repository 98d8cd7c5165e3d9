/*
 * Fills an object from XML. The constructor keeps the target object and DeserialisationObject
 * exposes it. Each subclass supplies Deserialise, which takes an XmlReader and can first call
 * SkipDepth0Nodes to get past top-level nodes.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Info;

namespace QuabeVex.CTF.Viewer.Engine
{
    [SettingsAttribute(0, 4, 0)]
    [SourceVersion("@(#) $Id$")]
    [CharsetAttribute("ASCII")]
    public abstract class AbstractDeserialiser
    {
        public const string ATTR_VALUE_FALSE = "false";

        public const string ATTR_VALUE_TRUE = "true";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object _deserialisationObject;

        public abstract void Deserialise(XmlReader p_xmlReader);

        public AbstractDeserialiser(object p_deserialisationObject)
        {
            _deserialisationObject = p_deserialisationObject;
        }

        /// <summary>
        /// Reads forward until the reader stands on a node nested below the top level, or until
        /// input ends. A declaration and the root start tag, both at depth 0, are passed over, so
        /// the reader stops on the root's first child node.
        /// </summary>
        protected virtual void SkipDepth0Nodes(XmlReader p_xmlReader)
        {
            while (true) {
                if (!p_xmlReader.Read()) {
                    break;
                }
                if (p_xmlReader.Depth != 0) {
                    break;
                }
            }
        }

        public virtual object DeserialisationObject
        {
            get
            {
                return _deserialisationObject;
            }
            set
            {
                _deserialisationObject = value;
            }
        }

        static AbstractDeserialiser()
        {
            QuabeVex.COBOL.Program.Control.Init(typeof(AbstractDeserialiser).TypeHandle);
        }
    }
}
