using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.IO;
using System.Resources;

using QuabeVex.COBOL.ReservedWord;
using QuabeVex.COBOL.CodeDom.Compiler;
using QuabeVex.COBOL.Logger;

namespace QuabeVex.COBOL.CodeDom
{

    /// <summary>
    /// CodeDom provider for the language. Generation and parsing each create a fresh COBOLGenerator
    /// or COBOLCodeParser per call, so no generator state is shared between calls.
    /// </summary>
    [DesignerCategoryAttribute("Code")]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class COBOLCodeProvider : CodeDomProvider
    {
        protected static readonly QuabeVex.COBOL.Logger.ILogger g_logger = LogFactory.GetLogger(typeof(COBOLCodeProvider));

        /// <summary>
        /// One validator is shared by all instances and checks names against reserved words of
        /// every dialect.
        /// </summary>
        private static readonly COBOLIdentifierValidator g_identifierValidator = new COBOLIdentifierValidator(ReservedWords.Instance, QuabeVex.COBOL.ReservedWord.Dialect.DialectAll);
        /// <summary>
        /// Gets the public interface to this code generation provider.
        /// </summary>
        /// <value></value>
        public object CodeDomProvider
        {
            get
            {
                // Exposes this provider itself, for callers that look up the provider through this
                // property.
                return this;
            }
        }

        /// <summary>
		/// determines whether the specified word is a reserved word.
		/// </summary>
		/// <param name="sourcebuffer">name contains the name of the Cobol reserved word to be checked.</param>
		/// <returns>True if the name was found</returns>
		public bool GetIdentifierEscapeCode(string sourcebuffer)
        {
            if (sourcebuffer == null)
            {
                throw new ArgumentNullException("sourcebuffer");
            }
            return g_identifierValidator.LookupReservedWord(sourcebuffer);
        }

        /// <summary>
        /// <para>
        /// Creates a new instance of the <see cref="System.CodeDom.Compiler.CodeCompiler"/>
        /// code generator associated with this code provider.
        /// </para>
        /// </summary>
        /// <returns><see cref="System.CodeDom.Compiler.ICodeCompiler"/></returns>
        [System.Obsolete("QuabeVex.COBOL.CodeDom.CreateCompiler is obsolete, use CreateCOBOLCompiler", true)]
        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
        public override ICodeCompiler CreateCompiler()
        {
            g_logger.LogDebug("CreateCompiler()");
            return new COBOLCompiler();
        }

        public COBOLCompiler CreateCOBOLCompiler()
        {
            g_logger.LogDebug("CreateCOBOLCompiler()");
            return new COBOLCompiler();
        }

        /// <summary>
        /// Context for the code DOM provider
        /// </summary>
        public CodeDomContextInfo Context { get; set; }

        /// <summary>
        /// Creates a new instance of the <see cref="System.CodeDom.Compiler.CodeGenerator"/>
        /// code generator associated with this code provider.
        /// </summary>
        /// <returns><see cref="System.CodeDom.Compiler.ICodeGenerator"/></returns>
        [System.Obsolete("QuabeVex.COBOL.CodeDom.CreateGenerator is obsolete", true)]
        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
        public override ICodeGenerator CreateGenerator()
        {
            return new COBOLGenerator(this);
        }

        /// <summary>
        /// Creates a new instance of the <see cref="System.CodeDom.Compiler.CodeParser"/>
        /// code generator associated with this code provider.
        /// </summary>
        /// <returns><see cref="System.CodeDom.Compiler.ICodeParser"/></returns>
        [System.Obsolete("QuabeVex.COBOL.CodeDom.CreateParser is obsolete, use CreateCOBOLParser instead", true)]
        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
        public override ICodeParser CreateParser()
        {
            return new COBOLCodeParser();
        }

        /// <summary>
        /// Creates a new instance of the <see cref="System.CodeDom.Compiler.CodeParser"/>
        /// code generator associated with this code provider.
        /// </summary>
        /// <returns><see cref="System.CodeDom.Compiler.ICodeParser"/></returns>
        public virtual ICodeParser CreateParser(CodeDomContextInfo context)
        {
            return new COBOLCodeParser(context);
        }

        /// <summary>
        /// Creates a new instance of the <see cref="System.CodeDom.Compiler.CodeParser"/>
        /// code generator associated with this code provider.
        /// </summary>
        /// <returns><see cref="System.CodeDom.Compiler.ICodeParser"/></returns>
        public COBOLCodeParser CreateCOBOLParser()
        {
            return new COBOLCodeParser();
        }

        /// <summary>
        /// Creates a new instance of the <see cref="System.CodeDom.Compiler.CodeParser"/>
        /// code generator associated with this code provider.
        /// </summary>
        /// <returns><see cref="System.CodeDom.Compiler.ICodeParser"/></returns>
        public COBOLCodeParser CreateCOBOLParser(CodeDomContextInfo context)
        {
            return new COBOLCodeParser(context);
        }

        /// <summary>
        /// Gets the default extension for source files for this language.
        /// </summary>
        /// <value>
        /// <see cref="string"/>
        /// </value>
        public override string FileExtension
        {
            [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
            get
            {
                return ".cbl";
            }
        }

        /// <summary>
        /// Gets the case sensitivity of the language.
        /// </summary>
        /// <value>
        /// <see cref="System.CodeDom.Compiler.LanguageOptions.CaseInsensitive"/>
        /// </value>
        public override LanguageOptions LanguageOptions
        {
            [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
            get
            {
                return LanguageOptions.CaseInsensitive;
            }
        }

        /// <summary>
        /// Compiles an assembly from the specified DOM using the specified compiler
        /// settings.
        /// </summary>
        /// <param name="options"><see cref="CompilerParameters"/> that represent compiler settings.</param>
        /// <param name="compilationUnits">
        /// <see cref="CodeCompileUnit"/> to represent the compilation units to compile.
        /// </param>
        /// <returns><see cref="CompilerResults"/> that indicates the result of compilation.</returns>
        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
        public override CompilerResults CompileAssemblyFromDom(CompilerParameters options, params CodeCompileUnit[] compilationUnits)
        {
            ICodeCompiler codeCompiler = this.CreateCOBOLCompiler();
            return codeCompiler.CompileAssemblyFromDomBatch(options, compilationUnits);
        }

        /// <summary>
        /// Compiles an assembly from the specified source files using the specified
        /// compiler settings.
        /// </summary>
        /// <param name="options"><see cref="CompilerParameters"/> that represent compiler settings.</param>
        /// <param name="fileNames">Filenames to compile.</param>
        /// <returns><see cref="CompilerResults"/> that indicates the result of compilation.</returns>
        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
        public override CompilerResults CompileAssemblyFromFile(CompilerParameters options, params string[] fileNames)
        {
            ICodeCompiler codeCompiler = this.CreateCOBOLCompiler();
            return codeCompiler.CompileAssemblyFromFileBatch(options, fileNames);
        }


        /// <summary>
        /// Compiles an assembly from the specified source strings using the specified
        /// compiler settings.
        /// </summary>
        /// <param name="options"><see cref="CompilerParameters"/> that represent compiler settings.</param>
        /// <param name="sources">Strings containing source code to compile.</param>
        /// <returns><see cref="CompilerResults"/> that indicates the result of compilation.</returns>
        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
        public override CompilerResults CompileAssemblyFromSource(CompilerParameters options, params string[] sources)
        {
            ICodeCompiler codeCompiler = this.CreateCOBOLCompiler();
            return codeCompiler.CompileAssemblyFromSourceBatch(options, sources);
        }

        /// <summary>
        /// Creates an escaped identifier.
        /// </summary>
        /// <param name="value">The text to escape. </param>
        /// <returns>
        /// The escaped text.
        /// </returns>
        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
        public override string CreateEscapedIdentifier(string value)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        public override System.Runtime.Remoting.ObjRef CreateObjRef(Type requestedType)
        {           
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        /// <summary>
        /// Generates code from the specified compile unit using the specified text.
        /// writer and code generation options.
        /// </summary>
        /// <param name="compileUnit"><see cref="CodeCompileUnit"/> of which code is desired.</param>
        /// <param name="writer"><see cref="TextWriter"/> to be used to write generated code.</param>
        /// <param name="options">Specifies options how generation should be done.</param>
        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
        public override void GenerateCodeFromCompileUnit(CodeCompileUnit compileUnit, TextWriter writer, CodeGeneratorOptions options)
        {
            // The generator gets this provider so it can reach provider settings such as Context.
            COBOLGenerator cpp = new COBOLGenerator(this);
            ((ICodeGenerator)cpp).GenerateCodeFromCompileUnit(compileUnit, writer, options);
        }

        /// <summary>
        /// Generates code from the specified expression text writer  and code generation
        /// options.
        /// </summary>
        /// <param name="expression"><see cref="CodeExpression"/> of which code is desired.</param>
        /// <param name="writer"><see cref="TextWriter"/> to be used to write generated code.</param>
        /// <param name="options">Specifies options how generation should be done.</param>
        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
        public override void GenerateCodeFromExpression(CodeExpression expression, TextWriter writer, CodeGeneratorOptions options)
        {
            g_logger.LogDebug("GenerateCodeFromExpression");
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        /// <summary>
        /// Generates code from the specified member using the specified text writer  and
        /// code generation options.
        /// </summary>
        /// <param name="member"><see cref="CodeTypeMember"/> of which code is desired.</param>
        /// <param name="writer"><see cref="TextWriter"/> to be used to write generated code.</param>
        /// <param name="options">Specifies options how generation should be done.</param>
        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
        public override void GenerateCodeFromMember(CodeTypeMember member, TextWriter writer, CodeGeneratorOptions options)
        {
            g_logger.LogDebug("GenerateCodeFromMember");
            COBOLGenerator cpp = new COBOLGenerator(this);
            CodeMemberMethod method;

            method = member as CodeMemberMethod;
            if (method != null)
            {
                cpp.GenerateCodeFromMethod(method, writer, options);
            }
            else
            {
                throw new NotImplementedException("The method or operation is not implemented.");
            }
        }

        /// <summary>
        /// Generates code from the specified member using the specified text writer  and
        /// code generation options.
        /// </summary>
        /// <param name="codeNamespace"><see cref="CodeNamespace"/> is of which code in desired.</param>
        /// <param name="writer"><see cref="TextWriter"/> to be used to write generated code.</param>
        /// <param name="options">Specifies options how generation should be done.</param>
        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
        public override void GenerateCodeFromNamespace(CodeNamespace codeNamespace, TextWriter writer, CodeGeneratorOptions options)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        /// <summary>
        /// Generates code from the specified statement using the specified text writer
        /// and code generation options.
        /// </summary>
        /// <param name="statement"><see cref="CodeStatement"/> of which code is desired.</param>
        /// <param name="writer"><see cref="TextWriter"/> to be used to write generated code.</param>
        /// <param name="options">Specifies options how generation should be done.</param>
        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
        public override void GenerateCodeFromStatement(CodeStatement statement, TextWriter writer, CodeGeneratorOptions options)
        {
            g_logger.LogDebug("GenerateCodeFromStatement");

            COBOLGenerator cpp = new COBOLGenerator(this);
            // The marker comments go through the generator's WriteComment rather than the writer
            // passed in, so where they appear depends on the generator.
            cpp.WriteComment("Start GenerateCodeFromStatement");
            cpp.GenerateCodeFromStatement(statement, writer, options);
            cpp.WriteComment("End GenerateCodeFromStatement");
        }

        /// <summary>
        /// Gets a type converter for the specified type.
        /// </summary>
        /// <param name="type"><see cref="Type"/> of which converter is desired.</param>
        /// <returns><see cref="TypeConverter"/></returns>
        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
        public override TypeConverter GetConverter(Type type)
        {
            g_logger.LogDebug("GetConverter()");
            // Returning null leaves hosts with no language-specific converter for any type.
            return null;
        }

        /// <summary>
        /// Generates code from the specified type by using the specified text writer
        /// and code generation options.
        /// </summary>
        /// <param name="codeType"><see cref="CodeTypeDeclaration"/>Represents a code type declaration</param>
        /// <param name="writer"><see cref="TextWriter"/> to be used to write generated code.</param>
        /// <param name="options">Specifies options how generation should be done.</param>
        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
        public override void GenerateCodeFromType(CodeTypeDeclaration codeType, TextWriter writer, CodeGeneratorOptions options)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        /// <summary>
        /// Gets a string indicating the type of code being generated.
        /// </summary>
        /// <param name="type">THe <see cref="CodeTypeReference"/> to be coded.</param>
        /// <returns>String indicating the type of code being generated.</returns>
        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
        public override string GetTypeOutput(CodeTypeReference type)
        {
            COBOLGenerator cpp = new COBOLGenerator(this);
            return cpp.GetTypeOutput(type);
        }

        /// <summary>
        /// Determines whether the specified value is a valid identifier for the current
        /// language.
        /// </summary>
        /// <param name="value">The value to test.</param>
        /// <returns>
        /// true if the specified value is a valid identifier; otherwise false.
        /// </returns>
        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
        public override bool IsValidIdentifier(string value)
        {
            // Uses the shared validator, so an identifier is judged against the reserved words of
            // all dialects.
            return g_identifierValidator.ValidateIdentifier(value);
        }

        /// <summary>
        /// Compiles the specified input file into a <see cref="CodeCompileUnit"/>.
        /// </summary>
        /// <param name="codeStream"><see cref="System.IO.TextReader"/> that contains the code to be compiled.</param>
        /// <returns><see cref="CodeCompileUnit"/> of compiled code.</returns>
        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
        public override CodeCompileUnit Parse(TextReader codeStream)
        {
            // Parses without a context, so any Context set on this provider is not passed to the
            // parser.
            COBOLCodeParser codeParse = new COBOLCodeParser();
            return codeParse.Parse(codeStream);
        }

        /// <summary>
        /// Gets whether or not this CodeDomProvider supports the GeneratorSupport provided.
        /// </summary>
        /// <param name="generatorSupport"><see cref="GeneratorSupport">GeneratorSupport</see> to check.</param>
        /// <returns></returns>
        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
        public override bool Supports(GeneratorSupport generatorSupport)
        {
            return new COBOLGenerator(this).Supports(generatorSupport);
        }
    }
}
