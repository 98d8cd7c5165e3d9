/*
 * Formats CLR values for the debugger's value views using COBOL dictionary information that
 * arrives as the custom type info payload. GetResult decodes that payload into a DkmDictInfo,
 * attaches it to the value, and then takes one of several paths: error display, COBOL object
 * wrapping, '##' evaluator temporaries, a COBOL data item result, or the default CLR result after
 * name cleanup. The data items attached to the value and to the result (object, group, occurs,
 * evaluation) are what GetChildren, GetItems and GetUnderlyingString later look up to decide how a
 * result is expanded or rendered. Static helpers pack the charset viewer id and rewrite suffixed
 * or qualified names.
 */
using QuabeVex.COBOL.Garbelio.Types;
using QuabeVex.COBOL.ExpressionEvaluator.Formatter;
using Microsoft.VisualStudio.Debugger.Clr;
using Microsoft.VisualStudio.Debugger;
using Microsoft.VisualStudio.Debugger.ComponentInterfaces;
using Microsoft.VisualStudio.Debugger.Evaluation;
using Microsoft.VisualStudio.Debugger.Evaluation.ClrCompilation;
using QuabeVex.COBOL.ExpressionEvaluator.Remote;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;

namespace QuabeVex.COBOL.ExpressionEvaluator.Formatter
{
    public class COBOLResultProvider : IDkmClrResultProvider
    {
        // Set on the value for the matching legacy default custom viewer so the value displayed in the value column
        // can have a user dialog popped up
        private const string COBOLVisualizerMetric = "CustomViewerCLSID";
        /// <summary>
        /// Charset codes that GetCharsetForViewer puts in the low byte of the viewer identifier;
        /// the numeric values are part of that packed identifier, so renumbering them changes what
        /// the viewer receives.
        /// </summary>
        private enum ViewerCharsetValues : byte
        {
            OEM = 0, ANSI=1, UTF8=2, Ebcdic=3, DBCS=4, DBCSEbcdic=5, UnicodeNative=6, UnicodePortable=7
        };

        /// <summary>
        /// Hands expansion to whichever COBOL data item is attached to the result, checking object,
        /// occurs, group and then data items and using the first one found. A result carrying both
        /// an occurs and a group item, which GetResultHelper can produce, is therefore expanded as
        /// an occurs table. Results with none of them get the default CLR expansion.
        /// </summary>
        public void GetChildren(DkmEvaluationResult result, DkmWorkList workList, int initialRequestSize, DkmInspectionContext inspectionContext, DkmCompletionRoutine<DkmGetChildrenAsyncResult> completionRoutine)
        {
            COBOLObjectResultDataItem objectResult = result.GetDataItem<COBOLObjectResultDataItem>();
            if (objectResult != null)
            {
                objectResult.GetChildren(result, workList, initialRequestSize, inspectionContext, completionRoutine);
                return;
            }

            COBOLOccursResultDataItem occursResult = result.GetDataItem<COBOLOccursResultDataItem>();
            if (occursResult != null)
            {
                occursResult.GetChildren(result, workList, initialRequestSize, inspectionContext, completionRoutine);
                return;
            }

            COBOLGroupResultDataItem groupResult = result.GetDataItem<COBOLGroupResultDataItem>();
            if (groupResult != null)
            {
                groupResult.GetChildren(result, workList, initialRequestSize, inspectionContext, completionRoutine);
                return;
            }

            COBOLDataResultDataItem dataResui = result.GetDataItem<COBOLDataResultDataItem>();
            if (dataResui != null)
            {
                dataResui.GetChildren(result, workList, initialRequestSize, inspectionContext, completionRoutine);
                return;
            }
            result.GetChildren(workList, initialRequestSize, inspectionContext, completionRoutine);
        }

        public DkmClrValue GetClrValue(DkmSuccessEvaluationResult evaluationResult)
        {
            return evaluationResult.GetClrValue();
        }

