using QuabeVex.COBOL.CES;
using System.Runtime.CompilerServices;

namespace QuabeVex.IDE.Util
{
	/// <summary>
	/// Utiltiy class converting APS/VLS results to sensible values and conversely
	/// </summary>
	public static class LicenseResultHelper
	{
		/// <summary>
		/// See <see cref="CESClient.MFCES_UNTRANSLATE_GENERIC_ERROR"/> and <see cref="CESClient.MFCES_UNTRANSLATE_APS_ERROR"/>. 
		/// </summary>
		/// <param name="licenseResult">The license result, typically from the call to <see cref="CESClient.GetLicense2"/>.</param>
		/// <returns>Returns the untranslated result, i.e. returns such errors as <see cref="CESErrorCode.CES_LICENSE_NOT_FOUND"/> rather than
		/// <see cref="CESErrorCode.CES_APS_ITEM_NOT_FOUND"/>.</returns>
		
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static int UntranslateResult(int licenseResult)
		{
		    // Maps APS- and VLS-encoded codes back to the plain code, so callers can compare
		    // against one value whichever encoding the client used. Any other value is returned
		    // unchanged.
		    if (CESClient.MFCES_IS_APS_ERROR(licenseResult))
		    {
		        return CESClient.MFCES_UNTRANSLATE_APS_ERROR(licenseResult);
            }
            if (CESClient.MFCES_IS_VLS_ERROR(licenseResult))
            {
                return CESClient.MFCES_UNTRANSLATE_VLS_ERROR(licenseResult);
            }
		    return licenseResult;
		}
	}
}
