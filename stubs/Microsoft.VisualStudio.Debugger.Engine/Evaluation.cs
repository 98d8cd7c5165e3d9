// Stand-in for the Visual Studio debugger API (Concord): inspection contexts and evaluation results.
using System;
using System.Collections.ObjectModel;
using Microsoft.VisualStudio.Debugger.CallStack;
using Microsoft.VisualStudio.Debugger.Clr;
using Microsoft.VisualStudio.Debugger.ComponentInterfaces;
using Microsoft.VisualStudio.Debugger.Evaluation.ClrCompilation;

namespace Microsoft.VisualStudio.Debugger.Evaluation
{
    [Flags]
    public enum DkmEvaluationResultFlags
    {
        None = 0, ReturnValue = 0x1, ExceptionThrown = 0x2, Expandable = 0x4, Boolean = 0x8, BooleanTrue = 0x10,
        RawString = 0x20, ReadOnly = 0x40, CanHaveObjectId = 0x80, HasObjectId = 0x100, Address = 0x200,
        CanFavorite = 0x400, IsBuiltInType = 0x800, ExceptionCaught = 0x1000, SideEffect = 0x2000
    }

    public enum DkmEvaluationResultCategory { Other, Data, Method, Event, Property, Class, Interface, BaseClass, InnerClass, MostDerivedClass }
    public enum DkmEvaluationResultAccessType { None, Public, Private, Protected, Internal, Final }
    public enum DkmEvaluationResultStorageType { None, Global, Static, Register }
    [Flags] public enum DkmEvaluationResultTypeModifierFlags { None = 0, Virtual = 1, Constant = 2, Volatile = 4 }
    [Flags] public enum DkmEvaluationFlags { None = 0, TreatAsExpression = 1, NoSideEffects = 4, NoFuncEval = 8, ShowValueRaw = 0x40, HideNonPublicMembers = 0x200 }
    [Flags] public enum DkmFuncEvalFlags { None = 0, ExplicitFuncEval = 1 }

    public class DkmCompilerId
    {
        public DkmCompilerId(Guid vendorId, Guid languageId) { VendorId = vendorId; LanguageId = languageId; }
        public Guid VendorId { get; }
        public Guid LanguageId { get; }
    }

    public class DkmLanguage
    {
        public DkmLanguage(string name, DkmCompilerId id) { Name = name; Id = id; }
        public string Name { get; }
        public DkmCompilerId Id { get; }
    }

    public partial class DkmLanguageExpression : DkmDataContainer
    {
        public DkmLanguage Language { get; private set; }
        public DkmEvaluationFlags Flags { get; private set; }
        public string Text { get; private set; }

        public static DkmLanguageExpression Create(DkmLanguage language, DkmEvaluationFlags flags, string text, DkmDataItem dataItem)
        {
            var e = new DkmLanguageExpression { Language = language, Flags = flags, Text = text };
            if (dataItem != null) e.SetDataItem(dataItem.GetType(), dataItem);
            return e;
        }
    }

    public class DkmInspectionSession : DkmDataContainer
    {
        public DkmInspectionSession(DkmProcess process) { Process = process; }
        public DkmProcess Process { get; }
    }

    /// <summary>
    /// The context an evaluation runs in. GetTypeName hands the type to the registered formatter
    /// first (as the debugger does), else gives the type's full name.
    /// </summary>
    public partial class DkmInspectionContext : DkmDataContainer
    {
        public DkmInspectionSession InspectionSession { get; private set; }
        public DkmRuntimeInstance RuntimeInstance { get; private set; }
        public DkmThread Thread { get; private set; }
        public uint Timeout { get; private set; }
        public DkmEvaluationFlags EvaluationFlags { get; private set; }
        public DkmFuncEvalFlags FuncEvalFlags { get; private set; }
        public uint Radix { get; private set; }
        public DkmLanguage Language { get; private set; }
        public DkmClrValue ReturnValue { get; private set; }

        public static DkmInspectionContext Create(DkmInspectionSession inspectionSession, DkmRuntimeInstance runtimeInstance, DkmThread thread, uint timeout,
            DkmEvaluationFlags evaluationFlags, DkmFuncEvalFlags funcEvalFlags, uint radix, DkmLanguage language, DkmClrValue returnValue)
        {
            return new DkmInspectionContext
            {
                InspectionSession = inspectionSession, RuntimeInstance = runtimeInstance, Thread = thread, Timeout = timeout,
                EvaluationFlags = evaluationFlags, FuncEvalFlags = funcEvalFlags, Radix = radix, Language = language, ReturnValue = returnValue
            };
        }

        public string GetTypeName(DkmClrType clrType, DkmClrCustomTypeInfo customTypeInfo, ReadOnlyCollection<string> formatSpecifiers)
        {
            if (clrType == null) return null;
            return DkmComponentManager.Dispatch<IDkmClrFormatter, string>(f => f.GetTypeName(this, clrType, customTypeInfo, formatSpecifiers), () => clrType.Type.FullName);
        }
    }

