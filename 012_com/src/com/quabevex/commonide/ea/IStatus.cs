namespace com.quabevex.commonide.ea {
	
	using System;
	using System.Collections.Generic;
	
	/// <summary>
	/// An interface representing an operation status.
	/// </summary>
	public interface IStatus {
		
		/// <summary>Gets the severity</summary>
		/// <value>
		/// The severity of the current operation. 
		/// This is the maximum of the severities of the current operation's children.
		/// </value>
		int Severity {get; }
		
		/// <summary>Gets the message</summary>
		/// <value>
		/// A localized message describing the current operation. 
		/// These messages may be shown to an end user.
		/// </value>
		string Message {get; }
		
		/// <summary>Gets the exception</summary>
		/// <value>
		/// An exception for unexpected conditions; <c>null</c> if none.
		/// </value>
		Exception Exception {get; }
		
		/// <summary>
		/// The child status objects for a multi-status.
		/// </summary>
		/// <returns>
		/// If this item is a multi-status, returns a list which may contains any number of children
		/// </returns>
		IList<IStatus> GetChildren();
		
		/// <summary>
		/// Returns whether this status is a multi-status.
		/// </summary>
		/// <returns>True if this instance of the implementing class is a multistatus.</returns>
		bool IsMultiStatus();
		
		/// <summary>
		/// Returns if this status currently has a severity of OK.
		/// </summary>
		/// <returns>True if the internal severity is OK</returns>
		bool IsOK();
		
		/// <summary>
		/// Tests if this status matches the given severity mask.
		/// </summary>
		/// <param name="severityMask">The severity mask</param>
		/// <returns>True if this status matches the given severity mask</returns>
		bool Matches(int severityMask);
	}
}// com.quabevex.commonide.ea
