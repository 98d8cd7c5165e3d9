/*
 * Builds the bytes of a PE image for one debugger expression evaluation. When the context reports
 * IsPrivateExpression, the image is assembled in memory with System.Reflection.Metadata and holds
 * one static, parameterless method that returns a string: a copy file name, an IDY file name, or
 * the context's error text. Otherwise Checker compiles the expression while a shared lock is held,
 * and the self-built image replaces the Checker result when Checker reports an error but a parsed
 * operand with a nonzero Id exists. Error text reaches the caller through out parameters.
 * GenerateQueryMethod sets ContentId, and WritePEImage later reads it, so the two must run in that
 * order.
 */
extern alias CheckerUtil;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.IO;
using System.Reflection;
using System.Reflection.Metadata;
using System.Reflection.Metadata.Ecma335;
using System.Reflection.PortableExecutable;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.ExpressionEvaluator;
using Microsoft.DiaSymReader;
using Microsoft.VisualStudio.Debugger.Clr;
using Microsoft.VisualStudio.Debugger.ComponentInterface;
using CCheckerSynchronization = CheckerUtil::QuabeVex.COBOL.CompilerUtil.CCheckerSynchronization;

namespace QuabeVex.COBOL.ExpressionEvaluator.ExpressionCompiler
{
    internal class ExpressionWriter
    {
        internal readonly static string COBOLEE_QueryClass = "<>x";
        internal readonly static string COBOLEE_QueryMethod = "<>m0";

        static StubLogger g_logger = null;
        /// <summary>
        /// Creates the logger on first access and reuses it afterwards.
        /// </summary>
        static StubLogger Logger
        {
            get
            {
                if (g_logger == null)
                    g_logger = new StubLogger();
                return g_logger;
            }
        }

        private EvaluationContext _evaluationContext;

        public ExpressionWriter(EvaluationContext evaluationContext)
        {
            this._evaluationContext = evaluationContext;
        }

        /// <summary>
        /// Picks the in-memory metadata path or the Checker path using the context's
        /// IsPrivateExpression flag; both paths return raw PE bytes.
        /// </summary>
        internal byte[] WriteExpression(out string error)
        {
            Logger.LogDebug("WriteExpression");

            if (_evaluationContext.IsPrivateExpression())
            {
                return EEGenerateILForExpression(out error);
            }
            else
            {
                return CheckerGenerateILForExpression(out error);
            }
        }

        /// <summary>
        /// GenerateQueryMethod must run before WritePEImage because it fills ContentId, which the
        /// deterministic id provider in WritePEImage returns.
        /// </summary>
        internal byte[] EEGenerateILForExpression(out string error)
        {
            using (MemoryStream peStream = new MemoryStream())
            {
                BlobBuilder blobBuilder = new BlobBuilder();
                MetadataBuilder metaDataBuilder = new MetadataBuilder();
                GenerateQueryMethod(metaDataBuilder, blobBuilder, out error);
                WritePEImage(peStream, metaDataBuilder, blobBuilder);
                return peStream.ToArray();
            }
        }

        public static readonly byte[] KeyPair_PublicKey = new byte[] {
		0x00 // strong-name public key placeholder
		};

