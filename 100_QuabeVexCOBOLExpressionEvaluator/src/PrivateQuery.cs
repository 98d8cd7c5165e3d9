/*
 * Holds one shared PrivateQuery debugger data item. It is created on the first access through
 * Instance, and every later access returns the same one.
 */
using Microsoft.VisualStudio.Debugger;
using Microsoft.VisualStudio.Debugger.ComponentInterfaces;
using Microsoft.VisualStudio.Debugger.Runtime;
using Microsoft.VisualStudio.Debugger.Symbols;

namespace QuabeVex.COBOL.ExpressionEvaluator
{
    class PrivateQuery : DkmDataItem
    {
        /// <summary>
        /// Instance builds a new item whenever this field is null, so setting the field to null
        /// makes the next access create a fresh one.
        /// </summary>
        internal static PrivateQuery _instance;

        internal static PrivateQuery Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new PrivateQuery();
                }
                return _instance;
            }
        }
    }
}
