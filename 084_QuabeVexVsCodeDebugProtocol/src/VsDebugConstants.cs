using System;
namespace QuabeVex.VsCodeDebugProtocol
{
    /// <summary>
    /// Interop "Constants" for Visual Studio Adapter. Defines stuff that may
    /// be in vsshell100.idl, or msdbg.idl, except many missing so we had to
    /// copy what we need.
    /// </summary>
    public class VsDebugConstants
    {
        /// <summary>
        /// The class only holds constants, so an instance carries no state.
        /// </summary>
        public VsDebugConstants()
        {
        }

        // Guid for the Visual studio debugger experimental SDK engine.
        // A guid is used to decouple the loading and filters from the name of the engine
        // because it can be changed at any time from our experimental to what we wish to ship.
        public static System.Guid guidNewCOBOLlanguage = new System.Guid("4f44fbeb-c636-4a66-832a-7662c91e137b");

        /// <summary>
        /// Well-known debug engine and port supplier identifiers; they must match the values the
        /// host debugger registers, so change none of them.
        /// </summary>
        public static System.Guid guidMSCOMPlusOnlyEng4 = new System.Guid("FB0D4648-F776-4980-95F8-BB7F36EBC1EE");
        public static System.Guid guidMSCOMPlusOnlyEng2 = new System.Guid("5FFF7536-0C87-462D-8FD2-7971D948E6DC");
        public static System.Guid guidMSCOMPlusOnlyEng = new System.Guid("449EC4CC-30D2-4032-9256-EE18EB41B62B");
        public static System.Guid guidMSWorkFlowEng = new System.Guid("6589AE11-3B51-494A-AC77-91DA1B53F35A");
        public static System.Guid guidScriptEng = new System.Guid("F200A7E7-DEA5-11D0-B854-00A0244A1DE2");
        public static System.Guid guidSilverLightEng = new System.Guid("032F4B8C-7045-4B24-ACCF-D08C9DA108FE");
        public static System.Guid guidMSNativePortSupplier = new System.Guid("3B476D38-A401-11D2-AAD4-00C04F990171");
        public static System.Guid guidMSLocalPortSupplier = new System.Guid("708C1ECA-FF48-11D2-904F-00C04FA302A1");

        /// <summary>
        /// Guid for the COBOL language.
        /// </summary>
        public static System.Guid guidCOBOLlanguage = new System.Guid("C0390553-288E-4591-A0EE-19C9A3E7290E");

        /// <summary>
        /// String IID for the COBOL Language (above)
        /// </summary>
        public const string guidCOBOLlanguageIID = "C0390553-288E-4591-A0EE-19C9A3E7290E";

        public const string customViewerID = "CustomViewerCLSID";

        /// <summary>
        /// Kept as a string rather than a Guid, so callers that need a Guid must parse it.
        /// </summary>
        public const string guidCOBOLNativeEE = "CDEAD770-7438-43cc-B499-FD1D5B9E0595";

        /// <summary>
        /// Composite format string; the caller supplies the value for {0} through string.Format.
        /// </summary>
        public const string USER_ATTACHED_BASE = "COBANIM_VSBDG_{0}";
        public const int IDE_TYPE_VISUAL_STUDIO = 2;

        // The original HRESULT definitions will not cast to c# int.
        public const int E_SETVALUE_VALUE_IS_READONLY = unchecked((int)0x80040522);
        public const int E_EVALUATE_BUSY_WITH_EVALUATION = unchecked((int)0x80040030);
        public const int E_EVALUATE_TIMEOUT = unchecked((int)0x80040031);
        public const int E_SETVALUE_VALUE_CANNOT_BE_SET = unchecked((int)0x80040521);
    }
}
