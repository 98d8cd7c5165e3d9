/*
 * Abstract base data item attached to COBOL evaluation results, holding the inspection context,
 * the CLR value and the parsed dictionary info that subclasses use to build children. The
 * constructor precomputes per-dimension multipliers from the subscript extents. Together with the
 * parent subscripts taken by InitializeParentSubscriptBounds, these multipliers give
 * SequenceIndex, an element's flat offset, and BuildOccurs, its subscript text. Subclasses supply
 * GetMemberCount, whose value Count caches, and GetChildren. Helpers build failed and error
 * results and render Reference and pointer values as display text.
 */
using QuabeVex.COBOL.Garbelio.Types;
using QuabeVex.COBOL.EventTypes;
using QuabeVex.COBOL.ExpressionEvaluator.Formatter;
using QuabeVex.COBOL.ExpressionEvaluator.Remote;
using Microsoft.VisualStudio.Debugger;
using Microsoft.VisualStudio.Debugger.CallStack;
using Microsoft.VisualStudio.Debugger.Evaluation;
using Microsoft.VisualStudio.Debugger.Evaluation.ClrCompilation;
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Reflection;
using System.Text;

namespace QuabeVex.COBOL.ExpressionEvaluator
{
	internal  abstract class EvaluationResultDataItem : DkmDataItem
	{
		/// <summary>
		/// Timeout in milliseconds for function evaluations in inspection contexts that subclasses
		/// create.
		/// </summary>
		protected const UInt32 FuncEvalTimeout = 10000;

		/// <summary>
		/// Cached member count; 0 means not yet computed.
		/// </summary>
		private Int32 _count;
		public const string TRUEVALUE = "TRUE";
		public const string FALSEVALUE = "FALSE";

		public DkmInspectionContext InspectionContext { get; }
		public DkmClrValue Value { get; }
		protected ReadOnlyCollection<String> FormatSpecifiers { get; }
        public DkmDictInfo DkmDictInfo { get; private set; }
        private readonly int SubscriptCount;

        public int[] SubscriptItems { get; private set; }
        public int[] SubscriptMultipliers { get; private set; }
        public int[] ParentSubscriptBounds { get; private set; }

		public EvaluationResultDataItem(DkmInspectionContext inspectionContext,
                                        DkmClrValue value,
                                        ReadOnlyCollection<String> formatSpecifiers,
										DkmDictInfo dictInfo)
		{
			InspectionContext = inspectionContext;
			Value = value;
			FormatSpecifiers = formatSpecifiers;

            if (dictInfo != null)
            {
                SubscriptItems = dictInfo.ParseResult.SubscriptItems;
                SubscriptCount = dictInfo.ParseResult.SubscriptCount;
                DkmDictInfo = dictInfo;

                // The multiplier for each dimension is the product of all later extents:
                // SubscriptItems {2, 3, 4} give multipliers {12, 4}, so each step of the first
                // subscript skips 12 elements. The array has 16 slots, and the entry for the last
                // dimension stays 0.
                SubscriptMultipliers = new int[16];
                for (int i = 1; i < SubscriptCount; i++)
                {
                    int v = SubscriptItems[i];
                    for (int j = i + 1; j < SubscriptCount; j++)
                    {
                        v *= SubscriptItems[j];
                    }
                    SubscriptMultipliers[i - 1] = v;
                }
            }


            // Without dictionary info both flags are false; a property_name subtype marks the item
            // as a pointer.
            IsPointer = DkmDictInfo != null ? DkmDictInfo.SubType == DictSubType.property_name : false;
            IsPointerData = DkmDictInfo != null ? DkmDictInfo.IsPointerData : false;
		}

		/// <summary>
		/// Parent subscripts are taken only when the result carries an OccursElementDataItem;
		/// otherwise the previous value stays.
		/// </summary>
		public void InitializeParentSubscriptBounds(DkmEvaluationResult result)
		{
			OccursElementDataItem ed = result.GetDataItem<OccursElementDataItem>();
			if (ed != null)
			{
				ParentSubscriptBounds = ed.ParentSubscript;
			}
		}

		/// <summary>
		/// Zero-based flat offset of the parent subscripts, the sum of (subscript - 1) times its
		/// multiplier: parents {2, 3} with multipliers {12, 4} give 12 + 8 = 20. The offset is 0
		/// when there are no parents or when there are more parent subscripts than dimensions.
		/// </summary>
		public Int32 SequenceIndex
		{
			get
			{
				Int32 sequenceIndex = 0;
				if (ParentSubscriptBounds != null && SubscriptItems != null && SubscriptCount >= ParentSubscriptBounds.Length)
				{
					Int32 childIndex = 0;
					for (Int32 i = 0; i < ParentSubscriptBounds.Length; i++)
					{
						if (i == 0)
						{
							childIndex = (ParentSubscriptBounds[i] - 1) * SubscriptMultipliers[i];
						}
						else
						{
							childIndex += (ParentSubscriptBounds[i] - 1) * SubscriptMultipliers[i];
						}
					}
					sequenceIndex = childIndex;
				}
				return sequenceIndex;
			}
		}

