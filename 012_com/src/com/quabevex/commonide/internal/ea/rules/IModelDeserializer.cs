namespace com.quabevex.commonide.@internal.ea.rules {
	/// <summary>
	/// Returns a plain object, so callers cast the result to the type they expect.
	/// </summary>
	public interface IModelDeserializer {
		/// <summary>
		/// Deserializes from the file system.
		/// </summary>
		/// <param name="path">
		/// The path to read from.
		/// </param>
		object Deserialize(string path);
	}
}// com.quabevex.commonide.@internal.ea.rules
