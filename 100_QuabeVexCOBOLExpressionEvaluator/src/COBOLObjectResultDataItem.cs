/*
 * Presents a COBOL object in the debugger's watch views by wrapping an inner evaluation result and
 * putting one synthetic, expandable COBOL data node in front of its children. GetChildren asks the
 * inner result for its children, keeps slot 0 for the node from CreateCOBOLDataNode, and builds an
 * enumeration context that points back at this item. Later GetItems calls therefore arrive here
 * and shift every index by one. Separately, CreateEvaluationResultsAndContinue sends a custom
 * message to a higher component, gets back compiled query bytes and packed dictionary records, and
 * runs one compiled inspection query per row. _currentId carries the dictionary id between these
 * messages and is replaced by each row it parses.
 */
using Microsoft.VisualStudio.Debugger;
using Microsoft.VisualStudio.Debugger.CallStack;
using Microsoft.VisualStudio.Debugger.ComponentInterfaces;
using Microsoft.VisualStudio.Debugger.Evaluation;
using Microsoft.VisualStudio.Debugger.Evaluation.ClrCompilation;
using Microsoft.VisualStudio.Debugger.Metadata;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using QuabeVex.COBOL.ExpressionEvaluator.ExpressionCompiler;
using QuabeVex.COBOL.ExpressionEvaluator.Formatter;
using QuabeVex.COBOL.ExpressionEvaluator.Remote;

namespace QuabeVex.COBOL.ExpressionEvaluator
{
    /// <summary>
    /// Represents a data item in a data container.
    /// </summary>
    internal class COBOLObjectResultDataItem : EvaluationResultDataItem
    {
        /// <summary>
        /// Result whose children are wrapped; GetChildren delegates to it, so it must be non-null
        /// before children are requested.
        /// </summary>
        public DkmEvaluationResult InnerResult { get; }
        /// <summary>
        /// Set only when the inner GetChildren completes; until then GetItems passes requests to
        /// the context it was given.
        /// </summary>
        public DkmEvaluationResultEnumContext InnerEnumContext { get; private set; }

        private DkmGetChildrenAsyncResult _defaultItems;
        private DkmEvaluationAsyncResult _innerResult;

        /// <summary>
        /// Callbacks for the row-fetching helpers; the generic form hands back the list of results
        /// built for the requested rows.
        /// </summary>
        internal delegate void CompletionRoutine();
        internal delegate void CompletionRoutine<TResult>(TResult result);

        /// <summary>
        /// COBOLObjectResultDataItem constructor.
        /// </summary>
        internal COBOLObjectResultDataItem(DkmInspectionContext inspectionContext,
            DkmDictInfo dictInfo,
            DkmClrValue clrValue,
            DkmEvaluationResult innerResult,
            ReadOnlyCollection<string> formatSpecifiers)
            : base(inspectionContext, clrValue, formatSpecifiers, dictInfo)
        {
            // A missing dictionary record yields id 0; _startId keeps this starting id while
            // _currentId moves as rows are parsed.
            _currentId = dictInfo != null ? dictInfo.Id : 0;
            _startId = _currentId;
            InnerResult = innerResult;
        }

        private void OnInnerResultComplete(DkmEvaluationAsyncResult result)
        {
            _innerResult = result;
        }

        /// <summary>
        /// Dictionary id sent with every custom message; CreateEvaluationResultsAndContinue
        /// overwrites it with each parsed row's id, so later requests refer to the last row
        /// processed.
        /// </summary>
        private uint _currentId;
        private uint _startId;
        private bool _firstRow;
        /// <summary>
        /// Message code sent by CreateEvaluationResultsAndContinue; GetEvaluationResultsAndContinue
        /// sets it to ExamineGetMembers before each fetch.
        /// </summary>
        private Messages _currentParseFunction;

