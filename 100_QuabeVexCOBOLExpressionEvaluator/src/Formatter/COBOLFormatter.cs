/*
 * Formats COBOL data items for the Visual Studio debugger's value and type columns. GetTypeName
 * builds a COBOL-style type name: first a PICTURE string decoded from the custom type payload,
 * then a COBOL usage name for CLR primitives, then the inspection context's own name.
 * GetValueString tries display strategies in a fixed priority order: synthetic values, thrown
 * exceptions, group and evaluation data items, whole OCCURS tables, Reference byte windows, and
 * then per-type primitive formatting with hex and sign handling. Most results pass through
 * IncludeObjectId to append an alias. FormatterExtensions tests specifier collections for the hex,
 * "nse" and "s" specifiers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Microsoft.VisualStudio.Debugger.ComponentInterfaces;
using Microsoft.VisualStudio.Debugger.Evaluation;
using Microsoft.VisualStudio.Debugger.Evaluation.ClrCompilation;
using Microsoft.VisualStudio.Debugger.Clr;
using Microsoft.VisualStudio.Debugger;
using Microsoft.VisualStudio.Debugger.CallStack;

using Microsoft.VisualStudio.CorDebugInterop;
using System.Collections.ObjectModel;

namespace QuabeVex.COBOL.ExpressionEvaluator.Formatter
{
    /// <summary>
    /// Has no instance fields, so one instance can serve every call. The Clr* expression-building
    /// members all throw NotSupportedException.
    /// </summary>
    public class COBOLFormatter : IDkmClrFormatter, IDkmClrFullNameProvider
    {
        public static readonly string UNREFERENCEDDATAMESSAGE = "<Undefined value - data item is not referenced in program>";

        /// <summary>
        /// Either this specifier or "x" makes the IsHex extensions return true.
        /// </summary>
        public static readonly string FormatCharHexNumeric = "h";

        public static readonly string FormatCharHexString = "x";

        public static readonly string FormatCharDecimal = "d";

        /// <summary>
        /// IsString tests for this specifier.
        /// </summary>
        public static readonly string FormatCharString = "s";

        /// <summary>
        /// IsNoSideEffects tests for this specifier.
        /// </summary>
        public static readonly string FormatNoSideEffects = "nse";

        public static readonly string FormatAlwaysCalculate = "ac";

        public static readonly string FormatEmulator = "emulator";

        /// <summary>
        /// Every recognised specifier in one set. Lookups use the default string comparer, so they
        /// are case-sensitive.
        /// </summary>
        public static readonly HashSet<string> FormatSpecifiers = new HashSet<string> { FormatCharString, FormatCharDecimal, FormatCharHexNumeric, FormatCharHexString, FormatNoSideEffects, FormatAlwaysCalculate, FormatEmulator };

        /// <summary>
        /// The sources are checked in order: a payload with a PICTURE, then MapType, then the
        /// inspection context. For an item whose Picture is P, used as a whole table with OCCURS on
        /// an array CLR type, the result is "P OCCURS".
        /// </summary>
        public string GetTypeName(Microsoft.VisualStudio.Debugger.Evaluation.DkmInspectionContext inspectionContext, Microsoft.VisualStudio.Debugger.Clr.DkmClrType clrType, Microsoft.VisualStudio.Debugger.Evaluation.ClrCompilation.DkmClrCustomTypeInfo customTypeInfo, System.Collections.ObjectModel.ReadOnlyCollection<string> formatSpecifiers)
        {
            if (customTypeInfo != null)
            {
                if (customTypeInfo.Payload != null && customTypeInfo.Payload.Count > 0)
                {
                    // The payload bytes are decoded into dictionary info. A decoding error yields
                    // an empty name and skips the CLR-type fallbacks below.
                    DkmDictInfo info = DkmDictInfo.CreateDictInfo(customTypeInfo.Payload.ToArray());
                    if (info.IsError)
                    {
                        return string.Empty;
                    }

                    // Object references, and items without a PICTURE, drop through to the CLR type
                    // mapping.
                    if (info.SubType != QuabeVex.COBOL.Garbelio.Types.DictSubType.object_reference && !string.IsNullOrEmpty(info.Picture))
                    {
                        CorElementType corElementType = (CorElementType)clrType.CorElementType;
                        // The OCCURS suffix needs three things: the item is the whole table rather
                        // than one element, its parse result declares OCCURS, and the CLR type is
                        // a single- or multi-dimensional array.
                        string occurs = (!info.IsOccursElement && info.ParseResult.HasOccurs && (corElementType == CorElementType.ELEMENT_TYPE_ARRAY || corElementType == CorElementType.ELEMENT_TYPE_SZARRAY)) ? " OCCURS" : "";
                        return info.Picture + occurs;
                    }
                }
            }

            // MapType returns null or an empty string when it has no name, and then the context
            // names the type.
            string fullName = MapType(clrType);
            if (!string.IsNullOrEmpty(fullName))
            {
                return fullName;
            }
            
            return inspectionContext.GetTypeName(clrType, customTypeInfo, formatSpecifiers);
        }

        /// <summary>
        /// Generic types return null so that the inspection context names them. Arrays use the
        /// metadata type's Name, with null turned into "", which GetTypeName also treats as no
        /// name.
        /// </summary>
        private string MapType(DkmClrType type)
        {
            if (type.GenericArguments != null && type.GenericArguments.Count > 0)
            {
                return null;
            }

            CorElementType corElementType = (CorElementType)type.CorElementType;
            switch (corElementType)
            {
                case CorElementType.ELEMENT_TYPE_ARRAY:
                case CorElementType.ELEMENT_TYPE_SZARRAY:
                    {
                        return type.GetLmrType().Name ?? "";
                    }
                // Object and string keep their C# keyword names; every other element type goes to
                // the COBOL usage table.
                case CorElementType.ELEMENT_TYPE_OBJECT:
                    {
                        return "object";
                    }
                case CorElementType.ELEMENT_TYPE_STRING:
                    {
                        return "string";
                    }
                default:
                    {
                        return MapCorElementType(corElementType);
                    }
            }
        }

        /// <summary>
        /// Maps CLR primitive element types to COBOL usage names. Element types that are not
        /// listed, such as classes and value types, return null so the caller falls back.
        /// </summary>
        private string MapCorElementType(CorElementType corElementType)
        {
            switch (corElementType)
            {
                // A boolean is a COBOL condition-name value.
                case CorElementType.ELEMENT_TYPE_BOOLEAN:
                    {
                        return "CONDITION-VALUE";
                    }
                case CorElementType.ELEMENT_TYPE_CHAR:
                    {
                        return "CHARACTER";
                    }
                case CorElementType.ELEMENT_TYPE_R8:
                    {
                        return "FLOAT-LONG";
                    }
                case CorElementType.ELEMENT_TYPE_R4:
                    {
                        return "FLOAT-SHORT";
                    }
                // Integer names follow width: CHAR for 8 bits, SHORT for 16, LONG for 32 and
                // DOUBLE for 64. Unsigned types add " UNSIGNED".
                case CorElementType.ELEMENT_TYPE_I4:
                    {
                        return "BINARY-LONG";
                    }
                case CorElementType.ELEMENT_TYPE_U4:
                    {
                        return "BINARY-LONG UNSIGNED";
                    }
                case CorElementType.ELEMENT_TYPE_U8:
                    {
                        return "BINARY-DOUBLE UNSIGNED";
                    }
                case CorElementType.ELEMENT_TYPE_I8:
                    {
						return "BINARY-DOUBLE";
                    }
                case CorElementType.ELEMENT_TYPE_I2:
                    {
						return "BINARY-SHORT";
                    }
                case CorElementType.ELEMENT_TYPE_U2:
                    {
                        return "BINARY-SHORT UNSIGNED";
                    }
                case CorElementType.ELEMENT_TYPE_U1:
                    {
                        return "BINARY-CHAR UNSIGNED";
                    }
                case CorElementType.ELEMENT_TYPE_I1:
                    {
                        return "BINARY-CHAR";
                    }
                case CorElementType.ELEMENT_TYPE_STRING:
                    {
                        return "string";
                    }
                default:
                    {
                        return null;
                    }
            }
        }

        /// <summary>
        /// Passes straight to the CLR value's own implementation.
        /// </summary>
        public string GetUnderlyingString(Microsoft.VisualStudio.Debugger.Evaluation.ClrCompilation.DkmClrValue clrValue, Microsoft.VisualStudio.Debugger.Evaluation.DkmInspectionContext inspectionContext)
        {
            return clrValue.GetUnderlyingString(inspectionContext);
        }

        /// <summary>
        /// Each stage below returns as soon as it produces a string, so the order sets which
        /// representation wins. Only the final fallbacks use the default CLR formatting.
        /// </summary>
        public string GetValueString(Microsoft.VisualStudio.Debugger.Evaluation.ClrCompilation.DkmClrValue clrValue, Microsoft.VisualStudio.Debugger.Evaluation.DkmInspectionContext inspectionContext, System.Collections.ObjectModel.ReadOnlyCollection<string> formatSpecifiers)
        {
            // A synthetic value shows its host object only if that object is a string; otherwise
            // the `as` cast gives null.
            bool isRaw = (clrValue.ValueFlags & DkmClrValueFlags.Synthetic) != 0;
            if (isRaw)
            {
                if (clrValue.HostObjectValue != null)
                {
                    return clrValue.HostObjectValue as string;
                }
                return null;
            }

            DkmStackWalkFrame stackFrame = clrValue.StackFrame;
            DkmDictInfo info = clrValue.GetDataItem<DkmDictInfo>();
            object o = clrValue.HostObjectValue;
            string prefix = string.Empty;

            // When evaluation threw, the exception's Message property is read and shown as
            // "{TypeName} : message". If no string message can be read, the default formatting is
            // used instead.
            if (clrValue.EvalFlags.HasFlag(DkmEvaluationResultFlags.ExceptionThrown))
            {
                DkmClrValue messageValue = clrValue.GetMemberValue("Message", (int)System.Reflection.MemberTypes.Property, null, inspectionContext);
                if (messageValue != null && (messageValue.HostObjectValue is string))
                {
                    string typeName = clrValue.Type.GetLmrType().ToString();
                    return "{" + typeName + "} : " + (string)messageValue.HostObjectValue;
                }
                return clrValue.GetValueString(inspectionContext, formatSpecifiers);
            }

            // Group items and evaluation results can supply their own text. A null from either
            // lets formatting continue to the next stage.
            var genericDataItem = clrValue.GetDataItem<COBOLGroupResultDataItem>();
            if (genericDataItem != null)
            {
                var genericString = genericDataItem.GetValueString(formatSpecifiers);
                if (genericString != null)
                {
                    return genericString;
                }
            }

            var evalDataItem = clrValue.GetDataItem<COBOLEvaluationResultDataItem>();
            if (evalDataItem != null)
            {
                var evalResultDataItemString = evalDataItem.GetValueString(formatSpecifiers);
                if (evalResultDataItemString != null)
                {
                    return evalResultDataItemString;
                }
            }

            // Hex is chosen either by the debugger's radix setting of 16 or by an "h" or "x"
            // specifier.
            bool isHex = inspectionContext.Radix == 16 || formatSpecifiers.IsHex();

            // A whole OCCURS table whose subscript bounds are all known (none is -1) shows its
            // dimensions instead of a value. For example, SubscriptItems {10, 5, 0} with
            // SubscriptCount 2 gives "{Dimensions = (10, 5)}".
            if (info != null && info.DictClassType == QuabeVex.COBOL.Garbelio.Types.DictClassType.data && info.ParseResult.HasOccurs && !info.IsOccursElement &&
                        info.ParseResult.SubscriptCount > 0 && !info.ParseResult.SubscriptItems.Contains<int>(-1))
            {
                string dimensionsResult = "{" + BuildDimensions(info.ParseResult.SubscriptItems, info.ParseResult.SubscriptCount, info.Size) + "}";
                return IncludeObjectId(clrValue, dimensionsResult);
            }

            // Reference values are formatted from their underlying bytes. Passing false for
            // isPointerType means no "(Pointer)" prefix here.
            if (HandleReferenceDataItem(clrValue, inspectionContext, false, isHex, out string referenceString))
            {
                return referenceString;
            }

            if (o != null)
            {
                // sign stays true only for types the switch leaves alone, such as SByte, Double,
                // Single and Decimal. Positive values of those types get a leading "+".
                bool sign = true;
                TypeCode oType = Type.GetTypeCode(o.GetType());
                if (isRaw && oType == TypeCode.String)
                {
                    return (string)o;
                }

                // A value tagged with a PrivateQuery data item is returned as its host object cast
                // to string, with no quotes and no object id.
                var privateExpr = clrValue.GetDataItem<PrivateQuery>();
                if (privateExpr != null)
                {
                    return (string)o;
                }

                // In hex mode a string is encoded as UTF-8 bytes, so "AB" becomes x"4142".
                // Otherwise the string is wrapped in double quotes.
                if (oType == TypeCode.String)
                {
                    string strResult = o as string;
                    if (isHex)
                    {
                        strResult = ConvertToHex(strResult, Encoding.UTF8);
                    }
                    else
                    {
                        strResult = "\"" + strResult + "\"";
                    }
                    return IncludeObjectId(clrValue, prefix + strResult);
                }

                // Integers in hex mode return h"..." in lowercase, zero-padded to the type's
                // width; Int32 255 gives h"000000ff". These hex results skip IncludeObjectId.
                switch (oType)
                {
                    case TypeCode.Int16:
                        {
                            sign = false;
                            if (isHex)
                            {
                                return "h\"" + Convert.ToInt16(o).ToString("x4") + "\"";
                            }
                            break;
                        }
                    case TypeCode.Int32:
                        {
                            sign = false;
                            if (isHex)
                            {
                                return "h\"" + Convert.ToInt32(o).ToString("x8") + "\"";
                            }
                            break;
                        }
                    case TypeCode.Int64:
                        {
                            sign = false;
                            if (isHex)
                            {
                                return "h\"" + Convert.ToInt64(o).ToString("x16") + "\"";
                            }
                            break;
                        }
                    case TypeCode.UInt16:
                        {
                            if (isHex)
                            {
                                return "h\"" + Convert.ToUInt16(o).ToString("x4") + "\"";
                            }
                            sign = false;
                            break;
                        }

                    case TypeCode.UInt32:
                        {
                            sign = false;
                            // Type.GetTypeCode reports an enum's underlying type. This check
                            // therefore sends uint-based enums to the default formatting rather
                            // than to hex.
                            if (o is uint)
                            {
                                if (isHex)
                                {
                                    return "h\"" + Convert.ToUInt32(o).ToString("x8") + "\"";
                                }
                            }
                            break;
                        }
                    case TypeCode.UInt64:
                        {
                            sign = false;
                            if (o is ulong)
                            {
                                if (isHex)
                                {
                                    return "h\"" + Convert.ToUInt64(o).ToString("x16") + "\"";
                                }
                            }
                            break;
                        }
                    // The "x1" format only sets a minimum of one digit, so Byte 10 gives h"a" and
                    // 255 gives h"ff".
                    case TypeCode.Byte:
                        {
                            sign = false;
                            if (isHex)
                            {
                                return "h\"" + Convert.ToByte(o).ToString("x1") + "\"";
                            }
                            break;
                        }
                    case TypeCode.SByte:
                        {
                            // A negative SByte is formatted in two's complement, so -1 gives
                            // h"ff".
                            if (isHex)
                            {
                                return "h\"" + Convert.ToSByte(o).ToString("x1") + "\"";
                            }
                            break;
                        }
                    case TypeCode.String:
                        {
                            string strResult = o as string;
                            return IncludeObjectId(clrValue, "\"" + strResult + "\"");
                        }
                    // Booleans show as TRUE or FALSE.
                    case TypeCode.Boolean:
                        {
                            return IncludeObjectId(clrValue, (o is bool && ((bool)o) == true) ? "TRUE" : "FALSE");
                        }
                    // DateTime values use the default text without a "+" prefix.
                    case TypeCode.DateTime:
                        {
                            sign = false;
                            break;
                        }
                }

                //Add a sign when greater than zero to to make it clearer
                bool addSign = false;
                // For example, Double 3.5 becomes "+3.5", while "-2" and an empty string are left
                // unchanged.
                string valueStr = clrValue.GetValueString(inspectionContext, formatSpecifiers);
                if (sign && !string.IsNullOrEmpty(valueStr) && !valueStr.StartsWith("-"))
                {
                    addSign = true;
                }
                return IncludeObjectId(clrValue, (addSign ? "+" + valueStr : valueStr));
            }
            else
            {
                // With no host object, an array's length is the product of its dimensions, so a 3
                // by 4 array shows "{Length = 12}".
                if (clrValue.IsArray())
                {
                    ReadOnlyCollection<int> dimensions = clrValue.ArrayDimensions;
                    if (dimensions != null)
                    {
                        int dimension = dimensions.Aggregate((x, y) => x * y);
                        return IncludeObjectId(clrValue, string.Format("{{Length = {0}}}", dimension));
                    }
                }
            }

            // The last fallback is the debugger's default formatting plus any object id.
            return IncludeObjectId(clrValue, clrValue.GetValueString(inspectionContext, formatSpecifiers));
        }

        /// <summary>
        /// Returns true, with result set, whenever the value is a Reference or any exception
        /// occurs; it returns false only for other types. The shown text is a window of Bytes that
        /// starts at Index.
        /// </summary>
        internal static bool HandleReferenceDataItem(DkmClrValue value, DkmInspectionContext inspectionContext, bool isPointerType, bool isHex, out string result)
        {
            result = null;
            try
            {
                if (IsCOBOLReferenceType(inspectionContext, value.Type))
                {
                    DkmClrValue bytesValue = value.GetMemberValue("Bytes", (int)System.Reflection.MemberTypes.Field, null, inspectionContext);
                    DkmClrValue indexValue = value.GetMemberValue("Index", (int)System.Reflection.MemberTypes.Field, null, inspectionContext);
                    DkmClrValue lengthValue = value.GetMemberValue("Length", (int)System.Reflection.MemberTypes.Field, null, inspectionContext);

                    // If the Bytes or Index field is missing, or Index is not an int, the result
                    // is "<Unknown>" rather than a byte view.
                    if (bytesValue == null || indexValue == null || (indexValue.HostObjectValue is int) == false)
                    {
                        result = "<Unknown>";
                        return true;
                    }

                    // Null bytes at index 0 count as a null reference.
                    if (bytesValue.IsNull && (int)indexValue.HostObjectValue == 0)
                    {
                        result = "null";
                        return true;
                    }
                    else
                    {
                        bool adjusted = false;
                        // Length is cast to int without its own check, unlike Index.
                        int index = (int)indexValue.HostObjectValue;
                        int length = (int)lengthValue.HostObjectValue;
                        int arrayLength = bytesValue.ArrayDimensions[0];

                        // cap length to max display length
                        if (length > 32 || length == 0)
                        {
                            length = 32;
                            adjusted = true;
                        }

                        // cap length if it goes beyond the end of the data
                        int finalOffset = index + length;
                        if (finalOffset >= arrayLength)
                        {
                            finalOffset = arrayLength;
                            adjusted = false;
                        }

                        StringBuilder sb;
                        // The "(Pointer) : " prefix is only used for text output, never for hex.
                        if (isPointerType && !isHex)
                        {
                            sb = new StringBuilder("(Pointer) : ", 256);
                        }
                        else
                        {
                            sb = new StringBuilder(256);
                        }
                        // Hex output reads like x"4142" with uppercase digits. Text output casts
                        // each byte straight to a char.
                        if (isHex)
                        {
                            sb.Append("x");
                        }
                        sb.Append("\"");
                        for (int i = index; i < finalOffset; i++)
                        {
                            int[] iArray = new int[1] { i };
                            // Each byte costs one GetArrayElement call into the debuggee, so the
                            // 32-byte cap bounds the number of calls.
                            var arrayValueResult = bytesValue.GetArrayElement(iArray, inspectionContext);
                            byte b = (byte)arrayValueResult.HostObjectValue;
                            if (isHex)
                            {
                                sb.Append(b.ToString("X2"));
                            }
                            else
                            {
                                char c = (char)b;
                                sb.Append(c);
                            }
                        }
                        if (adjusted)
                        {
                            sb.Append("...");
                        }
                        sb.Append("\"");
                        result = sb.ToString();
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                result = "Exception accessing reference: " + ex.Message;
                return true;
            }
            return false;
        }

        /// <summary>
        /// The match is an exact string comparison on the full type name, made without custom type
        /// info or format specifiers.
        /// </summary>
        internal static bool IsCOBOLReferenceType(DkmInspectionContext inspectionContext, DkmClrType type)
        {
            return (inspectionContext.GetTypeName(type, null, null) == "QuabeVex.COBOL.Program.Reference");
        }

        /// <summary>
        /// Only integral types count; Single, Double, Decimal and null return false.
        /// </summary>
        internal bool IsNumeric(object value)
        {
            if (value != null)
            {
                TypeCode oType = Type.GetTypeCode(value.GetType());
                return (oType == TypeCode.Byte ||
                        oType == TypeCode.Int16 ||
                        oType == TypeCode.Int32 ||
                        oType == TypeCode.Int64 ||
                        oType == TypeCode.SByte ||
                        oType == TypeCode.UInt16 ||
                        oType == TypeCode.UInt32 ||
                        oType == TypeCode.UInt64);
            }
            return false;
        }

        /// <summary>
        /// Returns "Dimensions = (a, b, ...)" for the first subscriptCount bounds. It returns empty
        /// when the bounds are null or empty, or when subscriptCount is not strictly less than
        /// their length. Bounds {3, 4, 0} with a count of 2 give "Dimensions = (3, 4)".
        /// </summary>
        internal static string BuildDimensions(int[] subscriptBounds, int subscriptCount, uint size)
        {
            if (subscriptBounds != null && subscriptBounds.Length > 0 && subscriptCount < subscriptBounds.Length)
            {
                string dimensions = "Dimensions = (";
                for (int i = 0; i < subscriptCount; i++)
                {
                    dimensions += string.Format("{0}", subscriptBounds[i]);
                    if (i != subscriptCount - 1)
                    {
                        dimensions += ", ";
                    }
                }
                return dimensions + ")";
            }
            return string.Empty;
        }

        /// <summary>
        /// Encoding.ASCII turns every non-ASCII character into '?'. So only control characters
        /// below 32 become dots, and byte 127 passes through as a character.
        /// </summary>
        internal static string FormatString(string result)
        {
            // Display the first 256 characters as if they are ASCII bytes.
            // Non-printable characters are replaced with a dot
            if (result.Length > 256)
            {
                result = result.Substring(0, 256);
            }
            byte[] bytes = Encoding.ASCII.GetBytes(result);
            StringBuilder sb = new StringBuilder(bytes.Length);

            foreach (var b in bytes)
            {
                if (b < 32 || b > 127)
                {
                    sb.Append('.');
                }
                else
                {
                    char c = Convert.ToChar(b);
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// The text is truncated to 256 characters before encoding. UTF-8 can produce several bytes
        /// per character, so "é" gives x"C3A9". Digits are uppercase.
        /// </summary>
        internal static string ConvertToHex(string result, Encoding encoding = null)
        {
            if (result.Length > 256)
            {
                result = result.Substring(0, 256);
            }
            byte[] bytes;
            if (encoding == null)
            {
                bytes = Encoding.ASCII.GetBytes(result);
            }
            else
            {
                bytes = encoding.GetBytes(result);
            }

            StringBuilder sb = new StringBuilder(bytes.Length);

            foreach (var b in bytes)
            {
                sb.Append(b.ToString("X2"));
            }
            return "x\"" + sb.ToString() + "\"";
        }

        /// <summary>
        /// Appends the alias in braces when the value can carry an object id and has a non-empty
        /// alias. For example, "+5" with alias "$1" becomes "+5 {$1}".
        /// </summary>
        internal static string IncludeObjectId(DkmClrValue value, string valueStr)
        {
            if ((value.EvalFlags & DkmEvaluationResultFlags.CanHaveObjectId) != 0)
            {
                string objId = value.Alias;
                if (!string.IsNullOrEmpty(objId))
                    return valueStr + ' ' + '{' + objId + '}';
            }
            return valueStr;
        }

        /// <summary>
        /// Passes straight to the CLR value's own implementation.
        /// </summary>
        public bool HasUnderlyingString(Microsoft.VisualStudio.Debugger.Evaluation.ClrCompilation.DkmClrValue clrValue, Microsoft.VisualStudio.Debugger.Evaluation.DkmInspectionContext inspectionContext)
        {
            return clrValue.HasUnderlyingString(inspectionContext);
        }

        /// <summary>
        /// This and the other Clr* expression members throw NotSupportedException, so no caller may
        /// rely on them for names or expressions.
        /// </summary>
        public string GetClrTypeName(Microsoft.VisualStudio.Debugger.Evaluation.DkmInspectionContext inspectionContext, Microsoft.VisualStudio.Debugger.Clr.DkmClrType clrType, Microsoft.VisualStudio.Debugger.Evaluation.ClrCompilation.DkmClrCustomTypeInfo customTypeInfo)
        {
            throw new System.NotSupportedException();
        }

        public string GetClrArrayIndexExpression(Microsoft.VisualStudio.Debugger.Evaluation.DkmInspectionContext inspectionContext, string[] indices)
        {
            throw new System.NotSupportedException();
        }

        public string GetClrCastExpression(Microsoft.VisualStudio.Debugger.Evaluation.DkmInspectionContext inspectionContext, string argument, Microsoft.VisualStudio.Debugger.Clr.DkmClrType clrType, Microsoft.VisualStudio.Debugger.Evaluation.ClrCompilation.DkmClrCustomTypeInfo customTypeInfo, Microsoft.VisualStudio.Debugger.Clr.DkmClrCastExpressionOptions castExpressionOptions)
        {
            throw new System.NotSupportedException();
        }

        public string GetClrObjectCreationExpression(Microsoft.VisualStudio.Debugger.Evaluation.DkmInspectionContext inspectionContext, Microsoft.VisualStudio.Debugger.Clr.DkmClrType clrType, Microsoft.VisualStudio.Debugger.Evaluation.ClrCompilation.DkmClrCustomTypeInfo customTypeInfo, string[] arguments)
        {
            throw new System.NotSupportedException();
        }

        public string GetClrValidIdentifier(Microsoft.VisualStudio.Debugger.Evaluation.DkmInspectionContext inspectionContext, string identifier)
        {
            throw new System.NotSupportedException();
        }

        public string GetClrMemberName(Microsoft.VisualStudio.Debugger.Evaluation.DkmInspectionContext inspectionContext, string parentFullName, Microsoft.VisualStudio.Debugger.Clr.DkmClrType clrType, Microsoft.VisualStudio.Debugger.Evaluation.ClrCompilation.DkmClrCustomTypeInfo customTypeInfo, string memberName, bool requiresExplicitCast, bool isStatic)
        {
            throw new System.NotSupportedException();
        }

        public bool ClrExpressionMayRequireParentheses(Microsoft.VisualStudio.Debugger.Evaluation.DkmInspectionContext inspectionContext, string expression)
        {
            throw new System.NotSupportedException();
        }

        public string GetClrExpressionAndFormatSpecifiers(Microsoft.VisualStudio.Debugger.Evaluation.DkmInspectionContext inspectionContext, string expression, out System.Collections.ObjectModel.ReadOnlyCollection<string> formatSpecifiers)
        {
            throw new System.NotSupportedException();
        }

        public string GetClrExpressionForThis(Microsoft.VisualStudio.Debugger.Evaluation.DkmInspectionContext inspectionContext)
        {
            throw new System.NotSupportedException();
        }

        public string GetClrExpressionForNull(Microsoft.VisualStudio.Debugger.Evaluation.DkmInspectionContext inspectionContext)
        {
            throw new System.NotSupportedException();
        }
    }

    /// <summary>
    /// The three IsHex overloads run the same check on different collection types. A null
    /// collection always counts as not matching.
    /// </summary>
    public static class FormatterExtensions
    {
        public static bool IsHex(this Collection<string> formatSpecifiers)
        {
            return formatSpecifiers != null &&
                (formatSpecifiers.Contains(COBOLFormatter.FormatCharHexNumeric) ||
                 formatSpecifiers.Contains(COBOLFormatter.FormatCharHexString));
        }

        public static bool IsHex(this HashSet<string> formatSpecifiers)
        {
            return formatSpecifiers != null &&
                (formatSpecifiers.Contains(COBOLFormatter.FormatCharHexNumeric) ||
                 formatSpecifiers.Contains(COBOLFormatter.FormatCharHexString));
        }

        public static bool IsHex(this ReadOnlyCollection<string> formatSpecifiers)
        {
            return formatSpecifiers != null &&
                (formatSpecifiers.Contains(COBOLFormatter.FormatCharHexNumeric) ||
                 formatSpecifiers.Contains(COBOLFormatter.FormatCharHexString));
        }

        /// <summary>
        /// True only when the "nse" specifier is present.
        /// </summary>
        public static bool IsNoSideEffects(this ReadOnlyCollection<string> formatSpecifiers)
        {
            return formatSpecifiers != null && formatSpecifiers.Contains(COBOLFormatter.FormatNoSideEffects);
        }

        /// <summary>
        /// True only when the "s" specifier is present.
        /// </summary>
        public static bool IsString(this ReadOnlyCollection<string> formatSpecifiers)
        {
            return formatSpecifiers != null && formatSpecifiers.Contains(COBOLFormatter.FormatCharString);
        }
    }
}
