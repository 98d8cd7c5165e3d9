namespace com.quabevex.commonide.@internal.ea.rules.user {
	
	using com.quabevex.commonide.ea.rules;
	
	using QuabeVex.Util.GenericCollections;
	using System.Xml.Serialization;
	
	/// <summary>
	/// Serialized as "RulesetRules" with one "Rule" element per entry.
	/// </summary>
	[System.Xml.Serialization.XmlType("RulesetRules")]
	public class EditedRulesetRulesNode {
		
		/// <summary>
		/// Collection field.
		/// </summary>
		private SerializableList<EditedRuleNode> _rules;
		
		/// <summary>
		/// Construct new instance.
		/// </summary>
		public EditedRulesetRulesNode() {
			_rules = new SerializableList<EditedRuleNode>();
		}
		
		/// <summary>
		/// Construct new instance.
		/// </summary>
		public EditedRulesetRulesNode(System.Collections.Generic.IEnumerable<IRuleNode> children) : 
				this() {
			// Copies each rule's current favourite and enabled state, in enumeration order.
			foreach (IRuleNode i in children) {
				_rules.Add(new EditedRuleNode(i));
			}
		}
		
		/// <summary>
		/// Gets and sets Rules.
		/// </summary>
		[System.Xml.Serialization.XmlElement("Rule")]
		public virtual SerializableList<EditedRuleNode> Rules {
			get { return _rules; }
			set { this._rules = value; }
		}
	}
}// com.quabevex.commonide.@internal.ea.rules.user
