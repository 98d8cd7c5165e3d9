/*
 * Builds the display string for one COBOL value in the debugger. GetValueString tests the item's
 * kind in a fixed order: hex reference, boolean, numeric, pointer, file/procedure/sync item,
 * group, alphanumeric, then COBOL boolean. It hands the value to the first matching handler and
 * otherwise falls back to the base class. The kind tests read the record's class and subtype
 * through DkmDictInfo and the host value through Value. Any exception while formatting becomes a
 * text message instead of propagating.
 */
using Microsoft.VisualStudio.Debugger;
using Microsoft.VisualStudio.Debugger.ComponentInterfaces;
using Microsoft.VisualStudio.Debugger.Evaluation;
using Microsoft.VisualStudio.Debugger.Evaluation.ClrCompilation;
using Microsoft.VisualStudio.Debugger.Runtime;
using System;
using System.Collections.ObjectModel;

namespace QuabeVex.COBOL.ExpressionEvaluator.Formatter
{
    class COBOLEvaluationResultDataItem  : EvaluationResultDataItem
    {
        internal COBOLEvaluationResultDataItem(DkmInspectionContext inspectionContext, DkmClrValue value, DkmDictInfo dictInfo, ReadOnlyCollection<string> formatSpecifiers)
            : base(inspectionContext, value, formatSpecifiers, dictInfo)
        {
        }
        /// <summary>
        /// The order matters because the tests overlap. edited_numeric satisfies both IsNumeric and
        /// IsAlphaNumeric, and it is formatted as numeric because that test comes first. A
        /// condition item is formatted as a boolean before any subtype test is made.
        /// </summary>
        public override string GetValueString(ReadOnlyCollection<string> formatSpecifiers)
        {
            try
            {
                // Hex mode is on when the inspection radix is 16 or a hex format specifier is
                // present.
                bool bHex = (InspectionContext.Radix == 16) || formatSpecifiers.IsHex();

                // In hex mode, reference values are handled at once, before any other test.
                if (bHex)
                {
                    if (IsReferenceType)
                    {
                        return HandleReferenceDataItem(IsPointer, bHex);
                    }
                }
                if (IsBoolean)
                {
                    return HandleBooleanDataItem();
                }
                if (IsNumeric)
                {
                    return HandleNumericDataItem(bHex);
                }
                if (IsPointer)
                {
                    if (IsReferenceType)
                    {
                        return HandleReferenceDataItem(true, false);
                    }
                }
                if (IsPrettyCompilerItem)
                {
                    return HandlePrettyCompilerItem();
                }
                // Matches only the plain group subtype. This differs from DkmDictInfo.IsGroup,
                // which also accepts group_bit and requires children.
                if (IsGroup)
                {
                    return HandleGroupData();
                }
                if (IsAlphaNumeric)
                {
                    if (IsReferenceType)
                    {
                        return HandleReferenceDataItem(false, bHex);
                    }
                    else
                    {

                        // Non-reference alphanumerics are shown from the underlying string. It
                        // appears as is, through FormatString when a string format specifier is
                        // given, or converted to hex text in hex mode.
                        string ret = Value.GetUnderlyingString(InspectionContext);

                        if (!bHex)
                        {
                            if (formatSpecifiers.IsString())
                            {
                                return COBOLFormatter.FormatString(ret);
                            }
                            return ret;
                        }
                        else
                            return COBOLFormatter.ConvertToHex(ret, null);
                    }
                }
                if (IsCOBOLBoolean)
                {
                    return FormatCOBOLBoolean();
                }
            }
            catch (Exception ex)
            {
                // The message is returned as the value string, so the failure shows up as the
                // displayed value rather than reaching the caller as an exception.
                return "Exception getting value string, " + ex.Message;
            }
            return base.GetValueString(formatSpecifiers);
        }

