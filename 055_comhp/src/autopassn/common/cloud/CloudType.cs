namespace com.hp.autopassn.common.cloud
{

	/// <summary>		
	/// Enum describing the various Cloud instances.
	///  
	/// Aim of this class is to make this extensible for various
	/// platforms.
	/// </summary>
    public enum CloudType
    {
        /// <summary>
        /// AMAZON is 0, so an unset CloudType reads as AMAZON and not NONE.
        /// </summary>
        AMAZON = 0,
        NONE,
        MPE_CLOUD,
        Private
    }

}
