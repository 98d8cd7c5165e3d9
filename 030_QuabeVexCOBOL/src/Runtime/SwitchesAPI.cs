using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Runtime.Common;
using System;

namespace QuabeVex.COBOL.Runtime
{
    /// <summary>
    /// Runtime APIs CBL_SET_COBOL_SWITCH and CBL_GET_COBOL_SWITCH. 
    /// Definds methods for setting and getting an X(1) representation of 
    /// the 32 QuabeVex COBOL switches set by the SWITCHES environment variable.
    /// </summary>
    /// <remarks>
    /// This API is specific to Visual COBOL and does not form part of any Standard.
    /// </remarks>
    [CLSCompliant(false)]
    [Callable]
    public class SwitchesAPI
    {
        /// <summary>
        /// Sets a single QuabeVex COBOL switch to the specified value. 
        /// </summary>
        /// <param name="swno">The switch number. Valid values are 0 to 31.</param>
        /// <param name="swval">The value you wish the switch to be set to. Valid values are 0 to 1.</param>
        /// <returns>RETURN-CODE of values:
        /// 0 - SUCCESSFUL COMPLETION
        /// 1 - INVALID SWITCH VALUE
        /// </returns>
        [Callable]
        public static int CBL_SET_COBOL_SWITCH(uint swno, uint swval)
        {
            try
            {
                // Only an IndexOutOfRangeException is mapped to return code 1. Any other exception
                // from the switch store propagates to the caller.
                RunUnit.GetCurrentRunUnit().Switches.SetCobolSwitch((int)swno, (int)swval);
            }
            catch (IndexOutOfRangeException)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Obtains the current value for a single QuabeVex COBOL switch. 
        /// </summary>
        /// <param name="swno">The switch number. Valid values are 0 to 31.</param>
        /// <param name="swval">Receives the value of the specified switch if the API succeeds.</param>
        /// <returns>RETURN-CODE of values:
        /// 0 - SUCCESSFUL COMPLETION
        /// 1 - INVALID SWITCH VALUE
        /// </returns>
        [Callable]
        public static int CBL_GET_COBOL_SWITCH(uint swno, ref byte swval)
        {
            try
            {
                // On failure swval keeps the value the caller passed in, so it is meaningful only
                // when 0 is returned.
                swval = RunUnit.GetCurrentRunUnit().Switches.GetCobolSwitch((int)swno);
            }
            catch (IndexOutOfRangeException)
            {
                return 1;
            }
            return 0;
        }
    }
}