        /// <summary>
        /// Casts the host value to int, then shows its low Size bits, lowest bit first, inside
        /// B'...'. With value 1 and Size 3 the result is B'100'.
        /// </summary>
        internal string FormatCOBOLBoolean()
        {
            var val = (int)Value.HostObjectValue;
            int bitCount = (int)this.DkmDictInfo.Size;

            var str = Remote.NETStandardHelper.COBOLBoolean.ConvertToString((ulong)val, bitCount);

            return "B'" + str + "'";
        }
        /// <summary>
        /// Files, intrinsic function names and synchronisation handles; all of these are shown by
        /// HandlePrettyCompilerItem.
        /// </summary>
        internal bool IsPrettyCompilerItem
        {
            get
            {
                return (IsFileItem || IsProcedurePointer || IsSyncPrimitive);
            }
        }
        internal bool IsSyncPrimitive
        {
            get
            {
                return (
                    (DkmDictInfo.SubType == Garbelio.Types.DictSubType.mutex_pointer)
                 || (DkmDictInfo.SubType == Garbelio.Types.DictSubType.monitor_pointer)
                 || (DkmDictInfo.SubType == Garbelio.Types.DictSubType.semaphore_pointer)
                 || (DkmDictInfo.SubType == Garbelio.Types.DictSubType.thread_pointer)
                 || (DkmDictInfo.SubType == Garbelio.Types.DictSubType.event_pointer)
                 );
            }
        }

        /// <summary>
        /// A null value shows the invalid-handle resource text for synchronisation handles and
        /// "null" for the others. Otherwise the underlying string is shown unchanged.
        /// </summary>
        internal string HandlePrettyCompilerItem()
        {

            if (Value.IsNull)
            {
                if (IsSyncPrimitive)
                {
                    return Remote.Resources.IDS_MSG_INVALIDHANDLE;
                }
                return "null";
            }
            return Value.GetUnderlyingString(InspectionContext);
        }
        internal string HandleGroupData()
        {
            throw new NotImplementedException("HandleGroupData should not be called");
        }
        /// <summary>
        /// Expects the host value to be a boxed bool. Any other type makes the cast throw, which
        /// GetValueString turns into its exception message.
        /// </summary>
        internal string HandleBooleanDataItem()
        {
            if ((bool)Value.HostObjectValue)
            {
                return TRUEVALUE;
            }
            return FALSEVALUE;
        }
        /// <summary>
        /// For a value the base class sees as numeric, hex mode returns null, and GetValueString
        /// passes that null straight back; decimal mode uses the host value's ToString. Otherwise,
        /// a string host value is returned untouched and anything else is formatted by
        /// EvaluateToString.
        /// </summary>
        internal string HandleNumericDataItem(bool isHex)
        {
            string stringRet;

            if (IsValueNumeric)
            {
                if (isHex)
                {
                    return null; /* use standard evaluation method in base class */
                }
                stringRet = Value.HostObjectValue.ToString();
            }
            else
            {
                if ((Value.HostObjectValue != null) && (Value.HostObjectValue is string))
                {
                    stringRet = (Value.HostObjectValue as string);

                    return stringRet;  /* VS2017 reformats the string, so we need to return it as is */
                }
                else
                    stringRet = Value.EvaluateToString(InspectionContext); /* string value formatted only */
            }
            return stringRet;
        }
        /// <summary>
        /// Writes h"..." with two uppercase hex digits per byte for the first length bytes.
        /// Big-endian keeps the stored order and little-endian reverses it, so bytes 01 02 with
        /// length 2 give h"0102" or h"0201". The array must hold at least length bytes.
        /// </summary>
        internal static string ConvertToHex(byte[] bytes, uint length, bool bigEndian)
        {

            var bytesToReport = new System.Text.StringBuilder("h\"");
            if (bigEndian)
            {
                for (int i = 0; i < length; i++)
                {
                    bytesToReport.Append(Convert.ToByte(bytes[i]).ToString("X2"));
                }
            }
            else
            {
                for (int i = (int)length-1; i >= 0; i--)
                {
                    bytesToReport.Append(Convert.ToByte(bytes[i]).ToString("X2"));
                }
            }
            bytesToReport.Append("\"");

            return bytesToReport.ToString();
        }

