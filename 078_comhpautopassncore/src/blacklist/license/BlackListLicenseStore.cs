using System.Collections.Generic;
using com.hp.autopassn.common.util ;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.blacklist.license;

namespace com.hp.autopassn.core.blacklist.license
{
	public interface BlackListLicenseStore
	{
		
		
		/// <summary>
		/// Gets the black listed licenses.
		/// </summary>
		/// <returns>The black listed licenses.</returns>
		List<string> getBlackListedLicenses();
	}
	
	public interface BlackListSignCallBack
	{
		/// <summary>
		/// Called with the error details when the blacklist signature check fails.
		/// </summary>
		void  onBlackListSignMismatch(com.hp.autopassn.exception.ErrorDetails errorReasons);
	}
}
