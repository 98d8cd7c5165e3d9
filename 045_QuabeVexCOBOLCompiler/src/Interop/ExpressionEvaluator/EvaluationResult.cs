using System;
using System.Collections.Generic;

namespace QuabeVex.COBOL.Compiler.Interop.ExpressionEvaluator
{
    /// <summary>
    /// Represents the result of any query result coming from the compiler.
    /// This may be an error, a scalar, a variable, a member or a collection or IL. 
    /// </summary>
    public class EvaluationResult : ISingleEvaluationResult, IManyEvaluationResult
    {
        /// <summary>
        /// Default constructor, initialises collection.
        /// </summary>
        public EvaluationResult()
        {
            // Items starts out empty rather than null. Because the setter is public, Item still
            // checks for null.
            Items = new List<EvaluationItem>();
        }
        /// <summary>
        /// One or more bit flags from <see cref="ExpressionTypeFlags" />.
        /// </summary>
        public ExpressionTypeFlags ExpressionTypeFlags { get; set; }
        /// <summary>
        /// Array of bytes containing IL/cache.
        /// </summary>
        public byte[] CompiledExpression { get; set; }
        /// <summary>
        /// The number of this objects children.
        /// </summary>
        public int MemberCount { get; set; }
        /// <summary>
        /// The one single item, if there is one.
        /// </summary>
        public EvaluationItem Item
        {
            get
            {
                // Item returns a default EvaluationItem when the list is null, empty, or holds two
                // or more entries. That default has a null Message, so IsOK reports true even
                // though nothing was returned.
                return ((Items != null) && (Items.Count == 1)) ? Items[0] : new EvaluationItem();
            }
        }


        /// <summary>
        /// Contains a list of all the sub members, if there are multiple.
        /// </summary>
        public IList<EvaluationItem> Items { get; set; }
    }
}
