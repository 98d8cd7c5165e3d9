/*
 * Builder state that passes the builder to its base and ignores every opened tag.
 */
using System.CodeDom;
using QuabeVex.COBOL.CompilerUtil;

namespace QuabeVex.COBOL.CodeDom.Compiler
{
    class ProcedureMachine : BuilderState
    {
        internal ProcedureMachine(CodeDOMBuilder builder)
            : base(builder)
        {
        }

        internal override void OpenTag(Tag tag)
        {
        }

        internal override string CloseTag()
        {
            // Closing yields null rather than a string.
            return null;
        }
    }
}
