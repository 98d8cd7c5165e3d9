// Stand-in for the Visual Studio debugger API (Concord): CLR types, modules, frames, symbols and
// the component interfaces that 037/100 implement or call.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.VisualStudio.Debugger.Evaluation;

namespace Microsoft.VisualStudio.Debugger.Clr
{
    /// <summary>A CLR type of the debuggee.</summary>
    public class DkmClrType
    {
        private DkmClrType(System.Type type) { Type = type; }

        public static DkmClrType Create(System.Type type) { return new DkmClrType(type); }

        internal System.Type Type { get; }

        public ReadOnlyCollection<DkmClrType> GenericArguments
        {
            get { return new ReadOnlyCollection<DkmClrType>(Type.IsGenericType ? Type.GetGenericArguments().Select(Create).ToList() : new List<DkmClrType>()); }
        }

        public Microsoft.VisualStudio.Debugger.Metadata.Type GetLmrType() { return new Microsoft.VisualStudio.Debugger.Metadata.Type(Type); }

        /// <summary>The metadata element type (ECMA-335 II.23.1.16).</summary>
        public int CorElementType
        {
            get
            {
                var t = Type;
                if (t.IsArray) return t.GetArrayRank() == 1 && t == t.GetElementType().MakeArrayType() ? 0x1d : 0x14;
                if (t.IsPointer) return 0x0f;
                if (t.IsEnum) return 0x11;
                switch (System.Type.GetTypeCode(t))
                {
                    case TypeCode.Boolean: return 0x02;
                    case TypeCode.Char: return 0x03;
                    case TypeCode.SByte: return 0x04;
                    case TypeCode.Byte: return 0x05;
                    case TypeCode.Int16: return 0x06;
                    case TypeCode.UInt16: return 0x07;
                    case TypeCode.Int32: return 0x08;
                    case TypeCode.UInt32: return 0x09;
                    case TypeCode.Int64: return 0x0a;
                    case TypeCode.UInt64: return 0x0b;
                    case TypeCode.Single: return 0x0c;
                    case TypeCode.Double: return 0x0d;
                    case TypeCode.String: return 0x0e;
                }
                if (t == typeof(IntPtr)) return 0x18;
                if (t == typeof(UIntPtr)) return 0x19;
                if (t == typeof(object)) return 0x1c;
                return t.IsValueType ? 0x11 : 0x12;
            }
        }
    }

    [Flags] public enum DkmClrCastExpressionOptions { None = 0, ConditionalCast = 1, ParenthesizeArgument = 2, ParenthesizeEntireExpression = 4 }
}

namespace Microsoft.VisualStudio.Debugger.CallStack
{
    using Microsoft.VisualStudio.Debugger.Clr;

    /// <summary>A frame of the debuggee's stack; Arguments are what a query method is called with.</summary>
    public class DkmStackWalkFrame : DkmDataContainer
    {
        public DkmStackWalkFrame(DkmThread thread, DkmRuntimeInstance runtimeInstance, DkmInstructionAddress instructionAddress = null, object[] arguments = null)
        {
            Thread = thread;
            InstructionAddress = instructionAddress;
            RuntimeInstance = runtimeInstance;
            Process = runtimeInstance?.Process;
            Arguments = arguments;
        }

        public DkmThread Thread { get; }
        public DkmInstructionAddress InstructionAddress { get; }
        public DkmProcess Process { get; }
        public DkmRuntimeInstance RuntimeInstance { get; }
        public object[] Arguments { get; }
    }
}

namespace Microsoft.VisualStudio.CorDebugInterop
{
    public enum CorElementType : byte
    {
        ELEMENT_TYPE_END = 0x00, ELEMENT_TYPE_VOID = 0x01, ELEMENT_TYPE_BOOLEAN = 0x02, ELEMENT_TYPE_CHAR = 0x03,
        ELEMENT_TYPE_I1 = 0x04, ELEMENT_TYPE_U1 = 0x05, ELEMENT_TYPE_I2 = 0x06, ELEMENT_TYPE_U2 = 0x07,
        ELEMENT_TYPE_I4 = 0x08, ELEMENT_TYPE_U4 = 0x09, ELEMENT_TYPE_I8 = 0x0a, ELEMENT_TYPE_U8 = 0x0b,
        ELEMENT_TYPE_R4 = 0x0c, ELEMENT_TYPE_R8 = 0x0d, ELEMENT_TYPE_STRING = 0x0e, ELEMENT_TYPE_PTR = 0x0f,
        ELEMENT_TYPE_BYREF = 0x10, ELEMENT_TYPE_VALUETYPE = 0x11, ELEMENT_TYPE_CLASS = 0x12, ELEMENT_TYPE_VAR = 0x13,
        ELEMENT_TYPE_ARRAY = 0x14, ELEMENT_TYPE_GENERICINST = 0x15, ELEMENT_TYPE_TYPEDBYREF = 0x16,
        ELEMENT_TYPE_I = 0x18, ELEMENT_TYPE_U = 0x19, ELEMENT_TYPE_FNPTR = 0x1b, ELEMENT_TYPE_OBJECT = 0x1c,
        ELEMENT_TYPE_SZARRAY = 0x1d, ELEMENT_TYPE_MVAR = 0x1e
    }
}

