/*
 * A local variable declaration that can act as a COBOL group item, using the same child-list
 * pattern as the field and parameter variants. DataItemHelper recurses into its children when
 * IsGroup is true.
 */
using System.CodeDom;
using System.Collections;

namespace QuabeVex.COBOL.CodeDom
{
    public class COBOLCodeVariableDeclaration : CodeVariableDeclarationStatement, ICOBOLGroupItem

    {
        public COBOLCodeVariableDeclaration(CodeTypeReference ctr, string name)
            : base(ctr, name)
        {
        }

        public COBOLCodeVariableDeclaration(string type, string name)
            : base(type, name)
        {
        }

        #region ICOBOLGroupItem Members

        public bool IsGroup()
        {
            return _children != null;
        }

        ArrayList _children;

        public void AddChild(CodeVariableDeclarationStatement ccvd)
        {
            if (_children == null)
            {
                _children = new ArrayList();
                UserData.Add(COBOLGenerator.COBOL_DATA, true);
            }
            _children.Add(ccvd);
        }

        public IEnumerator GetChildren()
        {
            // Needs a prior AddChild call, because the list is created there. Callers check
            // IsGroup first.
            return _children.GetEnumerator();
        }
        #endregion
    }
}