        private void GenerateQueryMethod(
            MetadataBuilder metadata,
            BlobBuilder ilBuilder,
            out string error)
        {
            error = null;
            // Module
            var moduleVersionId = Guid.NewGuid();
            // Each image gets a fresh GUID plus the static stamp, which is post-incremented, so
            // the first image uses stamp 0, the next 1, and so on across all instances.
            ContentId = new BlobContentId(moduleVersionId, stamp++);
            // Module and assembly share one name built from the GUID in "B" format (braced), so
            // every generated image has a distinct name.
            metadata.AddModule(
                0,
                metadata.GetOrAddString("COBOLEE_PE_" + moduleVersionId.ToString("B")),
                metadata.GetOrAddGuid(moduleVersionId),
                default(GuidHandle),
                default(GuidHandle));
            metadata.AddAssembly(
                metadata.GetOrAddString("COBOLEE_PE_" + moduleVersionId.ToString("B")),
                new System.Version(1, 0, 0, 0),
                default(StringHandle),
                metadata.GetOrAddBlob(ImmutableArray.Create<byte>(KeyPair_PublicKey)),
                AssemblyFlags.PublicKey,
                AssemblyHashAlgorithm.Sha1);

            var mscorlibReference = metadata.AddAssemblyReference(
                metadata.GetOrAddString("mscorlib"),
                new Version(4, 0, 0, 0),
                default(StringHandle),
                metadata.GetOrAddBlob(ImmutableArray.Create<byte>(0xB7, 0x7A, 0x5C, 0x56, 0x19, 0x34, 0xE0, 0x89)),
                0,
                default(BlobHandle));

            metadata.AddTypeReference(
                mscorlibReference,
                metadata.GetOrAddString("System"),
                metadata.GetOrAddString("String"));
            BlobBuilder methodSignature = new BlobBuilder();
            var methodSignrature_encoder = new BlobEncoder(methodSignature);
            // Encodes a static, non-generic signature with zero parameters and a string return
            // type; the blob is added to metadata when the method definition is created.
            methodSignrature_encoder.
                MethodSignature(genericParameterCount: 0, isInstanceMethod: false).
                Parameters(
                    parameterCount: 0,
                    returnType: returnType => returnType.Type().String(),
                    parameters: parameters => { }
                );
            var methodIL = new MethodBodyStreamEncoder(ilBuilder);
            var codeBuilder = new BlobBuilder();
            var il = new InstructionEncoder(codeBuilder);
            // Chooses the string pushed before ret: the dictionary's first copy file name, else
            // the primary IDY file name, else the context's error text.
            if (_evaluationContext.IsPrivateExpressionMainSource)
            {
                string mainSourceFile = _evaluationContext.ActiveDictionary.GARBELIO.GetFirstCopyFileName();
                il.LoadString(metadata.GetOrAddUserString(mainSourceFile));
            }
            else if (_evaluationContext.IsPrivateExpressionIDYFile)
            {
                il.LoadString(metadata.GetOrAddUserString(_evaluationContext.PrimaryIDYFile));
            }
            else
            {
                // The condition also assigns HasError to the out parameter, so the caller receives
                // the same text that the method returns.
                if (!string.IsNullOrEmpty(error = _evaluationContext.HasError))
                {
                    il.LoadString(metadata.GetOrAddUserString(_evaluationContext.HasError));
                }
            }
            il.OpCode(ILOpCode.Ret);
            // Uses a max stack of 8 and no local signature; the returned offset places this body
            // within ilBuilder, and the method definition below refers to it.
            int bodyOffset = methodIL.AddMethodBody(
                il,
                maxStack: 8,
                localVariablesSignature: default(StandaloneSignatureHandle),
                attributes: MethodBodyAttributes.InitLocals,
                hasDynamicStackAllocation: false);
            codeBuilder.Clear();
            var methodDef = metadata.AddMethodDefinition(
                MethodAttributes.Family | MethodAttributes.FamANDAssem | MethodAttributes.HideBySig | MethodAttributes.Static,
                MethodImplAttributes.IL | MethodImplAttributes.Managed,
                metadata.GetOrAddString(COBOLEE_QueryMethod),
                metadata.GetOrAddBlob(methodSignature), // no parameters, returns a string
                bodyOffset,
                default(ParameterHandle)); // parameters
            // ECMA-335 requires <Module> as the first type row. A type's method list runs up to
            // the next type's start, so both rows start at methodDef, <Module> owns no methods and
            // <>x owns the query method; FieldDefinitionHandle(1) likewise gives both types no
            // fields.
            metadata.AddTypeDefinition(
                default(TypeAttributes),
                default(StringHandle),
                metadata.GetOrAddString("<Module>"),
                baseType: default(EntityHandle),
                fieldList: MetadataTokens.FieldDefinitionHandle(1),
                methodList: methodDef);
            metadata.AddTypeDefinition(
                TypeAttributes.Public | TypeAttributes.BeforeFieldInit,
                default(StringHandle),
                metadata.GetOrAddString(COBOLEE_QueryClass),
                default(EntityHandle),
                MetadataTokens.FieldDefinitionHandle(1),
                methodDef);
        }

        /// <summary>
        /// Set in GenerateQueryMethod and returned as the PE's deterministic id.
        /// </summary>
        BlobContentId ContentId { get; set; }

