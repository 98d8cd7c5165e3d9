/*
 * The stored per-language record of a user's edits. It holds a language name, a tree of edited
 * rulesets, and a flat list of additional rules. InitializeEditedRulesetsDictionaries walks the
 * ruleset tree depth-first and fills two lookup dictionaries. Their keys come from
 * RuleUtil.GetUniqueIdentifier, built from a node's location and its name path. A single path list
 * is shared across the walk and pushed and popped like a stack, so each key carries the node's
 * ancestry starting from the language name. The dictionaries stay empty until that method is
 * called.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using com.quabevex.commonide.ea.rules;
using QuabeVex.Util.GenericCollections;

namespace com.quabevex.commonide.@internal.ea.rules.user
{
    /// <summary>
    /// EDITED model (stored between app sessions/starts)
    /// </summary>
    [XmlType("Language")]
    public class UserLanguageNode : IEditedNode
    {
        private IDictionary<string, EditedRulesetNode> _editedRulesetsDict;
        private IDictionary<string, EditedRuleNode> _additionalRulesDict;
        private String _languageName;
        private EditedRulesetsNode _rulesets;
        private SerializableList<EditedRuleNode> _additionalRules;


        public virtual IDictionary<string, EditedRulesetNode> EditedRulesetsDict => _editedRulesetsDict;

        public virtual IDictionary<string, EditedRuleNode> AdditionalRulesDict => _additionalRulesDict;

        public UserLanguageNode() 
        {
            _editedRulesetsDict = new Dictionary<string, EditedRulesetNode>();
            _additionalRulesDict = new Dictionary<string, EditedRuleNode>();
            _additionalRules = new SerializableList<EditedRuleNode>();
        }

        /// <summary>
        /// Wraps each supplied rule in a new EditedRuleNode. The rulesets node is kept by
        /// reference, and the dictionaries start empty.
        /// </summary>
        public UserLanguageNode(IList<IRuleNode> additionalRulesList, EditedRulesetsNode editedRulesetsNode, String language)
            : this()
        {
            foreach (IRuleNode rule in additionalRulesList)
            {
                EditedRuleNode editedNewRuleNode = new EditedRuleNode(rule);
                _additionalRules.Add(editedNewRuleNode);
            }
            _rulesets = editedRulesetsNode;
            _languageName = language;
        }

        public virtual void InitializeEditedRulesetsDictionaries()
        {
            IList<string> path = null;
            path = new List<string>();
            // The path starts as just the language name. For language L with ruleset R that
            // contains S, the keys are built from [L, R] and then [L, R, S].
            path.Add(_languageName);
            if (Rulesets != null)
            {
                foreach (EditedRulesetNode ruleset in Rulesets.Rulesets)
                {
                    AppendRulesets(ruleset, path);
                }
            }
            if (AdditionalRules != null)
            {
                foreach (EditedRuleNode rule in AdditionalRules)
                {
                    // Each additional rule is keyed by [language, rule name]. The name is popped
                    // afterwards, so the next rule starts again from the language alone.
                    path.Add(rule.RuleName);
                    // Indexer assignment means a later rule whose key matches an earlier one
                    // replaces it instead of throwing.
                    AdditionalRulesDict[RuleUtil.GetUniqueIdentifier(rule.Location, path)] = rule;
                    path.RemoveAt(path.Count - 1);
                }
            }
        }

        private void AppendRulesets(EditedRulesetNode ruleset, IList<string> path)
        {
            // The depth is recorded before the push, so the final RemoveAt restores the path to
            // exactly what the caller passed, even after recursion.
            int currentDepth = path.Count;
            path.Add(ruleset.RulesetName);
            String uniqueId = RuleUtil.GetUniqueIdentifier(ruleset.Location, path);
            // The shared path is handed over while this ruleset's name is its last entry. Later
            // pushes and pops change that same list.
            ruleset.InitializeEditedRulesDict(path);
            EditedRulesetsDict[uniqueId] = ruleset;
        
            if (ruleset.Rulesets != null) {
                foreach (EditedRulesetNode innerRuleset in ruleset.Rulesets.Rulesets) {
                    // Recursion is what lets the keys for nested rulesets include every ancestor
                    // ruleset name.
                    AppendRulesets(innerRuleset, path);
                }
            }
            path.RemoveAt(currentDepth);
        }

        /// <summary>
        /// Languages are identified by name alone. The merge relies on this ID to pair source and
        /// target languages.
        /// </summary>
        public virtual String GetID()
        {
            return _languageName;
        }

        [XmlAttribute("LanguageName")]
        public virtual String LanguageName
        {
            get { return _languageName; }
            set { _languageName = value; }
        }

        [XmlElement("Rulesets")]
        public virtual EditedRulesetsNode Rulesets
        {
            get { return _rulesets; }
            set { _rulesets = value; }
        }

        [XmlElement("Rule")]
        public virtual SerializableList<EditedRuleNode> AdditionalRules
        {
            get { return _additionalRules; }
            // Replacing the list does not update AdditionalRulesDict. That dictionary reflects the
            // list only as of the last initialization call.
            set { _additionalRules = value; }
        }
    }
}
