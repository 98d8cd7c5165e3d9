namespace com.quabevex.commonide.@internal.ea.rules.user {
	
	using com.quabevex.commonide.ea.rules;
	
	using QuabeVex.Util.GenericCollections;
	using System.Xml.Serialization;
	
	/// <summary>
	/// Serialized as a "Rulesets" element holding repeated "Ruleset" children.
	/// </summary>
	[System.Xml.Serialization.XmlType("Rulesets")]
	public class EditedRulesetsNode {
		
		/// <summary>
		/// Collection field.
		/// </summary>
		private SerializableList<EditedRulesetNode> _rulesets;
		
		/// <summary>
		/// Construct new instance.
		/// </summary>
		public EditedRulesetsNode() {
			_rulesets = new SerializableList<EditedRulesetNode>();
		}
		
		/// <summary>
		/// Construct new instance.
		/// </summary>
		public EditedRulesetsNode(System.Collections.Generic.IEnumerable<IRulesetNode> rulesets) : 
				this() {
			// One edited node is created per ruleset in enumeration order; each one recursively
			// copies its own subtree.
			foreach (IRulesetNode i in rulesets) {
				_rulesets.Add(new EditedRulesetNode(i));
			}
		}
		
		/// <summary>
		/// Gets and sets Rulesets.
		/// </summary>
		[System.Xml.Serialization.XmlElement("Ruleset")]
		public virtual SerializableList<EditedRulesetNode> Rulesets {
			get { return _rulesets; }
			set { this._rulesets = value; }
		}
	}
}// com.quabevex.commonide.@internal.ea.rules.user