        /// <summary>
        /// Static, so the counter is shared by every ExpressionWriter in the process.
        /// </summary>
        private static uint stamp = 0;

        /// <summary>
        /// Ignores content and returns the id already stored in ContentId, the same value the
        /// lambda in WritePEImage yields.
        /// </summary>
        private BlobContentId ac(IEnumerable<Blob> content)
        {
            return ContentId;
        }

        /// <summary>
        /// EEGenerateILForExpression passes only the defaults, so the image is flagged ILOnly
        /// without StrongNameSigned and uses Machine.Unknown.
        /// </summary>
        private void WritePEImage(
            Stream peStream,
            MetadataBuilder metadataBuilder,
            BlobBuilder ilBuilder,
            byte[] privateKeyOpt = null,
            bool publicSigned = false,
            Machine machine = Machine.Unknown
            )
        {
            var peHeaderBuilder = new PEHeaderBuilder(machine);
            var peBuilder = new ManagedPEBuilder(
                    header: peHeaderBuilder,
                    metadataRootBuilder: new MetadataRootBuilder(metadataBuilder),
                    ilStream: ilBuilder,
                    flags: CorFlags.ILOnly | ((privateKeyOpt != null || publicSigned) ? CorFlags.StrongNameSigned : 0),
                    deterministicIdProvider: content => ContentId);

            // Write executable into the specified stream.
            var peBlob = new BlobBuilder();
            // The image is serialized into a blob first and then copied to the caller's stream.
            peBuilder.Serialize(peBlob);
            peBlob.WriteContentTo(peStream);
        }

        private byte[] CheckerGenerateILForExpression(out string parmerror)
        {
            Logger.LogDebug("CheckerGenerateILForExpression");

            string error = null;

            // Holds the evaluated result's FullName for assignments and the empty string for
            // queries.
            string originalifdefs = (!_evaluationContext.IsAssignment) ? string.Empty : _evaluationContext.EvaluationResult.FullName;

            CompilerSettings csetting = _evaluationContext.Settings;
            ParseOperandResult po = null;

            bool assigning = _evaluationContext.IsAssignment;

            byte[] assemblyBytes = null;

            // GetLock(true) returning false means the lock was not obtained; the COMException
            // tells the caller to retry.
            if (CCheckerSynchronization.GetInstance().GetLock(true))
            {
                try
                {
                    int result;

                    if (_evaluationContext.IsAssignment)
                    {
                        // Assignments go through Checker.Assign; other expressions go through
                        // Checker.Query, which can also return parse information.
                        result = Checker.Assign(_evaluationContext, out 
                        QuabeVex.COBOL.Compiler.Interop.ExpressionEvaluator.IEvaluationResult
                        evaluationresult, out assemblyBytes, out error);
                    }
                    else
                    {
                        QuabeVex.COBOL.Compiler.Interop.ExpressionEvaluator.ISingleEvaluationResult queryResult;

                        result = Checker.Query(_evaluationContext, out queryResult, out assemblyBytes, out error);
                        // The parse result is stored on the context, where later steps can read
                        // it.
                        if (queryResult != null)
                        {
                            po = new ParseOperandResult(queryResult.Item, _evaluationContext.ExpressionText, (QuabeVex.COBOL.Garbelio.Types.ExpressionTypeFlags)queryResult.ExpressionTypeFlags);
                            _evaluationContext.ParseResult = po;
                        }
                    }
                    // A positive result with error text records the error on the context. If an
                    // operand with a nonzero Id was parsed, the Checker bytes are replaced by a
                    // self-built image, and error is overwritten by that call's out value.
                    if (result > 0 && !string.IsNullOrEmpty(error))
                    {
                        _evaluationContext.HasError = error;
                        if (po != null && po.Id != 0)
                            assemblyBytes = EEGenerateILForExpression(out error);
                    }
                }
                finally
                {
                    // Released in finally so that an exception from Checker does not leave the
                    // lock held.
                    CCheckerSynchronization.GetInstance().ReleaseLock();
                }
            }
            else
            {
                throw new COMException("Checker busy, retry later", unchecked((int)0x8001010A));
            }
            parmerror = error;
            return assemblyBytes;
        }
    }

}
