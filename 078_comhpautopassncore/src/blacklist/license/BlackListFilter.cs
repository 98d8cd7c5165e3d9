using System.Collections.Generic;
using com.hp.autopassn.bean;
using com.hp.autopassn.core.license;
namespace com.hp.autopassn.core.blacklist.license
{
	/// <summary>
	/// As a LicenseListener, this filter also receives license notifications.
	/// </summary>
	public interface BlackListFilter:LicenseListener
	{
		
		/// <summary>
		/// Gets all blacklisted license keys.
		/// </summary>
		/// <returns>The all black listed license keys.</returns>
		List<string> getAllBlackListedLicenseKeys();
		
		/// <summary>
		/// Determines whether this instance is black list tempered.
		/// </summary>
		/// <returns><c>true</c> if this instance is black list tempered; otherwise, <c>false</c>.</returns>
		bool isBlackListTempered();
	}
}
