/*
 * Compiles COBOL watch, assignment and locals requests for the debugger into byte blobs that a
 * query class runs, and maps COBOL frames and source positions. Requests in any other language go
 * back to the same call on the object that was passed in. Expression requests pass through
 * CreateCompiledExpression, which first offers "$" and "0x" text to the C# compiler and then
 * compiles the rest in CompileCOBOLExpression. Both compile paths build a MetadataReader over the
 * module's metadata in memory. The locals path runs under the checker's process-wide lock and
 * throws a retry-later COM error when that lock is not granted. Source positions are mapped from
 * sequence numbers through an IDY file, with the last mapping cached on the inspection session.
 */
extern alias CheckerUtil;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Collections.ObjectModel;
using System.Reflection.Metadata;
using System.Reflection.Metadata.Ecma335;
using System.IO;
using Microsoft.VisualStudio.Debugger;
using Microsoft.VisualStudio.Debugger.CallStack;
using Microsoft.VisualStudio.Debugger.ComponentInterfaces;
using Microsoft.VisualStudio.Debugger.Evaluation;
using Microsoft.VisualStudio.Debugger.Evaluation.ClrCompilation;
using Microsoft.VisualStudio.Debugger.Symbols;
using Microsoft.VisualStudio.Debugger.Metadata;
using Microsoft.VisualStudio.Debugger.Clr;
using Microsoft.VisualStudio.Debugger.Stepping;
using QuabeVex.COBOL.Garbelio.Types;
using QuabeVex.COBOL.Compiler.Interop.ExpressionEvaluator;
using QuabeVex.COBOL.ExpressionEvaluator.GARBELIO;
using Microsoft.VisualStudio.Debugger.Breakpoints;
using QuabeVex.COBOL.ExpressionEvaluator.Formatter;
using CCheckerSynchronization = CheckerUtil::QuabeVex.COBOL.CompilerUtil.CCheckerSynchronization;
using ExpressionTypeFlags = QuabeVex.COBOL.Garbelio.Types.ExpressionTypeFlags;

