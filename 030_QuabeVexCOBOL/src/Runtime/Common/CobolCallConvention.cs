using System;

namespace QuabeVex.COBOL.Runtime.Common
{
    /// <summary>
    ///Enoumeration of the types of parameter lists
    /// </summary>
    [Flags]
    [Serializable]
    public enum CobolCallConvention
    {
        /// <summary>
        /// Parameters passed left to right
        /// </summary>
        LeftToRight = 0x0001,
        /// <summary>
        /// Callie (i.e. target of the call) cleans up parameters
        /// </summary>
        CallerCleanup = 0x0002,
        /// <summary>
        /// Literals are linked (not yet supported)
        /// </summary>
        LitLink = 0x0004,
        /// <summary>
        /// Do not update return-code for this call
        /// </summary>
        DoNotUpdateReturnCode = 0x0008,
        /// <summary>
        /// Reserved (not yet supported)
        /// </summary>
        Reserved1 = 0x0010,
        /// <summary>
        /// Reserved (not yet supported)
        /// </summary>
        Reversed2 = 0x0020,
        /// <summary>
        /// StdCall is WINAPI (not yet supported)
        /// </summary>
        StdCall = 0x0040,
        /// <summary>
        /// Reserved (not yet supported)
        /// </summary>
        Reversed3 = 0x0080,
        /// <summary>
        /// The call does not check the number of parameters passed
        /// </summary>
        ParamCountCheckNotChecked = 0x0100,
        /// <summary>
        /// The case of the target is significant
        /// </summary>
        CaseIsSignificant = 0x0200,
        /// <summary>
        /// (reserved) Skip run-unit call enter BONEF checking (ie do not look for PLI runtime entry points)
        /// </summary>
        Reserved4 = 0x0400,
        /// <summary>
        /// This entry is only to be used on the MainOptions attribute
        /// </summary>
        CDECL = 0x0000,
        /// <summary>
        /// This entry is only to be used on the MainOptions attribute
        /// </summary>
        PASCAL = LeftToRight | CallerCleanup,
        /// <summary>
        /// This entry is only to be used on the MainOptions attribute
        /// </summary>
        DYN_WINAPI = CallerCleanup | StdCall,
        /// <summary>
        /// This entry is only to be used on the MainOptions attribute
        /// </summary>
        LIT_WINAPI = CallerCleanup | DoNotUpdateReturnCode | StdCall,
    }
}