		/// <summary>
		/// Joins the parent subscripts and currentOccurs with ", ": parents {2, 3} and 4 give "2,
		/// 3, 4", a currentOccurs of 0 drops the last part to give "2, 3", and with no parents 5
		/// gives "5".
		/// </summary>
		public String BuildOccurs(Int32 currentOccurs = 0)
		{
            if (ParentSubscriptBounds != null)
            {
                String occursString = String.Empty;
                for (Int32 i = 0; i < ParentSubscriptBounds.Length; i++)
                {
                    occursString += String.Format("{0}, ", ParentSubscriptBounds[i]);
                }
                if (currentOccurs == 0)
                {
                    return !String.IsNullOrEmpty(occursString) ? occursString.Substring(0, occursString.Length - 2) : String.Empty;
                }
                else
                {
                    return String.Format("{0}{1}", occursString, currentOccurs);
                }
            }
            else if (currentOccurs != 0)
            {
                return String.Format("{0}", currentOccurs);
            }
            return string.Empty;
        }

        public String TypeName => InspectionContext.GetTypeName(Value.Type, null, null);
		public Boolean IsReferenceType => TypeName == "QuabeVex.COBOL.Program.Reference";
        public Boolean IsPointer { get; private set; }
        public Boolean IsPointerData { get; private set; }
        public Boolean IsBigDecimal => TypeName == "QuabeVex.COBOL.Program.BigDecimal";

		/// <summary>
		/// True only for a host value of one of the listed primitive types; Decimal, Boolean,
		/// strings and a null host value give false.
		/// </summary>
		public Boolean IsValueNumeric
		{
			get
			{
				if (Value.HostObjectValue != null)
				{
					TypeCode typeCode = Type.GetTypeCode(Value.HostObjectValue.GetType());
					if (typeCode == TypeCode.Char ||
						typeCode == TypeCode.Byte ||
						typeCode == TypeCode.UInt16 ||
						typeCode == TypeCode.Int16 ||
						typeCode == TypeCode.UInt32 ||
						typeCode == TypeCode.Int32 ||
						typeCode == TypeCode.UInt64 ||
						typeCode == TypeCode.Int64 ||
						typeCode == TypeCode.Single ||
						typeCode == TypeCode.Double)
					{
						return true;
					}
				}
				return false;
			}
		}

        public virtual String GetValueString(ReadOnlyCollection<String> formatSpecifiers)
        {
            return Value.GetValueString(InspectionContext, formatSpecifiers);
        }

        public Int32 Count
        {
            get
            {
                // A real count of 0 is not cached and is recomputed on every read.
                if (_count == 0)
                {
                    _count = GetMemberCount();
                }
                return _count;
            }
        }

		// GetChildren
		public abstract void GetChildren(
			DkmEvaluationResult result,
			DkmWorkList workList,
			Int32 initialRequestSize,
			DkmInspectionContext inspectionContext,
			DkmCompletionRoutine<DkmGetChildrenAsyncResult> completionRoutine);

        protected abstract Int32 GetMemberCount();

        /// <summary>
        /// Uses the generic failure name when there is no parsed name; the result is read-only.
        /// </summary>
        protected DkmFailedEvaluationResult CreateFailedResult(String errorMessage, DkmDataItem dataItem = null)
		{
            // Don't attempt to expand in this case
            String name = DkmDictInfo?.ParseResult?.Name;
            if (String.IsNullOrEmpty(name))
            {
                name = Resources.EvaluationResultFailName;
            }

			return DkmFailedEvaluationResult.Create(InspectionContext, Value.StackFrame, name, name, errorMessage, DkmEvaluationResultFlags.ReadOnly, null, DkmEvaluationResultCategory.Data, dataItem);
		}

