// Stand-in for the Visual Studio debugger API (Concord): CLR values and compiled inspection
// queries. A value wraps a live object of this process (the debuggee is the host process here);
// a query is a compiled assembly whose static method is run to get the value.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using Microsoft.VisualStudio.Debugger.CallStack;
using Microsoft.VisualStudio.Debugger.Clr;
using Microsoft.VisualStudio.Debugger.ComponentInterfaces;

namespace Microsoft.VisualStudio.Debugger.Evaluation.ClrCompilation
{
    [Flags] public enum DkmClrCompilationResultFlags { None = 0, PotentialSideEffect = 1, ReadOnlyResult = 2, BoolResult = 4 }
    [Flags] public enum DkmClrValueFlags { None = 0, Synthetic = 1, Error = 2 }

    public class DkmClrCustomTypeInfo
    {
        public Guid PayloadTypeId { get; private set; }
        public ReadOnlyCollection<byte> Payload { get; private set; }

        public static DkmClrCustomTypeInfo Create(Guid payloadTypeId, ReadOnlyCollection<byte> payload)
        {
            return new DkmClrCustomTypeInfo { PayloadTypeId = payloadTypeId, Payload = payload };
        }
    }

    /// <summary>
    /// A value in the debuggee. Formatting calls (GetValueString, GetUnderlyingString) go to the
    /// registered formatter first; a formatter that calls them again for the same value gets the
    /// default formatting, as the next component in the debugger would give it.
    /// </summary>
    public class DkmClrValue : DkmDataContainer
    {
        private readonly object _object;

        public DkmClrType Type { get; private set; }
        public DkmStackWalkFrame StackFrame { get; private set; }
        public DkmInspectionContext InspectionContext { get; private set; }
        public DkmEvaluationResultFlags EvalFlags { get; private set; }
        public DkmClrValueFlags ValueFlags { get; private set; }
        public DkmEvaluationResultCategory Category { get; private set; }
        public DkmEvaluationResultAccessType Access { get; private set; }
        public DkmEvaluationResultStorageType StorageType { get; private set; }
        public DkmEvaluationResultTypeModifierFlags TypeModifierFlags { get; private set; }
        /// <summary>
        /// Always null in this stub, whereas the real value reports the debuggee memory address for
        /// values that have one.
        /// </summary>
        public DkmDataAddress Address { get { return null; } }
        public string Alias { get; set; }

        private DkmClrValue(object value, DkmClrType type, DkmStackWalkFrame frame, DkmEvaluationResultFlags evalFlags, DkmClrValueFlags valueFlags, DkmInspectionContext inspectionContext)
        {
            _object = value;
            Type = type ?? DkmClrType.Create(value != null ? value.GetType() : typeof(object));
            StackFrame = frame;
            EvalFlags = evalFlags;
            ValueFlags = valueFlags;
            InspectionContext = inspectionContext;
            Category = DkmEvaluationResultCategory.Data;
        }

        /// <summary>Makes a value of the debuggee (the host's part).</summary>
        public static DkmClrValue Create(object value, DkmClrType type, DkmStackWalkFrame frame, DkmEvaluationResultFlags evalFlags = DkmEvaluationResultFlags.None,
            DkmClrValueFlags valueFlags = DkmClrValueFlags.None, DkmInspectionContext inspectionContext = null)
        {
            if (value != null && type == null && IsBuiltIn(value.GetType()))
                evalFlags |= DkmEvaluationResultFlags.IsBuiltInType;
            return new DkmClrValue(value, type, frame, evalFlags, valueFlags, inspectionContext);
        }

        private static bool IsBuiltIn(System.Type t)
        {
            return t.IsPrimitive || t == typeof(string) || t == typeof(decimal);
        }

        /// <summary>Primitive values and strings are held on the debugger side too; objects are not.</summary>
        public object HostObjectValue
        {
            get { return _object != null && (IsBuiltIn(_object.GetType()) || _object.GetType().IsEnum) ? _object : null; }
        }

        public bool IsNull { get { return _object == null; } }

        public ReadOnlyCollection<int> ArrayDimensions
        {
            get
            {
                var a = _object as Array;
                if (a == null) return null;
                return new ReadOnlyCollection<int>(Enumerable.Range(0, a.Rank).Select(a.GetLength).ToList());
            }
        }

        public DkmClrValue GetMemberValue(string memberName, int memberType, string parentTypeName, DkmInspectionContext inspectionContext)
        {
            if (_object == null) throw new NullReferenceException(memberName);
            const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            var t = _object.GetType();
            if ((memberType & (int)MemberTypes.Field) != 0)
            {
                var f = t.GetField(memberName, all);
                if (f != null) return Create(f.GetValue(_object), DkmClrType.Create(f.FieldType), StackFrame, inspectionContext: inspectionContext);
            }
            if ((memberType & (int)MemberTypes.Property) != 0)
            {
                var p = t.GetProperty(memberName, all);
                if (p != null) return Create(p.GetValue(_object), DkmClrType.Create(p.PropertyType), StackFrame, inspectionContext: inspectionContext);
            }
            return null;
        }

