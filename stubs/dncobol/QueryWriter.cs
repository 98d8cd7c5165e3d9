// Stand-in for "dncobol debug-server": writes the compiled query assembly. Type <>x holds one
// static method <>mN(byte[] storage) per item; each returns the item's value the way the COBOL
// runtime holds it: a Reference to its bytes, a BigDecimal for packed and numeric display items,
// the unsigned integer of a COMP-X item.
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.IO;
using System.Reflection;
using System.Reflection.Metadata;
using System.Reflection.Metadata.Ecma335;
using System.Reflection.PortableExecutable;
using QuabeVex.COBOL.Garbelio.Types;

namespace DncobolStandIn
{
    internal static class QueryWriter
    {
        internal class Access
        {
            public DictSubType SubType;
            public int Offset;
            public int Size;
            public int Digits;
            public int Scale;
            public bool Signed;
        }

        internal static byte[] Write(IList<Access> accesses)
        {
            var metadata = new MetadataBuilder();
            var il = new BlobBuilder();
            var mvid = Guid.NewGuid();
            var name = metadata.GetOrAddString("COBOLEE_QUERY_" + mvid.ToString("N"));
            metadata.AddModule(0, name, metadata.GetOrAddGuid(mvid), default(GuidHandle), default(GuidHandle));
            metadata.AddAssembly(name, new Version(1, 0, 0, 0), default(StringHandle), default(BlobHandle), 0, AssemblyHashAlgorithm.Sha1);

            var mscorlib = metadata.AddAssemblyReference(metadata.GetOrAddString("mscorlib"), new Version(4, 0, 0, 0), default(StringHandle),
                metadata.GetOrAddBlob(ImmutableArray.Create<byte>(0xB7, 0x7A, 0x5C, 0x56, 0x19, 0x34, 0xE0, 0x89)), 0, default(BlobHandle));
            var runtime = metadata.AddAssemblyReference(metadata.GetOrAddString("QuabeVex.COBOL.Runtime"), new Version(0, 0, 0, 0), default(StringHandle),
                default(BlobHandle), 0, default(BlobHandle));
            var objectType = metadata.AddTypeReference(mscorlib, metadata.GetOrAddString("System"), metadata.GetOrAddString("Object"));
            var uint64Type = metadata.AddTypeReference(mscorlib, metadata.GetOrAddString("System"), metadata.GetOrAddString("UInt64"));
            var referenceType = metadata.AddTypeReference(runtime, metadata.GetOrAddString("QuabeVex.COBOL.Program"), metadata.GetOrAddString("Reference"));
            var bigDecimalType = metadata.AddTypeReference(runtime, metadata.GetOrAddString("QuabeVex.COBOL.Program"), metadata.GetOrAddString("BigDecimal"));
            var compXType = metadata.AddTypeReference(runtime, metadata.GetOrAddString("QuabeVex.COBOL.Program"), metadata.GetOrAddString("CompX"));

            var referenceCtor = metadata.AddMemberReference(referenceType, metadata.GetOrAddString(".ctor"),
                Signature(true, r => r.Void(), 3));
            var loadCompX = metadata.AddMemberReference(compXType, metadata.GetOrAddString("Load64bitU"),
                Signature(false, r => r.Type().UInt64(), 3));
            var bigDecimalLoaders = new Dictionary<string, MemberReferenceHandle>();
            MemberReferenceHandle BigDecimalLoader(string method)
            {
                if (!bigDecimalLoaders.TryGetValue(method, out var handle))
                {
                    handle = metadata.AddMemberReference(bigDecimalType, metadata.GetOrAddString(method),
                        Signature(false, r => r.Type().Type(bigDecimalType, false), 4));
                    bigDecimalLoaders[method] = handle;
                }
                return handle;
            }

            var methodSignature = new BlobBuilder();
            new BlobEncoder(methodSignature).MethodSignature().Parameters(1, r => r.Type().Object(), p => p.AddParameter().Type().SZArray().Byte());
            var signature = metadata.GetOrAddBlob(methodSignature);

            var bodies = new MethodBodyStreamEncoder(il);
            MethodDefinitionHandle first = default(MethodDefinitionHandle);
            for (int i = 0; i < accesses.Count; i++)
            {
                var a = accesses[i];
                var code = new InstructionEncoder(new BlobBuilder());
                code.LoadArgument(0);
                code.LoadConstantI4(a.Offset);
                switch (a.SubType)
                {
                    case DictSubType.comp_3:
                        code.LoadConstantI4(a.Digits);
                        code.LoadConstantI4(-a.Scale);
                        code.Call(BigDecimalLoader(a.Signed ? "LoadComp3S" : "LoadComp3U"));
                        break;
                    case DictSubType.numeric_display:
                        code.LoadConstantI4(a.Digits);
                        code.LoadConstantI4(-a.Scale);
                        code.Call(BigDecimalLoader(a.Signed ? "LoadDisplayTI" : "LoadDisplayU"));
                        break;
                    case DictSubType.comp_x:
                        code.LoadConstantI4(a.Size);
                        code.Call(loadCompX);
                        code.OpCode(ILOpCode.Box);
                        code.Token(uint64Type);
                        break;
                    default:
                        code.LoadConstantI4(a.Size);
                        code.OpCode(ILOpCode.Newobj);
                        code.Token(referenceCtor);
                        break;
                }
                code.OpCode(ILOpCode.Ret);
                int body = bodies.AddMethodBody(code);
                var method = metadata.AddMethodDefinition(MethodAttributes.Public | MethodAttributes.Static | MethodAttributes.HideBySig,
                    MethodImplAttributes.IL, metadata.GetOrAddString("<>m" + i), signature, body, MetadataTokens.ParameterHandle(1));
                if (i == 0) first = method;
            }
            if (accesses.Count == 0) first = MetadataTokens.MethodDefinitionHandle(1);

            metadata.AddTypeDefinition(default(TypeAttributes), default(StringHandle), metadata.GetOrAddString("<Module>"), default(EntityHandle),
                MetadataTokens.FieldDefinitionHandle(1), first);
            metadata.AddTypeDefinition(TypeAttributes.Public | TypeAttributes.Abstract | TypeAttributes.Sealed, default(StringHandle),
                metadata.GetOrAddString("<>x"), objectType, MetadataTokens.FieldDefinitionHandle(1), first);

            var pe = new ManagedPEBuilder(new PEHeaderBuilder(imageCharacteristics: Characteristics.Dll | Characteristics.ExecutableImage),
                new MetadataRootBuilder(metadata), il);
            var image = new BlobBuilder();
            pe.Serialize(image);
            return image.ToArray();

            BlobHandle Signature(bool instance, Action<ReturnTypeEncoder> returnType, int parameterCount)
            {
                var blob = new BlobBuilder();
                new BlobEncoder(blob).MethodSignature(isInstanceMethod: instance).Parameters(parameterCount, returnType, p =>
                {
                    p.AddParameter().Type().SZArray().Byte();
                    for (int k = 1; k < parameterCount; k++) p.AddParameter().Type().Int32();
                });
                return metadata.GetOrAddBlob(blob);
            }
        }
    }
}
