// Stand-in for the Visual Studio debugger API (Concord): the expression-compiler side. Calls a
// COBOL component hands back for other languages reach the default (C#) compiler, which this
// host does not have: they answer with an error.
using System;
using System.Collections.ObjectModel;
using Microsoft.VisualStudio.Debugger.CallStack;
using Microsoft.VisualStudio.Debugger.Clr;
using Microsoft.VisualStudio.Debugger.Evaluation;
using Microsoft.VisualStudio.Debugger.Evaluation.ClrCompilation;
using Microsoft.VisualStudio.Debugger.Symbols;

namespace Microsoft.VisualStudio.Debugger.Evaluation
{
    [Flags] public enum DkmVariableInfoFlags { None = 0, FullNames = 1, Names = 2, Types = 4, Values = 8 }

    public struct DkmGetFrameNameAsyncResult
    {
        public DkmGetFrameNameAsyncResult(string frameName) { FrameName = frameName; }
        public string FrameName { get; }
    }

    public struct DkmGetFrameReturnTypeAsyncResult
    {
        public DkmGetFrameReturnTypeAsyncResult(string returnType) { ReturnType = returnType; }
        public string ReturnType { get; }
    }

    public struct DkmEvaluateReturnValueAsyncResult2 { }

    public class DkmRawReturnValueContainer { }

    public partial class DkmLanguageExpression : IDisposable
    {
        public DkmEvaluationFlags CompilationFlags { get { return Flags; } }

        private const string NoCompiler = "No compiler for this language in this debugger host";

        /// <summary>
        /// All three compile methods ignore every argument, set the same fixed error text and hand
        /// back a null query.
        /// </summary>
        public void CompileExpression(DkmClrInstructionAddress instructionAddress, DkmInspectionContext inspectionContext, out string error, out DkmCompiledClrInspectionQuery result)
        {
            error = NoCompiler; result = null;
        }

        public void CompileAssignment(DkmClrInstructionAddress instructionAddress, DkmEvaluationResult lValue, out string error, out DkmCompiledClrInspectionQuery result)
        {
            error = NoCompiler; result = null;
        }

        public void CompileDisplayAttribute(DkmClrModuleInstance moduleInstance, int token, out string error, out DkmCompiledClrInspectionQuery result)
        {
            error = NoCompiler; result = null;
        }

        public void Dispose() { }
    }

    public partial class DkmInspectionContext
    {
        public DkmCompiledClrLocalsQuery GetClrLocalVariableQuery(DkmClrInstructionAddress instructionAddress, bool argumentsOnly)
        {
            // This stub always gives null, where the real call returns the locals query built by
            // the next expression compiler.
            return null;
        }

        public void GetFrameName(DkmWorkList workList, DkmStackWalkFrame frame, DkmVariableInfoFlags argumentFlags, DkmCompletionRoutine<DkmGetFrameNameAsyncResult> completionRoutine)
        {
            // This stub gives the module instance name, or null, and ignores argumentFlags; the
            // real call gives the frame's method name, formatted by the language frame decoder.
            completionRoutine(new DkmGetFrameNameAsyncResult((frame?.InstructionAddress as DkmClrInstructionAddress)?.ModuleInstance?.Name));
        }

        public void GetFrameReturnType(DkmWorkList workList, DkmStackWalkFrame frame, DkmCompletionRoutine<DkmGetFrameReturnTypeAsyncResult> completionRoutine)
        {
            // This stub always reports null, where the real call gives the name of the frame
            // method's return type.
            completionRoutine(new DkmGetFrameReturnTypeAsyncResult(null));
        }
    }
}

namespace Microsoft.VisualStudio.Debugger.Evaluation.ClrCompilation
{
    public class DkmClrLocalVariableInfo
    {
        public string VariableName { get; private set; }
        public string FullName { get; private set; }
        public string MethodName { get; private set; }
        public DkmClrCompilationResultFlags CompilationFlags { get; private set; }
        public DkmEvaluationResultCategory ResultCategory { get; private set; }
        public DkmClrCustomTypeInfo CustomTypeInfo { get; private set; }