        public override void GetChildren(DkmEvaluationResult result, DkmWorkList workList, int initialRequestSize,
         DkmInspectionContext inspectionContext, DkmCompletionRoutine<DkmGetChildrenAsyncResult> completionRoutine)
        {
            // One slot of the caller's initial request is kept for the synthetic node, so the
            // inner result is asked for one fewer; a request of 0 stays 0.
            InnerResult.GetChildren(workList, initialRequestSize > 0 ? initialRequestSize - 1 : 0,
                inspectionContext,
                r =>
                {
                    InnerEnumContext = r.EnumContext;
                    // The total child count reported upward is the inner count plus the synthetic
                    // node.
                    int count = InnerEnumContext.Count;
                    count++;

                    // Array size: with initialRequestSize 10 and 5 inner children, count is 6 and
                    // the array holds 6; with initialRequestSize 0 only the synthetic node is
                    // returned at once.
                    int i = 1;
                    if (initialRequestSize > 0)
                        i = Math.Min(initialRequestSize, count);
                    DkmEvaluationResult[] results = new DkmEvaluationResult[i];

                    results[0] = CreateCOBOLDataNode(r.EnumContext.InspectionContext, r.EnumContext.StackFrame);
                    // Inner children start at index 1, and CopyTo needs room after slot 0 for
                    // every inner initial child.
                    r.InitialChildren?.CopyTo(results, 1);

                    // Passing this item as the context's data item routes later item requests to
                    // GetItems, which applies the same one-slot offset.
                    DkmEvaluationResultEnumContext enumContext = DkmEvaluationResultEnumContext.Create(count, r.EnumContext.StackFrame,
                        r.EnumContext.InspectionContext, this);

                    var getChildrenAsyncResult = new DkmGetChildrenAsyncResult(results, enumContext);
                    completionRoutine.Invoke(getChildrenAsyncResult);
                });
        }


        /// <summary>
        /// Fetches rows from row up to numRows with one call to CreateEvaluationResultsAndContinue
        /// starting at startIndex + row. On the work list it then copies the returned results into
        /// results from position row onward and fills any empty slot among the first numRows with
        /// an "&lt;Error&gt;" failed result. When row has already reached numRows, nothing is
        /// fetched and the completion routine runs at once.
        /// </summary>
        private void GetEvaluationResultsAndContinue(DkmEvaluationResult[] results, int startIndex, int row, int numRows, WorkList myWorkList, DkmInspectionContext inspectionContext, DkmStackWalkFrame stackFrame, CompletionRoutine completionRoutine)
        {
            if (row < numRows)
            {
                if (_firstRow)
                {
                    _firstRow = false;
                }
                _currentParseFunction = Messages.ExamineGetMembers;
                CreateEvaluationResultsAndContinue(startIndex + row, numRows, myWorkList, inspectionContext, stackFrame, result =>
                {
                    myWorkList.ContinueWith(() =>
                    {
                        // Results land consecutively after the rows already filled; row is the
                        // captured parameter and advances with each copy.
                        foreach (var r in result)
                            results[row++] = r;
                        for (int i = 0; i < numRows; i++)
                            if (results[i] == null)
                                results[i] = CreateFailedResult("<Error>");
                        completionRoutine.Invoke();
                    });

                });
            }
            else
                completionRoutine.Invoke();
        }

