/*
 * Declares the data shapes for a DOM-style XML tree. The node class links each node to its parent,
 * its children, its siblings on both sides and its attribute list, so the tree can be walked in
 * any direction. The parse record links to the records before and after it, and the error record
 * holds a message, a line, a column and an error kind. XmlDomTree holds the root, a current node,
 * a current parse record and error details.
 */
using System.Runtime.CompilerServices;

using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.XmlIO
{
    /// <summary>
    /// Each record can link to a previous and a next record, forming a two-way chain; it carries an
    /// event string, a byte array and an integer code.
    /// </summary>
    internal class xd_parse_info
    {
        internal string xdpi_event;
        internal byte[] xdpi_opointer;
        internal int xdpi_code;
        internal xd_parse_info xdpi_prev;
        internal xd_parse_info xdpi_next;
    }

    class XmlDomTree
    {
        /// <summary>
        /// The values 1 to 12 match the W3C DOM node type codes, so these integer values matter
        /// wherever they are stored or compared.
        /// </summary>
        internal enum dn_type
        {
            DOM_ELEMENT_NODE = 1,
            DOM_ATTRIBUTE_NODE = 2,
            DOM_TEXT_NODE = 3,
            DOM_CDATA_SECTION_NODE = 4,
            DOM_ENTITY_REFERENCE_NODE = 5,
            DOM_ENTITY_NODE = 6,
            DOM_PROCESSING_INSTRUCTION_NODE = 7,
            DOM_COMMENT_NODE = 8,
            DOM_DOCUMENT_NODE = 9,
            DOM_DOCUMENT_TYPE_NODE = 10,
            DOM_DOCUMENT_FRAGMENT_NODE = 11,
            DOM_NOTATION_NODE = 12
        } ;

        /// <summary>
        /// The error kinds start at 1, so the default value 0 matches none of the named kinds.
        /// </summary>
        internal enum err_type {
            ERR_MULTIPLE_DOC = 1,
            ERR_EMPTY_DOC = 2,
            ERR_OTHER = 3
        };

        /*
         * Each node contains either a string name, string value or maybe both. the
         * nnode/pnode/parent/child are for navigating the tree.  Each element may
         * have a list of attributes (the attrs node). docOwner is only of
         * concern to the root of the tree.
         */
        internal class xd_dom_node
        {
            internal dn_type xddn_ntype;
            internal string xddn_name;
            internal string xddn_uri;
            internal string xddn_value;
            internal xd_dom_node xddn_parent;
            internal xd_dom_node xddn_children;
            internal xd_dom_node xddn_n_sibling; // next sibling
            internal xd_dom_node xddn_p_sibling; // previous sibling
            internal xd_dom_node xddn_attrs;
            internal xd_dom_node xddn_docowner;
            internal xd_dom_node xddn_c_tail;
            internal xd_dom_node xddn_a_tail;
        };

        internal class xd_error_info
        {
            internal string strErrorMessage;
            internal int iLineNo;
            internal int iColumnNo;
            internal err_type eErrorType;

        };

        internal xd_dom_node ParseTree;
        internal xd_dom_node currentNode;
        internal xd_parse_info currentInfo;
        internal xd_error_info errorInfo;

        /// <summary>
        /// Every field starts as null, so each one must be assigned before it is read.
        /// </summary>
        internal XmlDomTree()
        {
            this.ParseTree = null;
            this.currentNode = null;
            this.currentInfo = null;
            this.errorInfo = null;
        }
    };
}
