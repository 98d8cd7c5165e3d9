namespace com.quabevex.commonide.ea.rules {
	/// <summary>
	/// The IRulesManager interface.
	/// </summary>
	public interface IRulesManager {
		/// <summary>
		/// Loads the rule definitions.
		/// </summary>
		/// <returns>
		/// An IStatus operation status object.
		/// </returns>
		IStatus Load();
		
		/// <summary>
		/// Loads rule definitions from a user's private preferences file.
		/// </summary>
		/// <param name="eaRepository">
		/// Rule definitions root path.
		/// </param>
		/// <returns>
		/// An IStatus operation status object.
		/// </returns>
		IStatus Load(string eaRepository);
		
		/// <summary>
		/// Saves the rule definitions into the user's private preferences file.
		/// </summary>
		/// <returns>
		/// An IStatus operation status object.
		/// </returns>
		IStatus Persist();
		
		/// <summary>
		/// Gets an IRootNode object that describes the language specific 
		/// rules folder hierarchy.
		/// </summary>
		IRootNode RulesTree {get; }
		
		/// <summary>
		/// Gets/sets the rules directory to be used for Load and Persist 
		/// operations when they are called without a rules path argument.
		/// </summary>
		string EARepositoryPath {get; set; }
	}
}// com.quabevex.commonide.ea.rules