        /// <summary>
        /// Asks a higher component for up to numRows dictionary records under _currentId and turns
        /// each into an evaluation result by running a compiled inspection query. In the reply,
        /// Parameter1 holds the compiled query bytes, Parameter2 the number of parsed records and
        /// Parameter3 the packed records. Rows below that count become query results and rows
        /// beyond it become failed results. The completion routine gets an empty list when the
        /// reply lacks the byte arrays, and the rows built so far if anything throws.
        /// </summary>
        private void CreateEvaluationResultsAndContinue(int index, int numRows, WorkList workList, DkmInspectionContext inspectionContext, DkmStackWalkFrame stackFrame, 
            CompletionRoutine<List<DkmEvaluationResult>> completionRoutine)
        {
            List <DkmEvaluationResult> resultList = new List<DkmEvaluationResult>();

            string result;
            DkmEvaluationResultFlags evalResultFlags = default(DkmEvaluationResultFlags);
            try
            {

                int sequenceIndex = default(int);
                CustomMessageBlock customMessageBlock = default(CustomMessageBlock);
                // A single-row request names its child index directly; multi-row requests start
                // from child 0.
                customMessageBlock.childStartIndex = numRows == 1 ? index : 0;
                customMessageBlock.rowsToReturn = numRows;
                customMessageBlock.sequenceIndex = sequenceIndex;
                byte[] inputArray = customMessageBlock.ToByteArray();
                // The message code comes from _currentParseFunction and the source id from
                // _currentId, so both must be set before this call.
                DkmCustomMessage customMessage = DkmCustomMessage.Create(null, InspectionContext.RuntimeInstance.Process, ProviderComponent.guidCOBOLProviderComponentId, (int)_currentParseFunction, _currentId, inputArray);
                // The request goes synchronously to a higher component; a null reply produces no
                // results and the completion routine receives an empty list.
                DkmCustomMessage cobolDataResult = customMessage.SendHigher();
                if (cobolDataResult != null)
                {
                    ReadOnlyCollection<byte> resultNameByteArray = null;
                    int parseCount = 0;
                    // A missing or non-integer count leaves parseCount at 0, so every row becomes
                    // a failed result.
                    if (cobolDataResult.Parameter2 is int)
                    {
                        parseCount = (int)cobolDataResult.Parameter2;
                    }
                    if (cobolDataResult.Parameter1 is byte[])
                    {
                        ReadOnlyCollection<byte> methodArrayBytes = new ReadOnlyCollection<byte>(((byte[])cobolDataResult.Parameter1));
                        string queryClass = CompilerConstants.COBOLEE_QueryClass;
                        DkmRuntimeInstance runtimeInstance = InspectionContext.RuntimeInstance;
                        DkmStackWalkFrame currentStackFrame = Value.StackFrame;
                        ReadOnlyCollection<string> referencedAssembliesNames = new ReadOnlyCollection<string>(new List<string>() { "ac" });

                        if (cobolDataResult.Parameter3 is byte[])
                        {
                            byte[] parseBytes = (byte[])cobolDataResult.Parameter3;
                            for (int i = 0; i < numRows; i++)
                            {
                                if (i < parseCount)
                                {
                                    // Decodes the i-th record from the packed reply bytes.
                                    var dictInfo = DkmDictInfo.CreateDictInfo(parseBytes, i);
                                    result = dictInfo.ParseResult.Name;
                                    // Inside an OCCURS parent, the name gets the subscript text
                                    // from BuildOccurs(0) appended in parentheses.
                                    if (ParentSubscriptBounds != null)
                                        result = $"{result}({BuildOccurs(0)})";
                                    string picture = dictInfo.Picture;

                                    if (dictInfo.IsExpandable)
                                        evalResultFlags |= DkmEvaluationResultFlags.Expandable;

                                    resultNameByteArray = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(dictInfo.ToByteArray());
                                    // Advancing _currentId here changes the id used by the next
                                    // custom message, including the one in GetMemberCount.
                                    _currentId = dictInfo.Id;

                                    DkmClrCompilationResultFlags compilationFlags = DkmClrCompilationResultFlags.None;
                                    DkmEvaluationResultCategory evalCategory = DkmEvaluationResultCategory.Data;
                                    DkmEvaluationResultAccessType accessType = DkmEvaluationResultAccessType.None;
                                    DkmEvaluationResultStorageType storageType = DkmEvaluationResultStorageType.None;
                                    DkmEvaluationResultTypeModifierFlags typeModifierFlags = default(DkmEvaluationResultTypeModifierFlags);
                                    // The record's bytes go to the query as its custom type info
                                    // under a fresh GUID.
                                    var retrieveCOBOLDataUsedType = resultNameByteArray != null ? DkmClrCustomTypeInfo.Create(Guid.NewGuid(), resultNameByteArray) : null;
                                    // Row i is evaluated by the i-th generated query method: the
                                    // base name followed by 0, 1, 2 and so on.
                                    var queryName = string.Format("{0}{1}", CompilerConstants.COBOLEE_QueryMethodBase, i);

                                    var retrieveCOBOLDataQuery = DkmCompiledClrInspectionQuery.Create(
                                        runtimeInstance, null, CompilerConstants.CompilerId, methodArrayBytes, queryClass, queryName,
                                        referencedAssembliesNames,
                                        compilationFlags,
                                        evalCategory,
                                        accessType,
                                        storageType,
                                        typeModifierFlags,
                                        retrieveCOBOLDataUsedType);

                                    // A private work list lets the query run to completion here
                                    // rather than on the caller's list.
                                    var queryWorkList = DkmWorkList.Create(e => { });

                                    var cobolDataCONTEXT = DkmILContext.Create(currentStackFrame, null);

                                    DkmEvaluationResult rVal = null;

                                    var queryInspectionContext = DkmInspectionContext.Create(
                                        InspectionContext.InspectionSession, InspectionContext.RuntimeInstance,
                                        InspectionContext.Thread,
                                        FuncEvalTimeout,
                                        InspectionContext.EvaluationFlags, DkmFuncEvalFlags.None, InspectionContext.Radix,
                                        InspectionContext.Language, null);

                                    retrieveCOBOLDataQuery.Execute(
                                        queryWorkList,
                                        queryInspectionContext, 
                                        cobolDataCONTEXT,
                                        result,
                                        r => {
                                            rVal = r.Result;
                                        });

                                    // Running the list synchronously sets rVal before it is used;
                                    // if the completion never fires, the dereference below throws
                                    // and the catch returns the rows gathered so far.
                                    queryWorkList.Execute();

                                    // Each row records its parent's subscript bounds in an
                                    // OccursElementDataItem, replacing any item already attached.
                                    rVal.SetDataItem(DkmDataCreationDisposition.CreateAlways, new OccursElementDataItem(ParentSubscriptBounds));
                                    resultList.Add(rVal);
                                }
                                else
                                {
                                    resultList.Add(DkmFailedEvaluationResult.Create(
                                        InspectionContext,
                                        currentStackFrame,
                                        "<Failed>",
                                        "Failed",
                                        "Failed to get result",
                                        DkmEvaluationResultFlags.None,
                                        null));
                                }
                            }
                            completionRoutine.Invoke(resultList);
                            return;
                        }
                    }
                }
                completionRoutine.Invoke(resultList);
            }
            catch
            {
                completionRoutine.Invoke(resultList);
            }
        }

