using com.hp.autopassn.core;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.config.xml;
using System.Collections.Generic;
using Lock = com.hp.autopassn.core.license.Lock;
namespace com.hp.autopassn.core.connector
{
	/// <summary> <br>
	/// 
	/// This interface defines the mandatory callbacks that need be supported by the Ax Archive connectors.<br>
	/// </summary>
	/// <seealso cref="T:AutopassConnectors.AutopassConnectors.AbstractConnector">
	/// For implementing callabacks for AxArchive events.
	/// </seealso>
	
	public interface AutopassNCoreConnector
	{
		
		/// <summary>
		/// Flush is called in normal operation; autopassExitFlush is the separate flush on exit.
		/// </summary>
		void  flush();
		
        /// <summary>
        /// Returns the set of locks that apply to the given autopass object.
        /// </summary>
        HashSet<Lock> getLocks(AutopassN argAutopassN);

        void autopassExitFlush();
    }
}
