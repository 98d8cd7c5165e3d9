/*
 * Supplies a debugger's child rows for a COBOL data item. GetChildren fills the first page when
 * the item is expanded, and GetItems fills later pages by index. Both hand their range to
 * GetEvaluationResultsAndContinue and then queue the reply on a WorkList, so the completion
 * routine runs only after the batch is built. CreateEvaluationResultsAndContinue asks the COBOL
 * provider component, through a custom message, for query bytes and per-child dictionary info. For
 * each child the reply covers, it runs a compiled CLR inspection query and attaches an
 * OccursElementDataItem. The total child count comes from a second custom message in
 * GetMemberCount.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using Microsoft.VisualStudio.Debugger;
using Microsoft.VisualStudio.Debugger.CallStack;
using Microsoft.VisualStudio.Debugger.Evaluation;
using Microsoft.VisualStudio.Debugger.Evaluation.ClrCompilation;
using Microsoft.VisualStudio.Debugger.ComponentInterfaces;
using Microsoft.VisualStudio.Debugger.DefaultPort;
using QuabeVex.COBOL.ExpressionEvaluator.Remote;
using QuabeVex.COBOL.ExpressionEvaluator.Formatter;
using Microsoft.VisualStudio.Debugger.Native;

namespace QuabeVex.COBOL.ExpressionEvaluator
{
    internal class COBOLDataResultDataItem : EvaluationResultDataItem
    {
        /// <summary>
        /// Set by InitialiseResultRow whenever a request starts at index zero, and cleared once
        /// GetEvaluationResultsAndContinue requests a batch of rows.
        /// </summary>
        private bool _firstRow;

        internal COBOLDataResultDataItem(DkmInspectionContext inspectionContext, DkmDictInfo dictInfo,
            DkmClrValue clrValue, ReadOnlyCollection<string> formatSpecifiers)
            : base(inspectionContext, clrValue, formatSpecifiers, dictInfo)
        {
        }

        /// <summary>
        /// Only the first page is built here: numRows = min(initialRequestSize, Count). For
        /// example, with Count 50 and initialRequestSize 20, twenty rows are created and the enum
        /// context records 50. With Count 5, five rows are created and the context gets no data
        /// item.
        /// </summary>
        public override void GetChildren(DkmEvaluationResult result, DkmWorkList workList, int initialRequestSize, DkmInspectionContext inspectionContext, DkmCompletionRoutine<DkmGetChildrenAsyncResult> completionRoutine)
        {
            // Wraps any failure into an error result, so the debugger still receives a reply when
            // a step throws.
            CompletionRoutine<Exception> onException = delegate (Exception e) { completionRoutine(DkmGetChildrenAsyncResult.CreateErrorResult(e)); };
            // Continuations are queued on this wrapper and run by Execute at the end of the
            // method, not inline.
            WorkList myWorkList = new WorkList(workList, new WorkList.CompletionRoutine<Exception>(onException));
            int totalResultsCount = Count;
            int numRows = Math.Min(initialRequestSize, totalResultsCount);
            DkmEvaluationResult[] initialChildren = new DkmEvaluationResult[numRows];
            DkmStackWalkFrame stackFrame = result.StackFrame;
            // A request from index zero restarts row tracking; GetItems does the same when its
            // startIndex is zero.
            InitialiseResultRow();
            GetEvaluationResultsAndContinue(initialChildren, 0, 0, numRows, myWorkList, inspectionContext, stackFrame,
                delegate ()
            {
                myWorkList.ContinueWith(delegate
                {
                    // The full count goes to the debugger. This item is attached only when rows
                    // remain beyond the first page, which is the case where GetItems is asked for
                    // the rest.
                    var enumContext = DkmEvaluationResultEnumContext.Create(totalResultsCount, stackFrame,
                            inspectionContext, totalResultsCount > numRows ? this : null);
                    completionRoutine(new DkmGetChildrenAsyncResult(initialChildren, enumContext));
                });
            },
            onException);
            // Runs the queued continuations; completionRoutine is called only from inside one of
            // them.
            myWorkList.Execute();
        }

        private void InitialiseResultRow()
        {
            _firstRow = true;
        }

        /// <summary>
        /// Fills a later page of children, from startIndex for count rows, using the stack frame of
        /// this item's own value because no parent result is passed in.
        /// </summary>
        internal void GetItems(DkmEvaluationResultEnumContext enumContext, DkmWorkList workList, int startIndex, int count, DkmCompletionRoutine<DkmEvaluationEnumAsyncResult> completionRoutine)
        {
            CompletionRoutine<Exception> onException = delegate (Exception e) { completionRoutine(DkmEvaluationEnumAsyncResult.CreateErrorResult(e)); };
            WorkList myWorkList = new WorkList(workList, new WorkList.CompletionRoutine<Exception>(onException));
            int numRows = count;
            DkmEvaluationResult[] results = new DkmEvaluationResult[numRows];
            DkmStackWalkFrame stackFrame = Value.StackFrame;
            DkmInspectionContext inspectionContext = enumContext.InspectionContext;

            if (startIndex == 0)
            {
                InitialiseResultRow();
            }

            // A start past the member count reports IndexOutOfRangeException through onException
            // and returns before anything is queued. A start equal to the count passes this check.
            // GetMemberCount sends a fresh custom message on each call.
            if (startIndex > this.GetMemberCount())
            {
                onException(new IndexOutOfRangeException());
                return;
            }

            GetEvaluationResultsAndContinue(results, startIndex, 0, numRows, myWorkList, inspectionContext, stackFrame,
                delegate ()
                {
                    myWorkList.ContinueWith(delegate
                    {
                        // Slots stay null when the provider reply lacks query bytes or dictionary
                        // info, because the result list then comes back short or empty. For
                        // example, with count 10 and an empty list, all ten become failed results,
                        // so the debugger never receives a null entry.
                        for (int i = 0; i < numRows; i++)
                        {
                            if (results[i] == null)
                            {
                                results[i] = CreateFailedResult(Resources.EvaluationResultFailValue, null);
                            }
                        }
                        DkmEvaluationEnumAsyncResult enumResults = new DkmEvaluationEnumAsyncResult(results);
                        completionRoutine(enumResults);
                    });
                },
                onException);
            myWorkList.Execute();
        }

        /// <summary>
        /// Continuation with no value, used once a batch has been copied into the caller's array.
        /// </summary>
        internal delegate void CompletionRoutine();

        /// <summary>
        /// Continuation carrying a value, used for result lists and exceptions.
        /// </summary>
        internal delegate void CompletionRoutine<TResult>(TResult result);

        /// <summary>
        /// Requests the whole remaining range in one call, at absolute index startIndex + row for
        /// numRows rows, then copies the returned list into results from position row onward. For
        /// example, with startIndex 40, row 0 and numRows 10, index 40 is requested and
        /// results[0..9] are filled. With numRows 0 it completes at once.
        /// </summary>
        private void GetEvaluationResultsAndContinue(DkmEvaluationResult[] results, int startIndex, int row, int numRows, WorkList myWorkList, DkmInspectionContext inspectionContext, DkmStackWalkFrame stackFrame, CompletionRoutine completionRoutine, CompletionRoutine<Exception> onException)
        {
            if (row < numRows)
            {
                if (_firstRow)
                {
                    _firstRow = false;
                }
                CreateEvaluationResultsAndContinue(startIndex + row, numRows, myWorkList, inspectionContext, stackFrame,
                    delegate (List<DkmEvaluationResult> result)
                    {
                        myWorkList.ContinueWith(delegate
                        {
                            // row is captured, so each copied result advances the write position.
                            // A shorter list leaves the tail of the array null.
                            foreach (var r in result)
                                results[row++] = r;
                            completionRoutine();
                        });
                    },
                    onException);
            }
            else
                completionRoutine();
        }

        /// <summary>
        /// Builds up to numRows results starting at absolute child index, in a single exchange with
        /// the provider component. It passes the list to completionRoutine only if nothing throws.
        /// </summary>
        private void CreateEvaluationResultsAndContinue(int index, int numRows, WorkList workList, DkmInspectionContext inspectionContext, DkmStackWalkFrame stackFrame, CompletionRoutine<List<DkmEvaluationResult>> completionRoutine, CompletionRoutine<Exception> onException)
        {
            var rReturn = new List<DkmEvaluationResult>();

            string strNameQuery;
            DkmEvaluationResultFlags finalFlags = 0;

            try
            {
                // The sequence index is always zero in this request.
                Int32 sequenceNumber = 0;
                var custom = new ExpressionCompiler.CustomMessageBlock();
                // The runtime is told the absolute index of the first child of the request.
                custom.childStartIndex = index;
                custom.rowsToReturn = numRows;
                custom.sequenceIndex = sequenceNumber;
                custom.cdi2Handle = (int)DkmDictInfo.GARBELIO;

                byte[] temp;
                temp = custom.ToByteArray();
                // Message code 3 carries the serialized request block and this item's dictionary
                // id. SendHigher returns the reply synchronously, or null, in which case the list
                // passed on stays empty.
                var customMsg = DkmCustomMessage.Create(null, InspectionContext.RuntimeInstance.Process, ProviderComponent.guidCOBOLProviderComponentId, 3, DkmDictInfo.Id, temp);
                var msgResult = customMsg.SendHigher();

                if (msgResult != null)
                {
                    ReadOnlyCollection<byte> customByteArray = null;
                    int rowsAvailable = 0;

                    // The reply holds three parts: Parameter2 is the number of rows the runtime
                    // has, Parameter1 the query bytes, and Parameter3 the packed dictionary info
                    // for the children. If a part has the wrong type, the rows that depend on it
                    // are skipped.
                    if (msgResult.Parameter2 is int)
                        rowsAvailable = (int)msgResult.Parameter2;
                    if (msgResult.Parameter1 is byte[])
                    {
                        ReadOnlyCollection<byte> pcdQuery = new ReadOnlyCollection<byte>((byte[])msgResult.Parameter1);

                        string typeName = CompilerConstants.COBOLEE_QueryClass;
                        DkmRuntimeInstance runtimeInstance = InspectionContext.RuntimeInstance;
                        DkmStackWalkFrame stackFrame1 = Value.StackFrame;

                        ReadOnlyCollection<string> typeArguments = new ReadOnlyCollection<string>(
                        new List<string>() { "ac" }
                        );

                        if (msgResult.Parameter3 is byte[])
                        {
                            byte[] dictInfo = (byte[])msgResult.Parameter3;

                            // childIndex counts from zero within this request, so it selects both
                            // the packed dictionary entry and the query method name. For example,
                            // child 2 runs method COBOLEE_QueryMethodBase followed by 2.
                            for (int childIndex = 0; childIndex < numRows; childIndex++)
                            {
                                // Rows past the number the runtime reported get a failed result,
                                // so the list still holds numRows entries.
                                if (childIndex < rowsAvailable)
                                {
                                    DkmDictInfo childInfo = DkmDictInfo.CreateDictInfo(dictInfo, childIndex);

                                    strNameQuery = childInfo.ParseResult.Name;
                                    // When the parent has subscript bounds, the text from
                                    // BuildOccurs(0) is appended in parentheses, so the queried
                                    // expression names a subscripted element.
                                    if (ParentSubscriptBounds != null)
                                        strNameQuery += "(" + BuildOccurs(0) + ")";

                                    string picture = childInfo.Picture;

                                    if (childInfo.IsExpandable)
                                        finalFlags |= DkmEvaluationResultFlags.Expandable;

                                    customByteArray = new ReadOnlyCollection<byte>(
                                        childInfo.ToByteArray()
                                    );

                                    DkmClrCompilationResultFlags resultFlags = DkmClrCompilationResultFlags.None;
                                    DkmEvaluationResultCategory category = DkmEvaluationResultCategory.Data;
                                    DkmEvaluationResultAccessType access = DkmEvaluationResultAccessType.None;
                                    DkmEvaluationResultStorageType storage = DkmEvaluationResultStorageType.None;
                                    DkmEvaluationResultTypeModifierFlags modifiers = DkmEvaluationResultTypeModifierFlags.None;
                                    // The child's serialized dictionary info travels with the
                                    // query as custom type info, under a freshly generated GUID.
                                    DkmClrCustomTypeInfo type = (customByteArray != null) ?
                                        DkmClrCustomTypeInfo.Create(Guid.NewGuid(), customByteArray) :
                                        null;

                                    string methodName = string.Format("{0}{1}", CompilerConstants.COBOLEE_QueryMethodBase, childIndex);

                                    DkmCompiledClrInspectionQuery compiledQuery = DkmCompiledClrInspectionQuery.Create(
                                        runtimeInstance,
                                        null,
                                        CompilerConstants.CompilerId,
                                        pcdQuery,
                                        typeName,
                                        methodName,
                                        typeArguments,
                                        resultFlags,
                                        category,
                                        access,
                                        storage,
                                        modifiers,
                                        type);

                                    // A private work list runs the query to completion before the
                                    // loop moves on to the next child.
                                    DkmWorkList funcEvalList = DkmWorkList.Create(delegate
                                    {
                                    });

                                    DkmILContext compilationualContext = DkmILContext.Create(stackFrame1, null);
                                    DkmEvaluationResult provider_result=null;

                                    // Copies the session, runtime, thread, flags, radix and
                                    // language from the current context, but uses FuncEvalTimeout
                                    // and DkmFuncEvalFlags.None for the function evaluation.
                                    var dictProviderContext = DkmInspectionContext.Create(
                                        InspectionContext.InspectionSession,
                                        InspectionContext.RuntimeInstance,
                                        InspectionContext.Thread,
                                        FuncEvalTimeout,
                                        InspectionContext.EvaluationFlags,
                                        DkmFuncEvalFlags.None,
                                        InspectionContext.Radix,
                                        InspectionContext.Language,
                                        null);

                                    // The callback stores the result in provider_result, which is
                                    // read only after funcEvalList.Execute() returns.
                                    compiledQuery.Execute(funcEvalList, dictProviderContext, compilationualContext, strNameQuery, delegate (DkmExecuteClrInspectionQueryAsyncResult result)
                                    {
                                        provider_result = result.Result;
                                    });
                                    funcEvalList.Execute();

                                    // CreateAlways replaces any data item already on the result
                                    // with one carrying the parent's subscript bounds.
                                    provider_result.SetDataItem(DkmDataCreationDisposition.CreateAlways, new OccursElementDataItem(ParentSubscriptBounds));

                                    rReturn.Add(provider_result);
                                }
                                else
                                {
                                    // No row available, returning failed
                                    var res = (DkmEvaluationResult)CreateFailedResult(Resources.EvaluationResultFailValue, null);
                                    rReturn.Add(res);
                                }
                            }
                        }
                    }
                }
                // Called once on success; after an error only onException is called.
                completionRoutine(rReturn);
            }
            catch (Exception e)
            {
                // Any exception from the message exchange or a query goes only to onException;
                // completionRoutine is not called.
                onException(e);
            }
        }

        /// <summary>
        /// Message code 4 asks the provider component for the child count, and the reply's
        /// Parameter1 is read as an int. A null reply counts as zero children.
        /// </summary>
        protected override int GetMemberCount()
        {
            int zero = 0;

            var customMsg = DkmCustomMessage.Create(null, InspectionContext.RuntimeInstance.Process, ProviderComponent.guidCOBOLProviderComponentId, 4, DkmDictInfo.Id, 1024, zero);
            var msgResult = customMsg.SendHigher();
            if (msgResult != null)
            {
                return (int)msgResult.Parameter1;
            }
            return 0;
        }
    }
}