        public DkmClrValue GetArrayElement(int[] indices, DkmInspectionContext inspectionContext)
        {
            var a = (Array)_object;
            return Create(a.GetValue(indices), DkmClrType.Create(a.GetType().GetElementType()), StackFrame, inspectionContext: inspectionContext);
        }

        /// <summary>The debuggee's ToString of the value.</summary>
        public string EvaluateToString(DkmInspectionContext inspectionContext)
        {
            // This stub runs ToString in the host process and gives null for a null object; the
            // real call runs ToString by function evaluation in the debuggee.
            return _object?.ToString();
        }

        private T Format<T>(Func<IDkmClrFormatter, T> formatter, Func<T> defaultFormat)
        {
            return DkmComponentManager.Dispatch(formatter, defaultFormat);
        }

        public string GetValueString(DkmInspectionContext inspectionContext, ReadOnlyCollection<string> formatSpecifiers)
        {
            return Format(f => f.GetValueString(this, inspectionContext, formatSpecifiers), () => DefaultValueString(inspectionContext));
        }

        public string GetUnderlyingString(DkmInspectionContext inspectionContext)
        {
            return Format(f => f.GetUnderlyingString(this, inspectionContext), () => _object as string ?? _object?.ToString());
        }

        public bool HasUnderlyingString(DkmInspectionContext inspectionContext)
        {
            return Format(f => f.HasUnderlyingString(this, inspectionContext), () => _object is string);
        }

        private string DefaultValueString(DkmInspectionContext inspectionContext)
        {
            if (_object == null) return "null";
            if (_object is string s) return "\"" + s + "\"";
            if (_object is bool b) return b ? "true" : "false";
            if (_object is char c) return ((int)c).ToString() + " '" + c + "'";
            bool hex = inspectionContext != null && inspectionContext.Radix == 16;
            if (hex && _object is IFormattable && _object.GetType().IsPrimitive && !(_object is float) && !(_object is double))
                return "0x" + ((IFormattable)_object).ToString("x" + (System.Runtime.InteropServices.Marshal.SizeOf(_object.GetType()) * 2), null);
            if (IsBuiltIn(_object.GetType()) || _object.GetType().IsEnum) return Convert.ToString(_object, System.Globalization.CultureInfo.InvariantCulture);
            if (_object is Array a) return "{" + a.GetType().FullName + "}";
            return "{" + _object.GetType().FullName + "}";
        }

        /// <summary>The default result for this value (the next result provider's answer).</summary>
        public void GetResult(DkmWorkList workList, DkmClrType declaredType, DkmClrCustomTypeInfo customTypeInfo, DkmInspectionContext inspectionContext,
            ReadOnlyCollection<string> formatSpecifiers, string resultName, string resultFullName, DkmCompletionRoutine<DkmEvaluationAsyncResult> completionRoutine)
        {
            var flags = EvalFlags;
            if (_object != null && !IsBuiltIn(_object.GetType()) && !_object.GetType().IsEnum) flags |= DkmEvaluationResultFlags.Expandable;
            var result = DkmSuccessEvaluationResult.Create(inspectionContext, StackFrame, resultName, resultFullName, flags,
                GetValueString(inspectionContext, formatSpecifiers), null, inspectionContext.GetTypeName(Type, customTypeInfo, formatSpecifiers),
                Category, Access, StorageType, TypeModifierFlags, Address, null, null, null);
            result.ClrValue = this;
            completionRoutine(new DkmEvaluationAsyncResult(result));
        }

        /// <summary>Fields and properties of the object, for the default expansion.</summary>
        internal DkmEvaluationResult[] GetMemberResults(DkmInspectionContext inspectionContext)
        {
            var list = new List<DkmEvaluationResult>();
            if (_object is Array a)
            {
                for (int i = 0; i < a.Length; i++)
                    list.Add(ToResult(Create(a.GetValue(i), DkmClrType.Create(a.GetType().GetElementType()), StackFrame), inspectionContext, "[" + i + "]"));
            }
            else if (_object != null && !IsBuiltIn(_object.GetType()))
            {
                foreach (var f in _object.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                    list.Add(ToResult(Create(f.GetValue(_object), DkmClrType.Create(f.FieldType), StackFrame), inspectionContext, f.Name));
            }
            return list.ToArray();
        }

        private static DkmEvaluationResult ToResult(DkmClrValue value, DkmInspectionContext inspectionContext, string name)
        {
            DkmEvaluationResult r = null;
            value.GetResult(null, value.Type, null, inspectionContext, null, name, name, x => r = x.Result);
            return r;
        }
    }