        public static DkmClrLocalVariableInfo Create(string variableName, string fullName, string methodName, DkmClrCompilationResultFlags compilationFlags,
            DkmEvaluationResultCategory resultCategory, DkmClrCustomTypeInfo customTypeInfo)
        {
            return new DkmClrLocalVariableInfo
            {
                VariableName = variableName, FullName = fullName, MethodName = methodName, CompilationFlags = compilationFlags,
                ResultCategory = resultCategory, CustomTypeInfo = customTypeInfo
            };
        }
    }

    /// <summary>A compiled locals query: one query method for each local.</summary>
    public class DkmCompiledClrLocalsQuery
    {
        public DkmRuntimeInstance RuntimeInstance { get; private set; }
        public DkmCompilerId LanguageId { get; private set; }
        public ReadOnlyCollection<byte> Binary { get; private set; }
        public string TypeName { get; private set; }
        public ReadOnlyCollection<DkmClrLocalVariableInfo> LocalInfo { get; private set; }

        public static DkmCompiledClrLocalsQuery Create(DkmRuntimeInstance runtimeInstance, DkmDataContainer dataContainer, DkmCompilerId languageId,
            ReadOnlyCollection<byte> binary, string typeName, ReadOnlyCollection<DkmClrLocalVariableInfo> localInfo)
        {
            return new DkmCompiledClrLocalsQuery { RuntimeInstance = runtimeInstance, LanguageId = languageId, Binary = binary, TypeName = typeName, LocalInfo = localInfo };
        }
    }
}

namespace Microsoft.VisualStudio.Debugger.ComponentInterfaces
{
    public interface IDkmClrExpressionCompiler
    {
        void CompileExpression(DkmLanguageExpression expression, DkmClrInstructionAddress instructionAddress, DkmInspectionContext inspectionContext, out string error, out DkmCompiledClrInspectionQuery result);
        void CompileAssignment(DkmLanguageExpression expression, DkmClrInstructionAddress instructionAddress, DkmEvaluationResult lValue, out string error, out DkmCompiledClrInspectionQuery result);
        DkmCompiledClrLocalsQuery GetClrLocalVariableQuery(DkmInspectionContext inspectionContext, DkmClrInstructionAddress instructionAddress, bool argumentsOnly);
    }

    public interface IDkmClrExpressionCompilerCallback
    {
        void CompileDisplayAttribute(DkmLanguageExpression expression, DkmClrModuleInstance moduleInstance, int token, out string error, out DkmCompiledClrInspectionQuery result);
    }

    public interface IDkmLanguageFrameDecoder
    {
        void GetFrameName(DkmInspectionContext inspectionContext, DkmWorkList workList, DkmStackWalkFrame frame, DkmVariableInfoFlags argumentFlags, DkmCompletionRoutine<DkmGetFrameNameAsyncResult> completionRoutine);
        void GetFrameReturnType(DkmInspectionContext inspectionContext, DkmWorkList workList, DkmStackWalkFrame frame, DkmCompletionRoutine<DkmGetFrameReturnTypeAsyncResult> completionRoutine);
    }

    public interface IDkmLanguageReturnValueEvaluator2
    {
        void EvaluateReturnValue2(DkmInspectionContext inspectionContext, DkmWorkList workList, DkmStackWalkFrame stackFrame, DkmRawReturnValueContainer rawReturnValue, DkmCompletionRoutine<DkmEvaluateReturnValueAsyncResult2> completionRoutine);
    }

    public interface IDkmSymbolQuery
    {
        object GetSymbolInterface(DkmModule module, Guid interfaceID);
        DkmSourcePosition GetSourcePosition(DkmInstructionSymbol instruction, DkmSourcePositionFlags flags, DkmInspectionSession inspectionSession, out bool startOfLine);
    }

    public interface IDkmSymbolDocumentSpanQuery
    {
        DkmInstructionSymbol[] FindSymbols(DkmResolvedDocument resolvedDocument, DkmTextSpan textSpan, string text, out DkmSourcePosition[] symbolLocation);
    }

    public interface IDkmSymbolDocumentCollectionQuery
    {
        DkmResolvedDocument[] FindDocuments(DkmModule module, DkmSourceFileId sourceFileId);
    }

    public interface IDkmProcessExitNotification
    {
        void OnProcessExit(DkmProcess process, int exitCode, DkmEventDescriptor eventDescriptor);
    }
}
