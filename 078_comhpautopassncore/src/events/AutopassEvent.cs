using System;
using System.Collections.Generic;
using com.hp.autopassn.core.config.xml;
using System.Net;
namespace com.hp.autopassn.core.events
{
	
	/// <summary>
	/// Describes one licensing event: product, feature, time in milliseconds, origin addresses and
	/// lock.
	/// </summary>
	public interface AutopassEvent
	{
		/// <summary> The getter for this package's name
		/// </summary>
		/// <returns> The package name, distinguishing eacn group
		/// 
		/// </returns>
		
		String getAutopassGroup();
		
		/// <summary> The getter for this package's product code
		/// </summary>
		/// <returns> The product code
		/// 
		/// </returns>
		String getProductCode();
		
		/// <summary> The getter for this package's product version
		/// </summary>
		/// <returns> The product version
		/// 
		/// </returns>
		String getProductVersion();
		
		/// <summary> The getter for this package's product description
		/// </summary>
		/// <returns> The product description
		/// 
		/// </returns>
		String getProductDescription();

		/// <summary> The getter for the event time
		/// </summary>
		/// <returns> The event time in milliseconds
		/// 
		/// </returns>
		
		long getEventTimeMillis();
		
		/// <summary> The getter for the event id
		/// </summary>
		/// <returns> The event id
		/// 
		/// </returns>
		
		String getEventID();

		/// <summary> The getter for the event type
		/// </summary>
		/// <returns> The event type, as defined by this package
		/// 
		/// </returns>
		EventType getEventType();
		
		/// <summary> The getter for the feature id of the feature in this event.<BR>
		/// </summary>
		/// <returns> The feature id
		/// 
		/// </returns>
		int getFeatureId();

		/// <summary> The getter for the feature version of the feature in this event.<BR>
		/// </summary>
		/// <returns> The feature version
		/// 
		/// </returns>
		String getFeatureVersion();
		
		/// <summary> The getter for the feature type.<BR>
		/// </summary>
		/// <returns> The feature type
		/// 
		/// </returns>
		FEATURE_TYPE getFeatureType();
		
		/// <summary> The getter for the addresses of the system that generated the event.
		/// </summary>
		/// <returns> The inet address list.
		/// 
		/// </returns>
		List<IPAddress> getEventGeneratedSystemInetAdresses();
		
		/// <summary> The setter for the addresses of the system that generated the event.
		/// </summary>
		/// <param name="argInetAddressList">Arg inet address list.</param>
		void setEventGeneratedSystemInetAdresses(List<IPAddress> argInetAddressList);
		
		/// <summary> The getter for the lock.
		/// </summary>
		/// <returns> The lock.
		/// 
		/// </returns>
		com.hp.autopassn.core.license.Lock getLock();
	}
}
