/*
 * Holds, as a CodeDom statement, an array creation expression together with a name, a size and a
 * list of item strings that callers fill in one by one.
 */
using System.Collections;
using System.CodeDom;

namespace QuabeVex.COBOL.CodeDom
{
    internal class CodeArrayInitializerStatement: CodeStatement
    {
        public CodeArrayInitializerStatement(CodeArrayCreateExpression cace)
        {
            _cace = cace;
        }

        /// <summary>
        /// Creates the item list on first use, so Add and ArrayItems share one list whichever is
        /// called first.
        /// </summary>
        public void Add(string arrayItem)
        {
            if (_arrayItems == null)
            {
                _arrayItems = new ArrayList();
            }
            _arrayItems.Add(arrayItem);
        }

        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }

        /// <summary>
        /// Never returns null, because the list is made here if Add has not run yet; callers may
        /// add to the returned list directly.
        /// </summary>
        public ArrayList ArrayItems
        {
            get
            {
                if (_arrayItems == null)
                {
                    _arrayItems = new ArrayList();
                }
                return _arrayItems;
            }
        }

        public int Size
        {
            get { return _size; }
            set { _size = value; }
        }

        public CodeArrayCreateExpression CodeArrayCreateExpression
        {
            get { return _cace; }
        }

        private string _name;
        private ArrayList _arrayItems;
        private int _size;
        private CodeArrayCreateExpression _cace;
    }
}
