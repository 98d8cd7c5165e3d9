/*
 * Declares the IUnknown-based COM contract, under Guids.IID_ITYPEINFOHELPER, through which native
 * callers ask about and add .NET types, members, constants, assemblies and directives. Types are
 * named by int ids and members by int ids or tokens. Callers bind by vtable slot in declaration
 * order, so adding, removing or reordering any member shifts every later slot. No member carries
 * PreserveSig, so COM callers see each method as returning an HRESULT: an int result moves into a
 * trailing return-value parameter, and a managed exception becomes a failure HRESULT.
 */
using System;
using System.Runtime.InteropServices;

namespace QuabeVex.COBOL.Compiler.Interop
{
    /// <summary>
    /// One of the two central interfaces to the .NET compiler. Many
    /// calls are required to the underlying interface throughout a compilation.
    /// </summary>
    [ComVisible(true)]
    [Guid(Guids.IID_ITYPEINFOHELPER)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITypeInfoHelper
    {
        void InitParse();
        void TerminateParse();

        /// <summary>
        /// COM marshals this bool as a VARIANT_BOOL by default, so native callers pass -1 or 0
        /// rather than a one-byte C bool. The same holds for FindConversion and SetNestedProgram.
        /// </summary>
        int LoadAssembly(string usingName, bool embedInteropTypes);
        int AddUsing(string usingName);

        /// <summary>
        /// recompile and externals are ref arrays, so the caller's arrays go in and the
        /// implementation may hand back new ones of any length; sources only goes in.
        /// </summary>
        int TestIncremental(string sourceFileName, string[] sources, ref string[] recompile, ref string[] externals);
        void SetSourceFileName(string sourceFileName);
        void SetCopyFileName(string copyFileName);

        /// <summary>
        /// Each GetConstant method reads by member id plus index, while each SetConstant method
        /// takes only an index. The value travels through a ref parameter, so the caller's variable
        /// goes in and is overwritten by what the implementation writes.
        /// </summary>
        int GetConstantLong(int memberId, int index, ref long constantValue);

        int GetConstantDouble(int memberId, int index, ref double constantValue);

        /// <summary>
        /// A decimal travels as four parts: two 64-bit halves, an exponent and a sign.
        /// SetConstantDecimal takes the same parts in the same order, so both sides must split and
        /// rebuild the value alike.
        /// </summary>
        int GetConstantDecimal(int memberId, int index, ref long constantHi, ref long constantLo, ref int exp, ref int sign);

        int GetConstantString(int memberId, int index, ref string constantValue);

        int GetConstantObject(int memberId, int index, ref int constantValue);

        int SetConstantLong(int index, long constantValue);

        int SetConstantDouble(int index, double constantValue);

        int SetConstantDecimal(int index, long constantHi, long constantLo, int exp, int sign);

        int SetConstantString(int index, string constantValue);

        int SetConstantOperator(int index, int targetType, int operatorType, int operandCount);

        int SetConstantExternal(int index, int targetType, int typeId, string name);

        int SetConstantNull(int index);

        int GetForMember(int memberToken, int getSet, ref int memberId, ref int genericMemberId);

        /// <summary>
        /// Every result here comes back through a ref parameter, and the key memberId comes last by
        /// value; ref int[] lets the implementation return a new array of any length.
        /// </summary>
        int GetMember(int genericSwitch, ref string methodName, ref int memberKind, ref int declaringType, ref int returnType, ref int genericParamCount, ref int paramCount, ref int[] parameterTypes, ref int attributeFlags, int memberId);
        int GetMemberExtra(int index, ref string parameterName, ref int parameterInfo, ref int parameterMarshal);
        int GetIdyFileName(int typeId, ref string name);
        int GetSegmentCount(int typeId, ref int count);
        /// <summary>
        /// Every result here is out, so the implementation must assign all four before a normal
        /// return and never sees the caller's starting values; every other argument goes in by
        /// value.
        /// </summary>
        int FindBestMember(string memberName, int typeId, int flags, int[] parameterTypeIds, int[] parameterModes, string[] parameterNames, int[] parameterNameCoords, int sourceLine, int sourceColumn, int sourceLength, out int memberId, out int genericMemberId, out int extraFlags, out int[] conversionIndicators);

        /// <summary>
        /// memberId is ref, so its incoming value reaches the implementation, while extraFlags is
        /// out and must be written before a normal return.
        /// </summary>
        int FindAnyMember(string memberName, int typeId, int flags, ref int memberId, out int extraFlags);
        int AddAttribute(int typeId, int positionalParams, int namedParams, int paramAttrIndex, int sourceLine, int sourceColumn, int sourceLength);

        /// <summary>
        /// memberToken is ref, so a token the implementation picks can come back for later calls
        /// that take a memberToken, such as ModifyMemberFlags or RetrieveDllImport.
        /// </summary>
        int AddMember(int iMemberKind, string name, ref int memberToken, int attributeFlags, int extraFlags, int returnTypeId, int forTypeId, int parameterCount, string docComment, int[] docCommentOffsets, int docCommentLine, int sourceLine, int sourceColumn, int sourceLength);
        int AddParameter(int parameterIndex, int parameterTypeId, int parameterMode, string parameterName, int sourceLine, int sourceColumn, int sourceLength);

        int IsGenericClass(int openTypeId, int[] parameterTypeIds, ref int constructedTypeId, int sourceLine, int sourceColumn);

        int IsClass(string className, ref int typeId, int sourceLine, int sourceColumn);

        int GetPrintableName(ref string className, int typeId);

        int GetClass(ref string className, ref int attributeFlags, ref int extraFlags, ref string assemblyName, ref int Dimensions, ref int Element, ref int[] genericParams, int typeId);

        /// <summary>
        /// The iterator checks, IsAwaiter and IsEnum all turn one typeId into a second type id
        /// written back through their ref parameter.
        /// </summary>
        int IsIterator(int typeId, ref int elementTypeId);
        int IsIteratorKey(int typeId, ref int elementTypeId);
        int IsIteratorValue(int typeId, ref int elementTypeId);

        int IsAwaiter(int typeId, ref int elementTypeId);

        int IsEnum(int typeId, ref int underlyingTypeId);

        int RetrieveAssemblyNames(ref string[] assemblyNames);

        int RetrieveModuleName(string sourceFile, ref string moduleName);

        int RetrieveModuleNames(string sourceFile, ref string[] assemblyNames);

        /// <summary>
        /// The version ints come in the order build, major, minor, revision, not major first, so
        /// positional callers must match it. The string form arrives separately through version.
        /// </summary>
        int RetrieveAssemblyVersion(string assemblyName, ref int build, ref int major, ref int minor, ref int revision, ref string version);

        int RetrieveAssemblyPublicKeyToken(string assemblyName, ref byte[] publicKey);

        int RetrieveDllImport(int memberToken, ref string importName, ref string entryName, ref int importAttributes);

        int IsConforming(int targetTypeId, int sourceTypeId);
        int IsCompatible(int targetTypeId, int sourceTypeId);

        int RetrieveAttributeData(int typeId, ref int attributeFlags);

        int SetAttributeData(int typeId, int attributeFlags);

        int StartClass();

        /// <summary>
        /// typeId and partialClassSegment come back through ref, and RestartClass takes a typeId
        /// and partial segment of the same kinds.
        /// </summary>
        int AddClass(string className, int attributeFlags, int extraFlags, int genericCount, string docComment, int[] docCommentOffsets, int docCommentLine, int sourceLine, int sourceColumn, int sourceLength, ref int typeId, ref int partialClassSegment);

        int AddInherits(int parentTypeId);

        int RestartClass(int typeId, int partialSegment);

        int CheckClass(int typeId, int genericCount, ref int parts, ref int parent);

        int GetError(ref int errorCode, ref int errorLevel, ref int sourceLine, ref int sourceColumn, ref int sourceLength, ref string sourceFile, ref string errorText);

        int AddInterface(int typeId);

        int AddUnderlying(int underlyingTypeId);

        int EndClass(int sourceLine, int sourceColumn);

        int EndMember(int sourceLine, int sourceColumn);

        int TidyClasses();

        int RetrieveInherits(ref int typeId);
        int RetrieveImplements(int typeId, ref int interfaceCount, ref int[] interfaceNames);

        int DefaultConstructor();

        int AssemblyLongName(string assemblyName, ref string assemblyFullName);


        int FindConversion(int sourceTypeId, int targetTypeId, bool isExplicit, ref int memberId, ref int genericMemberId);

        int AddConstraint(int methodFlag, int parameterPosition, int inheritsFlag, int constraintTypeId);

        int ImplementsInterface(int memberToken, int propertyType);

        /// <summary>
        /// Member flags are UInt32 here and in GetMemberFlags, unlike the int flags elsewhere, so a
        /// set top bit stays positive: 0x80000000 is 2147483648 here but -2147483648 as an int.
        /// </summary>
        int ModifyMemberFlags(int memberToken, UInt32 flags);

        int GetMemberFlags(int memberToken, ref UInt32 flags);

        int SetData(int staticSize, int instanceSize);

        int GetData(ref int staticSize, ref int instanceSize);

        void GenerateDocCommentXML(string xmlFile, string assemblyName);

        void InitMemberIds();

        /// <summary>
        /// frameworkFolder is ref, so a folder path can come back beside the int result.
        /// </summary>
        int InitializeFramework(int framework, int stdlib, ref string frameworkFolder);

        int SetPartialData(int nonAsciiFlag);

        int GetPartialData(ref int nonAsciiFlag);

        void SetAssembly(string assemblyName, string keyFileName);

        void SetOutput(string outputName);
        void SetDirectives(int setting);
        void SetDirective(int directive, int sourceLine, int sourceColumn, int sourceLength, string value);

        int RemoveClass(int typeId);

        /// <summary>
        /// paramNames goes in by value, so unlike the ref parameterTypeIds beside it, it cannot be
        /// replaced by a new array.
        /// </summary>
        int GetGenericInfo(int typeId, ref int constructedTypeId, string[] paramNames, ref int[] parameterTypeIds);

        int InitGenericParameters(string methodName, int genericCount, string[] genericParamNames, ref int[] genericParams);

        int GetCondition(ref string conditionName);

        int SetReference(int typeId, int sourceLine, int sourceColumn, int sourceLength);
        int SetClassAttributes(int attributeFlags);
        int IsVisible(int thisTypeId, int referencedTypeId);
        int SetNestedProgram(string name, bool isCommon);
        int SetTypeFlags(int typeFlags);

        void UndoLastParse();
        int IsValidConversion(int targetTypeId, int sourceTypeId);

        void SetCurrentType(int typeId);
        int GetEmbeddedType(ref int embeddedTypeId);
        /// <summary>
        /// The GUID comes back as a string through guidName, not as a System.Guid.
        /// </summary>
        int GetGuid(int embeddedTypeId, ref string guidName);

        int AddNamespace(string namespaceName, string docComment, int[] docCommentOffsets, int docCommentLine);
        int EndAttribute();
    }
}