        internal void SetInnerItems(DkmGetChildrenAsyncResult innerItems)
        {
            _defaultItems = innerItems;
        }

        /// <summary>
        /// Serves item ranges for the enumeration context built in GetChildren. Index 0 is the
        /// synthetic COBOL data node, and every other index is one past the matching inner index.
        /// For example, startIndex 0 with count 5 returns the node plus inner items 0–3, and
        /// startIndex 3 with count 2 returns inner items 2–3. Before GetChildren has set
        /// InnerEnumContext, the request goes to the given context unchanged.
        /// </summary>
        internal void GetItems(
            DkmEvaluationResultEnumContext enumContext,
            DkmWorkList workList,
            int startIndex,
            int count,
            DkmCompletionRoutine<DkmEvaluationEnumAsyncResult> completionRoutine)
        {
            if (InnerEnumContext != null)
            {
                int idx = 0;
                DkmEvaluationResult[] results = new DkmEvaluationResult[count];
                if (startIndex == 0)
                {
                    var odi = new COBOLDataResultDataItem(enumContext.InspectionContext, DkmDictInfo, Value, FormatSpecifiers);
                    results[0] = DkmSuccessEvaluationResult.Create(enumContext.InspectionContext, enumContext.StackFrame,
                        Resources.COBOLDataExpansionNode, string.Empty,
                        DkmEvaluationResultFlags.ReadOnly |
                        DkmEvaluationResultFlags.Expandable,
                        null, null, null,
                        DkmEvaluationResultCategory.BaseClass,
                        DkmEvaluationResultAccessType.None,
                        DkmEvaluationResultStorageType.None,
                        DkmEvaluationResultTypeModifierFlags.None,
                        null, null, null,
                        odi);
                    // The node takes one slot, so the inner context is asked for one item fewer
                    // and its results are written from slot 1.
                    count--;
                    idx++;
                }
                else
                    startIndex--;

                InnerEnumContext.GetItems(workList, startIndex, count,
                    r =>
                    {
                        DkmEvaluationResult[] res = r.Items;

                        for (int i = 0; i < res.Length; i++)
                            results[idx++] = GetCOBOLEvalResult(res[i]);

                        // Slots the inner context did not fill become failed results, so the array
                        // matches the requested count.
                        for (int i = 0; i < results.Length; i++)
                            if (results[i] == null)
                                results[i] = CreateFailedResult(Resources.EvaluationResultFailFullName);

                        completionRoutine.Invoke(new DkmEvaluationEnumAsyncResult(results));
                    });
            }
            else
                enumContext.GetItems(workList, startIndex, count, completionRoutine);
        }

