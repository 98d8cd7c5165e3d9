namespace com.hp.autopassn.core.config.xml
{
	/// <summary>
	/// Getter and setter for the product configurations root element.
	/// </summary>
	public interface XMLProductConfiguration
	{
		
		/// <summary>
		/// Gets the product configurations.
		/// </summary>
		/// <returns>The product configurations.</returns>
		global::productConfigurations getProductConfigurations();
		
		/// <summary>
		/// Sets the product configurations.
		/// </summary>
		/// <param name="productConfigurations">Product configurations.</param>
		void setProductConfigurations(global::productConfigurations productConfigurations);
	}
}