        public bool IsFileItem
        {
            get
            {
                return (DkmDictInfo.DictClassType == Garbelio.Types.DictClassType.file);
            }
        }
        public bool IsProcedurePointer
        {
            get
            {
                return (DkmDictInfo.SubType == Garbelio.Types.DictSubType.intrisic_func_name);
            }
        }
        /// <summary>
        /// A data item with the boolean_bit or boolean_display subtype. It reaches
        /// FormatCOBOLBoolean only if no earlier test in GetValueString matched.
        /// </summary>
        public bool IsCOBOLBoolean
        {
            get
            {
                return
                    (DkmDictInfo.DictClassType == Garbelio.Types.DictClassType.data)
                    &&
                    ((DkmDictInfo.SubType == Garbelio.Types.DictSubType.boolean_bit) || (DkmDictInfo.SubType == Garbelio.Types.DictSubType.boolean_display));
            }
        }
        /// <summary>
        /// True for a boxed bool host value, or for any condition-class item whatever its subtype.
        /// </summary>
        public bool IsBoolean
        {
            get
            {
                if ((Value.HostObjectValue != null) && (Type.GetTypeCode(Value.HostObjectValue.GetType()) == TypeCode.Boolean))
                {
                    return true;
                }
                if (DkmDictInfo.DictClassType == Garbelio.Types.DictClassType.condition)
                {
                    return true;
                }
                return false;
            }
        }
        public bool IsGroup
        {
            get
            {
                return
                    (DkmDictInfo.DictClassType == Garbelio.Types.DictClassType.data)
                    &&
                        (DkmDictInfo.DictSubType == Garbelio.Types.DictSubType.group);
            }
        }
        public bool IsAlphaNumeric
        {
            get
            {
                return
                (DkmDictInfo.DictClassType == Garbelio.Types.DictClassType.data)
                &&
                    (
                     (DkmDictInfo.SubType == Garbelio.Types.DictSubType.alphabetic)
                     ||
                     (DkmDictInfo.SubType == Garbelio.Types.DictSubType.alphanumeric)
                     || (DkmDictInfo.SubType == Garbelio.Types.DictSubType.alphabetic_just)
                     || (DkmDictInfo.SubType == Garbelio.Types.DictSubType.alphanumeric_just)
                     ||
                     (DkmDictInfo.SubType == Garbelio.Types.DictSubType.edited_alphabetic)
                     || (DkmDictInfo.SubType == Garbelio.Types.DictSubType.edited_alphanumeric)
                     || (DkmDictInfo.SubType == Garbelio.Types.DictSubType.edited_numeric)
                     || (DkmDictInfo.SubType == Garbelio.Types.DictSubType.edited_just_alphanumeric)
                     || (DkmDictInfo.SubType == Garbelio.Types.DictSubType.national)
                     || (DkmDictInfo.SubType == Garbelio.Types.DictSubType.national_edited)
                     || (DkmDictInfo.SubType == Garbelio.Types.DictSubType.utf8)
                     || (DkmDictInfo.SubType == Garbelio.Types.DictSubType.utf8_byte_len)
                    );
            }
        }
        /// <summary>
        /// True for data or typedef_component items whose subtype is one of those listed, or has
        /// byte value 0, or for which the base class reports IsBigDecimal. Class, program and
        /// interface names also count as numeric here.
        /// </summary>
        public bool IsNumeric
        {
            get
            {
                return
                    ((DkmDictInfo.DictClassType == Garbelio.Types.DictClassType.data) || (DkmDictInfo.DictClassType == Garbelio.Types.DictClassType.typedef_component))
                    &&
                    (
                    (
                        (DkmDictInfo.SubType == Garbelio.Types.DictSubType.class_name)
                        ||
                        (DkmDictInfo.SubType == Garbelio.Types.DictSubType.program_name)
                        || (DkmDictInfo.SubType == Garbelio.Types.DictSubType.comp_2)
                        || (DkmDictInfo.SubType == Garbelio.Types.DictSubType._float)
                        || (DkmDictInfo.SubType == Garbelio.Types.DictSubType.comp_3)
                        ||
                        (DkmDictInfo.SubType == Garbelio.Types.DictSubType.interface_name)
                        || (DkmDictInfo.SubType == Garbelio.Types.DictSubType.comp_6)
                        || ((byte)DkmDictInfo.SubType == 0)
                        || (DkmDictInfo.SubType == Garbelio.Types.DictSubType.edited_numeric) || IsBigDecimal)
                    );
            }
        }
        public override void GetChildren(
                DkmEvaluationResult result,
                DkmWorkList workList,
                int initialRequestSize,
                DkmInspectionContext inspectionContext,
                DkmCompletionRoutine<DkmGetChildrenAsyncResult> completionRoutine)
        {

        }

        protected override int GetMemberCount()
        {
            throw new NotImplementedException();
        }
    }



}
