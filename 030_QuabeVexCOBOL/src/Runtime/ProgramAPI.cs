namespace QuabeVex.COBOL.Runtime
{
    using System;
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Runtime.Common;

    /// <summary>
    /// NOT IMPLEMENTED
    /// </summary>
    [CLSCompliant(false)]
    public class ProgramAPI : APIHandler
    {
        /// <summary>
        /// Byte offsets of fields in the information block.
        /// </summary>
        const int iSize = 0;
        const int iFlags = 4;
        const int iHandle = 8;
        const int iProgId = 12;
        const int iAttributes = 16;

        /// <summary>
        /// Get pertinent program information
        /// </summary>
        /// <param name="function"></param>
        /// <param name="infoBlock"></param>
        /// <param name="nameBuff"></param>
        /// <param name="nameLen"></param>
        /// <returns></returns>
        public static int CBL_GET_PROGRAM_INFO(uint function, Reference infoBlock, Reference nameBuff, ref uint nameLen)
        {
            // Always throws, with code 107.
            throw new COBOLRuntimeException(RunUnit.CurrentRunUnit, 107,
                new ArgumentException("CBL_GET_PROGRAM_INFO not implemented"));
        }
    }

}
