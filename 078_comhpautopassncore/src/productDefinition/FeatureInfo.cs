/*
 * Pairs a feature's ID and version, which go to the Feature base, with a description and a license
 * type kept as a FEATURE_TYPE. Both values are read-only after construction.
 */
namespace com.hp.autopassn.core.productDefinition
{
	/// <summary>
	/// Describes a feature defined in the PDF together with its description and license type.
	/// </summary>

	public class FeatureInfo : Feature
	{

		private string featureDescription;

		private FEATURE_TYPE featureType;

		public enum FEATURE_TYPE
		{
			SEAT,
			FLOATING,
			CONSUMABLE,
			VUD,
			LC,
			VUH,
			FLOATING_CONSUMPTION_LICENSE,
			FLOATING_CHECKIN_CONSUMPTION
		}

		/// <summary>
		/// The int cast to FEATURE_TYPE is not range-checked. An int outside 0–7 is kept as an
		/// unnamed enum value rather than rejected.
		/// </summary>
		public FeatureInfo(int argFeatureID, string argFeatureVersion, string argfeatureDescription, int argfeaturetype) : base(argFeatureID, argFeatureVersion)
		{
			featureDescription = argfeatureDescription;
			featureType = (FEATURE_TYPE)argfeaturetype;
		}

		public virtual string FeatureDescription
		{
			get
			{
				return featureDescription;
			}
		}

		public virtual FEATURE_TYPE FeatureType
		{
			get
			{
				return featureType;
			}
		}
	}
}
