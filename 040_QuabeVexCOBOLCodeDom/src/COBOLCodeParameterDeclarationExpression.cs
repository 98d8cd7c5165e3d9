/*
 * A parameter declaration that can act as a COBOL group item. The first AddChild call creates the
 * child list and marks UserData under COBOL_DATA, so IsGroup returns true from then on and
 * DataItemHelper walks the children.
 */
using System.CodeDom;
using System.Collections;

namespace QuabeVex.COBOL.CodeDom
{
    public class COBOLCodeParameterDeclarationExpression : CodeParameterDeclarationExpression, ICOBOLGroupItem
    {
        #region ICOBOLGroupItem Members

        public bool IsGroup()
        {
            return _children != null;
        }

        ArrayList _children;

        public void AddChild(CodeParameterDeclarationExpression ccvd)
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
            return _children.GetEnumerator();
        }

        #endregion
    }
}
