namespace com.quabevex.commonide.@internal.ea.rules.user {
	
	using com.quabevex.commonide.ea.rules;
	
	using System.Xml.Serialization;
	
	/// <summary>
	/// Serialized as a "Rule" element whose state is carried entirely in attributes.
	/// </summary>
	[System.Xml.Serialization.XmlType("Rule")]
	public class EditedRuleNode : IEditedNode {
		
		/// <summary>
		/// Field for RuleName
		/// </summary>
		private string _ruleName;
		
		/// <summary>
		/// Field for IsEnabled
		/// </summary>
		private bool _isEnabled;
		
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
		public EditedRuleNode() {
		}
		
		/// <summary>
		/// Construct new instance.
		/// </summary>
		public EditedRuleNode(IRuleNode rule) {
			_ruleName = rule.Name;
			_isFavorite = rule.Favorite;
			_isEnabled = rule.Enabled;
			// Location is stored only for non-pre-canned rules; for pre-canned rules it stays null
			// and the attribute is omitted.
			if (!rule.PreCanned) {
				_location = rule.Location;
			}
		}
		
		/// <summary>
		/// Gets platform specific unique identifier
		/// </summary>
		public virtual string GetID() {
			// The identifier is the bare rule name, not the path-based key used in
			// EditedRulesDict.
			string result = _ruleName;
			return result;
		}
		
		/// <summary>
		/// Gets and sets RuleName.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("Name")]
		public virtual string RuleName {
			get { return _ruleName; }
			set { this._ruleName = value; }
		}
		
		/// <summary>
		/// Gets and sets IsEnabled.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("Enabled")]
		public virtual bool IsEnabled {
			get { return _isEnabled; }
			set { this._isEnabled = value; }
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
