/*
 * Sets up debugger evaluation of locals and arguments on top of the base evaluation context,
 * optionally narrowed to arguments only. It keeps at most one such context per process, stored
 * under its own data-item type.
 */
namespace QuabeVex.COBOL.ExpressionEvaluator.ExpressionCompiler
{
    using System;
    using System.Collections.Generic;
    using System.Reflection.Metadata;
    using QuabeVex.COBOL.Compiler.Interop.ExpressionEvaluator;
    using Microsoft.VisualStudio.Debugger;
    using Microsoft.VisualStudio.Debugger.Clr;
    using Microsoft.VisualStudio.Debugger.Evaluation;

    internal class LocalsEvaluationContext : EvaluationContext
    {
        #region Construction
        public LocalsEvaluationContext(MetadataReader reader,
                                       DkmLanguageExpression expression,
                                       DkmClrInstructionAddress instructionAddress,
                                       DkmInspectionContext inspectionContext,
                                       HashSet<string> formatSpecifiers,
                                       DkmEvaluationResult lValue,
                                       CompilerSettings settings,
                                       RuntimeEncoding encoding = RuntimeEncoding.ASCII,
                                       bool argumentsOnly = false)
            : base(reader, expression, instructionAddress, inspectionContext,formatSpecifiers, lValue, settings, encoding)
        {
            // The base constructor ends in DetermineQueryContext, which resets
            // ParseExpressionFlags, so this flag must be added afterwards or it would be lost.
            if (argumentsOnly)
            {
                ParseExpressionFlags |= ParseFlags.ArgumentsOnly;
            }
        }
        #endregion

        #region state management
        /// <summary>
        /// The base constructor calls this override with itself before this constructor's body
        /// runs, so the context is registered before ArgumentsOnly is set.
        /// </summary>
        internal override void SetEvaluationContext(EvaluationContext context)
        {
            DkmProcess process = InstructionAddress.Process;
            if (process == null)
            {
                throw new ArgumentException("process not set");
            }

            if (!(context is LocalsEvaluationContext))
            {
                throw new ArgumentException("context is not a LocalsEvaluationContext");
            }

            // Only a previous LocalsEvaluationContext is disposed and replaced; any item stored by
            // the base class under EvaluationContext is left untouched.
            LocalsEvaluationContext existing = process.GetDataItem<LocalsEvaluationContext>();
            if (existing != null)
            {
                existing.Dispose();
                process.RemoveDataItem<LocalsEvaluationContext>();
            }
            process.SetDataItem<LocalsEvaluationContext>(DkmDataCreationDisposition.CreateNew, context as LocalsEvaluationContext);
        }
        #endregion
    }
}