namespace QuabeVex.COBOL.ExpressionEvaluator.ExpressionCompiler
{
    /// <summary>
    /// One instance serves several debugger component interfaces. Methods that need no COBOL
    /// handling forward to the matching method on their first argument, either always or once
    /// COBOL-specific handling finds nothing.
    /// </summary>
    public class COBOLCompiler:IDkmClrExpressionCompiler 
                                            , IDkmClrExpressionCompilerCallback 
                                            , IDkmLanguageFrameDecoder
                                            , IDkmLanguageReturnValueEvaluator2
                                            , IDkmSymbolQuery 
                                            , IDkmSymbolDocumentSpanQuery
                                            , IDkmSymbolDocumentCollectionQuery
                                            , IDkmProcessExitNotification
    {
        /// <summary>
        /// This is the standard COM HRESULT for "call rejected, retry later".
        /// CompileCOBOLLocalsQuery throws it when the checker lock is not granted, and
        /// GetClrLocalVariableQuery lets only this HResult escape, so the caller can ask again.
        /// </summary>
        public const int RPC_E_SERVERCALL_RETRYLATER = unchecked((int)0x8001010a);

        static StubLogger g_logger = null;
        /// <summary>
        /// The logger is created on first access and then reused for every later call.
        /// </summary>
        private static StubLogger Logger { get { if (g_logger == null) { g_logger = new StubLogger(); }; return g_logger; } }

        /// <summary>
        /// For COBOL, the text is compiled with lValue passed through, so the evaluation context
        /// sees the assignment target. The inspection context is taken from lValue, not from a
        /// parameter. All failures come back in error with a null result.
        /// </summary>
        public void CompileAssignment(DkmLanguageExpression expression, DkmClrInstructionAddress instructionAddress, DkmEvaluationResult lValue, out string error, out DkmCompiledClrInspectionQuery result)
        {
            // A null or empty language name counts as not COBOL in NotCOBOL.
            string language = expression?.Language.Name;
            if (NotCOBOL(language))
            {
                expression.CompileAssignment(instructionAddress, lValue, out error, out result);
                return;
            }

            Logger.LogDebug("CompileAssignment: Assignment:" + lValue.FullName + " Expression: " + expression.Text);
            // Environment.TickCount is in milliseconds; the difference is used only for the debug
            // log.
            int start = Environment.TickCount;

            error = null;
            result = CreateCompiledExpression(expression, instructionAddress, lValue.InspectionContext, lValue, out error);

            int ts = Environment.TickCount - start;
            Logger.LogDebug(string.Format("CompileAssignment exit in {0}ms", ts));
        }

        /// <summary>
        /// This works like CompileAssignment without an assignment target. A non-empty error comes
        /// back from CreateCompiledExpression together with a null result, and it is logged here.
        /// </summary>
        public void CompileExpression(DkmLanguageExpression expression, DkmClrInstructionAddress instructionAddress, DkmInspectionContext inspectionContext, out string error, out DkmCompiledClrInspectionQuery result)
        {
            string language = expression?.Language.Name;
            if (NotCOBOL(language))
            {
                expression.CompileExpression(instructionAddress, inspectionContext, out error, out result);
                return;
            }

            int start = Environment.TickCount;

            Logger.LogDebug("CompileExpression: Expression: " + expression.Text);
            result = CreateCompiledExpression(expression, instructionAddress, inspectionContext, null, out error);
            if (!String.IsNullOrEmpty(error)) {
                Logger.LogDebug("Error: " + error);
            }

            int ts = Environment.TickCount - start;
            Logger.LogDebug(string.Format("CompileExpression exit in {0}ms", ts));
        }

        /// <summary>
        /// The match ignores case, and the names "UNKNOWN" and "COBOL" are both handled as COBOL.
        /// For example, "Cobol" becomes "COBOL" and returns false, "C#" returns true, and null
        /// returns true.
        /// </summary>
        private bool NotCOBOL(string language)
        {
            if (!string.IsNullOrEmpty(language))
            {
                string lang = language.ToUpperInvariant();
                return lang != "UNKNOWN" && lang != "COBOL";
            }
            return true;
        }

        /// <summary>
        /// On success, the compiled bytes and the per-local info are wrapped in a locals query that
        /// names the COBOL query class. Exceptions inside the locked part of
        /// CompileCOBOLLocalsQuery are logged there and reach this method as null bytes. That case,
        /// and any COMException other than retry-later, end in the generic exception at the bottom.
        /// </summary>
        public DkmCompiledClrLocalsQuery GetClrLocalVariableQuery(DkmInspectionContext inspectionContext, DkmClrInstructionAddress instructionAddress, bool argumentsOnly)
        {
            string language = inspectionContext.Language.Name;
            if (NotCOBOL(language))
            {
                return inspectionContext.GetClrLocalVariableQuery(instructionAddress, argumentsOnly);
            }

            int start = Environment.TickCount;
            Logger.LogDebug("GetClrLocalVariableQuery");

            try
            {
                DkmCompilerId compilerId = CompilerConstants.CompilerId;
                // localVarInfo holds one entry per local, and the entry at index N points at query
                // method base + N.
                ReadOnlyCollection<byte> compileResult = CompileCOBOLLocalsQuery(instructionAddress, inspectionContext, argumentsOnly, out ReadOnlyCollection<DkmClrLocalVariableInfo> localVarInfo);
                if (compileResult != null)
                {
                    string queryClass = CompilerConstants.COBOLEE_QueryClass;
                    DkmCompiledClrLocalsQuery cclq = DkmCompiledClrLocalsQuery.Create(instructionAddress.RuntimeInstance, null, compilerId, compileResult, queryClass, localVarInfo);

                    int ts = Environment.TickCount - start;
                    Logger.LogDebug(string.Format("GetClrLocalVariableQuery exit in {0}ms", ts));
                    return cclq;
                }
            }
            catch (COMException ex)
            {
                Logger.LogWarn(string.Format("GetClrLocalVariableQuery Exception hr={0}, Message={1}", ex.HResult, ex.Message));
                // A retry-later error is rethrown so the caller can repeat the request once the
                // checker is free. Other COM errors fall through to the generic exception.
                if (ex.HResult == RPC_E_SERVERCALL_RETRYLATER)
                    throw ex;
            }
            throw new Exception("Error generating locals");
        }

        /// <summary>
        /// Queries the checker for the method's locals under the checker lock. It returns the
        /// compiled expression bytes and one local-variable entry per returned item, with each
        /// entry carrying its serialized dictionary info as custom type info. It returns null when
        /// there is no parse context, when QueryLocals is non-zero, when there are no compiled
        /// bytes, or when an exception is caught. localVarInfo is set only when compiled bytes were
        /// returned.
        /// </summary>
        private ReadOnlyCollection<byte> CompileCOBOLLocalsQuery(DkmClrInstructionAddress instructionAddress, DkmInspectionContext inspectionContext, bool argumentsOnly, out ReadOnlyCollection<DkmClrLocalVariableInfo> localVarInfo)
        {
            localVarInfo = null;
            Collection<DkmClrLocalVariableInfo> localsAvailable = new Collection<DkmClrLocalVariableInfo>();

            DkmClrModuleInstance clrModule = instructionAddress.ModuleInstance;
            int methodToken = instructionAddress.MethodId.Token;
            try
            {
                // The returned token is discarded. InvalidOperationException and
                // FileNotFoundException from this call are ignored, so the metadata read below
                // still runs.
                clrModule.GetLocalSignatureToken(methodToken);
            }
            catch (InvalidOperationException) { }
            catch (FileNotFoundException) { }

            uint mdSize;
            // The pointer constructor of MetadataReader reads the module metadata in place without
            // copying it, so the reader is used only inside this method.
            IntPtr mdPtr = clrModule.GetMetaDataBytesPtr(out mdSize);
            MetadataReader mdr;
            ReadOnlyCollection<DkmClrLocalVariableInfo> allLocals;
            ReadOnlyCollection<byte> retValue;
            unsafe
            {
                byte* p = (byte*)mdPtr.ToPointer();
                mdr = new MetadataReader(p, (int)mdSize);
                allLocals = null;
                retValue = null;
                LocalsEvaluationContext localsCtx = new LocalsEvaluationContext(mdr, null, instructionAddress, inspectionContext, null, null, CompilerSettings.Default, RuntimeEncoding.Unknown, argumentsOnly);

                // Once the lock is granted, the finally block releases it on every path. If it is
                // not granted, a retry-later COMException is thrown.
                if (CCheckerSynchronization.GetInstance().GetLock(true))
                {
                    try
                    {
                        IList<EvaluationItem> localsInfo = null;
                        string idyfileName = null;
                        if (localsCtx.ParseEvaluationContext != null)
                        {
                            // Only a result of 0 is handled as success. Any other value leaves
                            // retValue null.
                            int qlres = Checker.QueryLocals(localsCtx, out IManyEvaluationResult mevalres, out idyfileName);
                            if (qlres == 0)
                            {
                                localsInfo = mevalres.Items;
                                byte[] cebytes = mevalres.CompiledExpression;
                                if (cebytes != null)
                                {
                                    // ReadOnlyCollection wraps localsAvailable rather than copying
                                    // it, so the locals added in the loop below appear in
                                    // allLocals too.
                                    allLocals = new ReadOnlyCollection<DkmClrLocalVariableInfo>(localsAvailable);
                                    if (localsInfo != null)
                                    {
                                        int ix = 0;
                                        // ix advances once per item, and it becomes the query
                                        // method suffix. For example, the third item gets the
                                        // method name base + "2".
                                        foreach (var li in localsInfo)
                                        {
                                            ReadOnlyCollection<byte> localCustomTypeInfo = null;
                                            uint idIndex = (uint)li.Id;
                                            ParseOperandResult localPOR = new ParseOperandResult(li, null, ExpressionTypeFlags.NA);
                                            // The item's Id is the index into the dictionary. The
                                            // picture, subtype, address and size of the local are
                                            // all read through that index.
                                            DictInfo dictInfo = localsCtx.ActiveDictionary.GARBELIO.LookupDictById(idIndex);
                                            if (qlres == 0)
                                            {
                                                string localPicture = string.Empty;
                                                {
                                                    localPicture = localsCtx.ActiveDictionary.GARBELIO.DictPictureThis(idIndex);
                                                }

                                                DictSubType localDictSubType = dictInfo.SubType;
                                                int localMemoryAddress = (int)dictInfo.Address;
                                                int localSize = (int)dictInfo.Size;

                                                // The dictionary entry is converted into a
                                                // DkmDictInfo that carries the default settings, the
                                                // picture and the remote form of the parse result.
                                                // Its serialized bytes become the local's custom
                                                // type info.
                                                DkmDictInfo localDDI = dictInfo.AsDkmDictInfo(localsCtx.ActiveDictionary, localsCtx.ShowQualifiedNames);
                                                localDDI.Settings = CompilerSettings.Default;
                                                localDDI.Picture = localPicture;
                                                localDDI.ParseResult = localPOR.AsRemote();
                                                {
                                                    byte[] bytes = localDDI.ToByteArray();
                                                    if (bytes != null)
                                                    {
                                                        localCustomTypeInfo = new ReadOnlyCollection<byte>(bytes);
                                                    }

                                                    // A new GUID is made for each local's custom type
                                                    // info.
                                                    DkmClrCustomTypeInfo localCustomTypeInfo1 = localCustomTypeInfo != null ? DkmClrCustomTypeInfo.Create(Guid.NewGuid(), localCustomTypeInfo) : null;

                                                    // The display name and the full name are both the
                                                    // dictionary name of the item.
                                                    DkmClrLocalVariableInfo lvi = DkmClrLocalVariableInfo.Create(dictInfo.Name, dictInfo.Name, $"{CompilerConstants.COBOLEE_QueryMethodBase}{ix}", DkmClrCompilationResultFlags.None, DkmEvaluationResultCategory.Data, localCustomTypeInfo1);

                                                    localsAvailable.Add(lvi);
                                                }
                                            }
                                            ix++;
                                        }
                                    }
                                    retValue = new ReadOnlyCollection<byte>(cebytes);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Exceptions here are only logged. Bytes not yet assigned stay null, so
                        // GetClrLocalVariableQuery ends in its generic exception.
                        Logger.LogWarn("Exception compiling locals: " + ex.Message);
                    }
                    finally
                    {
                        CCheckerSynchronization.GetInstance().ReleaseLock();
                    }
                }
                else
                {
                    // No work is done without the lock. The retry-later HResult lets
                    // GetClrLocalVariableQuery rethrow this exception instead of replacing it.
                    throw new COMException("Checker busy, retry later", COBOLCompiler.RPC_E_SERVERCALL_RETRYLATER);
                }
            }

            localVarInfo = allLocals;
            return retValue;
        }

        /// <summary>
        /// Returns the C# query for intrinsic text when one is made. Otherwise it compiles COBOL
        /// and maps the expression flags to compilation flags. Every failure returns null with
        /// error set: InvalidOperationException gives a busy message, other exceptions give their
        /// message, and null bytes without an error give a generic message.
        /// </summary>
        private DkmCompiledClrInspectionQuery CreateCompiledExpression(DkmLanguageExpression expression, DkmClrInstructionAddress instructionAddress, DkmInspectionContext inspectionContext, DkmEvaluationResult lValue, out string error)
        {
            error = null;
            try
            {
                DkmCompiledClrInspectionQuery result;
                // If the C# compile of intrinsic text fails, IsIntrinsic returns null and the text
                // is then compiled as COBOL.
                if ((result = IsIntrinsic(expression, instructionAddress, inspectionContext)) != null)
                {
                    return result;
                }

                DkmCustomDataContainer customDataContainer = null;
                DkmCompilerId compilerId = CompilerConstants.CompilerId;
                ReadOnlyCollection<string> formatSpecifiers;
                ReadOnlyCollection<byte> customTypeInfo = null;
                ReadOnlyCollection<byte> compileResult = CompileCOBOLExpression(expression, instructionAddress, inspectionContext, lValue, out formatSpecifiers, out customTypeInfo, out ExpressionTypeFlags expressionFlags, out error);
                if (compileResult != null)
                {
                    string queryClass = CompilerConstants.COBOLEE_QueryClass;
                    string queryMethod = CompilerConstants.COBOLEE_QueryMethod;
                    DkmClrCompilationResultFlags flags = DkmClrCompilationResultFlags.None;
                    DkmEvaluationResultCategory category = DkmEvaluationResultCategory.Data;
                    DkmEvaluationResultAccessType access = DkmEvaluationResultAccessType.None;
                    DkmEvaluationResultStorageType storage = DkmEvaluationResultStorageType.None;
                    DkmEvaluationResultTypeModifierFlags typeModifierFlags = DkmEvaluationResultTypeModifierFlags.None;
                    
                    DkmClrCustomTypeInfo customInfo = customTypeInfo != null ? DkmClrCustomTypeInfo.Create(Guid.NewGuid(), customTypeInfo) : null;
                    // An Address expression is marked with BoolResult.
                    if (expressionFlags.HasFlag(ExpressionTypeFlags.Address))
                    {
                        flags |= DkmClrCompilationResultFlags.BoolResult;
                    }
                    // An Lvalue expression is marked as having a potential side effect.
                    if (expressionFlags.HasFlag(ExpressionTypeFlags.Lvalue))
                    {
                        flags |= DkmClrCompilationResultFlags.PotentialSideEffect;
                    }
                    result = DkmCompiledClrInspectionQuery.Create(instructionAddress.RuntimeInstance, customDataContainer, compilerId, compileResult, queryClass, queryMethod, formatSpecifiers, flags, category, access, storage, typeModifierFlags, customInfo);
                    return result;
                }
                if (string.IsNullOrEmpty(error))
                {
                    // For example, the text WS-TOTAL gives "COBOL: Unable to evaluate 'WS-TOTAL'".
                    error = "COBOL: Unable to evaluate '" + expression.Text + "'";
                }
            }
            catch (System.InvalidOperationException)
            {
                error = "COBOL compiler busy. Try again later";
                Logger.LogWarn(error);
            }
            catch (Exception ex)
            {
                error = ex.Message;
                Logger.LogWarn(error);
            }

            return null;
        }

        /// <summary>
        /// Reads the compiler settings and the charset from class attributes in the module
        /// metadata, then builds an evaluation context that shares formatSpecifierSet. After that,
        /// ExpressionWriter produces the bytes. When the context has dictionary info, that info is
        /// serialized into dictionaryBlock. It returns null, leaving only error from the writer,
        /// when there is no parse context or the writer returns no bytes.
        /// </summary>
        private ReadOnlyCollection<byte> CompileCOBOLExpression(DkmLanguageExpression expression, DkmClrInstructionAddress instructionAddress, DkmInspectionContext inspectionContext, DkmEvaluationResult lValue, out ReadOnlyCollection<string> formatSpecifiers, out ReadOnlyCollection<byte> dictionaryBlock, out ExpressionTypeFlags expressionType, out string error)
        {
            formatSpecifiers = null;
            dictionaryBlock = null;
            error = null;
            expressionType = ExpressionTypeFlags.NA;

            HashSet<string> formatSpecifierSet = new HashSet<string>();

            DkmClrModuleInstance clrModule = instructionAddress.ModuleInstance;
            int methodToken = instructionAddress.MethodId.Token;
            try
            { 
                // The result is discarded, and an InvalidOperationException from it is ignored.
                clrModule.GetLocalSignatureToken(methodToken);
            }
            catch (InvalidOperationException) { }

            uint mdSize;
            IntPtr mdPtr = clrModule.GetMetaDataBytesPtr(out mdSize);

            unsafe
            {
                byte* p = (byte*)mdPtr.ToPointer();
                MetadataReader mdr = new MetadataReader(p, (int)mdSize);
                // Both values come from attributes on the class of the method being evaluated. The
                // charset string selects the runtime encoding used by the context.
                CompilerSettings settings = MetadataHelper.DecodeClassAttributeSettingsValue(mdr, "SettingsAttribute", instructionAddress.MethodId);
                var encoding = DkmDictInfo.GetRuntimeEncoding(MetadataHelper.DecodeClassAttributeStringValue(mdr, "CharsetAttribute", instructionAddress.MethodId));

                // formatSpecifierSet is passed to the context, so specifiers that the context adds
                // are part of the list built below.
                EvaluationContext evaluationContext = new EvaluationContext(mdr, expression, instructionAddress, inspectionContext, formatSpecifierSet, lValue, settings, encoding);
                if (evaluationContext.ParseEvaluationContext != null)
                {
                    ExpressionWriter ew = new ExpressionWriter(evaluationContext);
                    byte[] compiledExpression = ew.WriteExpression(out error);

                    if (compiledExpression != null)
                    {
                        // When the parse result is null, the flags stay NA, so neither compilation
                        // flag is set by the caller.
                        expressionType = (evaluationContext.ParseResult != null) ? evaluationContext.ParseResult.ExpressionType : ExpressionTypeFlags.NA;
                        DkmDictInfo dictInfo = evaluationContext.DkmDictInfo;
                        if (dictInfo != null)
                        {
                            // A non-empty HasError text marks the dictionary info as an error
                            // before it is serialized.
                            if (!String.IsNullOrEmpty(evaluationContext.HasError))
                                dictInfo.IsError = true;
                            dictInfo.ParseResult = evaluationContext.ParseResult.AsRemote();
                            {
                                byte[] bytes = dictInfo.ToByteArray();
                                if (bytes != null)
                                {
                                    dictionaryBlock = new ReadOnlyCollection<byte>(bytes);
                                }
                            }

                            // Every item that is not a procedure gets the always-calculate
                            // specifier. The HashSet keeps it from appearing twice.
                            if (dictInfo.DictClassType != DictClassType.procedure)
                            {
                                formatSpecifierSet.Add(COBOLFormatter.FormatAlwaysCalculate);
                            }
                        }

                        formatSpecifiers = new ReadOnlyCollection<string>(formatSpecifierSet.ToList());
                        return new ReadOnlyCollection<byte>(compiledExpression);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Display attributes are never compiled as COBOL. The text is logged and the request is
        /// passed on.
        /// </summary>
        public void CompileDisplayAttribute(DkmLanguageExpression expression, DkmClrModuleInstance moduleInstance, int token, out string error, out DkmCompiledClrInspectionQuery result)
        {
            Logger.LogDebug("CompileDisplayAttribute Text=" + expression.Text);

            expression.CompileDisplayAttribute(moduleInstance, token, out error, out result);
        }

        /// <summary>
        /// For CLR frames, the procedure name is read from the module metadata. A non-empty name
        /// completes the request at once on this thread. An empty name, or a non-CLR frame, falls
        /// back to the default frame name.
        /// </summary>
        public unsafe void GetFrameName(DkmInspectionContext inspectionContext, DkmWorkList workList, DkmStackWalkFrame frame, DkmVariableInfoFlags argumentFlags, DkmCompletionRoutine<DkmGetFrameNameAsyncResult> completionRoutine)
        {
            if (frame.InstructionAddress is DkmClrInstructionAddress dkmClrInstructionAddress)
            {
                uint mdSize;
                IntPtr ptr = dkmClrInstructionAddress.ModuleInstance.GetMetaDataBytesPtr(out mdSize);
                string procName;
                {
                    byte* p = (byte*)ptr.ToPointer();
                    MetadataReader mdr = new MetadataReader(p, (int)mdSize);
                    procName = CDI2Utils.GetProcedureName(mdr, dkmClrInstructionAddress);
                }

                if (!String.IsNullOrEmpty(procName))
                {
                    DkmGetFrameNameAsyncResult dkmGetFrameNameAsyncResult = new DkmGetFrameNameAsyncResult(procName);
                    completionRoutine(dkmGetFrameNameAsyncResult);
                }
                else
                {
                    inspectionContext.GetFrameName(workList, frame, argumentFlags, completionRoutine);
                }
            }
            else
            {
                inspectionContext.GetFrameName(workList, frame, argumentFlags, completionRoutine);
            }
        }

        /// <summary>
        /// Return types are always left to the default handling.
        /// </summary>
        public void GetFrameReturnType(DkmInspectionContext inspectionContext, DkmWorkList workList, DkmStackWalkFrame frame, DkmCompletionRoutine<DkmGetFrameReturnTypeAsyncResult> completionRoutine)
        {
            inspectionContext.GetFrameReturnType(workList, frame, completionRoutine);
        }

        public void EvaluateReturnValue2(DkmInspectionContext inspectionContext, DkmWorkList workList, DkmStackWalkFrame stackFrame, DkmRawReturnValueContainer rawReturnValue, DkmCompletionRoutine<DkmEvaluateReturnValueAsyncResult2> completionRoutine)
        {
            // The completion routine runs at once with a default-constructed result, and no return
            // value is evaluated.
            completionRoutine(new DkmEvaluateReturnValueAsyncResult2());
        }

        /// <summary>
        /// Text that starts with "$", such as a debugger pseudo-variable, or with "0x", such as
        /// 0x10, is compiled by the C# expression compiler for the same address. The temporary
        /// expression is disposed after compiling, and the C# error is discarded. It returns null
        /// for other text or when C# gives no result.
        /// </summary>
        public static DkmCompiledClrInspectionQuery IsIntrinsic(DkmLanguageExpression expression, DkmClrInstructionAddress instructionAddress, DkmInspectionContext inspectionContext)
        {
            DkmCompiledClrInspectionQuery result;

            string error = null;
            if (expression.Text.StartsWith("$") || expression.Text.StartsWith("0x"))
            {
                DkmCompilerId csharpCompilerId = new DkmCompilerId(DkmLanguageId.CSharp, DkmVendorId.Microsoft);
                DkmLanguage csharpLanguage = instructionAddress.ModuleInstance.RuntimeInstance.Process.EngineSettings.GetLanguage(csharpCompilerId);
                using (DkmLanguageExpression secondExpression = DkmLanguageExpression.Create(csharpLanguage, expression.CompilationFlags, expression.Text, null))
                {
                    secondExpression.CompileExpression(instructionAddress, inspectionContext, out error, out result);
                }
                return result;
            }
            return null;
        }

        object IDkmSymbolQuery.GetSymbolInterface(DkmModule module, Guid interfaceID)
        {
            try
            {
                // Any exception from the module becomes a null interface.
                return module.GetSymbolInterface(interfaceID);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Modules not in program-view style get the default position. Otherwise the start line is
        /// used as a sequence number and mapped through the IDY file to a document line, keeping
        /// the span's line count and columns. The mapped document replaces the source file when its
        /// name differs. The result is cached on the session under the original start line.
        /// </summary>
        DkmSourcePosition IDkmSymbolQuery.GetSourcePosition(DkmInstructionSymbol instruction, DkmSourcePositionFlags flags, DkmInspectionSession inspectionSession, out bool startOfLine)
        {
            startOfLine = false;
            DkmSourcePosition isp;
            isp = instruction?.GetSourcePosition(flags, inspectionSession, out startOfLine);

            DkmModule module = instruction?.Module;
            if (module != null && !ModuleExtensions.IsProgramViewStyle(module))
                return isp;

            // A mapping cached on the session is reused when it was made for the same sequence
            // number.
            COBOLSequenceNumber isn = inspectionSession?.GetDataItem<COBOLSequenceNumber>();
            // When the default lookup gives no position, whatever mapping is cached is returned.
            if (isn != null && (isp == null || isn.SequenceNumber == isp.TextSpan.StartLine))
            {
                return isn.SourcePosition;
            }

            int dToken = isp.TextSpan.EndLine - isp.TextSpan.StartLine;
            string document;
            var toLine = MapSequenceNo(instruction, inspectionSession, isp, out document);
            DkmTextSpan isSpan = new DkmTextSpan(toLine, toLine + dToken, isp.TextSpan.StartColumn, isp.TextSpan.EndColumn);
            DkmSourceFileId srcId = isp.SourceFileId;

            if (!String.IsNullOrEmpty(document))
            {
                // Quotes are trimmed and names are compared ignoring case. A new source file id is
                // made only when the names differ.
                document = document.Trim('\"');
                if (document.ToUpperInvariant() != isp.DocumentName.ToUpperInvariant())
                {
                    srcId = DkmSourceFileId.Create(document, null, null, null);
                }
            }
            DkmSourcePosition newisp = DkmSourcePosition.Create(srcId, isSpan);

            // CreateAlways replaces the earlier entry, so each session caches only the latest
            // mapping.
            inspectionSession?.SetDataItem<COBOLSequenceNumber>(DkmDataCreationDisposition.CreateAlways, new COBOLSequenceNumber() { SequenceNumber = isp.TextSpan.StartLine, SourcePosition = newisp });

            return newisp;
        }

        int MapSequenceNo(DkmInstructionSymbol instruction, DkmInspectionSession inspectionSession, DkmSourcePosition sourcePosition, out string document)
        {
            DkmClrMethodId methodId = (instruction as DkmClrInstructionSymbol).MethodId;
            // The method token is read through the first module instance of the module.
            DkmClrModuleInstance clrModule = instruction.Module.GetModuleInstances()[0] as DkmClrModuleInstance;
            return MapSequenceNo(clrModule, methodId, inspectionSession, sourcePosition.TextSpan.StartLine, out document);
        }

        unsafe int MapSequenceNo(DkmClrModuleInstance clrModule, DkmClrMethodId methodId, DkmInspectionSession session, int line, out string document)
        {
            int methodToken = methodId.Token;
            try
            {
                clrModule.GetLocalSignatureToken(methodToken);
            }
            catch (InvalidOperationException) { }

            uint mdSize;
            IntPtr mdPtr = clrModule.GetMetaDataBytesPtr(out mdSize);
            byte* p = (byte*)mdPtr.ToPointer();
            MetadataReader mdr = new MetadataReader(p, (int)mdSize);
            // The IDY file name is read from the method's attribute first, then from its class
            // when the method has none.
            string idy = MetadataHelper.DecodeMethodAttributeStringValue(mdr, "DebugIDYFileAttribute", methodId);
            if (String.IsNullOrEmpty(idy))
            {
                idy = MetadataHelper.DecodeClassAttributeStringValue(mdr, "DebugIDYFileAttribute", methodId);
            }

            return MapSequenceNo(idy, line, session, out document);
        }

        /// <summary>
        /// Without an IDY name, the line comes back unchanged and document stays null. Otherwise
        /// the IDY file is opened, the checker maps the line and may name a document, and the file
        /// is disposed afterwards.
        /// </summary>
        int MapSequenceNo(string idy, int line, DkmInspectionSession session, out string document)
        {
            document = null;
            if (!String.IsNullOrEmpty(idy))
            {
                using (CDI2Dict cdi = CDI2Utils.FindAndOpenIDYFile(idy, 0, session))
                {
                    line = Checker.MapSequenceNumberToDocumentLine(cdi, line, out document);
                }
            }

            return line;
        }

        /// <summary>
        /// Symbols come from the document's own lookup. Each returned position is then rebuilt, and
        /// with toLine at 0 the rebuilt spans keep the same lines and columns. symbolLocation stays
        /// null when no symbols are found.
        /// </summary>
        DkmInstructionSymbol[] IDkmSymbolDocumentSpanQuery.FindSymbols(DkmResolvedDocument resolvedDocument, DkmTextSpan textSpan, string text, out DkmSourcePosition[] symbolLocation)
        {
            int stLine = textSpan.StartLine;
            int endLine = textSpan.EndLine;
            int toLine = 0;
            DkmSourcePosition[] sourcePosition;
            DkmTextSpan mTextspan = new DkmTextSpan(stLine, endLine, textSpan.StartColumn, textSpan.EndColumn);
            DkmInstructionSymbol[] newInstructionSymbol1 = resolvedDocument.FindSymbols(mTextspan, text, out sourcePosition);

            symbolLocation = null;
            if (newInstructionSymbol1 != null && newInstructionSymbol1.Length > 0)
            {
                symbolLocation = new DkmSourcePosition[newInstructionSymbol1.Length];
                for (int index = 0; index < newInstructionSymbol1.Length; index++)
                {
                    int startLine = sourcePosition[index].TextSpan.StartLine - toLine;
                    int dToken = sourcePosition[index].TextSpan.EndLine - toLine;
                    DkmTextSpan toSpan = new DkmTextSpan(startLine, dToken, sourcePosition[index].TextSpan.StartColumn, sourcePosition[index].TextSpan.EndColumn);
                    symbolLocation[index] = DkmSourcePosition.Create(sourcePosition[index].SourceFileId, toSpan);
                }
            }

            return newInstructionSymbol1;
        }

        DkmResolvedDocument[] IDkmSymbolDocumentCollectionQuery.FindDocuments(DkmModule module, DkmSourceFileId sourceFileId)
        {
            // Documents are always looked up by the module itself.
            return module.FindDocuments(sourceFileId);
        }

        public void OnProcessExit(DkmProcess process, int exitCode, DkmEventDescriptor eventDescriptor)
        {
            // The type-info helper is disposed by blocking on its async dispose until it finishes.
            TypeInfoEE.DisposeTypeInfoHelperAsync().GetAwaiter().GetResult();
        }
    }
}
