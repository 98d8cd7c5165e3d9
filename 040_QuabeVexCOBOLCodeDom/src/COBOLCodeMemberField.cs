using System.CodeDom;
using System.Collections.Generic;
using System.Collections;

namespace QuabeVex.COBOL.CodeDom
{
    /// <summary>
    /// Extend CodeMemberField with supplemental elements that enable the generator to
    /// know these elements came from COBOL
    /// </summary>
    public class COBOLCodeMemberField : CodeMemberField, ICOBOLGroupItem
    {
        #region ICOBOLGroupItem Members

        /// <summary>
        /// A field becomes a group on its first AddChild and is never turned back into a plain
        /// field.
        /// </summary>
        public bool IsGroup()
        {
            return _children != null;
        }

        ArrayList _children;

        public void AddChild(CodeMemberField ccvd)
        {
            if (_children == null)
            {
                _children = new ArrayList();
                // Marks the field as language data only once, on the first child; adding the key
                // again would throw.
                UserData.Add(COBOLGenerator.COBOL_DATA, true);
            }
            _children.Add(ccvd);
        }

        public IEnumerator GetChildren()
        {
            // Throws if called before any child is added, so check IsGroup first.
            return _children.GetEnumerator();
        }

        #endregion
    }
}
