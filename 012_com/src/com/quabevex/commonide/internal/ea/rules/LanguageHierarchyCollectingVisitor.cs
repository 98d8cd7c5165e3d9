/*
 * A rule hierarchy visitor that gathers every language node whose name matches the text form of
 * one program language chosen at construction. Matches accumulate in a list that is read back
 * after the traversal.
 */
using System;
using System.Collections.Generic;
using com.quabevex.commonide.ea;
using com.quabevex.commonide.ea.rules;

namespace com.quabevex.commonide.@internal.ea.rules
{
    /// <summary>
    /// Collects the LanguageNodes from the current RuleHierarchy
    /// </summary>
    public class LanguageHierarchyCollectingVisitor : RuleHierarchyNodeVisitor
    {
        private String _languageString;
        //output
        private IList<ILanguageNode> _collectedLanguageNodes;

        public LanguageHierarchyCollectingVisitor(ProgramLanguage language)
        {
            _languageString = ProgramLanguageUtil.GetProgramLanguageString(language);
            _collectedLanguageNodes = new List<ILanguageNode>();
        }
        
        
        public override Boolean VisitLanguage(ILanguageNode node)
        {
            // String == is an ordinal, case-sensitive comparison, so a name that differs only in
            // case is not collected.
            if (_languageString == node.Name)
            {
                _collectedLanguageNodes.Add(node);
            }
        
            // Every language node, whether it matched or not, reports false back to the traversal.
            // What the walker does with that value is decided by the base visitor.
            return false;
        }

        /// <summary>
        /// Exposes the live list rather than a copy. Reusing the same visitor for another walk
        /// appends to the earlier matches.
        /// </summary>
        public virtual IList<ILanguageNode> CollectedLanguageNodes => _collectedLanguageNodes;
    }
}
