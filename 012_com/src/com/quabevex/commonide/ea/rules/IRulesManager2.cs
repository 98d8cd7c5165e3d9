namespace com.quabevex.commonide.ea.rules {
	
	/// <summary>
	/// Adds access to the shipped rules before user preferences are applied, and a load that can
	/// save merged results.
	/// </summary>
	public interface IRulesManager2 : IRulesManager {
		
		/// <summary>
		/// Gets a string version of XML representing the rule definitions before
		/// user's preferences were applied. This can be used in situations
		/// where only pre-canned rule definitions are used.
		/// </summary>
		string PrecannedRulesXml { get; }
		
		/// <summary>
		/// Loads the rule definitions.
		/// </summary>
		/// <param name="saveIfDirty">
		/// If true, saves the overridden rule definitions if found.
		/// </param>
		/// <returns>
		/// An IStatus operation status object.
		/// </returns>
		IStatus Load(bool saveIfDirty);
	}
}// com.quabevex.commonide.ea.rules
