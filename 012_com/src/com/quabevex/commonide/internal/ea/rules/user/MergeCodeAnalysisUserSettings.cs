/*
 * Merges one settings object into another in place; only the target changes. Languages, rulesets
 * and rules are matched by IEditedNode.GetID. A source item missing from the target is added by
 * reference, so both settings then share that object. A matching language recurses into its
 * rulesets and additional rules, and a matching ruleset recurses into its nested rulesets and
 * rules. Nothing is ever removed from the target, and a rule that already exists in the target is
 * left as it is.
 */
using System.Collections.Generic;
using com.quabevex.commonide.ea.rules;
using com.quabevex.commonide.@internal.ea.rules.user;
using QuabeVex.Util.GenericCollections;

namespace com.quabevex.commonide.@internal.ea.rules.user
{
    public class MergeCodeAnalysisUserSettings
    {
        public virtual void mergeCodeAnalysisSettings(CodeAnalysisUserSettings fromSettins, CodeAnalysisUserSettings toSettings)
        {
            IList<UserLanguageNode> node = toSettings.Languages;
            foreach (UserLanguageNode fromLanguage in fromSettins.Languages)
            {
                // For languages the ID is the language name, so two nodes with equal names are
                // merged as one language.
                UserLanguageNode toLanguageElement = findElement(node, fromLanguage);
                if (toLanguageElement == null)
                {
                    node.Add(fromLanguage);
                }
                else
                {
                    mergeLanguages(fromLanguage, toLanguageElement);
                }
            }
        }

        private void mergeLanguages(UserLanguageNode fromLanguage, UserLanguageNode toLanguage)
        {
            mergeRulesets(fromLanguage.Rulesets, toLanguage.Rulesets);
            mergeRulesetsRules(fromLanguage.AdditionalRules, toLanguage.AdditionalRules);
        }

        private void mergeRulesets(EditedRulesetsNode fromRuleset, EditedRulesetsNode toRuleset)
        {
            SerializableList<EditedRulesetNode> fromRulesets = fromRuleset.Rulesets;
            SerializableList<EditedRulesetNode> toRulesets = toRuleset.Rulesets;
            foreach (EditedRulesetNode fromRule in fromRulesets)
            {
                EditedRulesetNode toRule = findElement(toRulesets, fromRule);
                if (toRule == null)
                {
                    toRulesets.Add(fromRule);
                }
                else
                {
                    mergeNestedRulesets(fromRule, toRule);
                }
            }
        }

        private void mergeNestedRulesets(EditedRulesetNode fromRuleset, EditedRulesetNode toRuleset)
        {
            EditedRulesetsNode subRulesetFrom = fromRuleset.Rulesets;
            EditedRulesetsNode subRulesetTo = toRuleset.Rulesets;
            // If only the source has nested rulesets, the whole source subtree is attached. If
            // only the target has them, they stay untouched.
            if (subRulesetFrom != null && subRulesetTo != null)
            {
                mergeRulesets(fromRuleset.Rulesets, toRuleset.Rulesets);
            }
            else if (subRulesetFrom != null && subRulesetTo == null)
            {
                toRuleset.Rulesets = subRulesetFrom;
            }
            // Runs whatever the nested case was. RulesetRules must be non-null on both sides, or
            // this line throws.
            mergeRulesetsRules(fromRuleset.RulesetRules.Rules, toRuleset.RulesetRules.Rules);
        }

        private void mergeRulesetsRules(IList<EditedRuleNode> fromRules, IList<EditedRuleNode> toRules)
        {
            foreach (EditedRuleNode fromRule in fromRules)
            {
                EditedRuleNode toRule = findElement(toRules, fromRule);
                if (toRule == null)
                {
                    toRules.Add(fromRule);
                }
            }
        }

        /// <summary>
        /// A linear search that returns the first target item whose GetID equals the element's
        /// GetID. It returns default (null for these reference types) when nothing matches or the
        /// element is null. Null items are skipped, and every non-null item must implement
        /// IEditedNode or the cast throws. For example, target IDs A and B with a source ID of B
        /// return the target's own B object.
        /// </summary>
        private T findElement<T>(IList<T> array, T element)
        {
            T result = default(T);
            foreach (T item in array)
            {
                if (item != null && element != null)
                {
                    IEditedNode node = (IEditedNode)item;
                    IEditedNode element1 = (IEditedNode)element;
                    if (node.GetID() == element1.GetID())
                    {
                        result = item;
                        break;
                    }
                }
            }
            return result;
        }
    }
}
