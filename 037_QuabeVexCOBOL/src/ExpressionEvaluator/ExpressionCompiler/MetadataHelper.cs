/*
 * Decodes custom attribute arguments from a CLR module's metadata. Each debugger method id is
 * turned into a method definition through its token, and then either the method's own attributes
 * or those of its declaring type are searched. An attribute matches on its simple type name alone,
 * with no namespace, and the first match wins. Only constructor arguments are decoded, using a
 * type provider that reports every non-primitive type as int, so enum arguments come back as plain
 * numbers. ModuleExtensions runs the settings reader over every type of each CLR instance of a
 * module to decide program view.
 */
using System;
using System.Collections.Immutable;
using System.Reflection.Metadata;
using System.Reflection.Metadata.Ecma335;
using Microsoft.VisualStudio.Debugger.Clr;

namespace QuabeVex.COBOL.ExpressionEvaluator.ExpressionCompiler
{
    /// <summary>
    /// Reads the debug attributes (DebuggerAttributes) that the COBOL compiler puts on a program's
    /// class and methods, from the module's metadata. An attribute is matched by its class name; a
    /// missing attribute gives null, 0 or the default settings.
    /// </summary>
    internal static class MetadataHelper
    {
        /// <summary>
        /// Gets the declaring type the same way GetClassAttributes does, for callers that need the
        /// whole type definition rather than its attributes.
        /// </summary>
        internal static void DecodeContainingClass(MetadataReader reader, DkmClrMethodId methodId, out TypeDefinition classDefn)
        {
            classDefn = reader.GetTypeDefinition(GetMethod(reader, methodId).GetDeclaringType());
        }

        internal static string DecodeMethodAttributeStringValue(MetadataReader reader, string attributeName, DkmClrMethodId methodId)
        {
            // The as cast gives null both when the attribute is absent and when its first argument
            // is not a string, such as an int.
            return FirstArgument(reader, GetMethod(reader, methodId).GetCustomAttributes(), attributeName) as string;
        }

        internal static string DecodeClassAttributeStringValue(MetadataReader reader, string attributeName, DkmClrMethodId methodId)
        {
            return FirstArgument(reader, GetClassAttributes(reader, methodId), attributeName) as string;
        }

        internal static uint DecodeMethodAttributeIntValue(MetadataReader reader, string attributeName, DkmClrMethodId methodId)
        {
            // The first argument goes through ToUInt, so an int argument of -1 comes back as
            // 4294967295.
            return ToUInt(FirstArgument(reader, GetMethod(reader, methodId).GetCustomAttributes(), attributeName));
        }

        internal static uint DecodeClassAttributeIntValue(MetadataReader reader, string attributeName, DkmClrMethodId methodId)
        {
            return ToUInt(FirstArgument(reader, GetClassAttributes(reader, methodId), attributeName));
        }

        /// <summary>
        /// The settings attribute carries the three option words; fewer arguments leave the rest 0.
        /// </summary>
        internal static CompilerSettings DecodeClassAttributeSettingsValue(MetadataReader reader, string attributeName, DkmClrMethodId methodId)
        {
            var args = Arguments(reader, GetClassAttributes(reader, methodId), attributeName);
            // IsDefaultOrEmpty covers both cases: no matching attribute, which gives a default
            // array, and an attribute with no constructor arguments.
            if (args.IsDefaultOrEmpty)
            {
                return CompilerSettings.Default;
            }
            // Each word is the argument's bits taken as an int. Arguments 5 and 7 give settings
            // (5, 7, 0), and a uint 0xFFFFFFFF becomes -1.
            int Word(int i) => i < args.Length ? unchecked((int)ToUInt(args[i].Value)) : 0;
            return new CompilerSettings(Word(0), Word(1), Word(2));
        }

