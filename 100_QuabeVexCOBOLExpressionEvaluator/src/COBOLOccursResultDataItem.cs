/*
 * Expands a COBOL OCCURS table in the debugger, producing one child evaluation result per table
 * element. GetChildren builds the first page of elements. When the table holds more than that
 * page, it registers this item in the enum context so that later pages come through GetItems. Both
 * routes go through GetEvaluationResultsAndContinue, which sets the 1-based _currentOccurs counter
 * and hands off to CreateEvaluationResultsAndContinue. That method asks a higher component for
 * compiled query bytes with a DFE_OCCURS custom message, then runs one compiled inspection query
 * per element and tags each result with its full subscript list so nested tables continue the
 * numbering. _currentOccurs and _currentId are instance state that each pass rewrites.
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
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;

namespace QuabeVex.COBOL.ExpressionEvaluator
{
    internal class COBOLOccursResultDataItem : QuabeVex.COBOL.ExpressionEvaluator.EvaluationResultDataItem
    {
		/// <summary>
		/// Dictionary id sent in the DFE_OCCURS message; it starts as the id given to the
		/// constructor and is refreshed from DkmDictInfo.Id as elements are created.
		/// </summary>
		private uint _currentId;
		/// <summary>
		/// 1-based COBOL subscript of the next element to create; set to the zero-based start index
		/// plus one, then advanced once per element.
		/// </summary>
		private Int32 _currentOccurs;

        internal COBOLOccursResultDataItem(DkmInspectionContext inspectionContext,
                                            DkmDictInfo dictInfo,
                                            DkmClrValue clrValue,
                                            ReadOnlyCollection<string> formatSpecifiers)
            : base(inspectionContext, clrValue, formatSpecifiers, dictInfo)
        {
            _currentId = dictInfo.Id;
        }
    
        public override void GetChildren(DkmEvaluationResult result,
                                            DkmWorkList workList,
                                            int initialRequestSize,
                                            DkmInspectionContext inspectionContext,
                                            DkmCompletionRoutine<DkmGetChildrenAsyncResult> completionRoutine)
        {
            // Picks up the subscripts of an enclosing table element, if any, so children of a
            // nested table are named within it, e.g. (2, 1) rather than (1).
            InitializeParentSubscriptBounds(result);

            // Any work-list failure is reported to the debugger as a single error result for the
            // whole child request.
            WorkList myWorkList = new WorkList(workList, 
                e =>
                        {
                            completionRoutine(DkmGetChildrenAsyncResult.CreateErrorResult(e));
                        });

            int totalResultsCount = Count;
            // Only the first page is built now: with 100 elements and an initial request of 20, 20
            // results are created here and the other 80 are fetched later through GetItems.
            int numRows = Math.Min(initialRequestSize, totalResultsCount);
            DkmEvaluationResult[] initialChildren = new DkmEvaluationResult[numRows];
            DkmStackWalkFrame stackFrame = result.StackFrame;

            // Fills initialChildren from element 0; the continuation runs after every slot holds a
            // result or a failed placeholder.
            GetEvaluationResultsAndContinue(initialChildren, 0, 0, numRows, myWorkList, inspectionContext, stackFrame,
                () =>
                {
                    myWorkList.ContinueWith(
                        () =>
                        {
                            // Passing this as the enum context's data item only when elements
                            // remain is what lets later paging reach GetItems; a table that fits
                            // in the first page passes null.
                            DkmEvaluationResultEnumContext enumContext = DkmEvaluationResultEnumContext.Create(totalResultsCount,
                                                                                                                    stackFrame,
                                                                                                                    inspectionContext,
                                                                                                                    totalResultsCount > numRows ? this : null);

                            completionRoutine(new DkmGetChildrenAsyncResult(initialChildren, enumContext));
                        });
                });

            myWorkList.Execute();
        }

        /// <summary>
        /// Get the DkmEvaluationResults for the requested range and continue with the requested completion routine.
        /// </summary>
        private void GetEvaluationResultsAndContinue(DkmEvaluationResult[] results,
                                                        int startIndex,
                                                        int row,
                                                        int numRows,
                                                        WorkList myWorkList,
                                                        DkmInspectionContext inspectionContext,
                                                        DkmStackWalkFrame stackFrame,
                                                        CompletionRoutine completionRoutine)
        {
            // With nothing to fetch, e.g. numRows of 0, the completion runs straight away.
            if (row < numRows)
            {
                // Converts the zero-based start index to a 1-based COBOL subscript, so startIndex
                // 20 makes the first element (21).
                _currentOccurs = startIndex + 1;
                CreateEvaluationResultsAndContinue(startIndex + row, numRows, myWorkList, inspectionContext, stackFrame,
                    (List<DkmEvaluationResult> result) =>
                        {
                            myWorkList.ContinueWith(
                                () =>
                                {
                                    int i = 0;
                                    foreach (DkmEvaluationResult r in result)
                                    {
                                        // Copies the created results into the caller's array,
                                        // starting at the current row.
                                        results[row++] = r;
                                        i++;
                                    }

                                    // A failed DFE_OCCURS exchange yields only one result, so
                                    // every slot still empty is padded with a failed result,
                                    // keeping all numRows entries non-null.
                                    for (int j = 0; j < numRows; j++)
                                    {
                                        if (results[j] == null)
                                        {
                                            results[j] = CreateFailedResult(Resources.EvaluationResultFailName, null); ;
                                        }
                                    }

                                    completionRoutine();
                                });
                        });
            }
            else
            {
                completionRoutine();
            }
        }

        /// <summary>
        /// Create the requested Occurs evaluation results and continue with the requested completion routine.
        /// </summary>
        private void CreateEvaluationResultsAndContinue(Int32 startIndex,
                                                        Int32 numCreateRows,
                                                        WorkList myWorkList,
                                                        DkmInspectionContext inspectionContext,
                                                        DkmStackWalkFrame stackFrame,
                                                        CompletionRoutine<List<DkmEvaluationResult>> completionRoutine)
        {
            List<DkmEvaluationResult> resultList = new List<DkmEvaluationResult>();

            DkmDataItem dataItem = null;
            String displayValue = DkmDictInfo.Picture;
            DkmEvaluationResultFlags resultFlags = DkmEvaluationResultFlags.None;
            // Zero-based flat position of the first requested element in the whole table: the
            // parent subscripts' offset from SequenceIndex plus the start within this dimension,
            // e.g. 20 + 0 = 20.
            Int32 childIndex = SequenceIndex + startIndex;
            // Asks a higher component for DFE_OCCURS data covering numCreateRows elements from
            // childIndex; a null reply falls through to the failure result at the end.
            DkmCustomMessage customMessage = DkmCustomMessage.Create(null, 
                InspectionContext.RuntimeInstance.Process, 
                ProviderComponent.guidCOBOLProviderComponentId, 
                (Int32)MessageID.DFE_OCCURS,
                _currentId,
                numCreateRows,
                childIndex).SendHigher();
            if (customMessage != null)
            {
                // The dictionary info is marked as an occurs element with the starting subscript
                // before its bytes are read below.
                DkmDictInfo.IsOccursElement = true;
                DkmDictInfo.OccursIndex = _currentOccurs;

                ReadOnlyCollection<Byte> dataArray = new ReadOnlyCollection<Byte>(DkmDictInfo.ToByteArray());

                // Parameter1 of the reply carries the compiled query bytes shared by every
                // element's query; any other payload leads to the failure result.
                if (customMessage.Parameter1 is Byte[] byteArray)
                {
                    ReadOnlyCollection<Byte> cqByteArray = new ReadOnlyCollection<Byte>(byteArray);
                    String queryClass = CompilerConstants.COBOLEE_QueryClass;
                    DkmRuntimeInstance runtimeInstance = InspectionContext.RuntimeInstance;
                    DkmStackWalkFrame stackFrame1 = Value.StackFrame;
                    // Every element's query is given the always-calculate format specifier.
                    ReadOnlyCollection<String> alwaysReturnedString = new ReadOnlyCollection<String>(new List<String> 
                        { 
                            COBOLFormatter .FormatAlwaysCalculate
                        });

                    for (Int32 i = 0; i < numCreateRows; i++)
                    {
                        // Builds the display name from the item name and subscripts, e.g. with
                        // parent subscripts {2} and _currentOccurs 3 the name ends in (2, 3).
                        String occursIndexString = BuildOccurs(_currentOccurs);
						String occursName = DkmDictInfo.ParseResult.Name + "(" + occursIndexString + ")";

                        // Full subscript list for this element, the parent subscripts followed by
                        // its own, so parent {2} and element 3 give {2, 3};
                        // InitializeParentSubscriptBounds reads it back when this element is
                        // expanded.
                        int[] subscripts = new Int32[ParentSubscriptBounds != null ? ParentSubscriptBounds.Length + 1 : 1];
                        Int32 next = 0;
                        if (ParentSubscriptBounds != null)
                        {
                            ParentSubscriptBounds.CopyTo(subscripts, 0);
                            next = ParentSubscriptBounds.Length;
                        }
                        subscripts[next] = _currentOccurs;

						OccursElementDataItem occursElementDataItem = new OccursElementDataItem(subscripts);
                        // Advanced here so the next iteration names and subscripts the following
                        // element.
                        _currentOccurs++;

                        if (DkmDictInfo.IsExpandable)
                        {
                            resultFlags = DkmEvaluationResultFlags.Expandable;
                        }

                        // Re-evalute DUMP data BYTE-ARRAY reference after reading the next byte-array.
                        dataArray = new ReadOnlyCollection<Byte>(DkmDictInfo.ToByteArray());
                        _currentId = DkmDictInfo.Id;


                        DkmClrCompilationResultFlags flags = DkmClrCompilationResultFlags.None;
                        DkmEvaluationResultCategory category = DkmEvaluationResultCategory.Data;
                        DkmEvaluationResultAccessType access = DkmEvaluationResultAccessType.None;
                        DkmEvaluationResultStorageType storageType = DkmEvaluationResultStorageType.None;
                        DkmEvaluationResultTypeModifierFlags typeModifierFlags = DkmEvaluationResultTypeModifierFlags.None;

                        // The dictionary bytes travel with each query as custom type info under a
                        // fresh GUID.
                        DkmClrCustomTypeInfo cti = dataArray != null ?
                            DkmClrCustomTypeInfo.Create(Guid.NewGuid(), dataArray) : null;

                        // The loop index is appended to the query method name, so element i runs
                        // the compiled method named base plus i.
                        String queryMethodBase = CompilerConstants.COBOLEE_QueryMethodBase + i;

                        DkmCompiledClrInspectionQuery comp = DkmCompiledClrInspectionQuery.Create(
                            runtimeInstance,
                            null,
                            CompilerConstants.CompilerId,
                            cqByteArray,
                            queryClass,
                            queryMethodBase,
                            alwaysReturnedString,
                            flags,
                            category,
                            access,
                            storageType,
                            typeModifierFlags,
                            cti);

                        // A separate work list with an empty error handler; result is used right
                        // after workList.Execute, so the callback must have run by then.
                        DkmWorkList workList = DkmWorkList.Create(
                            e =>
                            {
                            });

                        DkmILContext context = DkmILContext.Create(stackFrame1, null);
                        DkmEvaluationResult result = null;

                        // Copies the current inspection context but with FuncEvalTimeout and no
                        // func-eval flags.
                        DkmInspectionContext inspectionContext1 = DkmInspectionContext.Create(
                            InspectionContext.InspectionSession,
                            InspectionContext.RuntimeInstance,
                            InspectionContext.Thread,
                            EvaluationResultDataItem.FuncEvalTimeout,
                            InspectionContext.EvaluationFlags,
                            DkmFuncEvalFlags.None,
                            InspectionContext.Radix,
                            InspectionContext.Language,
                            null);

                        comp.Execute(
                            workList,
                            inspectionContext1,
                            context,
                            occursName,
                            r =>
                            {
                                // A non-zero error code becomes a failed result showing the code
                                // in hex, e.g. 10 gives 0x000A.
                                if (r.ErrorCode == 0)
                                {
                                    result = r.Result;
                                }
                                else
                                {
                                    string errStr = "0x" + r.ErrorCode.ToString("X4");
                                    result = CreateFailedResult(errStr ?? "");
                                }
                            });

                        workList.Execute();
                        // Tags the result with its subscripts so that expanding it continues
                        // numbering in the next dimension.
                        result.SetDataItem<OccursElementDataItem>(DkmDataCreationDisposition.CreateAlways, occursElementDataItem);
                        resultList.Add(result);
                    }

                    // Reached only after every element was created, so the list holds exactly
                    // numCreateRows results.
                    completionRoutine(resultList);

                    return;
                }


				// Everything failed... 
			}

            // Reached when the reply is null or carries no byte array: a single failed result is
            // returned and the caller pads the remaining rows.
            DkmFailedEvaluationResult failedResult = CreateFailedResult(Resources.OCCURSEvaluationResultFailValue, dataItem);
            completionRoutine(new List<DkmEvaluationResult>() { failedResult });
        }

        /// <summary>
        /// The member count is the extent of the last subscript, e.g. SubscriptItems {3, 5} with
        /// SubscriptCount 2 gives 5. An extent of -1 is taken from the runtime array's dimension at
        /// the same position, and 0 is returned when that dimension is missing or there are no
        /// subscripts.
        /// </summary>
        protected override int GetMemberCount()
		{
            int subscriptCount = DkmDictInfo.ParseResult.SubscriptCount;
            if (subscriptCount > 0)
            {
                int subscriptItem = DkmDictInfo.ParseResult.SubscriptItems[subscriptCount - 1];
                if (subscriptItem == -1)
                {
                    // Using arraydimensions
                    if (Value.ArrayDimensions != null && Value.ArrayDimensions.Count >= subscriptCount)
                    {
                        subscriptItem = Value.ArrayDimensions[subscriptCount - 1];
                    }
                    else
                    {
                        return 0;
                    }
                }
                return subscriptItem;
            }
            return 0;
        }

        /// <summary>
        /// Serves later pages for the enum context that GetChildren set up; startIndex is
        /// zero-based, so startIndex 20 and count 10 produce subscripts 21 to 30 of this dimension.
        /// </summary>
        internal void GetItems(DkmEvaluationResultEnumContext enumContext,
                                DkmWorkList workList,
                                Int32 startIndex,
                                Int32 count,
                                DkmCompletionRoutine<DkmEvaluationEnumAsyncResult> completionRoutine)
        {
            WorkList myWorkList = new WorkList(workList,
                e =>
                {
                    completionRoutine(DkmEvaluationEnumAsyncResult.CreateErrorResult(e));
                });

            DkmEvaluationResult[] results = new DkmEvaluationResult[count];
            // No parent result is passed here, so the stack frame comes from this item's value.
            var stackFrame = Value.StackFrame;
            var inspectionContext = enumContext.InspectionContext;

			_currentOccurs = startIndex+1;
			GetEvaluationResultsAndContinue(results, startIndex, 0, count, myWorkList, inspectionContext, stackFrame,
                () =>
                {
                    myWorkList.ContinueWith(
                        () =>
                        {
                            completionRoutine(new DkmEvaluationEnumAsyncResult(results));
                        });
                });

            myWorkList.Execute();
        }

        /// <summary>
        /// Continuations that chain the asynchronous steps; the generic one passes on the created
        /// results.
        /// </summary>
        internal delegate void CompletionRoutine();
        internal delegate void CompletionRoutine<TResult>(TResult result);
    }
}