        /// <summary>
        /// Serves a page of children for an enumeration context, using the same lookup order as
        /// GetChildren so paging goes to the same data item that handled the expansion; otherwise
        /// the default enumerator is used.
        /// </summary>
        public void GetItems(DkmEvaluationResultEnumContext enumContext, DkmWorkList workList, int startIndex, int count, DkmCompletionRoutine<DkmEvaluationEnumAsyncResult> completionRoutine)
        {
            COBOLObjectResultDataItem objectResult = enumContext.GetDataItem<COBOLObjectResultDataItem>();
            if (objectResult != null)
            {
                objectResult.GetItems(enumContext, workList, startIndex, count, completionRoutine);
                return;
            }

            COBOLOccursResultDataItem occursResult = enumContext.GetDataItem<COBOLOccursResultDataItem>();
            if (occursResult != null)
            {
                occursResult.GetItems(enumContext, workList, startIndex, count, completionRoutine);
                return;
            }

            COBOLGroupResultDataItem groupResult = enumContext.GetDataItem<COBOLGroupResultDataItem>();
            if (groupResult != null)
            {
                groupResult.GetItems(enumContext, workList, startIndex, count, completionRoutine);
                return;
            }

            COBOLDataResultDataItem dataResui = enumContext.GetDataItem<COBOLDataResultDataItem>();
            if (dataResui != null)
            {
                dataResui.GetItems(enumContext, workList, startIndex, count, completionRoutine);
                return;
            }

            enumContext.GetItems(workList, startIndex, count, completionRoutine);
        }

        /// <summary>
        /// The work is in the static helper so it can be called without a provider instance.
        /// </summary>
        public void GetResult(DkmClrValue clrValue, DkmWorkList workList, DkmClrType declaredType, DkmClrCustomTypeInfo customTypeInfo, DkmInspectionContext inspectionContext, ReadOnlyCollection<string> formatSpecifiers, string resultName, string resultFullName, DkmCompletionRoutine<DkmEvaluationAsyncResult> completionRoutine)
        {
            GetResultHelper(clrValue, workList, declaredType, customTypeInfo, inspectionContext, formatSpecifiers, resultName, resultFullName, completionRoutine);
        }

