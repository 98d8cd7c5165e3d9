namespace com.quabevex.commonide.@internal.ea.rules.user {
	
	using com.quabevex.commonide.ea.rules;
	
	using System.Xml.Serialization;
	
	/// <summary>
	/// Serialized as a "Ruleset" element; EditedRulesDict is not written and must be rebuilt with
	/// InitializeEditedRulesDict after loading.
	/// </summary>
	[System.Xml.Serialization.XmlType("Ruleset")]
	public class EditedRulesetNode : IEditedNode {
		
		/// <summary>
		/// Field for EditedRulesDict
		/// </summary>
		private System.Collections.Generic.IDictionary<string, EditedRuleNode> _editedRulesDict;
		
		/// <summary>
		/// Field for Rulesets
		/// </summary>
		private EditedRulesetsNode _rulesets;
		
		/// <summary>
		/// Field for RulesetName
		/// </summary>
		private string _rulesetName;
		
		/// <summary>
		/// Field for RulesetRules
		/// </summary>
		private EditedRulesetRulesNode _rulesetRules;
		
		/// <summary>
		/// Field for IsFavorite
		/// </summary>
		private bool _isFavorite;
		
		/// <summary>
		/// Field for Location
		/// </summary>
		private string _location;
		
		/// <summary>
		/// Construct new instance.
		/// </summary>
		public EditedRulesetNode() {
			// Starts empty; the constructor that copies a ruleset does not fill it.
			_editedRulesDict = new System.Collections.Generic.Dictionary<string, EditedRuleNode>();
		}
		
		/// <summary>
		/// Construct new instance.
		/// </summary>
		public EditedRulesetNode(IRulesetNode ruleset) : 
				this() {
			_rulesetName = ruleset.Name;
			_isFavorite = ruleset.Favorite;
			// As with rules, only custom rulesets keep their Location.
			if (!ruleset.PreCanned) {
				_location = ruleset.Location;
			}
			_rulesets = new EditedRulesetsNode(ruleset.Rulesets());
			_rulesetRules = new EditedRulesetRulesNode(ruleset.Rules());
		}
		
		/// <summary>
		/// Initializes the rules dictionary to be used for edited rules.
		/// </summary>
		/// <param name="path">
		/// Full path to the current rule.
		/// Used for composing a unique identifier for each edited rule,
		/// because custom rules may share the same location.
		/// </param>
		public virtual void InitializeEditedRulesDict(System.Collections.Generic.IList<string> path) {
			// Either level may be null after deserialization; nothing is added then.
			if ((this.RulesetRules != null) && (this.RulesetRules.Rules != null)) {
				foreach (EditedRuleNode i in this.RulesetRules.Rules) {
					int count = path.Count;
					// The path is borrowed and restored after each rule, so the caller's list
					// comes back unchanged. Example: [A, B] becomes [A, B, R] for the key, then
					// [A, B] again.
					path.Add(i.RuleName);
					// Later rules with the same key overwrite earlier ones without an error.
					EditedRulesDict[RuleUtil.GetUniqueIdentifier(i.Location, path)] = i;
					// remove items we added only for the purpose of 
					// computing the identifier
					path.RemoveAt(count);
				}
			}
		}
		
		/// <summary>
		/// Gets platform specific unique identifier
		/// </summary>
		public virtual string GetID() {
			string result = _rulesetName;
			return result;
		}
		
		/// <summary>
		/// Gets and sets EditedRulesDict.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public virtual System.Collections.Generic.IDictionary<string, EditedRuleNode> EditedRulesDict {
			get { return _editedRulesDict; }
			set { this._editedRulesDict = value; }
		}
		
		/// <summary>
		/// Gets and sets Rulesets.
		/// </summary>
		[System.Xml.Serialization.XmlElement("Rulesets")]
		public virtual EditedRulesetsNode Rulesets {
			get { return _rulesets; }
			set { this._rulesets = value; }
		}
		
		/// <summary>
		/// Gets and sets RulesetName.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("Name")]
		public virtual string RulesetName {
			get { return _rulesetName; }
			set { this._rulesetName = value; }
		}
		
		/// <summary>
		/// Gets and sets RulesetRules.
		/// </summary>
		[System.Xml.Serialization.XmlElement("RulesetRules")]
		public virtual EditedRulesetRulesNode RulesetRules {
			get { return _rulesetRules; }
			set { this._rulesetRules = value; }
		}
		
		/// <summary>
		/// Gets and sets IsFavorite.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("Favorite")]
		public virtual bool IsFavorite {
			get { return _isFavorite; }
			set { this._isFavorite = value; }
		}
		
		/// <summary>
		/// Gets and sets Location.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("Location")]
		public virtual string Location {
			get { return _location; }
			set { this._location = value; }
		}
	}
}// com.quabevex.commonide.@internal.ea.rules.user
