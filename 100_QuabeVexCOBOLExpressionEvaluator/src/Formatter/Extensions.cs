/*
 * Classifies CLR values and types by their metadata element type, so formatting code can decide
 * whether a value is an array and whether it can be expanded.
 */
using System;
using Microsoft.VisualStudio.Debugger.Evaluation;
using Microsoft.VisualStudio.Debugger.Evaluation.ClrCompilation;
using Microsoft.VisualStudio.CorDebugInterop;

namespace QuabeVex.COBOL.ExpressionEvaluator.Formatter
{
    public static class Extensions
    {
        public static bool IsArray(this DkmClrValue value)
        {
            // Both multi-dimensional arrays and single-dimension zero-based arrays count as
            // arrays.
            if ((CorElementType)value.Type.CorElementType == CorElementType.ELEMENT_TYPE_ARRAY || (CorElementType)value.Type.CorElementType == CorElementType.ELEMENT_TYPE_SZARRAY)
            {
                return true;
            }
            return false;
        }

        public static bool IsExpandable(this DkmClrValue value)
        {
            // A value with no host object value, or a null value, never expands; beyond that, only
            // arrays and values of element type object do.
            if ((value.HostObjectValue == null) || value.IsNull)
            {
                return false;
            }

            if (value.IsArray())
            {
                return true;
            }

            if ((CorElementType)value.Type.CorElementType == CorElementType.ELEMENT_TYPE_OBJECT)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true for bool, char, the fixed-width signed and unsigned integers, native int
        /// ELEMENT_TYPE_I and both floating point sizes; every other element type returns false.
        /// </summary>
        public static bool IsUnexpandable(this Microsoft.VisualStudio.Debugger.Clr.DkmClrType type)
        {
            // from samples: "However, if the underlying value is a pointer, you should not expand its public members."
            // therefore we choose to make all treatment for pointers unexpandable
            switch ((CorElementType)type.CorElementType)
            {
                case CorElementType.ELEMENT_TYPE_BOOLEAN:
                case CorElementType.ELEMENT_TYPE_CHAR:
                case CorElementType.ELEMENT_TYPE_I:
                case CorElementType.ELEMENT_TYPE_I1:
                case CorElementType.ELEMENT_TYPE_I2:
                case CorElementType.ELEMENT_TYPE_I4:
                case CorElementType.ELEMENT_TYPE_I8:
                case CorElementType.ELEMENT_TYPE_U1:
                case CorElementType.ELEMENT_TYPE_U2:
                case CorElementType.ELEMENT_TYPE_U4:
                case CorElementType.ELEMENT_TYPE_U8:
                case CorElementType.ELEMENT_TYPE_R4:
                case CorElementType.ELEMENT_TYPE_R8:
                    return true;
                default:
                    return false;
            }
        }
    }
}