        /// <summary>
        /// Each return path ends by calling completionRoutine once, either directly or by passing
        /// it to the default CLR GetResult.
        /// </summary>
        internal static void GetResultHelper(DkmClrValue clrValue, DkmWorkList workList, DkmClrType declaredType, DkmClrCustomTypeInfo customTypeInfo, DkmInspectionContext inspectionContext, ReadOnlyCollection<string> formatSpecifiers, string resultName, string resultFullName, DkmCompletionRoutine<DkmEvaluationAsyncResult> completionRoutine)
        {
            DkmDictInfo dkmDictInfo = null;
            // Dictionary information comes only from a non-empty custom type info payload; without
            // it dkmDictInfo stays null and the value is handled as plain CLR data in the later
            // branches.
            if (customTypeInfo != null && customTypeInfo.Payload != null && customTypeInfo.Payload.Count > 0)
            {
                byte[] payload = customTypeInfo.Payload.ToArray();
                dkmDictInfo = DkmDictInfo.CreateDictInfo(payload);

                // CreateAlways replaces any DkmDictInfo already attached to the value.
                clrValue.SetDataItem<DkmDictInfo>(DkmDataCreationDisposition.CreateAlways, dkmDictInfo);
                // Unless qualified names are wanted, a name such as 'ITEM of GROUP' is shortened
                // to 'ITEM' for display; resultFullName keeps its qualifiers.
                if (!dkmDictInfo.ShowQualifiedNames)
                {
                    resultName = GenerateShortName(resultName);
                }
                // Non-group errors stop here as a read-only result whose value is the trimmed
                // string held by the value, or empty when that string is null; group errors
                // continue so they still get a group data item.
                if (dkmDictInfo.IsError && !dkmDictInfo.IsGroup)
                { 
                    string errortext = clrValue.GetUnderlyingString(inspectionContext);
                    DkmEvaluationResult errorEvalResult = DkmSuccessEvaluationResult.Create(inspectionContext, clrValue.StackFrame, resultName, resultFullName, DkmEvaluationResultFlags.ReadOnly,
                          errortext != null ? errortext.Trim() : string.Empty, null, string.Empty, clrValue.Category, clrValue.Access, clrValue.StorageType, clrValue.TypeModifierFlags, clrValue.Address, null, null, null);
                   
                    completionRoutine(new DkmEvaluationAsyncResult(errorEvalResult));
                    return;
                }
            }

            string idyFile = string.Empty;
            // Objects of COBOL classes are recognized by the DebugIDYFileAttribute on their type;
            // values flagged as built-in types skip that attribute scan.
            if ((clrValue.EvalFlags & DkmEvaluationResultFlags.IsBuiltInType) == 0 && IsCOBOLObject(clrValue, out idyFile))//RegisterDebugIDYFileAttr
            {
                // The default result is built first so COBOLObjectResultDataItem can be given it.
                clrValue.GetResult(workList, declaredType, customTypeInfo, inspectionContext, formatSpecifiers, resultName, resultFullName, (result) =>
                {
                    DkmEvaluationResult evalResult = null;
                    try
                    {
                        if (dkmDictInfo != null)
                        {
                            // With dictionary info the object is shown read-only and expandable,
                            // and its members are served through COBOLObjectResultDataItem, which
                            // GetChildren checks first; without dictionary info the default result
                            // passes through unchanged.
                            EvaluationResultDataItem evaluationResultDataItem = new COBOLObjectResultDataItem(inspectionContext, dkmDictInfo, clrValue, result.Result, formatSpecifiers);                               
                            string valueStr = clrValue.GetValueString(inspectionContext, formatSpecifiers);
                            evalResult = DkmSuccessEvaluationResult.Create(inspectionContext, clrValue.StackFrame, resultName, resultFullName, clrValue.EvalFlags | DkmEvaluationResultFlags.ReadOnly | DkmEvaluationResultFlags.Expandable, valueStr, null,
                                    inspectionContext.GetTypeName(clrValue.Type, customTypeInfo, formatSpecifiers), clrValue.Category, clrValue.Access, clrValue.StorageType, clrValue.TypeModifierFlags, clrValue.Address, null, null, evaluationResultDataItem);
                        }
                        else                          
                            evalResult = result.Result;
                    }
                    catch (Exception ex)
                    {
                        // An exception while building the wrapper becomes a failed result carrying
                        // its message, and the finally block still delivers one completion.
                        evalResult = DkmFailedEvaluationResult.Create(inspectionContext, clrValue.StackFrame, resultName, resultFullName, "Exception: " + ex.Message, DkmEvaluationResultFlags.ReadOnly, null, DkmEvaluationResultCategory.Data, null);
                    }
                    finally
                    {
                        completionRoutine(new DkmEvaluationAsyncResult(evalResult));
                    }
                });
                return;
            }

            // "##xxx" is a temp(private) variable that is generated by EE for the query.
            if (!string.IsNullOrEmpty(resultName) && resultName.StartsWith("##"))
            {
                // The value is tagged with PrivateQuery, and the result is read-only, carries no
                // data item and is not marked expandable.
                clrValue.SetDataItem<PrivateQuery>(DkmDataCreationDisposition.CreateAlways, PrivateQuery.Instance);
                var evalResult = DkmSuccessEvaluationResult.Create(inspectionContext, clrValue.StackFrame, resultName, resultFullName, clrValue.EvalFlags | DkmEvaluationResultFlags.ReadOnly,
                    clrValue.GetValueString(inspectionContext, formatSpecifiers), null, inspectionContext.GetTypeName(clrValue.Type, customTypeInfo, formatSpecifiers), clrValue.Category, clrValue.Access, clrValue.StorageType, clrValue.TypeModifierFlags, clrValue.Address, null, null, null);
                completionRoutine(new DkmEvaluationAsyncResult(evalResult));
                return;
            }

            //RP: the decimal is not a COBOL type, but we want it represented as alphanumeric data.
            //Need to handle it differently to allow the returned LMR type (DkmClrType) to correctly represent the decimal as a canonical type.
            bool isDecimal = false;
            // A value type whose LMR type name is Decimal counts as decimal, which lets it take
            // the COBOL data path below even when its dictionary subtype is object_reference.
            if ((Microsoft.VisualStudio.CorDebugInterop.CorElementType)declaredType.CorElementType == Microsoft.VisualStudio.CorDebugInterop.CorElementType.ELEMENT_TYPE_VALUETYPE &&
                declaredType.GetLmrType().Name == "Decimal")
            {
                isDecimal = true;
            }

            bool isArray = clrValue.IsArray();
            // COBOL data path: non-array values with dictionary info, excluding object references
            // unless they are decimals. Arrays and values without dictionary info take the else
            // branch.
            if (!isArray && dkmDictInfo != null && (dkmDictInfo.SubType != DictSubType.object_reference || isDecimal))
            {
                ReadOnlyCollection<DkmCustomUIVisualizerInfo> visualizers = null;
                // When the value reports a caught exception the result is made read-only and gets
                // no raw string flag, no charset visualizer and no editable value.
                bool renameResults = (clrValue.EvalFlags & DkmEvaluationResultFlags.ExceptionCaught) != 0;
                DkmEvaluationResultFlags flags = clrValue.EvalFlags & (~DkmEvaluationResultFlags.ExceptionCaught);

                // Object references, which reach this branch only as decimals, are the one case
                // that keeps CanHaveObjectId.
                if (dkmDictInfo.SubType != DictSubType.object_reference)
                {
                    flags = clrValue.EvalFlags & (~DkmEvaluationResultFlags.CanHaveObjectId);
                }

                // A pointer item is expandable even when the value is null; any other item also
                // needs a non-null value, so a null group shows no expander.
                bool isExpandable = dkmDictInfo.IsExpandable && (dkmDictInfo.IsPointer || !clrValue.IsNull);
                if (isExpandable)
                {
                    flags |= DkmEvaluationResultFlags.ReadOnly;
                    flags |= DkmEvaluationResultFlags.Expandable;
                }

                if (renameResults)
                {
                    flags |= DkmEvaluationResultFlags.ReadOnly;
                }

                // Pointer data is read-only and is also excluded from the editable value below.
                if (dkmDictInfo.IsPointerData)
                {
                    flags |= DkmEvaluationResultFlags.ReadOnly;
                }

                // String items and expandable items get raw string display and the COBOL charset
                // viewer.
                if ((dkmDictInfo.IsStringType || isExpandable) && !renameResults)
                {
                    flags |= DkmEvaluationResultFlags.RawString;

                    // The visualizer id holds the packed subtype and charset in its upper 16 bits
                    // and 2 in the low bits; for example national (26) with UnicodeNative (6)
                    // packs to 0x1A06, giving 0x1A060002.
                    DkmCustomUIVisualizerInfo charsetVisualizer = DkmCustomUIVisualizerInfo.Create(((uint)GetCharsetForViewer(dkmDictInfo) << 16) | 2, Resources.COBOLVisualizerMenuText, Resources.COBOLVisualizerMenuText, COBOLVisualizerMetric);
                    visualizers = new List<DkmCustomUIVisualizerInfo>(new[] { charsetVisualizer }).AsReadOnly();
                }

                COBOLGroupResultDataItem groupDataItem = null;
                COBOLOccursResultDataItem occursDataItem = null;
                COBOLEvaluationResultDataItem evaluationResultDataItem = null;

                // Note: A child datatype can have both COBOLGroupResultDataItem and COBOLOccursResultDataItem
                if (dkmDictInfo.IsGroup || dkmDictInfo.IsPointer)
                {
                    // Groups and pointers get a group data item, which GetChildren and GetItems
                    // use to list the subordinate items.
                    groupDataItem = new COBOLGroupResultDataItem(inspectionContext, dkmDictInfo, clrValue, formatSpecifiers);
                    clrValue.SetDataItem(DkmDataCreationDisposition.CreateAlways, groupDataItem);
                }

                // Only an expandable table itself gets an occurs data item, not one of its
                // elements; when the item is a group as well, GetChildren prefers the occurs item.
                if (isExpandable && dkmDictInfo.ParseResult.HasOccurs && !dkmDictInfo.IsOccursElement)
                {
                    occursDataItem = new COBOLOccursResultDataItem(inspectionContext, dkmDictInfo, clrValue, formatSpecifiers);
                    clrValue.SetDataItem(DkmDataCreationDisposition.CreateAlways, occursDataItem);
                }

                // Leaf items get a COBOLEvaluationResultDataItem, which the editable-value check
                // below and GetUnderlyingString rely on.
                if (!isExpandable)
                {
                    evaluationResultDataItem = new COBOLEvaluationResultDataItem(inspectionContext, clrValue, dkmDictInfo, formatSpecifiers);
                    clrValue.SetDataItem(DkmDataCreationDisposition.CreateAlways, evaluationResultDataItem);
                }

                string evalName;

                // IsError can only be true here for group items, since non-group errors returned
                // earlier; the value shown is ErrorMessage, or the value's host string when that
                // is empty, trimmed.
                if (dkmDictInfo.IsError)
                {
                    flags |= DkmEvaluationResultFlags.ReadOnly;

                    //Prevent the EE UI from displaying the value as a failed evaluation to preserve the
                    //full expected data item value which for COBOL evaluation errors can include more than just
                    //the circumstance that caused the error. (Evaluation results view also picks it up from the async
                    //result for greater length1 allowances which we use to ensure our more detailed failure/error info
                    //is given to the user.
                    evalName = dkmDictInfo.ErrorMessage;
                    if (string.IsNullOrEmpty(evalName) && clrValue.HostObjectValue is string)
                    {
                        evalName = (string)clrValue.HostObjectValue;
                    }

                    if (!string.IsNullOrEmpty(evalName))
                    {
                        evalName = evalName.Trim(); ;
                    }
                }
                else
                {
                    evalName = clrValue.GetValueString(inspectionContext, formatSpecifiers);
                }
                
                string editableValue = null;
                // Hex display, chosen by radix 16 or a hex format specifier, gets no editable
                // value.
                bool isHexOrText = (inspectionContext.Radix == 16 || formatSpecifiers.IsHex() );
                if (evaluationResultDataItem != null && !isHexOrText && !renameResults && !dkmDictInfo.IsPointerData)
                {                                         
                    //Ensure the string formed does not terminate the network value data string
                    editableValue = evaluationResultDataItem.IsAlphaNumeric ? "\"" + evalName + "\"" : null;
                }

                // The group, occurs and evaluation data items are attached to the result as well
                // as to the value because GetChildren, GetItems and GetUnderlyingString look them
                // up on the result or its enumeration context.
                DkmEvaluationResult result = DkmSuccessEvaluationResult.Create(inspectionContext, clrValue.StackFrame, resultName, resultFullName, flags, evalName, editableValue,
                    inspectionContext.GetTypeName(clrValue.Type, customTypeInfo, formatSpecifiers), clrValue.Category, clrValue.Access,
                    clrValue.StorageType, clrValue.TypeModifierFlags, clrValue.Address, visualizers, null, null);

                if (groupDataItem != null)
                {
                    result.SetDataItem(DkmDataCreationDisposition.CreateAlways, groupDataItem);
                }

                if (occursDataItem != null)
                {
                    result.SetDataItem(DkmDataCreationDisposition.CreateAlways, occursDataItem);
                }

                if (evaluationResultDataItem != null)
                {
                    result.SetDataItem(DkmDataCreationDisposition.CreateAlways, evaluationResultDataItem);
                }

                completionRoutine(new DkmEvaluationAsyncResult(result));
                return;
            }
            else
            {
                //Distinguish "#" base variable suffixes (also clean up any strings ending ""_FFFFFFFF" applied to delved variables (which are linkage section pointers))
                string cleanEvalName;
                string cleanFullName;

                if (CheckCOBOLName(resultName, resultFullName, out cleanEvalName, out cleanFullName))
                {
                    resultName = cleanEvalName;
                }

                // cleanFullName is also non-empty when the full name came in empty, since
                // CheckCOBOLName then falls back to the name, so an absent full name gets filled
                // here.
                if (!string.IsNullOrEmpty(cleanFullName))
                {
                    resultFullName = cleanFullName;
                }

                // Only values without dictionary info get their last '.name' separator rewritten
                // to '::name'.
                if (dkmDictInfo == null)
                {
                    resultFullName = COBOLizeFullName(resultFullName, resultName);                    
                }

                // Arrays are passed on without the custom type info, so the default provider
                // formats them without the COBOL payload.
                clrValue.GetResult(workList, declaredType, isArray ? null : customTypeInfo, inspectionContext, formatSpecifiers, resultName, resultFullName, completionRoutine);
                return;
            }
        }

