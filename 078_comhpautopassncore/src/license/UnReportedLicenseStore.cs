using System.Collections.Generic;
using System.Threading;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.common.message;
using com.hp.autopassn.exception;
using com.hp.autopassn.exception.license;
using com.hp.autopassn.bean;

namespace com.hp.autopassn.core.license
{
	/// <summary>
	/// Static lists shared by the whole process; the getters hand out the live list, so callers
	/// modify the shared state directly.
	/// </summary>
	class UnReportedLicenseStore
	{
        /// <summary>
        /// The licenses are not loaded in server in certain scenarios which are not valid for different validation, like wrong length and wrong signature
        /// </summary>
        private static List<License> invalidLicenses = new List<License>();

		public static List<License> getInvalidLicenses() {
			return invalidLicenses;
		}

		/// <summary>
		/// Replaces the list reference itself; anyone holding the old list keeps seeing the old
		/// contents.
		/// </summary>
		public static void setInvalidLicenses(List<License> argInvalidLicenses) {
			invalidLicenses = argInvalidLicenses;
		}

		/// <summary>
		/// The dependent licenses should be uploaded together
		/// </summary>
		private static List<License> dependsOnlicenses = new List<License>();

		public static List<License> getDependsOnlicenses(){
			return dependsOnlicenses;
		}

		public static void setDependsOnlicenses(List<License> argDependsOnlicenses) {
			dependsOnlicenses = argDependsOnlicenses;
		}

        /// <summary>
        /// The overriden licenses 
        /// </summary>
        private static List<License> overridenLicenses = new List<License>();
		public static List<License> getOverridenLicenses(){
			return overridenLicenses;
		}

		public static void setOverridenLicenses(List<License> argOverridenLicenses) {
			overridenLicenses = argOverridenLicenses;
		}

		/// <summary>
		/// Public lock that callers are expected to take around access to these lists; the class
		/// itself never acquires it.
		/// </summary>
		public static ReaderWriterLock rwl = new ReaderWriterLock();
    }
}