		/// <summary>
		/// For an error entry, the dictionary's error message is shown as the value. An errored
		/// group stays expandable because dataItem is replaced with a group data item. Other
		/// entries keep the passed data item and get no flags.
		/// </summary>
		protected DkmEvaluationResult CreateErrorResult(DkmDictInfo dictInfo, DkmDataItem dataItem)
		{
			DkmClrValue childValue = Value;

			DkmEvaluationResultFlags childResultFlags;
			if (dictInfo.IsError)
			{
				childResultFlags = DkmEvaluationResultFlags.ReadOnly;
				if (dictInfo.IsGroup)
				{
					childResultFlags |= DkmEvaluationResultFlags.Expandable;
					dataItem = new COBOLGroupResultDataItem(InspectionContext, dictInfo, childValue, null);
				}
			}
			else
			{
				childResultFlags = DkmEvaluationResultFlags.None;
			}

			return DkmSuccessEvaluationResult.Create(
				InspectionContext,
				childValue.StackFrame,
				dictInfo.ParseResult.Name,
				dictInfo.ParseResult.Name,
				childResultFlags,
				dictInfo.ErrorMessage,
				null,
				null,
				DkmEvaluationResultCategory.Data,
				DkmEvaluationResultAccessType.None,
				DkmEvaluationResultStorageType.None,
				DkmEvaluationResultTypeModifierFlags.None,
				null,
				null,
				null,
				dataItem);
		}

        /// <summary>
        /// Renders a Reference by reading its Bytes, Index and Length fields and quoting the bytes
        /// in that range. A pointer whose host value is 0 shows the null string, anything else
        /// shows the host value's ToString, and any exception becomes a message string.
        /// </summary>
        internal string HandleReferenceDataItem(Boolean isPointerType = false, Boolean isHex = false)
        {
            try
            {
                if (IsReferenceType)
                {
                    DkmClrValue bytes = Value.GetMemberValue("Bytes", (int)MemberTypes.Field, null, InspectionContext);
                    DkmClrValue index = Value.GetMemberValue("Index", (int)MemberTypes.Field, null, InspectionContext);
                    DkmClrValue length = Value.GetMemberValue("Length", (int)MemberTypes.Field, null, InspectionContext);

                    if (bytes == null || index == null || !(index.HostObjectValue is int))
                    {
                        // Shouldn't happen
                        return Resources.UnknownString;
                    }
                    if (bytes.IsNull && (int)index.HostObjectValue == 0)
                    {
                        // The empty string is 0 length
                        return Resources.NullString;
                    }

                    bool trunc = false;
                    int start = (int)index.HostObjectValue;
                    int len = (int)length.HostObjectValue;
                    int size = bytes.ArrayDimensions[0];

                    // If the length is 0 for a PIC X based Reference, then we need to use size to limit the output.
                    if (len > 0x20 || len == 0)
                    {
                        // Pointer data shows at most 32 bytes: a length of 0 or over 32 is cut to
                        // 32 and marked as truncated.
                        if (IsPointerData)
                        {
                            len = 0x20;
                            trunc = true;
                        }
                    }

                    // Only display 256 chars max.
                    if (len > 0x100 && !IsPointerData)
                    {
                        // Other data is capped at 256 bytes.
                        len = 0x100;
                        trunc = true;
                    }

                    // Clamps to the byte array: start 10 with length 300 on a 1000-byte array
                    // shows 256 bytes and "...", but start 900 ends at 1000 and drops the "..."
                    // because the array itself ends there.
                    int end = start + len;
                    if (end >= size)
                    {
                        end = size;
                        trunc = false;
                    }

                    StringBuilder sb;
                    // The "(Pointer) : " prefix is used only for text output; hex output starts
                    // with x instead.
                    if (isPointerType && !isHex)
                    {
                        sb = new StringBuilder("(Pointer) : ", 0x100);
                    }
                    else
                    {
                        sb = new StringBuilder(0x100);
                    }

                    if (isHex)
                    {
                        sb.Append("x");
                    }

                    sb.Append("\"");
                    for (int i = start; i < end; i++)
                    {
                        int[] dimensions = { i };
                        // Each byte is fetched with its own GetArrayElement call.
                        byte b = (byte)bytes.GetArrayElement(dimensions, InspectionContext).HostObjectValue;

                        if (isHex)
                        {
                            sb.Append(b.ToString("X2"));
                        }
                        else
                        {
                            // Text output maps each byte straight to the char with the same code,
                            // with no code page conversion.
                            char c = (char)b;
                            sb.Append(c);
                        }
                    }

                    if (trunc)
                    {
                        sb.Append("...");
                    }

                    sb.Append("\"");
                    return sb.ToString();
                }
                else if (IsPointer)
                {
                    // Stays -1 for host values that are neither int nor long, so those are never
                    // shown as null.
                    long value = -1;

                    if (Value.HostObjectValue is int)
                    {
                        value = (int)Value.HostObjectValue;
                    }
                    else if (Value.HostObjectValue is long)
                    {
                        value = (long)Value.HostObjectValue;
                    }

                    if (value == 0)
                    {
                        // Pointer is NULL
                        return Resources.NullString;
                    }
                }
                return Value.HostObjectValue.ToString();
            }
            catch (Exception e)
            {
                return "Exception accessing reference: " + e.Message;
            }
        }
    }
}