        /// <summary>
        /// Packs the dictionary subtype into the high byte and a viewer charset into the low byte.
        /// DBCS subtypes pick DBCSEbcdic or DBCS, national subtypes UnicodeNative and UTF-8
        /// subtypes UTF8; any other subtype uses Ebcdic for EBCDIC items, otherwise the runtime
        /// encoding, where anything but OEM or UTF8 maps to ANSI. Example: alphanumeric (8) with an
        /// ANSI runtime gives 8 &lt;&lt; 8 | 1 = 0x0801.
        /// </summary>
        private static ushort GetCharsetForViewer(DkmDictInfo info)
        {
            bool ebcdic = info.IsEbcdic;
            ViewerCharsetValues charset;

            switch (info.SubType)
            {
                case DictSubType.dbcs:
                case DictSubType.dbcs_edited:
                    charset = ebcdic ? ViewerCharsetValues.DBCSEbcdic : ViewerCharsetValues.DBCS;
                    break;

                case DictSubType.national:
                case DictSubType.national_edited:
                    charset = ViewerCharsetValues.UnicodeNative;
                    break;

                case DictSubType.utf8:
                case DictSubType.utf8_byte_len:
                    charset = ViewerCharsetValues.UTF8;
                    break;

                default:
                    if (ebcdic)
                    {
                        charset = ViewerCharsetValues.Ebcdic;
                    }
                    else
                    {
                        switch (info.Encoding)
                        {
                            case RuntimeEncoding.OEM:
                                charset = ViewerCharsetValues.OEM;
                                break;
                            case RuntimeEncoding.UTF8:
                                charset = ViewerCharsetValues.UTF8;
                                break;
                            default:
                                charset = ViewerCharsetValues.ANSI;
                                break;
                        }
                    }
                    break;
            }

            return (ushort)(((byte)info.SubType << 8) | (byte)charset);
        }

