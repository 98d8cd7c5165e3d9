/*
 * A list of rule hierarchy nodes that sets each node's Parent to a fixed owner when the node is
 * added through this class's own Add.
 */
using System.Collections.Generic;
using com.quabevex.commonide.ea.rules;

namespace com.quabevex.commonide.@internal.ea.rules
{
    public class ParentedList : List<AbstractRuleHierarchyNode>
    {
        private readonly IRuleHierarchyNode _parent;

        public ParentedList(IRuleHierarchyNode parent)
        {
            _parent = parent;
        }

        /// <summary>
        /// Add is declared with new, not override, so a call through a List&lt;T&gt; or
        /// IList&lt;T&gt; reference bypasses the parent assignment.
        /// </summary>
        public new virtual void Add(AbstractRuleHierarchyNode item)
        {
            item.Parent = _parent;
            base.Add(item);
        }
    }
}
