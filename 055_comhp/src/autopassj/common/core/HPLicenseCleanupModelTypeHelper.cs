using System.Xml.Serialization;

namespace com.hp.autopassj.common.core
{
	 /// <summary>
	/// Helper Class for HPLicenseCleanupModelType.
	/// </summary>
	public class HPLicenseCleanupModelTypeHelper
	{
		/// <summary>
		/// Gets the name of the enum attribute
		/// </summary>
		/// <returns>the enum attribute qualified name</returns>
		public static string getAttributeName()
		{
			// Returns the enum's namespace-qualified type name, not the name of any enum value.
			return typeof(HPLicenseCleanupModelType).FullName;
		}

		/// <summary>
		/// Gets the appropriate <code>HPLicenseCleanupModelType</code>.
		/// </summary>
		/// <param name="type">a number representing the <code>HPLicenseCleanupModelType</code></param>
		/// <returns>the appropriate <code>HPLicenseCleanupModelType</code></returns>
		public static HPLicenseCleanupModelType getCleanupType(int type)
		{
			// Numbers outside 0 to 8, negatives included, match no case and yield NONE.
			HPLicenseCleanupModelType cleanupType = HPLicenseCleanupModelType.NONE;
	
			// The codes are fixed here rather than taken from the enum's own values, so reordering
			// the enum does not change which number maps to which store.
			switch(type)
			{
				case 0:
					cleanupType = HPLicenseCleanupModelType.ALL;
					break;

				case 1:
					cleanupType = HPLicenseCleanupModelType.SECRET_KEY_STORE;
					break;

				case 2:
					cleanupType = HPLicenseCleanupModelType.VUD_STORE;
					break;

				case 3:
					cleanupType = HPLicenseCleanupModelType.CLOCK_TAMPERING_STORE;
					break;

                case 4:
                    cleanupType = HPLicenseCleanupModelType.CONSUMABLE_STORE;
                    break;

				case 5:
					cleanupType = HPLicenseCleanupModelType.TRACKER_STORE;
					break;

				case 6:
					cleanupType = HPLicenseCleanupModelType.COMMUTER_STORE;
					break;

				case 7:
					cleanupType = HPLicenseCleanupModelType.VUH_STORE;
					break;

				case 8:
					cleanupType = HPLicenseCleanupModelType.LIVE_CONCURRENT_STORE;
					break;
			}

			return cleanupType;
		}
		
		private int CleanupType(int type)
		{
			return 0;
		}
	}
}