        //Remove the " of" & " in" and everything following from variable names
        private static readonly Regex QUALIFICATION_REGEX = new Regex("\\s(of|in)\\s[a-zA-Z0-9_-]*", RegexOptions.Compiled | RegexOptions.IgnoreCase);

        /// <summary>
        /// Returns true only when the text after the last underscore, which must not be at index 0,
        /// is exactly eight hex digits. Example: name WS-ITEM_0000001F and full name
        /// PROG.WS-ITEM_0000001F give separator 7, so unmangledName is WS-ITEM and the full name is
        /// cut at 7 + (21 - 16) = 12, giving PROG.WS-ITEM; that cut assumes the full name ends with
        /// the name.
        /// </summary>
        internal static bool CheckCOBOLName(string name, string fullname, out string unmangledName, out string resultFullName)
        {
            unmangledName = string.Empty;
            resultFullName = string.Empty;
            // An empty full name is replaced by the name, and resultFullName keeps the whole name
            // if no suffix matches; with a full name present, a non-match leaves both outputs
            // empty.
            if (string.IsNullOrEmpty(fullname))
            {
                fullname = name;
                resultFullName = name;
            }
            //Distinguish "#" base variable suffixes (also clean up any strings ending ""_FFFFFFFF" applied to delved variables (which are linkage section pointers))
            int separator = name.LastIndexOf("_");//Check for "#" does not matter since every qualifier has that at end and we have separator at end.
            if (separator > 0)
            {
                string suffix = name.Substring(separator + 1);
                int version;
                // HexNumber parsing accepts every eight-digit value, including FFFFFFFF, which
                // parses as a negative int.
                if (!string.IsNullOrEmpty(suffix) && suffix.Length == 8 && int.TryParse(suffix, System.Globalization.NumberStyles.HexNumber, null, out version))
                {
                    unmangledName = name.Substring(0, separator);
                    resultFullName = fullname.Substring(0, separator + (fullname.Length - name.Length));
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Replaces only the last '.' before the result name with '::'; for example A.B.ITEM with
        /// name ITEM gives offset 5 and position 3, so the result is A.B::ITEM. Null or empty
        /// inputs, or a full name not ending in '.name', come back unchanged.
        /// </summary>
        internal static string COBOLizeFullName(string resultFullName, string resultName)
        {
            if (!string.IsNullOrEmpty(resultFullName) && !string.IsNullOrEmpty(resultName))
            {
                //RP: This applies to Qualified variables where resultFullName holds the full path, including qualifiers.
                //We need to separate names with "::" so that they're preserved by the REWTool and so that they are valid running the variables
                //in command line.
                if (resultFullName.EndsWith("." + resultName))
                {
                    var separatorOffset = resultName.Length + 1;
                    var separatorPosition = resultFullName.Length - separatorOffset;
                    if (separatorPosition >= 0)
                    {
                        return resultFullName.Substring(0, separatorPosition) + "::" + resultName;
                    }
                }
            }

            return resultFullName;
        }

        public string GetUnderlyingString(DkmEvaluationResult result)
        {
            // Leaf COBOL results return their displayed Value string; all others use the default
            // underlying string.
            if (result is DkmSuccessEvaluationResult evaluationResult)
            {
                EvaluationResultDataItem evaluationResultDataItem = evaluationResult.GetDataItem<COBOLEvaluationResultDataItem>();
                if (evaluationResultDataItem != null)
                {
                    return evaluationResult.Value;
                }
            }

            return result.GetUnderlyingString();
        }

        /// <summary>
        /// Throws ArgumentException for a null value. Returns true at the first custom attribute on
        /// the value's type whose constructor belongs to a type named DebugIDYFileAttribute,
        /// matched by simple name only, and hands back its first constructor argument as idyFile,
        /// which is null if that argument is not a string; otherwise returns false with idyFile
        /// null.
        /// </summary>
        internal static bool IsCOBOLObject(DkmClrValue value, out string idyFile)
        {
            idyFile = null;

            if (value == null)
            {
                throw new System.ArgumentException("value is null");
            }

            System.Collections.Generic.IList<Microsoft.VisualStudio.Debugger.Metadata.CustomAttributeData> attrDataList = value.Type.GetLmrType().GetCustomAttributesData();
            if (attrDataList != null)
            {
                foreach (Microsoft.VisualStudio.Debugger.Metadata.CustomAttributeData attrData in attrDataList)
                {
                    if (string.Equals(attrData.Constructor.DeclaringType.Name, "DebugIDYFileAttribute"))
                    {
                        idyFile = attrData.ConstructorArguments[0].Value as string;
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Null, empty or whitespace input is returned as is; otherwise each ' of X' or ' in X'
        /// qualifier is removed, so 'ITEM of GROUP in REC' becomes 'ITEM'. The qualifier name is
        /// matched on letters, digits, '_' and '-' only.
        /// </summary>
        internal static string GenerateShortName(string inputString)
        {
            if (string.IsNullOrWhiteSpace(inputString))
            {
                return inputString;
            }
            return QUALIFICATION_REGEX.Replace(inputString, string.Empty);
        }
    };
}