        /// <summary>
        /// Same decoding as the method above, but starting from a type definition directly rather
        /// than from a method id.
        /// </summary>
        internal static CompilerSettings DecodeTypeAttributeSettingsValue(MetadataReader reader, TypeDefinition type, string attributeName)
        {
            var args = Arguments(reader, type.GetCustomAttributes(), attributeName);
            if (args.IsDefaultOrEmpty)
            {
                return CompilerSettings.Default;
            }
            int Word(int i) => i < args.Length ? unchecked((int)ToUInt(args[i].Value)) : 0;
            return new CompilerSettings(Word(0), Word(1), Word(2));
        }

        private static MethodDefinition GetMethod(MetadataReader reader, DkmClrMethodId methodId)
        {
            // The explicit cast to MethodDefinitionHandle throws InvalidCastException when the
            // token is not a method definition token.
            return reader.GetMethodDefinition((MethodDefinitionHandle)MetadataTokens.Handle(methodId.Token));
        }

        private static CustomAttributeHandleCollection GetClassAttributes(MetadataReader reader, DkmClrMethodId methodId)
        {
            return reader.GetTypeDefinition(GetMethod(reader, methodId).GetDeclaringType()).GetCustomAttributes();
        }

        private static object FirstArgument(MetadataReader reader, CustomAttributeHandleCollection attributes, string attributeName)
        {
            var args = Arguments(reader, attributes, attributeName);
            return args.IsDefaultOrEmpty ? null : args[0].Value;
        }

        private static ImmutableArray<CustomAttributeTypedArgument<Type>> Arguments(MetadataReader reader, CustomAttributeHandleCollection attributes, string attributeName)
        {
            // Linear scan over the attributes; the first one whose simple name matches is decoded,
            // and any later attributes with the same name are ignored.
            foreach (CustomAttributeHandle handle in attributes)
            {
                CustomAttribute attribute = reader.GetCustomAttribute(handle);
                if (AttributeTypeName(reader, attribute) == attributeName)
                {
                    // FixedArguments holds only the constructor arguments; named property or field
                    // arguments are not read.
                    return attribute.DecodeValue(new ArgumentTypeProvider()).FixedArguments;
                }
            }
            // A default ImmutableArray throws when its Length or indexer is used, so every caller
            // tests IsDefaultOrEmpty before touching it.
            return default(ImmutableArray<CustomAttributeTypedArgument<Type>>);
        }

        private static string AttributeTypeName(MetadataReader reader, CustomAttribute attribute)
        {
            EntityHandle type;
            // A MemberReference constructor points to an attribute type defined outside this
            // module; otherwise the constructor is a method defined here, and its declaring type
            // is the attribute type.
            if (attribute.Constructor.Kind == HandleKind.MemberReference)
            {
                type = reader.GetMemberReference((MemberReferenceHandle)attribute.Constructor).Parent;
            }
            else
            {
                type = reader.GetMethodDefinition((MethodDefinitionHandle)attribute.Constructor).GetDeclaringType();
            }
            // Only the Name string is read, without the namespace. A parent of any other kind,
            // such as a type specification, falls through to null.
            if (type.Kind == HandleKind.TypeReference)
            {
                return reader.GetString(reader.GetTypeReference((TypeReferenceHandle)type).Name);
            }
            if (type.Kind == HandleKind.TypeDefinition)
            {
                return reader.GetString(reader.GetTypeDefinition((TypeDefinitionHandle)type).Name);
            }
            return null;
        }

        private static uint ToUInt(object value)
        {
            // null gives 0. Otherwise the value is widened to long and its low 32 bits are kept:
            // -1 gives 4294967295, and 0x100000005 gives 5.
            return value == null ? 0 : unchecked((uint)Convert.ToInt64(value));
        }