    public abstract class DkmEvaluationResult : DkmDataContainer
    {
        public DkmInspectionContext InspectionContext { get; protected set; }
        public DkmStackWalkFrame StackFrame { get; protected set; }
        public string Name { get; protected set; }
        public string FullName { get; protected set; }
        public DkmEvaluationResultFlags Flags { get; protected set; }

        /// <summary>Default expansion: the members of the value behind a success result.</summary>
        public void GetChildren(DkmWorkList workList, int initialRequestSize, DkmInspectionContext inspectionContext, DkmCompletionRoutine<DkmGetChildrenAsyncResult> completionRoutine)
        {
            // Where the real GetChildren hands the result to the registered expression evaluator,
            // this stub expands only a success result, from the members of its CLR value; a failed
            // result, or one with no value, gets no children.
            var value = (this as DkmSuccessEvaluationResult)?.GetClrValue();
            var children = value != null ? value.GetMemberResults(inspectionContext) : new DkmEvaluationResult[0];
            // The first initialRequestSize children come back at once, and the enum context keeps
            // all of them for GetItems: with 10 members and a request size of 4, InitialChildren
            // holds 4 and Count is 10.
            int n = Math.Min(initialRequestSize, children.Length);
            var initial = new DkmEvaluationResult[n];
            Array.Copy(children, initial, n);
            var enumContext = DkmEvaluationResultEnumContext.Create(children.Length, StackFrame, inspectionContext, new DefaultItems(children));
            completionRoutine(new DkmGetChildrenAsyncResult(initial, enumContext));
        }

        public string GetUnderlyingString()
        {
            // The real call asks the evaluator for the string; this stub reads it from the CLR
            // value of a success result, and any other result gives null.
            return (this as DkmSuccessEvaluationResult)?.GetClrValue()?.GetUnderlyingString(InspectionContext);
        }

        internal class DefaultItems : DkmDataItem
        {
            internal DefaultItems(DkmEvaluationResult[] items) { Items = items; }
            internal DkmEvaluationResult[] Items { get; }
        }
    }

    public class DkmSuccessEvaluationResult : DkmEvaluationResult
    {
        public string Value { get; private set; }
        public string EditableValue { get; private set; }
        public string Type { get; private set; }
        public DkmEvaluationResultCategory Category { get; private set; }
        public DkmEvaluationResultAccessType Access { get; private set; }
        public DkmEvaluationResultStorageType StorageType { get; private set; }
        public DkmEvaluationResultTypeModifierFlags TypeModifierFlags { get; private set; }
        public DkmDataAddress Address { get; private set; }
        public ReadOnlyCollection<DkmCustomUIVisualizerInfo> CustomUIVisualizers { get; private set; }
        public ReadOnlyCollection<DkmModuleInstance> ExternalModules { get; private set; }
        internal DkmClrValue ClrValue { get; set; }

        public static DkmSuccessEvaluationResult Create(DkmInspectionContext inspectionContext, DkmStackWalkFrame stackFrame, string name, string fullName,
            DkmEvaluationResultFlags flags, string value, string editableValue, string type, DkmEvaluationResultCategory category,
            DkmEvaluationResultAccessType access, DkmEvaluationResultStorageType storageType, DkmEvaluationResultTypeModifierFlags typeModifierFlags,
            DkmDataAddress address, ReadOnlyCollection<DkmCustomUIVisualizerInfo> customUIVisualizers, ReadOnlyCollection<DkmModuleInstance> externalModules, DkmDataItem dataItem)
        {
            var r = new DkmSuccessEvaluationResult
            {
                InspectionContext = inspectionContext, StackFrame = stackFrame, Name = name, FullName = fullName, Flags = flags,
                Value = value, EditableValue = editableValue, Type = type, Category = category, Access = access, StorageType = storageType,
                TypeModifierFlags = typeModifierFlags, Address = address, CustomUIVisualizers = customUIVisualizers, ExternalModules = externalModules
            };
            if (dataItem != null) r.SetDataItem(dataItem.GetType(), dataItem);
            return r;
        }

        /// <summary>The value this result was made from, as the result provider hands it in.</summary>
        public DkmClrValue GetClrValue() { return ClrValue; }
    }

    public class DkmFailedEvaluationResult : DkmEvaluationResult
    {
        public string ErrorMessage { get; private set; }
        public string Type { get; private set; }

        public static DkmFailedEvaluationResult Create(DkmInspectionContext inspectionContext, DkmStackWalkFrame stackFrame, string name, string fullName,
            string errorMessage, DkmEvaluationResultFlags flags, string type)
        {
            return Create(inspectionContext, stackFrame, name, fullName, errorMessage, flags, type, DkmEvaluationResultCategory.Other, null);
        }

