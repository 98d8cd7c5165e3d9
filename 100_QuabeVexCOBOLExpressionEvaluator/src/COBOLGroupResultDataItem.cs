/*
 * Supplies the child rows and the display value of a COBOL group or pointer data item in the
 * debugger's evaluation views. GetChildren fetches the first batch and GetItems fetches any later
 * batch. Both route through GetEvaluationResultsAndContinue, which sets the shared fields
 * _currentParseFunction, _currentId and _firstRow to choose the request kind and position.
 * CreateEvaluationResultsAndContinue then sends one custom message to the provider component per
 * batch. It decodes each returned member's dictionary info and runs a compiled inspection query
 * per row. The rows are copied into the caller's array, empty slots get failed placeholders, and
 * the completion routine runs through the WorkList.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using QuabeVex.COBOL.Garbelio.Types;
using QuabeVex.COBOL.ExpressionEvaluator.ExpressionCompiler;
using QuabeVex.COBOL.ExpressionEvaluator.Formatter;
using QuabeVex.COBOL.ExpressionEvaluator.Remote;

using Microsoft.VisualStudio.Debugger;
using Microsoft.VisualStudio.Debugger.CallStack;
using Microsoft.VisualStudio.Debugger.Evaluation;
using Microsoft.VisualStudio.Debugger.Evaluation.ClrCompilation;

namespace QuabeVex.COBOL.ExpressionEvaluator
{
    class COBOLGroupResultDataItem : EvaluationResultDataItem
    {
        /// <summary>
        /// Request kind for the next provider message; set by GetEvaluationResultsAndContinue just
        /// before each batch and sent as the message code by CreateEvaluationResultsAndContinue.
        /// </summary>
        private Messages _currentParseFunction;
        private bool _firstRow;  // First row to be fetched?
        /// <summary>
        /// Starts at the item's own dictionary id and is reset to _startId when a walk restarts;
        /// after each non-pointer row it moves to that member's Id, so a following NextBrothers
        /// request continues after the last child returned.
        /// </summary>
        private uint _currentId;  // Either a full DictionaryId OR an index
        /// <summary>
        /// Fixed starting id that every restarted walk returns to.
        /// </summary>
        private uint _startId;

        private static StubLogger g_logger;
        /// <summary>
        /// Created on first access and then shared by all instances.
        /// </summary>
        private static StubLogger Logger
        {
            get
            {
                if (g_logger == null)
                {
                    g_logger = new StubLogger();
                }
                return g_logger;
            }
        }

        /// <summary>
        /// The item's dictionary id seeds both the fixed start id and the moving current id.
        /// </summary>
        internal COBOLGroupResultDataItem(DkmInspectionContext inspectionContext, DkmDictInfo dictInfo, DkmClrValue clrValue, ReadOnlyCollection<string> formatSpecifiers)
            : base(inspectionContext, clrValue, formatSpecifiers, dictInfo)
        {
            _currentId = dictInfo.Id;
            _startId = _currentId;
        }

        /*
         * We need to hint that this result would like to supply multiple
         * children and that the children can be retrieved in the default batch
         * of children
        */
        public override void GetChildren(DkmEvaluationResult result, DkmWorkList workList, int initialRequestSize, DkmInspectionContext inspectionContext, DkmCompletionRoutine<DkmGetChildrenAsyncResult> completionRoutine)
        {
            Logger.LogDebug(String.Format("GetChildren: initial {0}", initialRequestSize));

            // Associate subscript bounds with the data items of this result. 
            // This assumes that the data item is only ever the result of an "emit code" call 
            // and so this method should only be called once: by the debugger.
            InitializeParentSubscriptBounds(result);

            // Wraps the debugger work list so that a failure in queued work reaches the caller as
            // an error result instead of a normal child list.
            var myWorkList = new WorkList(workList, ex => completionRoutine(DkmGetChildrenAsyncResult.CreateErrorResult(ex)));
            int totalResultsCount = Count;
            // Only the first batch is fetched here; e.g. initialRequestSize 10 with Count 25
            // fetches 10 rows now, and the remaining 15 are left for GetItems.
            int numRows = Math.Min(initialRequestSize, totalResultsCount);
            var initialChildren = new DkmEvaluationResult[numRows];
            // Setting _firstRow makes the first request restart from _startId with NextChildren;
            // with zero rows no request is sent at all.
            if(numRows > 0)
            {
                _firstRow = true;
            }
            var stackFrame = result.StackFrame;
            // Rows fill initialChildren from slot 0, and start index 0 asks the provider for
            // children from the beginning.
            GetEvaluationResultsAndContinue(initialChildren, 0, 0, numRows, myWorkList, inspectionContext, stackFrame,
                delegate
                {
                    myWorkList.ContinueWith(
                        delegate
                        {
                            // The enum context keeps this item only when rows remain, e.g. 25 >
                            // 10, so the debugger can later call GetItems on it; with 3 of 3
                            // fetched it gets null.
                            var enumContext = DkmEvaluationResultEnumContext.Create(
                              totalResultsCount,
                              stackFrame,
                              inspectionContext,
                              totalResultsCount > numRows ? this : (DkmDataItem)null);
                            completionRoutine(new DkmGetChildrenAsyncResult(initialChildren, enumContext));
                        });
                }
            , ex =>
            {
                completionRoutine(DkmGetChildrenAsyncResult.CreateErrorResult(ex));
            });
            // Runs the queued work; the completion routine is called from inside this run.
            myWorkList.Execute();
        }

        /// <summary>
        /// A pointer exposes exactly one child, the dereferenced value; any other item reports the
        /// child count from its parse result.
        /// </summary>
        protected override int GetMemberCount()
        {
            if (IsPointer)
            {
                return 1;
            }
            else
            {
                return DkmDictInfo.ParseResult.ChildCount;
            }
        }


        /// <summary>
        /// Callback shapes used to chain the asynchronous steps without the debugger's own
        /// completion types.
        /// </summary>
        internal delegate void CompletionRoutine();
        internal delegate void CompletionRoutine<TResult>(TResult result);

        /*
        * This method is only called if either:
        * 
        * (a.) GetChildren was called the DkmEvaluationResultEnumContext was not 
        *      returned to it, or
        *      
        * (b.) The DkmEvaluationResultEnumContext returned by GetChildren was not 
        *      available when the debugger required it (this might happen, for 
        *      example, if the user switched to another thread and tried to expand
        *      the data item).
        * 
        * In our implementation, this means that the DkmEvaluationResultEnumContext 
        * will always be available.
        */
        internal void GetItems(
            DkmEvaluationResultEnumContext enumContext,
            DkmWorkList workList,
            int startIndex, int count,
            DkmCompletionRoutine<DkmEvaluationEnumAsyncResult> completionRoutine)
        {

            Logger.LogDebug(String.Format("GetItems: start: {0} count: {1}", startIndex, count));
            var myWorkList = new WorkList(workList, ex =>
            {
                completionRoutine(DkmEvaluationEnumAsyncResult.CreateErrorResult(ex));
            });

            // The result array is sized to the requested count whatever number of members remain;
            // slots the provider does not fill become failed placeholders.
            int childCount = count;
            var results = new DkmEvaluationResult[childCount];
            DkmStackWalkFrame stackFrame = Value.StackFrame;
            DkmInspectionContext inspectionContext = enumContext.InspectionContext;

            // A request starting at 0 restarts the sibling walk from the item's own id.
            if (startIndex == 0)
            {
                // first row
                _firstRow = true;
                _currentId = _startId;
            }
            else
            {
                _firstRow = false;
            }
            // Only a start strictly beyond the member count is rejected; a start equal to the
            // count still goes to the provider.
            if(startIndex > GetMemberCount())
            {
                // fire error event and return
                completionRoutine(DkmEvaluationEnumAsyncResult.CreateErrorResult(new IndexOutOfRangeException()));
                return;
            }
            
            // Rows are written to results from slot 0 while startIndex tells the provider which
            // child offset to begin at.
            GetEvaluationResultsAndContinue(results, startIndex, 0, childCount, myWorkList, inspectionContext, stackFrame,
                delegate
                {
                    // when children have been obtained
                    myWorkList.ContinueWith(() =>
                    {
                        completionRoutine(
                            new DkmEvaluationEnumAsyncResult(results)
                          );
                    });
                },
            ex =>
            {
                completionRoutine(DkmEvaluationEnumAsyncResult.CreateErrorResult(ex));
            }
            );

            // Starts the queued work; the enum completion routine runs from within it.
            myWorkList.Execute();

        }

        /// <summary>
        /// Picks the request kind for a batch and delegates the fetch once for all numRows rows. It
        /// then copies the returned rows into results from position row and fills any empty slot
        /// before completing.
        /// </summary>
        private void GetEvaluationResultsAndContinue(
            DkmEvaluationResult[] results,
            int startIndex,
            int row,
            int numRows,     //if row == numRows this means we've finished and can break out
            WorkList myWorkList,
            DkmInspectionContext inspectionContext,
            DkmStackWalkFrame stackFrame,
            CompletionRoutine completionRoutine,
            CompletionRoutine<Exception> onException)
        {
            Logger.LogDebug(String.Format("GetEvaluationResultsAndContinue: startIndex: {0}, row: {1}, numRows: {2}", startIndex, row, numRows));
            // With zero rows nothing is requested and completion is immediate.
            if (row < numRows)
            {              
                if (IsPointer)
                {
                    // A pointer always asks for its single child with NextChild.
                    this._currentParseFunction = Messages.NextChild;
                }
                else
                {
                    // The first fetch after a restart asks for children from the start id; later
                    // fetches ask for the next siblings of _currentId.
                    if (_firstRow)
                    {
                        // first row to be fetched?
                        _firstRow = false;
                        this._currentParseFunction = Messages.NextChildren;
                        _currentId = _startId;
                    }
                    else
                    {
                        this._currentParseFunction = Messages.NextBrothers;
                    }

                    // This branch only runs with row < numRows, so numRows is positive here and
                    // any nonzero startIndex forces NextChildren from _startId. For example,
                    // GetItems(10, 15) restarts at the top and relies on childStartIndex 10 in the
                    // message to skip ahead.
                    if (startIndex != 0 && numRows > 0)
                    {
                        //first child?
                        this._currentParseFunction = Messages.NextChildren;
                        // start off at top again
                        _currentId = _startId;
                    }
                }


                // One call covers the whole batch; index is the absolute child position of the
                // first row.
                CreateEvaluationResultsAndContinue(
                    startIndex + row,
                    numRows,
                    myWorkList,
                    inspectionContext,
                    stackFrame,
                    result =>
                    {
                        myWorkList.ContinueWith(() =>
                        {
                            // Copies returned rows in order; row is this call's parameter, so the
                            // increments affect only this closure.
                            foreach (var r in result)
                            {
                                results[row++] = r;
                            }
                            // Every slot of results, which both callers size to numRows, ends up
                            // non-null, so the debugger never receives a missing row.
                            for (int i = 0; i < numRows; i++)
                            {
                                if (results[i] == null)
                                {
                                    results[i] = CreateFailedResult(Resources.EvaluationResultFailName, null);
                                }
                            }
                            completionRoutine();
                        }
                        );
                    },
                    onException);
            }
            else
            {
                completionRoutine();
            }
        }


        /// <summary>
        /// Hex is chosen either by a radix of 16 or by a hex format specifier.
        /// </summary>
        public override string GetValueString(ReadOnlyCollection<string> formatSpecifiers)
        {
            bool asHex = InspectionContext.Radix == 16
                         || FormatterExtensions.IsHex(formatSpecifiers);

            bool isGroupString = false;
            string retVal = string.Empty;
            string valueString;

            // Groups get a length prefix; e.g. Size 20 gives "{Length = 20} : " in decimal and
            // "{Length = h"14"} : " in hex.
            if (DkmDictInfo.SubType == DictSubType.group)
            {
                string groupLength = (asHex) ?
                    "h\"" + (DkmDictInfo.Size).ToString("x") + "\"" :
                    (DkmDictInfo.Size).ToString();

                retVal = "{Length = " + groupLength + "} : ";
                // Quoting is used only for a group shown in decimal mode.
                isGroupString = !asHex;
            }

            if (Value.HostObjectValue is string)
            {
                var sVal = Value.HostObjectValue as string;
                // Group text is wrapped in double quotes around the formatted string, while other
                // string values are shown bare.
                if (isGroupString)
                {
                    valueString = asHex ? "\"" + COBOLFormatter.ConvertToHex(sVal) + "\"" : "\"" + COBOLFormatter.FormatString(sVal) + "\"";
                }
                else
                {
                    valueString = (asHex) ?
                        COBOLFormatter.ConvertToHex(sVal) :
                        COBOLFormatter.FormatString(sVal);
                }
            }
            else
            {
                // Values that are not host strings are formatted by HandleReferenceDataItem.
                valueString = HandleReferenceDataItem(false, asHex);
            }

            return retVal + valueString;
        }

        /// <summary>
        /// Sends one custom message describing the batch and reads the reply. The reply's first
        /// parameter holds the compiled query tree, the second the member count and the third the
        /// serialized members. It builds one evaluation result per row by executing a compiled
        /// inspection query synchronously, and passes the list to completionRoutine.
        /// </summary>
        private void CreateEvaluationResultsAndContinue(
            int index, int numRows,
            WorkList workList,
            DkmInspectionContext inspectionContext,
            DkmStackWalkFrame stackFrame,
            CompletionRoutine<List<DkmEvaluationResult>> completionRoutine,
            CompletionRoutine<Exception> onException)
        {
            string funcName;

            Logger.LogDebug(String.Format("CreateEvaluationResultsAndContinue: index:{0}, numRows:{1}", index, numRows));
            List<DkmEvaluationResult> rVals = new List<DkmEvaluationResult>();
            try
            {
                // Only the last bound survives the loop, converted to zero-based; e.g. bounds {2,
                // 5} give seqIndex 4, and no bounds leave 0.
                int seqIndex = 0;
                if (ParentSubscriptBounds != null)
                {
                    foreach (int b in ParentSubscriptBounds)
                    {
                        seqIndex = (b - 1); // zero-based
                    }
                }

                // delegate to the compiler to evaluate the array member
                var msgBlock = new CustomMessageBlock()
                {
                    childStartIndex = numRows > 0 ? index : 0,
                    rowsToReturn = numRows,
                    sequenceIndex = seqIndex,
                    cdi2Handle = (int)this.DkmDictInfo.GARBELIO //only required for a 'next child' request
                };

                // The block's fields are sent to the provider as the message payload.
                var byteArray = msgBlock.ToByteArray();

                // The message code is the chosen request kind and the numeric parameter is
                // _currentId; SendHigher returns the reply directly, or null when there is none.
                var resultCustomMessage = DkmCustomMessage.Create(null,
                  InspectionContext.RuntimeInstance.Process,
                  QuabeVex.COBOL.ExpressionEvaluator.Formatter.ProviderComponent.guidCOBOLProviderComponentId,
                  (int)_currentParseFunction,
                  _currentId,
                  byteArray)
                  .SendHigher();

                // do not need count byte array returned as block will be
                // traversed as the query returns locally

                if (resultCustomMessage != null)
                {

                    ReadOnlyCollection<byte> byteData = null;
                    int count = 0;

                    // Without an int count in the reply, count stays 0 and every non-pointer row
                    // becomes a failed placeholder.
                    if (resultCustomMessage.Parameter2 is int)
                    {
                        count = (int)resultCustomMessage.Parameter2;
                    }

                    if (resultCustomMessage.Parameter1 is byte[])
                    {

                        // The same query tree bytes and query class are shared by all rows of the
                        // batch.
                        var tree = new ReadOnlyCollection<byte>((byte[])resultCustomMessage.Parameter1);
                        var module = CompilerConstants.COBOLEE_QueryClass;

                        var rt = InspectionContext.RuntimeInstance;
                        var sf = Value.StackFrame;
                        // Existing format specifiers get "ac" appended; without any, the list
                        // holds only FormatAlwaysCalculate.
                        var formatSpecs = (FormatSpecifiers != null) ?
                            new ReadOnlyCollection<string>(new List<string>(FormatSpecifiers)
                            {
                                "ac"
                            }) :
                            new ReadOnlyCollection<string>(new List<string>() { COBOLFormatter.FormatAlwaysCalculate });

                        // Rows are built only for a pointer or when member bytes came back;
                        // otherwise the list stays empty and the caller fills placeholders.
                        if (IsPointer || resultCustomMessage.Parameter3 is byte[])
                        {

                            if (IsPointer)
                            {
                                // A pointer yields one real row, e.g. numRows 3 gives one result
                                // and two failed placeholders.
                                count = 1;
                            }

                            byte[] bytes = (resultCustomMessage.Parameter3 is byte[])
                               ? (byte[])resultCustomMessage.Parameter3 : null;

                            // Exactly one entry is added per row, keeping rVals aligned with row
                            // positions.
                            for (int i = 0; i < numRows; i++)
                            {
                                if (i < count)
                                {
                                    DkmDictInfo memberDDI = null;
                                    if (IsPointer)
                                    {
                                        // The pointer's single child is named by the pointer's own
                                        // name in square brackets.
                                        funcName = "[" + DkmDictInfo.ParseResult.Name + "]";

                                        // The item's own dictionary info is switched to blocked
                                        // alphanumeric pointer data only while serializing, then
                                        // restored, so the item keeps its own subtype and flags.
                                        memberDDI = this.DkmDictInfo;
                                        var savedSubType = memberDDI.SubType;
                                        var savedExpansionBlocked = memberDDI.IsExpansionBlocked;
                                        var savedPointerData = memberDDI.IsPointerData;
                                        memberDDI.SubType = DictSubType.alphanumeric;
                                        memberDDI.IsExpansionBlocked = true;
                                        memberDDI.IsPointerData = true;

                                        byteData = new ReadOnlyCollection<byte>(memberDDI.ToByteArray());
                                        memberDDI.SubType = savedSubType;
                                        memberDDI.IsExpansionBlocked = savedExpansionBlocked;
                                        memberDDI.IsPointerData = savedPointerData;
                                    }
                                    else
                                    {
                                        // Member i is decoded from the reply's member bytes.
                                        memberDDI = DkmDictInfo.CreateDictInfo(bytes, i);
                                        funcName = memberDDI.ParseResult.Name;
                                        if (ParentSubscriptBounds != null)
                                        {
                                            // Inside an OCCURS table the child name gets its
                                            // subscripts appended from BuildOccurs.
                                            funcName = funcName + "(" + BuildOccurs(0) + ")";
                                        }

                                        byteData = new ReadOnlyCollection<byte>(memberDDI.ToByteArray());
                                        // Moving the current id to this member lets the next
                                        // NextBrothers batch continue after it.
                                        _currentId = memberDDI.Id;
                                    }

                                    // Members decoded as errors get an error result and skip the
                                    // query.
                                    if (memberDDI.IsError)
                                    {
                                        var r = CreateErrorResult(memberDDI, null);
                                        rVals.Add(r);
                                        continue;
                                    }

                                    DkmClrCompilationResultFlags resultFlags = DkmClrCompilationResultFlags.None;
                                    DkmEvaluationResultCategory category = DkmEvaluationResultCategory.Data;
                                    DkmEvaluationResultAccessType accessType = DkmEvaluationResultAccessType.None;
                                    DkmEvaluationResultStorageType storageType = DkmEvaluationResultStorageType.None;
                                    DkmEvaluationResultTypeModifierFlags typeModifierFlags = DkmEvaluationResultTypeModifierFlags.None;
                                    // The serialized member dictionary info travels to the query
                                    // as custom type info under a fresh Guid.
                                    var customTypeInfo = (byteData != null) ?
                                        DkmClrCustomTypeInfo.Create(Guid.NewGuid(), byteData) :
                                        null;
                                    // Each row runs its own method in the query class, named by
                                    // the base followed by the row index, e.g. row 2 gives the
                                    // base with "2" appended.
                                    var txt2 = string.Format("{0}{1}", CompilerConstants.COBOLEE_QueryMethodBase, i);
                                    var query = DkmCompiledClrInspectionQuery
                                                  .Create(rt,
                                                  null, // DkmCustomDataContainer
                                                  CompilerConstants.CompilerId,
                                                  tree,
                                                  module,
                                                  txt2,
                                                  formatSpecs,
                                                  resultFlags,
                                                  category,
                                                  accessType,
                                                  storageType,
                                                  typeModifierFlags,
                                                  customTypeInfo);

                                    // A private work list, executed at once below, makes the query
                                    // complete before rVal is read.
                                    var w = DkmWorkList.Create(e => { /* set nothing to do when we complete*/ });
                                    DkmILContext context = DkmILContext.Create(sf);
                                    DkmEvaluationResult rVal = null;

                                    // A fresh inspection context copies the current session,
                                    // thread, radix and language, but uses FuncEvalTimeout and no
                                    // func-eval flags.
                                    var ic = DkmInspectionContext.Create(InspectionContext.InspectionSession,
                                         InspectionContext.RuntimeInstance,
                                         InspectionContext.Thread,
                                         FuncEvalTimeout,
                                         InspectionContext.EvaluationFlags,
                                         DkmFuncEvalFlags.None,
                                         InspectionContext.Radix,
                                         InspectionContext.Language,
                                         null);

                                    query.Execute(w, ic, context, funcName,
                                            r =>
                                            {
                                                Logger.LogDebug(string.Format("Result completed: i:{0} name:{1}", i, funcName));
                                                rVal = r.Result;
                                            }
                                    );
                                    w.Execute();
                                    // Each child carries the parent's subscript bounds so its own
                                    // expansion can use them.
                                    rVal.SetDataItem<OccursElementDataItem>(DkmDataCreationDisposition.CreateAlways, new OccursElementDataItem(ParentSubscriptBounds));

                                    Logger.LogDebug(String.Format("Add Result i:{0} ", i));
                                    rVals.Add(rVal);
                                }
                                else
                                {
                                    // Rows beyond the reported count become failed placeholders.
                                    rVals.Add(CreateFailedResult(Resources.EvaluationResultFailName, null));
                                }
                            }
                            completionRoutine(rVals);
                            return;
                        }
                    }
                }
                // Reached when there is no reply or the reply lacks query tree bytes; the list is
                // then empty.
                completionRoutine(rVals);
            }
            catch (Exception ex)
            {
                // The exception is reported, and the error result completes the request.
                onException(ex);
            }
        }
    }
}
