/*
 * Declares the COBOL provider component, identified by a fixed GUID, on top of the evaluator's
 * ComponentBase. Its SendHigher and SendLower overrides do nothing extra and pass each custom
 * message straight to the base implementation, returning whatever reply the base gives.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.ExpressionEvaluator.ExpressionCompiler;

namespace QuabeVex.COBOL.ExpressionEvaluator.Formatter
{
    public class ProviderComponent : QuabeVex.COBOL.ExpressionEvaluator.ExpressionCompiler.ComponentBase
    {
        /// <summary>
        /// The COBOL Provider Component Id
        /// </summary>
        static internal Guid guidCOBOLProviderComponentId= new Guid("AEB77B8E-ECC5-4750-8D60-8B8B674A563C");

        public override Microsoft.VisualStudio.Debugger.DkmCustomMessage SendHigher(
            Microsoft.VisualStudio.Debugger.DkmCustomMessage customMessage)
        {
            return base.SendHigher(customMessage);
        }

        public override Microsoft.VisualStudio.Debugger.DkmCustomMessage SendLower(
            Microsoft.VisualStudio.Debugger.DkmCustomMessage customMessage)
        {
            return base.SendLower(customMessage);
        }
    }
}