        public static DkmFailedEvaluationResult Create(DkmInspectionContext inspectionContext, DkmStackWalkFrame stackFrame, string name, string fullName,
            string errorMessage, DkmEvaluationResultFlags flags, string type, DkmEvaluationResultCategory category, DkmDataItem dataItem)
        {
            var r = new DkmFailedEvaluationResult
            {
                InspectionContext = inspectionContext, StackFrame = stackFrame, Name = name, FullName = fullName,
                ErrorMessage = errorMessage, Flags = flags, Type = type
            };
            if (dataItem != null) r.SetDataItem(dataItem.GetType(), dataItem);
            return r;
        }
    }

    public class DkmDataAddress { }
    public class DkmModuleInstance { }

    public class DkmCustomUIVisualizerInfo
    {
        public uint Id { get; private set; }
        public string MenuName { get; private set; }
        public string Description { get; private set; }
        public string Metric { get; private set; }

        public static DkmCustomUIVisualizerInfo Create(uint id, string menuName, string description, string metric)
        {
            return new DkmCustomUIVisualizerInfo { Id = id, MenuName = menuName, Description = description, Metric = metric };
        }
    }

    /// <summary>The rest of a list of children, fetched through GetItems.</summary>
    public class DkmEvaluationResultEnumContext : DkmDataContainer
    {
        public int Count { get; private set; }
        public DkmStackWalkFrame StackFrame { get; private set; }
        public DkmInspectionContext InspectionContext { get; private set; }

        public static DkmEvaluationResultEnumContext Create(int count, DkmStackWalkFrame stackFrame, DkmInspectionContext inspectionContext, DkmDataItem dataItem)
        {
            var c = new DkmEvaluationResultEnumContext { Count = count, StackFrame = stackFrame, InspectionContext = inspectionContext };
            if (dataItem != null)
            {
                c._items = dataItem;
                // The provider finds its own item again through GetDataItem<T>().
                c.SetDataItem(dataItem.GetType(), dataItem);
            }
            return c;
        }

        private DkmDataItem _items;

        /// <summary>Default paging over the items of a default expansion.</summary>
        public void GetItems(DkmWorkList workList, int startIndex, int count, DkmCompletionRoutine<DkmEvaluationEnumAsyncResult> completionRoutine)
        {
            // Where the real enum context asks the component that made it for the items, this stub
            // only pages the array that a default expansion stored; any other data item gives an
            // empty page.
            var all = (_items as DkmEvaluationResult.DefaultItems)?.Items ?? new DkmEvaluationResult[0];
            // The page is clamped to what remains: 10 items, startIndex 8 and count 5 give n = 2,
            // and a startIndex at or past the end gives an empty page.
            int n = Math.Max(0, Math.Min(count, all.Length - startIndex));
            var page = new DkmEvaluationResult[n];
            if (n > 0) Array.Copy(all, startIndex, page, 0, n);
            completionRoutine(new DkmEvaluationEnumAsyncResult(page));
        }
    }

    public struct DkmEvaluationAsyncResult
    {
        public DkmEvaluationAsyncResult(DkmEvaluationResult result) { Result = result; }
        public DkmEvaluationResult Result { get; }
    }

    public struct DkmGetChildrenAsyncResult
    {
        public DkmGetChildrenAsyncResult(DkmEvaluationResult[] initialChildren, DkmEvaluationResultEnumContext enumContext)
        {
            InitialChildren = initialChildren; EnumContext = enumContext; ErrorCode = 0; Exception = null;
        }
        public DkmEvaluationResult[] InitialChildren { get; }
        public DkmEvaluationResultEnumContext EnumContext { get; }
        public int ErrorCode { get; private set; }
        public Exception Exception { get; private set; }
        public static DkmGetChildrenAsyncResult CreateErrorResult(Exception exception)
        {
            return new DkmGetChildrenAsyncResult(new DkmEvaluationResult[0], null) { ErrorCode = exception.HResult == 0 ? -1 : exception.HResult, Exception = exception };
        }
    }

    public struct DkmEvaluationEnumAsyncResult
    {
        public DkmEvaluationEnumAsyncResult(DkmEvaluationResult[] items) { Items = items; ErrorCode = 0; Exception = null; }
        public DkmEvaluationResult[] Items { get; }
        public int ErrorCode { get; private set; }
        public Exception Exception { get; private set; }
        public static DkmEvaluationEnumAsyncResult CreateErrorResult(Exception exception)
        {
            return new DkmEvaluationEnumAsyncResult(new DkmEvaluationResult[0]) { ErrorCode = exception.HResult == 0 ? -1 : exception.HResult, Exception = exception };
        }
    }

    public class DkmILContext
    {
        public DkmStackWalkFrame StackFrame { get; private set; }
        public static DkmILContext Create(DkmStackWalkFrame stackFrame, object instructionAddress = null)
        {
            return new DkmILContext { StackFrame = stackFrame };
        }
    }
}
