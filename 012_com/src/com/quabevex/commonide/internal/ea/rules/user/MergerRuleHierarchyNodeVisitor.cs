namespace com.quabevex.commonide.@internal.ea.rules.user {
	
	using com.quabevex.commonide.ea.rules;
	
	/// <summary>
	/// This class merges the user preferences with the pre-canned rules hierarchy.
	/// The preferences are enforced after the pre-canned rules are loaded.
	/// </summary>
	public class MergerRuleHierarchyNodeVisitor : RuleHierarchyNodeVisitor {
		
		/// <summary>
		/// The user preferences
		/// </summary>
		private UserLanguageNode _languageData;
		
		/// <summary>
		/// Keep a stack of rule sets as we travel the hierarchy.
		/// </summary>
		private System.Collections.Generic.Stack<EditedRulesetNode> _rulesets;
		
		/// <summary>
		/// The current ruleset
		/// </summary>
		private EditedRulesetNode _currentRuleset;
		
		/// <summary>
		/// The identifier of the rules language we're currently in.
		/// </summary>
		private string _languageName;
		
		/// <summary>
		/// Is this instance dirty?
		/// </summary>
		private bool _dirty;
		
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="language">The settings that we want to enforce.</param>
		public MergerRuleHierarchyNodeVisitor(UserLanguageNode language) {
			// A null language throws here, since its LanguageName is read below; _currentRuleset
			// stays null until a matching ruleset is entered.
			this._currentRuleset = null;
			_dirty = false;
			_rulesets = new System.Collections.Generic.Stack<EditedRulesetNode>();
			_languageData = language;
			_languageName = _languageData.LanguageName;
		}
		
		/// <summary>
		/// Visits the language node. If this is the language we're looking for,
		/// mark the user preferences as dirty if the number of pre-canned rulesets and rules
		/// is different to those existing in the user preferences.
		/// </summary>
		/// <param name="node">The language node</param>
		public override bool VisitLanguage(ILanguageNode node) {
			bool result;
			// Returning true only for the matching language keeps the visitor out of every other
			// language's subtree.
			if (node.Name == _languageName) {
				// Check if the number of pre-canned rulesets and rules is different to those existing in the merged node.
				// Set _dirty if they're different.
				int _rulesAndRulesetsCount = _languageData.AdditionalRulesDict.Count + _languageData.EditedRulesetsDict.Count;
				// Only a tree with fewer children than stored entries counts as stale; extra
				// shipped children never set the flag here. Example: 3 additional rules plus 2
				// rulesets stored, 4 children shipped, so the flag is set.
				_dirty |= (node.Children.Count < _rulesAndRulesetsCount);
				result = true;
			} else {
				// Not our language. Ignore.
				result = false;
			}
			
			return result;
		}
		
		/// <summary>
		/// Visits a ruleset node.
		/// </summary>
		/// <param name="node">The ruleset node</param>
		/// We only enforce what was set in the user preferences.
		public override bool VisitRuleset(IRulesetNode node) {
			EditedRulesetNode _editedRuleset = null;
			bool result;
			// The key is the node Identifier, so stored rulesets must be keyed the same way or
			// none of them will match.
			if (_languageData.EditedRulesetsDict.TryGetValue(node.Identifier, out _editedRuleset)) {
				// If there's a node with the same identifier, then enforce the preferences.
				result = true;
				
				// Keep a stack of rule sets
				_rulesets.Push(_editedRuleset);
				// Set to the current ruleset we're in.
				_currentRuleset = _editedRuleset;
				// If favorite, then set the favorite flag. This was saved in the user preferences.
				node.Favorite = _editedRuleset.IsFavorite;
				// Check if the number of pre-canned rulesets and rules is different to those existing in the user preferences.
				// Set _dirty if they're different.
				int _rulesetRulesetsCount = _editedRuleset.EditedRulesDict.Count;
				// Nested rulesets may be absent after deserialization, so they are counted only
				// when present.
				if (_editedRuleset.Rulesets != null ) {
					_rulesetRulesetsCount = _rulesetRulesetsCount + _editedRuleset.Rulesets.Rulesets.Count;
				}
				if (node.Children.Count < _rulesetRulesetsCount) {
					_dirty = true;
				}
			} else {
				// No rule found in the preferences, so just mark it as dirty.
				_dirty = true;
				// The subtree is skipped, so its rules keep their shipped settings and no stack
				// entry is pushed for it.
				result = false;
			}
			
			return result;
		}
		
		/// <summary>
		/// Visits a rule node.
		/// </summary>
		/// <param name="node">The rule node</param>
		public override bool VisitRule(IRuleNode node) {
			bool result = false;
			EditedRuleNode _editedRule = null;
			System.Collections.Generic.IDictionary<string, EditedRuleNode> rulesDict = null; 
			// Use the proper rules dictionary.
			if (_currentRuleset != null) {
				rulesDict = _currentRuleset.EditedRulesDict;
			} else {
				rulesDict = _languageData.AdditionalRulesDict;
			}
			if (rulesDict.TryGetValue(node.Identifier, out _editedRule)) {
				// If there's a match in the user preferences, enforce the settings.
				// Favorite property.
				node.Favorite = _editedRule.IsFavorite;
				// Enabled property.
				node.Enabled = _editedRule.IsEnabled;
			} else {
				// Otherwise mark it as dirty when inside a rule set.
				_dirty = _currentRuleset != null || _dirty;
			}
			
			// Rules have no children to visit, so this always returns false.
			return result;
		}
		
		/// <summary>
		/// A ruleset skipped in VisitRuleset pushed nothing, so the pop happens only when the
		/// ruleset stored for the node is the stack top.
		/// </summary>
		public override void EndVisitRuleset(IRulesetNode node) {
			// Retruning a ruleset, keep track of the stack of rule sets.
			if (_rulesets.Count != 0) {
				// Reference comparison: the stack holds the same instances that were assigned to
				// _currentRuleset.
				EditedRulesetNode _endedRuleset = null;
				if (_languageData.EditedRulesetsDict.TryGetValue(node.Identifier, out _endedRuleset) && _endedRuleset == _rulesets.Peek()) {
					// We're returning from the rule set, because the ruleset stored for
					// this node is the same as the top of the stack.
					// Return the last rule set.
					_rulesets.Pop();
					if (_rulesets.Count != 0) {
						// Still rule sets in the stack and still within a rule set.
						_currentRuleset = _rulesets.Peek();
					} else {
						// No rule sets in the stack, so we're at the root.
						_currentRuleset = null;
					}
				}
			} else {
				// No rule sets in the stack, so we're at the root.
				_currentRuleset = null;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether this instance is dirty.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is dirty; otherwise, <c>false</c>.
		/// </value>
		public virtual bool IsDirty {
			get { return _dirty; }
			set { _dirty = value; }
		}
		
	} // MergerRuleHierarchyNodeVisitor
}// com.quabevex.commonide.@internal.ea.rules.user