namespace Microsoft.VisualStudio.Debugger.Metadata
{
    using System.Reflection;

    /// <summary>The debugger's reflection view of a debuggee type.</summary>
    public class Type
    {
        /// <summary>
        /// The debugger's Metadata.Type derives from System.Type, whereas this stub only wraps one
        /// and offers just Name, custom attribute data and ToString.
        /// </summary>
        private readonly System.Type _type;
        internal Type(System.Type type) { _type = type; }

        public string Name { get { return _type.Name; } }

        public IList<CustomAttributeData> GetCustomAttributesData()
        {
            return System.Reflection.CustomAttributeData.GetCustomAttributes(_type).Select(a => new CustomAttributeData(a)).ToList();
        }

        public override string ToString() { return _type.ToString(); }
    }

    public class CustomAttributeData
    {
        private readonly System.Reflection.CustomAttributeData _data;
        internal CustomAttributeData(System.Reflection.CustomAttributeData data) { _data = data; }
        public ConstructorInfo Constructor { get { return _data.Constructor; } }
        public IList<CustomAttributeTypedArgument> ConstructorArguments { get { return _data.ConstructorArguments; } }
    }
}

namespace Microsoft.VisualStudio.Debugger.ComponentInterfaces
{
    using System.Collections.ObjectModel;
    using Microsoft.VisualStudio.Debugger.Clr;
    using Microsoft.VisualStudio.Debugger.Evaluation.ClrCompilation;

    public interface IDkmCustomMessageForwardReceiver
    {
        DkmCustomMessage SendHigher(DkmCustomMessage customMessage);
    }

    public interface IDkmCustomMessageCallbackReceiver
    {
        DkmCustomMessage SendLower(DkmCustomMessage customMessage);
    }

    public interface IDkmClrFormatter
    {
        string GetTypeName(DkmInspectionContext inspectionContext, DkmClrType clrType, DkmClrCustomTypeInfo customTypeInfo, ReadOnlyCollection<string> formatSpecifiers);
        string GetUnderlyingString(DkmClrValue clrValue, DkmInspectionContext inspectionContext);
        string GetValueString(DkmClrValue clrValue, DkmInspectionContext inspectionContext, ReadOnlyCollection<string> formatSpecifiers);
        bool HasUnderlyingString(DkmClrValue clrValue, DkmInspectionContext inspectionContext);
    }

    public interface IDkmClrFullNameProvider
    {
        string GetClrTypeName(DkmInspectionContext inspectionContext, DkmClrType clrType, DkmClrCustomTypeInfo customTypeInfo);
        string GetClrArrayIndexExpression(DkmInspectionContext inspectionContext, string[] indices);
        string GetClrCastExpression(DkmInspectionContext inspectionContext, string argument, DkmClrType clrType, DkmClrCustomTypeInfo customTypeInfo, DkmClrCastExpressionOptions castExpressionOptions);
        string GetClrObjectCreationExpression(DkmInspectionContext inspectionContext, DkmClrType clrType, DkmClrCustomTypeInfo customTypeInfo, string[] arguments);
        string GetClrValidIdentifier(DkmInspectionContext inspectionContext, string identifier);
        string GetClrMemberName(DkmInspectionContext inspectionContext, string parentFullName, DkmClrType clrType, DkmClrCustomTypeInfo customTypeInfo, string memberName, bool requiresExplicitCast, bool isStatic);
        bool ClrExpressionMayRequireParentheses(DkmInspectionContext inspectionContext, string expression);
        string GetClrExpressionAndFormatSpecifiers(DkmInspectionContext inspectionContext, string expression, out ReadOnlyCollection<string> formatSpecifiers);
        string GetClrExpressionForThis(DkmInspectionContext inspectionContext);
        string GetClrExpressionForNull(DkmInspectionContext inspectionContext);
    }

    public interface IDkmClrResultProvider
    {
        void GetChildren(DkmEvaluationResult result, DkmWorkList workList, int initialRequestSize, DkmInspectionContext inspectionContext, DkmCompletionRoutine<DkmGetChildrenAsyncResult> completionRoutine);
        DkmClrValue GetClrValue(DkmSuccessEvaluationResult evaluationResult);
        void GetItems(DkmEvaluationResultEnumContext enumContext, DkmWorkList workList, int startIndex, int count, DkmCompletionRoutine<DkmEvaluationEnumAsyncResult> completionRoutine);
        void GetResult(DkmClrValue clrValue, DkmWorkList workList, DkmClrType declaredType, DkmClrCustomTypeInfo customTypeInfo, DkmInspectionContext inspectionContext, ReadOnlyCollection<string> formatSpecifiers, string resultName, string resultFullName, DkmCompletionRoutine<DkmEvaluationAsyncResult> completionRoutine);
        string GetUnderlyingString(DkmEvaluationResult result);
    }
}
