namespace com.hp.autopassn.core.config.xml
{
	/// <summary>
	/// Notification times, usage persistence DB settings, event list, external usage implementation
	/// and capacity event parameters from the product configuration.
	/// </summary>
	public interface XMLProductConfigurationPort
	{
		
		/// <summary>
		/// Gets the license pre expiry notification time.
		/// </summary>
		/// <returns>The license pre expiry notification time.</returns>
		long getLicensePreExpiryNotificationTime();
		
		/// <summary>
		/// Sets the license pre expiry notification time.
		/// </summary>
		/// <param name="argLicensePreExpiryNotificationTime">Argticense pre expiry notification time.</param>
		
		void setLicensePreExpiryNotificationTime(long argLicensePreExpiryNotificationTime);
		
		/// <summary>
		/// Gets the license post expiry notification time.
		/// </summary>
		/// <returns>The license post expiry notification time.</returns>

		long getLicensePostExpiryNotificationTime();
		
		/// <summary>
		/// Sets the license post expiry notification time.
		/// </summary>
		/// <param name="argLicensePostExpiryNotificationTime">Argticense post expiry notification time.</param>

		void setLicensePostExpiryNotificationTime(long argLicensePostExpiryNotificationTime);
		
		/// <summary>
		/// Gets the autopass usage persistence local DBC onfig.
		/// </summary>
		/// <returns>The autopass usage persistence local DBC onfig.</returns>
		
		global::PersistenceDB getAutopassUsagePersistenceLocalDBConfig();
		
		/// <summary>
		/// Sets the autopass usage persistence local DBC onfig.
		/// </summary>
		/// <param name="argPeristenceDB">Arg Peristence DB.</param>

		void setAutopassUsagePersistenceLocalDBConfig(global::PersistenceDB argPeristenceDB);
		
		/// <summary>
		/// Gets the event list.
		/// </summary>
		/// <returns>The event list.</returns>
		
		Events getEventList();
		
		/// <summary>
		/// Sets the event list.
		/// </summary>
		/// <param name="argEvents">Argvents.</param>
		void setEventList(Events argEvents);
		
		/// <summary>
		/// Gets the external usage impl.
		/// </summary>
		/// <returns>The external usage impl.</returns>
		
		string   getExternalUsageImpl();
		
		/// <summary>
		/// Sets the external usage impl.
		/// </summary>
		/// <param name="argExternalUsageImpl">Arg external usage impl.</param>

		void setExternalUsageImpl(string argExternalUsageImpl);
		
		
		/// <summary>
		/// Gets the feature capacity event parameter list.
		/// </summary>
		/// <returns>The feature capacity event parameter list.</returns>
		FeatureCapacityEventParameterList getFeatureCapacityEventParameterList();
		
		/// <summary>
		/// Sets the feature capacity event parameter list.
		/// </summary>
		/// <param name="argFeatureCapacityEventParameterList">Arg feature capacity event parameter list.</param>
		void setFeatureCapacityEventParameterList(FeatureCapacityEventParameterList argFeatureCapacityEventParameterList);
	}
}
