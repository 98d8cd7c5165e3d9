/*
 * Converts engine EvaluatedExpression results into protocol messages. ToProtocolObject builds a
 * Variable with names, type, value, address and a data hint, whose attributes come from
 * GetAttributes. The EvaluatedExpression ToEvaluateResponse goes through that Variable and the
 * Variable overload, then swaps in a fresh hint. Only groups and non-PL/I tables get a
 * VariablesReference, which lets the client expand them.
 */
using System;
using Microsoft.VisualStudio.Shared.VSCodeDebugProtocol.Messages;
using QuabeVex.Debugger.Shared;
using QuabeVex.Debugger.Shared.Properties;
using static Microsoft.VisualStudio.Shared.VSCodeDebugProtocol.Messages.VariablePresentationHint;

namespace QuabeVex.VsCodeDebugProtocol
{
    /// <summary>
    /// Extension methods on types defined in the QuabeVex.Debugger.Shared.
    /// </summary>
    public static class MessageExtensions
    {
        public static AttributesValue GetAttributes(this EvaluatedExpression expression)
        {
            // The flags accumulate. For example, a read-only string that failed gives ReadOnly |
            // RawString | FailedEvaluation.
            AttributesValue attributes = AttributesValue.None;
            if (expression.IsReadOnly)
            {
                attributes |= AttributesValue.ReadOnly;
            }
            if (expression.IsString)
            {
                attributes |= AttributesValue.RawString;
            }
            // Either an error or an invalid result marks the evaluation as failed.
            if (expression.IsError || expression.IsInvalid)
            {
                attributes |= AttributesValue.FailedEvaluation;
            }
            return attributes;
        }

        public static EvaluateResponse ToEvaluateResponse(this EvaluatedExpression expression)
        {
            // The Variable overload copies Value into Result, and also copies the type, address,
            // child counts and variables reference.
            EvaluateResponse result = expression.ToProtocolObject().ToEvaluateResponse();
            // Replaces the hint copied from the Variable with a newly built one of the same kind
            // and attributes.
            result.PresentationHint = new VariablePresentationHint()
            {
                Kind = VariablePresentationHint.KindValue.Data,
                Attributes = expression.GetAttributes(),
            };
            return result;
        }

        public static EvaluateResponse ToEvaluateResponse(this Variable variable)
        {
            // Field-by-field copy. Name and EvaluateName are not carried into the response.
            return new EvaluateResponse()
            {
                IndexedVariables = variable.IndexedVariables,
                MemoryReference = variable.MemoryReference,
                NamedVariables = variable.NamedVariables,
                PresentationHint = variable.PresentationHint,
                Result = variable.Value,
                Type = variable.Type,
                VariablesReference = variable.VariablesReference
            };
        }

        /// <summary>
        /// Converts a EvaluatedExpression to the object required by the
        /// VS debugger interface
        /// </summary>
        /// <param name="ee">The EvaluatedExpression to adapt</param>
        public static Variable ToProtocolObject(this EvaluatedExpression ee)
        {
            Variable adapted = new Variable()
            {
                // Use ee.ExpressionNameWithFormatSpecifier because it might have extra symbols, eg:("%3") to display 3 repetitions in a COBOL table.
                EvaluateName = ee.ExpressionNameWithFormatSpecifier,

                Name = ee.NameWithFormatSpecifier,

                Type = ee.VariableType,
                Value = ee.Result,
                MemoryReference = ee.Address,
                PresentationHint = new VariablePresentationHint()
                {
                    Kind = VariablePresentationHint.KindValue.Data,
                    Attributes = ee.GetAttributes(),
                },
            };

            // For anything else, VariablesReference stays at its default of 0, so the client shows
            // no children.
            if (ee.IsGroup || (ee.IsTable && !(ee is EvaluatedPliExpression)))
            {
                // This reference is the id the client sends back to fetch the children.
                adapted.VariablesReference = ee.Handle.Reference;
            }

            return adapted;
        }
    }
}
