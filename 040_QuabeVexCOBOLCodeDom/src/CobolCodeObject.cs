/*
 * Declares CodeObject subclasses that add no members, with CobolDesignerDataObject deriving from
 * CobolCodeObject.
 */
using System.CodeDom;

namespace QuabeVex.COBOL.CodeDom
{
    public class CobolCodeObject : CodeObject
    {
        public CobolCodeObject()
        {
        }
    }

    public class CobolDesignerDataObject : CobolCodeObject
    {
        public CobolDesignerDataObject()
        {
        }
    }

}