        /// <summary>Attribute arguments of the debug attributes are primitives, strings and enums of int.</summary>
        private sealed class ArgumentTypeProvider : ICustomAttributeTypeProvider<Type>
        {
            public Type GetPrimitiveType(PrimitiveTypeCode typeCode)
            {
                // Codes not listed here map to object.
                switch (typeCode)
                {
                    case PrimitiveTypeCode.Boolean: return typeof(bool);
                    case PrimitiveTypeCode.Char: return typeof(char);
                    case PrimitiveTypeCode.SByte: return typeof(sbyte);
                    case PrimitiveTypeCode.Byte: return typeof(byte);
                    case PrimitiveTypeCode.Int16: return typeof(short);
                    case PrimitiveTypeCode.UInt16: return typeof(ushort);
                    case PrimitiveTypeCode.Int32: return typeof(int);
                    case PrimitiveTypeCode.UInt32: return typeof(uint);
                    case PrimitiveTypeCode.Int64: return typeof(long);
                    case PrimitiveTypeCode.UInt64: return typeof(ulong);
                    case PrimitiveTypeCode.Single: return typeof(float);
                    case PrimitiveTypeCode.Double: return typeof(double);
                    case PrimitiveTypeCode.String: return typeof(string);
                    default: return typeof(object);
                }
            }

            public Type GetSystemType() => typeof(Type);
            public Type GetSZArrayType(Type elementType) => elementType.MakeArrayType();
            /// <summary>
            /// Every defined or referenced type is reported as int. Together with
            /// GetUnderlyingEnumType, this makes each enum argument decode as a four-byte integer.
            /// </summary>
            public Type GetTypeFromDefinition(MetadataReader reader, TypeDefinitionHandle handle, byte rawTypeKind) => typeof(int);
            public Type GetTypeFromReference(MetadataReader reader, TypeReferenceHandle handle, byte rawTypeKind) => typeof(int);
            public Type GetTypeFromSerializedName(string name) => typeof(Type);
            public PrimitiveTypeCode GetUnderlyingEnumType(Type type) => PrimitiveTypeCode.Int32;
            public bool IsSystemType(Type type) => type == typeof(Type);
        }
    }

    internal static class ModuleExtensions
    {
        /// <summary>
        /// A module is shown in program view when its program class was compiled with that option
        /// (CompilerSettings.IsProgramViewStyle in its settings attribute).
        /// </summary>
        internal static unsafe bool IsProgramViewStyle(Microsoft.VisualStudio.Debugger.Symbols.DkmModule module)
        {
            // Every instance is checked, and the method returns true at the first type whose
            // settings attribute has the program-view flag set.
            foreach (var instance in module.GetModuleInstances())
            {
                if (instance is DkmClrModuleInstance clrModule)
                {
                    IntPtr metadata = clrModule.GetMetaDataBytesPtr(out uint size);
                    // The metadata size is cast to int because MetadataReader takes an int length.
                    var reader = new MetadataReader((byte*)metadata.ToPointer(), (int)size);
                    // Types without the settings attribute get CompilerSettings.Default from the
                    // decoder.
                    foreach (TypeDefinitionHandle handle in reader.TypeDefinitions)
                    {
                        if (MetadataHelper.DecodeTypeAttributeSettingsValue(reader, reader.GetTypeDefinition(handle), DebuggerAttributes.SETTINGS).IsProgramViewStyle)
                        {
                            return true;
                        }
                    }
                }
            }
            // Reached when the module has no CLR instance or no type with the flag set.
            return false;
        }
    }

    /// <summary>
    /// The sequence number a program-view source position was mapped from, kept on the inspection
    /// session with the position it was mapped to.
    /// </summary>
    internal class COBOLSequenceNumber : Microsoft.VisualStudio.Debugger.DkmDataItem
    {
        public int SequenceNumber { get; set; }
        public Microsoft.VisualStudio.Debugger.Symbols.DkmSourcePosition SourcePosition { get; set; }
    }

    internal static class ServiceMethods
    {
        /// <summary>
        /// The IDE's "show unqualified names" preference. It lives in Visual Studio's options; a
        /// host without them gets the default, qualified names.
        /// </summary>
        internal static bool GetShowUnqualifiedNamesPref()
        {
            return false;
        }
    }
}