        /// <summary>
        /// Builds the read-only, expandable BaseClass-category row whose children come from a
        /// COBOLDataResultDataItem over the same dictionary record and value; GetItems builds the
        /// same row inline.
        /// </summary>
        private DkmSuccessEvaluationResult CreateCOBOLDataNode(DkmInspectionContext context, DkmStackWalkFrame frame)
        {
            var odi = new COBOLDataResultDataItem(context, DkmDictInfo, Value, FormatSpecifiers);
            return DkmSuccessEvaluationResult.Create(context, frame,
                Resources.COBOLDataExpansionNode, string.Empty,
                DkmEvaluationResultFlags.ReadOnly |
                DkmEvaluationResultFlags.Expandable,
                null, null, null,
                DkmEvaluationResultCategory.BaseClass,
                DkmEvaluationResultAccessType.None,
                DkmEvaluationResultStorageType.None,
                DkmEvaluationResultTypeModifierFlags.None,
                null, null, null,
                odi);
        }


        /// <summary>
        /// Renames successful results when COBOLResultProvider.CheckCOBOLName reports formatted
        /// names; failed results and unmatched names pass through unchanged. The rebuilt result
        /// does not carry over the original's data item.
        /// </summary>
        private DkmEvaluationResult GetCOBOLEvalResult(DkmEvaluationResult dkmEvaluationResult)
        {
            var succResult = dkmEvaluationResult as DkmSuccessEvaluationResult;
            if (succResult != null &&
                COBOLResultProvider.CheckCOBOLName(succResult.Name, succResult.FullName, out string formattedName,
                    out string formattedFullName))
            {
                return DkmSuccessEvaluationResult.Create(succResult.InspectionContext, succResult.StackFrame, formattedName,
                    formattedFullName, succResult.Flags, succResult.Value, succResult.EditableValue, succResult.Type,
                    succResult.Category, succResult.Access, succResult.StorageType, succResult.TypeModifierFlags,
                    succResult.Address, succResult.CustomUIVisualizers, succResult.ExternalModules, null);
            }
            return dkmEvaluationResult;
        }

        /// <summary>
        /// Returns the reply's Parameter1 as the member count, or 0 when no reply arrives; the
        /// request uses _currentId, so the count belongs to the last record parsed.
        /// </summary>
        protected override int GetMemberCount()
        {
            int numChildren = 0;

            //Message Id = 4; CustomNotificationId = COBOLProviderComponentId Category = Return count of members to use for Dict check
            DkmCustomMessage customMessage = DkmCustomMessage.Create(null, InspectionContext.RuntimeInstance.Process, ProviderComponent.guidCOBOLProviderComponentId,
                4, _currentId, 1024, numChildren);
            DkmCustomMessage response = customMessage.SendHigher();
            if(response != null)
            {
                return (int)response.Parameter1;
            }
            return 0;
        }
    }

    /// <summary>
    /// Represents an OCCURS element (x,y,...) in a result.
    /// </summary>
    internal class OccursElementDataItem : DkmDataItem
    {
        /// <summary>
        /// Stores the array as given; CreateEvaluationResultsAndContinue passes
        /// ParentSubscriptBounds, which may be null.
        /// </summary>
        public OccursElementDataItem(int[] parentSubscript)
        {
            ParentSubscript = parentSubscript;
        }

        public int[] ParentSubscript { get; private set; }
    }
}