    public struct DkmExecuteClrInspectionQueryAsyncResult
    {
        public DkmExecuteClrInspectionQueryAsyncResult(DkmEvaluationResult result) { Result = result; ErrorCode = 0; }
        public DkmEvaluationResult Result { get; private set; }
        public int ErrorCode { get; private set; }
        internal static DkmExecuteClrInspectionQueryAsyncResult Error(int errorCode)
        {
            return new DkmExecuteClrInspectionQueryAsyncResult(null) { ErrorCode = errorCode };
        }
    }

    /// <summary>
    /// A compiled query: an assembly image whose static method TypeName.MethodName gives the value.
    /// Execute loads the image, runs the method with the frame's arguments and hands the value to
    /// the registered result provider (or the default one) under the query's custom type info.
    /// </summary>
    public class DkmCompiledClrInspectionQuery
    {
        public DkmRuntimeInstance RuntimeInstance { get; private set; }
        public DkmCompilerId LanguageId { get; private set; }
        public ReadOnlyCollection<byte> Binary { get; private set; }
        public string TypeName { get; private set; }
        public string MethodName { get; private set; }
        public ReadOnlyCollection<string> FormatSpecifiers { get; private set; }
        public DkmClrCompilationResultFlags CompilationFlags { get; private set; }
        public DkmEvaluationResultCategory ResultCategory { get; private set; }
        public DkmEvaluationResultAccessType Access { get; private set; }
        public DkmEvaluationResultStorageType StorageType { get; private set; }
        public DkmEvaluationResultTypeModifierFlags TypeModifierFlags { get; private set; }
        public DkmClrCustomTypeInfo CustomTypeInfo { get; private set; }

        public static DkmCompiledClrInspectionQuery Create(DkmRuntimeInstance runtimeInstance, DkmDataContainer dataContainer, DkmCompilerId languageId,
            ReadOnlyCollection<byte> binary, string typeName, string methodName, ReadOnlyCollection<string> formatSpecifiers,
            DkmClrCompilationResultFlags compilationFlags, DkmEvaluationResultCategory resultCategory, DkmEvaluationResultAccessType access,
            DkmEvaluationResultStorageType storageType, DkmEvaluationResultTypeModifierFlags typeModifierFlags, DkmClrCustomTypeInfo customTypeInfo)
        {
            return new DkmCompiledClrInspectionQuery
            {
                RuntimeInstance = runtimeInstance, LanguageId = languageId, Binary = binary, TypeName = typeName, MethodName = methodName,
                FormatSpecifiers = formatSpecifiers, CompilationFlags = compilationFlags, ResultCategory = resultCategory, Access = access,
                StorageType = storageType, TypeModifierFlags = typeModifierFlags, CustomTypeInfo = customTypeInfo
            };
        }

        public void Execute(DkmWorkList workList, DkmInspectionContext inspectionContext, DkmILContext ilContext, string resultFullName,
            DkmCompletionRoutine<DkmExecuteClrInspectionQueryAsyncResult> completionRoutine)
        {
            workList.Add(() =>
            {
                object value;
                DkmStackWalkFrame frame = ilContext?.StackFrame;
                try
                {
                    var assembly = Assembly.Load(Binary.ToArray());
                    var method = assembly.GetType(TypeName, true).GetMethod(MethodName, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                    if (method == null) throw new MissingMethodException(TypeName, MethodName);
                    var parameters = method.GetParameters();
                    var args = new object[parameters.Length];
                    if (frame?.Arguments != null) Array.Copy(frame.Arguments, args, Math.Min(args.Length, frame.Arguments.Length));
                    value = method.Invoke(null, args);
                }
                catch (Exception ex)
                {
                    if (ex is TargetInvocationException && ex.InnerException != null) ex = ex.InnerException;
                    completionRoutine(DkmExecuteClrInspectionQueryAsyncResult.Error(ex.HResult != 0 ? ex.HResult : -1));
                    return;
                }

                var clrValue = DkmClrValue.Create(value, null, frame, inspectionContext: inspectionContext);
                var provider = DkmComponentManager.Components<IDkmClrResultProvider>().FirstOrDefault();
                DkmCompletionRoutine<DkmEvaluationAsyncResult> done = r => completionRoutine(new DkmExecuteClrInspectionQueryAsyncResult(r.Result));
                if (provider != null)
                    provider.GetResult(clrValue, workList, clrValue.Type, CustomTypeInfo, inspectionContext, FormatSpecifiers, resultFullName, resultFullName, done);
                else
                    clrValue.GetResult(workList, clrValue.Type, CustomTypeInfo, inspectionContext, FormatSpecifiers, resultFullName, resultFullName, done);
            });
        }
    }
}
