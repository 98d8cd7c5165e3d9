/*
 * Turns a System.CodeDom tree into COBOL source text through the ICodeGenerator entry points.
 * OutString gathers text in a line buffer, and the text reaches the writer only when NewLine
 * flushes it. NewLine drops the buffer while the phase is FIRST_PASS and sends lines longer than
 * 254 characters to OutLine for splitting. GenerateType walks each type several times under
 * different phases; CorrectPhase lets STATIC passes see only static or const members and OBJECT
 * passes only instance members. Before any namespace is written, PreParseClassnames records every
 * type name, nested ones included, for ToCOBOLTypeName to look up. Each method or property body is
 * first rewritten by PreParseStatements, which moves array creations into named variables, and a
 * MethodStorageTracker exists only while that member is being written.
 */
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Reflection;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Security.Permissions;
using System.Text;
using System.Xml;
using QuabeVex.COBOL.Logger;
using QuabeVex.COBOL.CodeDom.Compiler;
using System.Linq;

namespace QuabeVex.COBOL.CodeDom
{
	/// <summary>
	/// The writer, phase, indent, current type and trackers all live in instance fields, so two
	/// generations that run at once on one instance would share and overwrite them.
	/// </summary>
	public class COBOLGenerator : System.CodeDom.Compiler.ICodeGenerator
	{
		/// <summary>
		/// GenerateType sets each phase explicitly, so the order of use is not the declared order.
		/// FIRST_PASS is zero, which means a new generator starts in it and NewLine would discard
		/// everything; the GenerateCodeFrom methods for statements, methods, properties and events
		/// set OBJECT so that their output is actually written.
		/// </summary>
		public enum PHASE	{ FIRST_PASS = 0, ENVIRONMENT_DIVISION = 1, STATIC = 2, OBJECT = 3 };
		private PHASE _phase;
        /// <summary>
        /// Set by the first GenerateFields call outside the first pass, so static and instance
        /// fields share one working-storage header. GenerateType clears it after the type's body
        /// and before its nested types, so each nested type writes its own header.
        /// </summary>
        private bool _generatedWorkingStorageSectionForType = false;
        
		// Internal classnames needed for WEB designer support.
		internal const string SELF_REF = "SELF";

		private COBOLCodeProvider		_provider;
		/// <summary>
		/// Holds the line number of the open CodeLinePragma, or -1 when none is open. The snippet
		/// writers wrap their text in external-source comments only while this is not -1.
		/// </summary>
		private int						_lastPragmaLine = -1;
		/// <summary>
		/// Created in the constructor and kept across types and calls. GenerateTypeStart registers
		/// each class here, and the resulting entry becomes CurrentClass, which field and event
		/// references use to decide whether a name needs a prefix.
		/// </summary>
		private WorkingStorageTracker   _wstracker = null;
		/// <summary>
		/// Exists only while GenerateMethod or GenerateProperty runs and is null otherwise.
		/// GroupItemWalker and GenerateFieldReferenceExpression consult it to tell method locals
		/// apart from class fields.
		/// </summary>
		private MethodStorageTracker   _msTracker = null;

		/// <summary>
		/// Seven spaces, exposed as COBOL_PREFIX, that begin most declarations and statements.
		/// Indent adds four more spaces per nesting level on top of it.
		/// </summary>
		private const string			g_prefix = "       ";
		private const string			COBOL_PREFIX_INDICATOR = "      ";
		/// <summary>
		/// Extra padding that GenerateCustomAttributes adds after the prefix, so that method
		/// attribute lines sit deeper than the method-id line.
		/// </summary>
		private const string			METHOD_ATTRIB_PREFIX = "             ";
		public  const string			LH_COMMENT = "      *> ";
	    /// <summary>
	    /// Prefix written in front of each separate line of a documentation comment; ordinary
	    /// comments use LH_COMMENT instead.
	    /// </summary>
	    public const string LH_DOC_COMMENT = "      *>> ";
        /// <summary>
        /// UserData key that marks a declaration, parameter or type reference as a COBOL data item.
        /// In OutputType, a bool value writes the base type name as it stands, a string value
        /// writes that string, and any other value writes "pic x". Assignments to marked variables
        /// are written as move statements.
        /// </summary>
        private const string          g_data = "COBOLData";
		private const string			COBOL_META_CLASS = "COBOLMetaClass";
		private const string			g_pragma_ext_start = "#ExternalSource";
		private const string			g_pragma_ext_end = "#ExternalSourceEnd";
		/// <summary>
		/// When a type reference's base type equals this text, GroupItemWalker writes a copy
		/// statement named after the item, and GeneratePdiv leaves the parameter out of the using
		/// list. Items typed with the member marker below are skipped entirely by GroupItemWalker.
		/// </summary>
		private const string			g_copyfile = "QuabeVex.COBOL.CodeDom.CopyFile";
		private const string			g_copyfile_member = "QuabeVex.COBOL.CodeDom.CopyFile.Member";
		private const string			g_native_data = "QuabeVex.COBOL.CodeDom.DataType";
		/// <summary>
		/// The declaration or assignment whose array creation MakeArrayCreateStatements is
		/// expanding. It decides whether the array is filled into that statement's own variable or
		/// into a generated temporary. CheckForArrayCreateStatement resets it for every statement.
		/// </summary>
		private CodeStatement _targetStatement;
		/// <summary>
		/// Counters reset for each statement by CheckForArrayCreateStatement and used by
		/// ArrayVariableName to name each moved array after its position. Depth grows with every
		/// array that MakeArrayCreateStatements expands; width grows with every method reference or
		/// unchanged argument passed while scanning.
		/// </summary>
		private int _arrayCheckDepth, _arrayCheckWidth;
		private const string			COBOL_RETURN_ITEM        = "return-item";
		private const string			COBOL_PROPERTY_VALUE     = "property-value";
		private const string			VALUE_KEYWORD            = "value";
		/// <summary>
		/// NewLine writes a buffered line as it stands only up to this length; anything longer goes
		/// through OutLine.
		/// </summary>
		private const int				COBOL_LINE_LENGTH        = 254;
		/// <summary>
		/// In outLongLineRecursive, whitespace or a trailing ampersand found at or before this
		/// index is not taken as a break point.
		/// </summary>
		private const int				STARTING_POSITION_OF_CONTENT = 72;
		internal const string			DESIGNER_OS_START = "OS_START";
		internal const string			DESIGNER_OS_END = "OS_END";
		private const string			g_donotmap = "COBOLDNDoNotMap";
		/// <summary>
		/// UserData key on a CodeArrayIndexerExpression that turns off the one-based shift
		/// GenerateArrayIndexerExpression applies to its indices.
		/// </summary>
		private const string			COBOL_DO_NOT_ADJUST_INDICES = "MF_Do_Not_Adust_Indices";
		// More web designer support:
		internal const string			PARSE_INVALID        = "__MF_invalid_parse";
		internal const string			PARSER_OBJECT        = "__MF_parser";
		public const string				PARSED_MEMBER        = "__MF_PARSED_MEMBER";
		/// <summary>
		/// When a code object carries this key, SetupFormatHeader marks the header as already
		/// written, so no sourceformat directive is emitted for that call.
		/// </summary>
		private const string			g_suppress_fmt_hdr   = "__MF_SUPPRESS_FORMAT_HEADER";
		private const string			g_object             = "__MF_PSEUDO_OBJECT";
		private const string			g_IsClass = "MF_IsClass";
		private const string			g_GenericParameterAttributes = "System.Reflection.GenericParameterAttributes";
		internal const string			FACTORY =             "__MF_FACTORY";
		internal const string			DO_NOT_GENERATE  = "__MF_NO_GENERATE";
		public const string				DESIGNER_MEMBERS_BLOCK = "__MF_DesignerMembers";
		private const string			g_initialize_comp_blk =  "__MF_InitComponent";
		internal const string			NAMESPACE_LINE = "      *> Namespace:";
		/// <summary>
		/// Written once as the first output line of a generation; _headerGenerated guards it.
		/// </summary>
		internal const string			SOURCEFORMAT_LINE = "      $set sourceformat(variable)";

        internal const string PRESERVECASE = "      $set preservecase";
        internal const int EMPTY_HANDLER_LENGTH = 3;
		
		/// <summary>
		/// Name of the namespace being written, with every '-' replaced by '_'. AddNamespace
		/// qualifies names with it.
		/// </summary>
		private string					_namespace;
		/// <summary>
		/// Reset by SetupFormatHeader at the start of each GenerateCodeFrom call, so every call
		/// writes its own sourceformat line unless the object suppresses it.
		/// </summary>
		private bool					_headerGenerated;
		// End Web Designer support

		private TextWriter				_output;
		private CodeGeneratorOptions	_options;
		private string					_internalClassname;
		private string					_externalClassname;
		/// <summary>
		/// Set by GenerateTypeStart for an enum. Outside the first pass, GroupItemWalker writes the
		/// enum's 01 level item once, before the first 78 level value, and then clears the flag.
		/// </summary>
		private bool					_firstenumfield = false;
		private ClassType				_classType;
		private bool					_generatingProperty = false;
		/// <summary>
		/// The output line being built. OutString appends to it, NewLine writes and empties it, and
		/// BackSpace drops its last character.
		/// </summary>
		private StringBuilder			_outputLine = new StringBuilder(256);
		/// <summary>
		/// OutputType relies on this flag: outside statements it writes mapped types with occurs
		/// clauses, inside statements plain "type" names.
		/// </summary>
		private bool					_bInStatements = false; // are we in a method (statements) or in declaration code?
		private ClassInfo				_currentclass; // only set for type CodeDom of COBOL_CLASS
		public static string COBOL_COPYFILE			{ get {return g_copyfile;} }
		public static string COBOL_COPYFILE_MEMBER	{ get {return g_copyfile_member;} }
		public static string COBOL_NATIVE_DATA		{ get {return g_native_data;} }
		public static string COBOL_DATA				{ get {return g_data;} }
		public static string COBOL_PREFIX			{ get {return g_prefix;} }
		public static string COBOL_DN_DONOTMAP		{ get {return g_donotmap;} }
		public static string SUPPRESS_FORMAT_HEADER	{ get {return g_suppress_fmt_hdr;} }
		public static string INITIALIZE_COMPONENT_BLOCK	{ get {return g_initialize_comp_blk;} }
		public static string OBJECT					{ get {return g_object;} }
		public static string IsClass				{ get {return g_IsClass;} }
		public static string GenericParameterAttributes				{ get {return g_GenericParameterAttributes;} }
		
		// pragmas
		public static string PRAGMA_EXTERNALSOURCE_START {get {return g_pragma_ext_start;} }
		public static string PRAGMA_EXTERNALSOURCE_END {get {return g_pragma_ext_end;} }
		
		// designer strings
		internal const string INVALID_IDENTIFIER = "INVALID_IDENTIFIER";
		/// <summary>
		/// Joins a fixed marker text with a text read from the resources on every access.
		/// </summary>
		public static string FORM_DATA_START_COMMENT { get {return FORM_DATA_START + g_RM.GetString(DESIGNER_OS_START);} }
		public static string FORM_DATA_END_COMMENT { get {return FORM_DATA_END + g_RM.GetString(DESIGNER_OS_END);} }
		public const string FORM_DATA_START = "QuabeVex Block Start.";
		public const string FORM_DATA_END = "QuabeVex Block End.";
		// Resource Manager Object
		private static ResourceManager				g_RM = new ResourceManager("QuabeVex.COBOL.CodeDom.CodeDomMessages", typeof(COBOLGenerator).Assembly);
		/// <summary>
		/// Static, and so shared by every generator instance; the PredefCOBOLTypes setter replaces
		/// it for all of them at once. GetInternalTypeOutput looks up CLR type names here.
		/// </summary>
		private static PredefinedCOBOLTypes			g_predefinedCobolTypes = PredefinedCOBOLTypes.Instance;
		private static ILogger						g_logger = LogFactory.GetLogger("MF.IDE.CodeDom.COBOLGenerator");
		private const string TEMP_ARRAY_VARIABLE = "-Tmp-";
		/// <summary>
		/// Maps a type name plus a "depth-width" position to the temporary array name made for it,
		/// so the same position reuses one name. PreParseStatements clears it.
		/// </summary>
		private Hashtable					_tempArrayNames = new Hashtable();
		/// <summary>
		/// Temporary array names that already have a declaration statement, so that each is
		/// declared only once per PreParseStatements run.
		/// </summary>
		private Hashtable					_declaredTempNames = new Hashtable();
		private RepositoryCollection _repository; // Repository Info.
		private CodeCompileUnit _ccu;
		/// <summary>
		/// Statement nesting level. Each level adds four spaces to Indent, and NewLine raises it by
		/// one while splitting a long line, so continuation lines sit deeper.
		/// </summary>
		private int						_indent = 0;
		
		public static PredefinedCOBOLTypes PredefCOBOLTypes
		{
			set { g_predefinedCobolTypes = value; }
			get { return g_predefinedCobolTypes; }
		}
		public COBOLGenerator ( COBOLCodeProvider provider)
		{
			this.Logger.LogDebug("MFCD: COBOLGenerator()");
			this._provider = provider;
			WSTracker = new WorkingStorageTracker();
		}

		/// <summary>
		/// The options passed here are not stored; each GenerateCodeFrom call supplies its own.
		/// </summary>
		public COBOLGenerator ( COBOLCodeProvider provider, CodeGeneratorOptions options)
			: this ( provider )
		{
		}

		private ILogger Logger { get { return g_logger; } }

		public PHASE GeneratorPhase
		{
			get	{ return _phase; }
			set { _phase = value; }
		}

		/// <summary>
		///  The provider object we are using
		/// </summary>
		public COBOLCodeProvider Provider
		{
			get { return _provider; }
			set { _provider = value; }
		}

	    private bool _blanklinesbetweensections = true;
		
	    public bool BlankLinesBetweenSections
	    {
	        set { _blanklinesbetweensections = value; }
	        get { return _blanklinesbetweensections; }
	    }

		/// <summary>
		/// The writer and options are stored in fields for the lower-level methods.
		/// SetupFormatHeader runs before generation, so the sourceformat line is written unless the
		/// unit is marked to suppress it.
		/// </summary>
		[PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
		public virtual void GenerateCodeFromCompileUnit(CodeCompileUnit e, TextWriter w, CodeGeneratorOptions o)
		{
			_output = w;
			_options = o;
			SetupFormatHeader(e);
			GenerateCompileUnit(e);
		}

		[PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
		public virtual void GenerateCodeFromExpression(CodeExpression e, TextWriter w, CodeGeneratorOptions o)
		{
			_output = w;
			_options = o;
			// Unlike the other GenerateCodeFromxxx methods, this method doesn't
			// indirectly invoke the ICodeGenerator.GenerateCompileUnit method, and
			// so we need to explicitly construct the header here.
			SetupFormatHeader(e);
			GenerateExpression(e);
			// An expression is never ended with NewLine, so its buffered text is written straight
			// to the writer without a line break. Emptying the buffer afterwards keeps that text
			// out of any later call.
			w.Write(_outputLine.ToString());
			_outputLine.Length = 0;
		}

		[PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
        public virtual void GenerateCodeFromNamespace(CodeNamespace e, TextWriter w, CodeGeneratorOptions o)
        {
			_output = w;
			_options = o;
			SetupFormatHeader(e);
			GenerateNamespace(e);
		}

		[PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
        public virtual void GenerateCodeFromStatement(CodeStatement e, TextWriter w, CodeGeneratorOptions o)
		{
			_output = w;
			_options = o;
			// Statements are written without GenerateType choosing a phase. OBJECT keeps NewLine
			// from discarding the output, as it would in the initial FIRST_PASS phase.
			_phase = PHASE.OBJECT;
			// Unlike the other GenerateCodeFromxxx methods, this method doesn't
			// indirectly invoke the ICodeGenerator.GenerateCompileUnit method, and
			// so we need to explicitly construct the header here.
			SetupFormatHeader(e);
			GenerateStatement(e);
		}

		[PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
        public virtual void GenerateCodeFromType(CodeTypeDeclaration e, TextWriter w, CodeGeneratorOptions o)
		{
			_output = w;
			_options = o;
			// Unlike the other GenerateCodeFromxxx methods, this method doesn't
			// indirectly invoke the ICodeGenerator.GenerateCompileUnit method, and
			// so we need to explicitly construct the header here.
			SetupFormatHeader(e);
			// GenerateType sets its own phases, so none is chosen here.
			GenerateType(e);
		}

		public virtual void GenerateCodeFromMethod(CodeMemberMethod e, TextWriter w, CodeGeneratorOptions o)
		{
			_output = w;
			_options = o;
			// Unlike the other GenerateCodeFromxxx methods, this method doesn't
			// indirectly invoke the ICodeGenerator.GenerateCompileUnit method, and
			// so we need to explicitly construct the header here.
			_phase = PHASE.OBJECT;
			SetupFormatHeader(e);
			GenerateMethod(e);
		}

		public virtual void GenerateCodeFromProperty(CodeMemberProperty e, TextWriter w, CodeGeneratorOptions o)
		{
			_output = w;
			_options = o;
			// Unlike the other GenerateCodeFromxxx methods, this method doesn't
			// indirectly invoke the ICodeGenerator.GenerateCompileUnit method, and
			// so we need to explicitly construct the header here.
			_phase = PHASE.OBJECT;
			SetupFormatHeader(e);
			GenerateProperty(e);
		}

		public virtual void GenerateCodeFromEvent(CodeMemberEvent e, TextWriter w, CodeGeneratorOptions o)
		{
			_output = w;
			_options = o;
			// Unlike the other GenerateCodeFromxxx methods, this method doesn't
			// indirectly invoke the ICodeGenerator.GenerateCompileUnit method, and
			// so we need to explicitly construct the header here.
			_phase = PHASE.OBJECT;
			SetupFormatHeader(e);
			// An event goes through the field path and becomes a data item; GroupItemWalker adds "
			// event public" to event items.
			GenerateField(e);
		}

		[PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
        public void ValidateIdentifier(String value)
		{
			if(!IsValidIdentifier(value) )
			{
				// Whether a name is valid is decided by the provider; the exception message comes
				// from the resources.
				throw new ArgumentException(g_RM.GetString(INVALID_IDENTIFIER));
			}
		}

		protected virtual void GenerateCompileUnit(CodeCompileUnit ccu)
		{
			// The compile unit is kept so that GenerateAssemblyAttributes can reach its attributes
			// later.
			_ccu = ccu;
			this.Logger.LogInfo("MFCD: GenerateCompileUnit() ");
			// A snippet unit is written as raw text under the STATIC phase, and the previous phase
			// is then restored.
			if (ccu is CodeSnippetCompileUnit)
			{
				var savedPhase = _phase;
				_phase = PHASE.STATIC;
				GenerateCodeSnippetCompileUnit((CodeSnippetCompileUnit)ccu);
				_phase = savedPhase;
			}
			else
			{
				if(ccu.Namespaces.Count > 0)
				{
					// Collect all class names (top level, meaning not nested in another class) and generate references to nested classes
					foreach (CodeNamespace ns in ccu.Namespaces)
					{
						// Every namespace is pre-parsed before any is written, so a type can be
						// referred to by a name that is declared in a later namespace.
						PreParseClassnames(ns);
					}
					foreach (CodeNamespace nmSpace in ccu.Namespaces)
					{
						GenerateNamespace(nmSpace);
					}
				}
				else
				{
					// A unit without namespaces can still carry assembly attributes, and they are
					// written on their own.
					GenerateAssemblyAttributesWithNoClass();
				}
			}
		}

		private void GenerateAssemblyAttributesWithNoClass()
		{
			// The first call runs in FIRST_PASS, where NewLine discards all text. Only the second
			// call, after the sourceformat line, reaches the writer.
			_phase = PHASE.FIRST_PASS;
			GenerateAssemblyAttributes();
			_phase = PHASE.STATIC;
			NewLine(SOURCEFORMAT_LINE);
			GenerateAssemblyAttributes();
		}

		private void GenerateCustomAttribute( CodeAttributeDeclaration cad )
		{
			// Hard coded hacks for unknown issues with CLR: These should really fix the writer
			if ( cad.Name == "TemplateContainer" )
			{
				cad.Name = "System.Web.UI.TemplateContainerAttribute";
			}
			if ( cad.Name == "TemplateInstanceAttribute" )
			{
				cad.Name = "System.Web.UI.TemplateInstanceAttribute";
			}
			// ToCOBOLTypeName returns the name with a leading space, and a trailing "Attribute" is
			// then cut off. So "System.ObsoleteAttribute", when it is not among the pre-parsed
			// names, is written as "attribute System.Obsolete(". The text is left in the buffer,
			// and callers end the line.
			string s = ToCOBOLTypeName(new CodeTypeReference(cad.Name));
			if ( s.EndsWith("Attribute") )
			{
				int len = "Attribute".Length;
				int loc = s.Length - len;
				s = s.Remove(loc);
			}
			bool bFirstArg = true;
			NewLine();
			OutString(COBOL_PREFIX + "    attribute" + s + "(");
			foreach ( CodeAttributeArgument arg in cad.Arguments )
			{
				if (!bFirstArg)
				{
					OutString(", ");
				}
				else
				{
					bFirstArg = false;
				}
				StringBuilder sb = new StringBuilder();
				// Argument forms: strings go in double quotes as they stand, other primitives by
				// ToString, a field of a type as "type T::Field", and a typeof as "type of T". Any
				// other kind is only logged. A named argument becomes "name N = value".
				CodePrimitiveExpression cpe = arg.Value as CodePrimitiveExpression;
				if ( cpe == null )
				{
					CodeFieldReferenceExpression cfre = arg.Value as CodeFieldReferenceExpression;
					if ( cfre != null )
					{
						CodeTypeReferenceExpression ctre = cfre.TargetObject as CodeTypeReferenceExpression;
						if ( ctre != null )
						{
							string strOldName = ctre.Type.BaseType;
							string strName = ToCOBOLTypeName(new CodeTypeReference(strOldName), "type");

							sb.Append(strName);
							sb.Append("::");
							sb.Append(cfre.FieldName);
						}
					}
					else
					{
						CodeTypeOfExpression ctoe = arg.Value as CodeTypeOfExpression;
						if ( ctoe != null )
						{
							sb.Append(ToCOBOLTypeName(new CodeTypeReference(ctoe.Type.BaseType), "type of"));
						}
						else
						{
							this.Logger.LogDebug("MFCD: GenerateCustomAttributes not handling type {0}",arg.Value.GetType().ToString());
						}
					}
				}
				else
				{
					string psVal = cpe.Value as string;
					if ( psVal != null )
					{
						sb.Append("\"");
						sb.Append(psVal);
						sb.Append("\"");
					}
					else
					{
						sb.Append(cpe.Value.ToString());
					}
				}
				if ( sb.Length > 0 )
				{
					if ( arg.Name.Length > 0 )
					{
						OutString("name " + arg.Name + " = " + sb.ToString());
					}
					else
					{
						OutString(sb.ToString());
					}
				}
			}
			OutString(")");
		}

		private bool IsAttributeTypeWithoutAttributeSuffxix(CodeAttributeDeclaration cad)
		{
			// True only for these four names, compared exactly and with case.
			bool bAttributeTypeWithNoSuffix = false;

			if (cad.Name == "System.Serializable" || 
				cad.Name == "System.ComponentModel.ToolboxItem" ||
				cad.Name == "System.ComponentModel.Browsable" ||
				cad.Name == "System.ComponentModel.DesignerSerializationVisibility")
			{
				bAttributeTypeWithNoSuffix = true;
			}

			return bAttributeTypeWithNoSuffix;
		}

		private void GenerateAssemblyAttributes()
		{
			// Nothing is written without a compile unit, as when a single type is generated on its
			// own.
			if (_ccu == null)
				return;
			bool bHadCustomAttrs = false;
			// The "assembly-attributes." header is written just before the first attribute, each
			// attribute goes on its own line, and a lone "." line closes the block. GenerateType
			// calls this for every type it writes, nested ones included.
			foreach ( CodeAttributeDeclaration cad in _ccu.AssemblyCustomAttributes )
			{
				if ( !bHadCustomAttrs )
				{
					if (_blanklinesbetweensections)
						NewLine();
					OutString(COBOL_PREFIX + "assembly-attributes.");
				}
				bHadCustomAttrs = true;
				GenerateCustomAttribute(cad);
			}
			if ( bHadCustomAttrs )
			{
				NewLine();
				NewLine(COBOL_PREFIX + ".");
			}
		}

		private void GenerateCodeSnippetCompileUnit(CodeSnippetCompileUnit cscu)
		{
			CodeLinePragma clp = cscu.LinePragma;
			if(clp != null)
			{
				GenerateLinePragmaStart(clp);
			}

			// The snippet text goes straight to the writer. It bypasses the line buffer, the phase
			// check and line splitting.
			this.Output.Write(cscu.Value);
		}

		protected virtual void GenerateNamespace(CodeNamespace ns)
		{
			this.Logger.LogDebug("MFCD: GenerateNamespace() " + ns.Name);

			// Generate header
			if (!_headerGenerated)
			{
				_phase = PHASE.ENVIRONMENT_DIVISION;
				NewLine(SOURCEFORMAT_LINE);
				// do this before we generate the class and not the header...
				_headerGenerated = true;
			}
			_namespace = ns.Name;
			// Replace '-' in namespace with underscore
	        _namespace = _namespace.Replace("-", "_");
			
			// Collect all class names (top level, meaning not nested in another class) and generate references to nested classes
			if (_cobolClassesTypeDeclNames.Count == 0)
			{
				// this will have done already in GenerateCompileUnit if we are in a CU, but we might not be...
				PreParseClassnames(ns);
			}

			string ls_commentarea = NAMESPACE_LINE;
			NewLine();
			NewLine( ls_commentarea + " " + _namespace );
			GenerateComments(ns.Comments);
			// Namespace imports are not written; only the namespace comment line, the namespace
			// comments and the types are.
			foreach ( CodeTypeDeclaration ctd in ns.Types )
			{
				GenerateType(ctd);
			}
		}

		private void GenerateChildTypes(CodeTypeDeclaration ctd)
		{
			// Nested types are written after the enclosing type's body and before its end marker,
			// because GenerateType calls this just before GenerateTypeEnd.
			foreach(CodeTypeMember member in ctd.Members)
			{
				if(member is CodeTypeDeclaration)
				{
					// _internalClassname and _classType are overwritten by each nested GenerateType
					// and are restored afterwards for the enclosing type.
					string save_INTERNAL_TYPENAME = _internalClassname;
					ClassType save_classType = _classType;
					GenerateType((CodeTypeDeclaration)member);
					_internalClassname = save_INTERNAL_TYPENAME;
					_classType = save_classType;
				}
			}
		}

		/// <summary>
		/// Preparse the named types in the namespace so we have a list of all the CLR names and their COBOL Alias's
		/// </summary>
		/// <param name="ns"></param>
		private void PreParseClassnames(CodeNamespace ns)
		{
			foreach (CodeTypeDeclaration ctd in ns.Types)
			{
				// Types with none of the four kind flags set are not recorded.
				if (ctd.IsClass || ctd.IsEnum || ctd.IsStruct || ctd.IsInterface)
				{
					PreParseChildClassname(ctd, ns, null);
				}
			}
		}
		private void PreParseChildClassname(CodeTypeDeclaration ctd, CodeNamespace codeNamespace, string parentClassName)
		{
			// Fills two tables. For namespace "Shop" with type "Order" containing a nested "Line":
			// "Order" maps to "Shop.Order" in both tables. In the declaration table "Line" maps to
			// "Line"; in the reference table both "Line" and "Order.Line" map to
			// "Shop.Order+Line". The first type registered under a name keeps it.
			string escapedIdentifier = CreateEscapedIdentifier(ctd.Name);
			string typeName, typeReference;
			string nameSpaceName = "";
			bool haveInnerType = !string.IsNullOrEmpty(parentClassName);
			if (!string.IsNullOrEmpty(codeNamespace.Name))
			{
				nameSpaceName = codeNamespace.Name + ".";
			}

			if (!haveInnerType)
			{
				typeName = nameSpaceName + ctd.Name;
				typeReference = typeName;
			}
			else
			{
				typeName = ctd.Name;
				typeReference = nameSpaceName + parentClassName + "+" + ctd.Name;
			}
			// "Name" typeDecl - for when we declare the class name
			if (escapedIdentifier != null && typeName != null && !_cobolClassesTypeDeclNames.ContainsKey(escapedIdentifier))
			{
				_cobolClassesTypeDeclNames.Add(escapedIdentifier, typeName);
				// When escaping changed the name, the original name is added as well, so either
				// form resolves.
				if (escapedIdentifier != ctd.Name)
				{
					_cobolClassesTypeDeclNames.Add(ctd.Name, typeName);
				}
			}
			// "Name" typeRef - for when we reference the class name anywhere else (method calls, inherits, etc)
			if (escapedIdentifier != null && typeReference != null && !_cobolClassesTypeReferenceNames.ContainsKey(escapedIdentifier))
			{
				_cobolClassesTypeReferenceNames.Add(escapedIdentifier, typeReference);
				if (escapedIdentifier != ctd.Name)
				{
					_cobolClassesTypeReferenceNames.Add(ctd.Name, typeReference);
				}
				if (haveInnerType)
				{
					string parentName = parentClassName + "." + ctd.Name;
					_cobolClassesTypeReferenceNames.Add(parentName, typeReference);
				}
			}

			foreach (CodeTypeMember member in ctd.Members)
			{
				if (member is CodeTypeDeclaration)
				{
					CodeTypeDeclaration td = (CodeTypeDeclaration)member;
					// Recursion passes only the direct parent's name, which becomes the part
					// before '+' in the nested type's reference.
					PreParseChildClassname(td, codeNamespace, ctd.Name);
				}
			}
		}

		/// <summary>
		/// GenerateTypeStart reads the declaration table for the name on a class-id line.
		/// ToCOBOLTypeName reads the reference table for every other mention of a type.
		/// </summary>
		private Dictionary<string, string> _cobolClassesTypeDeclNames = new Dictionary<string, string>();
		private Dictionary<string, string> _cobolClassesTypeReferenceNames = new Dictionary<string, string>();

		/// <summary>
		/// The first pass runs field and method generation with output discarded, so side effects
		/// such as the XmlElement attributes GeneratePdiv adds to invalidly named parameters exist
		/// before the real pass. Then come the header and attributes. For classes, structs and
		/// enums the order is static fields, instance fields, static members, then instance
		/// members. Interfaces get instance fields and members only. Delegates get a linkage
		/// section and a procedure division.
		/// </summary>
		protected virtual void GenerateType(CodeTypeDeclaration ctd)
		{
			this.Logger.LogDebug("MFCD: GenerateType() " + ctd.Name);
			//NOTE: this is where we generate all of COBOL's class/interface definition stuff

			GenerateLinePragmaStart(ctd.LinePragma);
			if (!_headerGenerated)
			{
				_phase = PHASE.ENVIRONMENT_DIVISION;
				NewLine(SOURCEFORMAT_LINE);
				// do this before we generate the class and not the header...
				_headerGenerated = true;
			}
			CurrentType = ctd;
			_phase = PHASE.FIRST_PASS;
			CodeTypeDelegate del = ( ctd as CodeTypeDelegate );
			if ( del == null )
			{
				// generate all of the WS items so we know if any factory or object data is required to be generated
				GenerateFields(ctd);
				GenerateMethods(ctd);

				GenerateObjectHeader(ctd);
				GenerateAssemblyAttributes();
				_phase = PHASE.ENVIRONMENT_DIVISION;
				// GenerateTypeStart runs after the first pass and sets _classType,
				// _internalClassname and CurrentClass, which the following passes rely on.
				GenerateTypeStart(ctd);
				_phase = PHASE.STATIC;
				GenerateAssemblyAttributes();
				GenerateClassAttributes(ctd);
				if(!ctd.IsInterface)
				{
					_phase = PHASE.OBJECT;
					GenerateObjectHeader(ctd);
					if(_classType != ClassType.COBOL_ENUM)
					{
						// if it's an enum, there are no static fields
						_phase = PHASE.STATIC;
						// Both field passes share one working-storage header, because the flag the
						// first pass sets is cleared only after the type.
						GenerateFields(ctd);
					}
					_phase = PHASE.OBJECT;
					GenerateFields(ctd);
					_phase = PHASE.STATIC;
					// GenerateFactory writes the static members in the STATIC phase; the following
					// OBJECT call to GenerateMethods writes the instance members.
					GenerateFactory(ctd);
					_phase = PHASE.OBJECT;
					GenerateMethods(ctd);
					GenerateObjectTrailer(ctd);
				}
				else
				{
					_phase = PHASE.OBJECT;
					GenerateObjectHeader(ctd);
					GenerateFields(ctd);
					GenerateMethods(ctd);
					GenerateObjectTrailer(ctd);
				}
			}
			else
			{
				// For a delegate, this first linkage call runs in FIRST_PASS and writes nothing.
				// The second call, in STATIC, declares only copy-file, array or data-marked
				// parameters and returns; the rest are written inline in the procedure division.
				GenerateLinkage ( del.Parameters, del.ReturnType );
				_phase = PHASE.ENVIRONMENT_DIVISION;
				GenerateTypeStart(ctd);
				GenerateClassAttributes(ctd);
				_phase = PHASE.STATIC;
				NewLine();
				GenerateAssemblyAttributes();
				GenerateLinkage ( del.Parameters, del.ReturnType );
				NewLine();
				GeneratePdiv(del.Parameters, del.ReturnType, null, ctd.UserData );

				NewLine();
			}
			_generatedWorkingStorageSectionForType = false;
			GenerateChildTypes(ctd);
			GenerateTypeEnd(ctd);
			GenerateLinePragmaEnd(ctd.LinePragma);
			this.Logger.LogDebug("MFCD: Completed GenerateType() " + ctd.Name);
		}
		
		protected virtual void GenerateComments(CodeCommentStatementCollection ccsc)
		{
			foreach(CodeCommentStatement comment in ccsc)
			{
				GenerateComment(comment.Comment);
			}
		}
		
		protected virtual void GenerateObjectHeader(CodeTypeDeclaration ctd)
		{
		}

		protected virtual void GenerateObjectTrailer(CodeTypeDeclaration ctd)
		{
		}

		protected virtual void GenerateMethods(CodeTypeDeclaration ctd)
		{
			// Members are matched by their exact runtime type, so subclasses not named here, such
			// as CodeTypeConstructor, are not written. An entry point passes in STATIC even when
			// its attributes fail CorrectPhase, but it is written only in STATIC or FIRST_PASS.
			foreach(CodeTypeMember member in ctd.Members)
			{
				Type memberType = member.GetType();
				if(CorrectPhase(member.Attributes) || ((_phase == PHASE.STATIC) && (memberType == typeof(CodeEntryPointMethod))))
				{
					if(memberType == typeof(CodeEntryPointMethod))
					{
						if((_phase == PHASE.STATIC) || (_phase == PHASE.FIRST_PASS))
						{
							GenerateEntryPointMethod((CodeEntryPointMethod)member);
						}
					}
					if(memberType == typeof(CodeConstructor))
					{
						GenerateConstructor((CodeConstructor)member);
					}
					if(memberType == typeof(CodeMemberMethod))
					{
						GenerateMethod((CodeMemberMethod)member);
					}
					if(memberType == typeof(CodeMemberProperty))
					{
						GenerateProperty((CodeMemberProperty)member);
					}
					if(memberType == typeof(CodeMemberEvent))
					{
						GenerateEvent((CodeMemberEvent)member);
					}
					// Snippet members are not generated during the first pass
					if (memberType == typeof(CodeSnippetTypeMember) && (_phase != PHASE.FIRST_PASS))
					{
						GenerateSnippetMember((CodeSnippetTypeMember)member);
					}
				}
			}
		}

		protected virtual void GenerateFields(CodeTypeDeclaration ctd)
		{
			// Make sure do not skip creating WS section if the first member is not a field
			if (_phase != PHASE.FIRST_PASS && !_generatedWorkingStorageSectionForType)
			{
				NewLine(COBOL_PREFIX + "working-storage section.");
                _generatedWorkingStorageSectionForType = true;
			}

			foreach(CodeTypeMember member in ctd.Members)
			{
				if (CorrectPhase(member.Attributes))
				{
					CodeMemberField memberField = member as CodeMemberField;
					if (memberField != null ||
						member is CodeMemberEvent)
					{
						// Each matching field or event is preceded by its comments. Only fields,
						// not events, are recorded in CurrentClass so that later references can be
						// prefixed.
						GenerateComments(member.Comments);
						
						GenerateField(member); // passing to object to account for events
						
						// memberField may be null if it's an event, so we need
						// to check here.
						if (CurrentClass != null && memberField != null)
						{
							CurrentClass.AddWSItem(memberField); 
						}
					}
				}
			}
		}

		protected virtual void GenerateFactory(CodeTypeDeclaration ctd)
		{
			if(this._classType == ClassType.COBOL_ENUM)
			{
				return; // no factory methods in enums!
			}
			GenerateMethods(ctd);
		}

		protected virtual void GenerateClassAttributes(CodeTypeMember ctm)
		{
			GenerateAttributeDeclarationsStart(ctm.CustomAttributes);
			GenerateAttributeDeclarationsEnd(ctm.CustomAttributes);
		}

		[PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
        public string CreateEscapedIdentifier(String value)
		{
			if(value == null)
			{
				throw new ArgumentNullException(VALUE_KEYWORD);
			}
			if(this._generatingProperty && (value == VALUE_KEYWORD) )
			{
				return COBOLGenerator.COBOL_PROPERTY_VALUE;
			}
			string prefix = null;
			if(_provider.GetIdentifierEscapeCode(value) )
			{
				prefix = "#";
			}
			if(prefix == null)
			{
			    if (value.Length == 0)
			    {
			        return value;
			    }

			    if (value.Length > 2)
			    {
			        if (value.Substring(value.Length - 2, 2) == "[]")
			        {
			            // Array class - needs to be an invalid character in COBOL, but must be
			            // easily translatable. We just replace "[]" with "-array".
			            value = value.Substring(0, value.Length - 2) + "-array";
			        }
			    }

                Char[] chars = value.ToCharArray();
				StringBuilder sb = new StringBuilder(chars.Length);
				foreach(Char c in chars)
				{
					if(Char.IsLetterOrDigit(c) || ( c == '_') )
					{
						sb.Append(c);
					}
					else if( (c == '.') || (c == '-') || (c == '+') )
					{
						sb.Append('-');
					}
					else
					{
						sb.Append('X');
					}
				}
				value = sb.ToString();
                return value;
			}
			else
			{
				return prefix + value;
			}
		}

		[PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
        public string CreateValidIdentifier(string value)
		{
			return CreateEscapedIdentifier(value);
		}
		
		protected virtual void GenerateArgumentReferenceExpression(CodeArgumentReferenceExpression exp)
		{
			 OutString(CreateEscapedIdentifier(exp.ParameterName));
		}
		
		protected virtual void GenerateArrayCreateExpression(CodeArrayCreateExpression exp)
		{
			// The initializers are written separated by spaces, with no surrounding text; callers
			// add the brackets.
			GenerateExpressionCollection(exp.Initializers);
		}

		private void GenerateArrayExpression(CodeArrayCreateExpression exp)
		{
			// An inline array is written as "table of", then the element type as OutputType gives
			// it, then the initializers in parentheses.
			OutString("table of ");
			OutputType(exp.CreateType);
			OutString("(");
			GenerateArrayCreateExpression(exp);
			OutString(")");
		}

		protected virtual void GenerateArrayIndexerExpression(CodeArrayIndexerExpression exp)
		{
			bool bMore = false;
			int index;
			this.GenerateExpression(exp.TargetObject);
			// Property and method targets are indexed through "::Get(", and anything else with
			// plain parentheses.
			if(exp.TargetObject is CodePropertyReferenceExpression ||
			   exp.TargetObject is CodeMethodReferenceExpression)
			{
				OutString("::Get(");
			}
			else
			{
				OutString("(");
			}
			foreach(CodeExpression expInd in exp.Indices)
			{
				index = 0;
				if(bMore)
				{
					OutString(", ");
				}
				bMore = true;
				// we want the user to enter based upon C# standards, so offset by 1 unless it's a non constant
				CodePrimitiveExpression cpe = expInd as CodePrimitiveExpression;
				if(cpe != null && !exp.UserData.Contains(COBOL_DO_NOT_ADJUST_INDICES) && cpe.Value is int)
				{
					index = (int)cpe.Value + 1;
				}
				if(index > 0)
				{
					OutString(index.ToString(CultureInfo.InvariantCulture));
				}
				else
				{
					if(!exp.UserData.Contains(COBOL_DO_NOT_ADJUST_INDICES))
					{
						GenerateExpression(new CodeBinaryOperatorExpression(expInd, CodeBinaryOperatorType.Add, new CodePrimitiveExpression(1)));
					}
					else
					{
						GenerateExpression(expInd);
					}
				}
			}
			OutString(")");
		}

		protected virtual void GenerateAssignStatement(CodeAssignStatement assign)
		{
			if(assign.Left != null)
			{
				// Assignments to data-marked targets are written only for a primitive value
				// assigned to a variable, as "move value to name"; any other combination produces
				// no output.
				if(assign.Left.UserData.Contains(g_data))
				{
					// fix for recursive datestructures
					if((assign.Right is CodePrimitiveExpression) && (assign.Left is CodeVariableReferenceExpression))
					{
						OutString(Indent + "move " );
						GeneratePrimitiveExpression((CodePrimitiveExpression) assign.Right);
						OutString(" to ");
						NewLine(((CodeVariableReferenceExpression)assign.Left).VariableName);
						return;
					}
				}
				else
				{
					// A property reference without a target skips the set, and only the line end
					// below is written.
					if(PreviewGeneratePropertyReferenceExpression(assign.Left))
					{
						CodeArrayCreateExpression cace = assign.Right as CodeArrayCreateExpression;
						if(cace != null)
						{
							// An array creation on the right becomes a "set content of" or "set
							// size of" statement instead of a plain set.
							GenerateArrayAssignment(assign.Left, cace);
						}
						else
						{
							OutString(Indent + "set ");
							GenerateExpression(assign.Left);
							OutString(" to ");
							if(assign.Right != null)
							{
								GenerateExpression(assign.Right);
							}
							else
							{
								// A null right side is written as the literal Null.
								OutString("Null");
							}
						}
					}
					NewLine();
				}
			}
		}

		protected virtual void GenerateAttachEventStatement(CodeAttachEventStatement attach)
		{
			// .net - Target.EventName += Listener;
			// cobol - invoke Target::add_EventName(Listener)
			CodeEventReferenceExpression evRef = attach.Event;
			CodeExpression target = evRef.TargetObject;
			CodeExpression listener = attach.Listener;
			// Only a delegate creation or a variable can be attached, and only to this, a
			// variable, a cast, a field or a property. Other combinations write nothing.
			// this.Click += new EventHandler(this.OnClick) becomes "invoke self::add_Click(new
			// System.EventHandler(self::OnClick))".
			if( ((listener is CodeDelegateCreateExpression) || (listener is CodeVariableReferenceExpression)) &&
				((target is CodeThisReferenceExpression) || (target is CodeVariableReferenceExpression) || 
				(target is CodeCastExpression) || (target is CodeFieldReferenceExpression) || (target is CodePropertyReferenceExpression)) )				
			{
				string methodName = "add_" + evRef.EventName;

				// put together a method invoke:
				CodeMethodInvokeExpression add = new CodeMethodInvokeExpression();
				add.Method = new CodeMethodReferenceExpression(target, methodName);
				add.Parameters.Add(listener);
				
				GenerateStatement(new CodeExpressionStatement(add));
			}
		}
		
		protected virtual void GenerateAttributeDeclarationsStart(CodeAttributeDeclarationCollection adc)
		{
			// Each attribute starts on a new line. After the last one, a "." line and a blank line
			// close the block; with no attributes nothing is written. The first attribute's line
			// break also ends any header text still in the buffer.
			bool bHadCustomAttrs = false;
			foreach ( CodeAttributeDeclaration cad in adc )
			{
				bHadCustomAttrs = true;
				GenerateCustomAttribute(cad);
			}
			if ( bHadCustomAttrs )
			{
				NewLine();
				NewLine(COBOL_PREFIX + ".");
				NewLine();
			}
		}

		protected virtual void GenerateAttributeDeclarationsEnd(CodeAttributeDeclarationCollection adc)
		{
		}

		protected virtual void GenerateBaseReferenceExpression(CodeBaseReferenceExpression exp)
		{
			OutString("super");
		}

		protected virtual void GenerateCastExpression(CodeCastExpression exp)
		{
			GenerateExpression(exp.Expression);
			OutString(" as ");
			// Passing true makes array target types come out as "type T[]".
			OutputType(exp.TargetType,true);
		}

		protected virtual void GenerateComment(CodeComment comment)
		{
			WriteComment(comment);
		}
		
		public void WriteComment(string comment)
		{
			NewLine(LH_COMMENT + comment);
		}
		
		public void WriteComment(CodeComment comment)
		{
			// A doc comment is split at CRLF only, empty pieces are dropped, and each remaining
			// piece gets its own *>> line. An ordinary comment is written on one line as it
			// stands.
			if (comment.DocComment)
			{
				string[] splitComment = comment.Text.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
				for (int idx = 0; idx < splitComment.Length; idx++)
				{
					NewLine(LH_DOC_COMMENT + splitComment[idx]);
				}
			}
			else
			{
				NewLine(LH_COMMENT + comment.Text);
			}
		}

		protected virtual void GenerateSnippetStatement(CodeSnippetStatement snippet)
		{
			// Snippets flagged with DO_NOT_GENERATE are skipped.
			if (!snippet.UserData.Contains(DO_NOT_GENERATE))
			{
				WriteSnippetHelper(snippet.Value);
			}
		}

        protected virtual void GenerateConditionStatement(CodeConditionStatement condition)
		{
				// Writes "if cond then", the true branch one level deeper, "else" only when a
				// false branch has statements, and "end-if".
				OutString(Indent + "if ");
				this.GenerateExpression(condition.Condition);
				NewLine(" then ");
				this.UpIndent();
				this.GenerateStatements(condition.TrueStatements);
				this.DownIndent();
				if( (condition.FalseStatements == null) || (condition.FalseStatements.Count == 0) )
				{
					this.NewLine(Indent + "end-if");
					return;
				}
				this.NewLine(Indent + "else");
				this.UpIndent();
				this.GenerateStatements(condition.FalseStatements);
				this.DownIndent();
				this.NewLine(Indent + "end-if");
		}
		
		protected virtual void GenerateCommentStatement(CodeCommentStatement comment)
		{
			GenerateComment(comment.Comment);
		}

		protected virtual void GenerateBinaryOperatorExpression(CodeBinaryOperatorExpression binexp)
		{
			CodeExpression left = binexp.Left;
			CodeBinaryOperatorType op = binexp.Operator;
			CodeExpression right = binexp.Right;
			CodePrimitiveExpression cpe = right as CodePrimitiveExpression;
			// Comparisons with boolean literals are shortened. x == true and x != false become
			// "x"; x != true becomes "not x"; a false literal with any other operator also becomes
			// "not x".
			if(cpe != null)
			{
				if(cpe.Value != null)
				{
					if( (cpe.Value.Equals(true) && (op == CodeBinaryOperatorType.IdentityEquality)) ||
						(cpe.Value.Equals(false) && (op == CodeBinaryOperatorType.IdentityInequality)) )
					{
						this.GenerateExpression(left);
						return;
					}
					if( (cpe.Value.Equals(false)) || 
						((op == CodeBinaryOperatorType.IdentityInequality) && cpe.Value.Equals(true)) )
					{
						OutString("not ");
						this.GenerateExpression(left);
						return;
					}
				}
			}
			// Operators missing from the switch keep a single space between the operands. No
			// parentheses are added around nested operands.
			string op_repr = " ";
			switch (op)
			{
				case CodeBinaryOperatorType.Add:
					op_repr = " + ";
					break;
				case CodeBinaryOperatorType.Subtract:
					op_repr = " - ";
					break;
				case CodeBinaryOperatorType.Divide:
					op_repr = " / ";
					break;
				case CodeBinaryOperatorType.Multiply:
					op_repr = " * ";
					break;
				case CodeBinaryOperatorType.GreaterThan:
					op_repr = " > ";
					break;
				case CodeBinaryOperatorType.GreaterThanOrEqual:
					op_repr = " >= ";
					break;
				case CodeBinaryOperatorType.IdentityEquality:
					op_repr = " = ";
					break;
				case CodeBinaryOperatorType.IdentityInequality:
					op_repr = " <> ";
					break;
				case CodeBinaryOperatorType.LessThan:
					op_repr = " < ";
					break;
				case CodeBinaryOperatorType.LessThanOrEqual:
					op_repr = " <= ";
					break;
				case CodeBinaryOperatorType.ValueEquality:
					op_repr = " = ";
					break;
				case CodeBinaryOperatorType.BooleanOr:
					op_repr = " or ";
					break;
				case CodeBinaryOperatorType.BooleanAnd:
					op_repr = " and ";
					break;
				case CodeBinaryOperatorType.BitwiseAnd:
					op_repr = " b-and ";
					break;
				case CodeBinaryOperatorType.BitwiseOr:
					op_repr = " b-or ";
					break;
			}
			// Modulus becomes "Function Mod(a b)", with the two operands separated by a space.
			if(op == CodeBinaryOperatorType.Modulus)
			{
				OutString("Function Mod(");
				this.GenerateExpression(left);
				this.OutSpace();
				this.GenerateExpression(right);
				OutString(")");
			}
			else
			{
				this.GenerateExpression(left);
				OutString(op_repr);
				this.GenerateExpression(right);
			}
		}

		protected virtual void GenerateConstructor(CodeMemberMethod constructormethod)
		{
			GenerateMethod(constructormethod);
		}

		protected virtual void GenerateDelegateCreateExpression(CodeDelegateCreateExpression exp)
		{
			CodeTypeReference type = exp.DelegateType;

			// the target may be a variable, self or a type
			string classname;
			// The target part is the variable name as it stands, "self" for this, "type T" for a
			// type, and empty otherwise. The result has the form "new T(target::Method)".
			CodeExpression target = exp.TargetObject;
			CodeVariableReferenceExpression varExpr = target as CodeVariableReferenceExpression;
			if (varExpr != null)
			{
				classname = varExpr.VariableName;
			}
			else
			{
				if (target is CodeThisReferenceExpression)
				{
					classname = "self";
				}
				else
				{
					CodeTypeReferenceExpression typeExpr = target as CodeTypeReferenceExpression;
					if (typeExpr != null)
					{
						classname = ToCOBOLTypeName(typeExpr.Type, "type");
					}
					else
					{
						classname = String.Empty;
					}
				}
			}
			OutString(ToCOBOLTypeName(type, "new"));
			OutString("(" + classname + "::" + exp.MethodName + ")");
		}

		protected virtual void GenerateDelegateInvokeExpression(CodeDelegateInvokeExpression exp)
		{
			// Parentheses are written only when there are arguments; e.g. "handler::Invoke(a b)".
			this.GenerateExpression(exp.TargetObject);
			OutString("::Invoke");
			if(exp.Parameters.Count > 0)
			{
				OutString("(");
				GenerateExpressionCollection(exp.Parameters);
				OutString(")");
			}
		}

		protected virtual void GenerateDirectionExpression(CodeDirectionExpression cde)
		{
			if(cde.Expression != null)
			{
				GenerateExpression(cde.Expression);
			}
		}

		protected virtual void GenerateEntryPointMethod(CodeMemberMethod method)
		{
			GenerateMethod(method);
		}

		protected virtual void GenerateEvent(CodeMemberEvent mevent)
		{
			GenerateLinePragmaStart(mevent.LinePragma);
			ToCOBOLTypeName(new CodeTypeReference(mevent.Type.BaseType), "type");
			GenerateLinePragmaEnd(mevent.LinePragma);
		}
		
		protected virtual void GenerateEventReferenceExpression(CodeEventReferenceExpression exp)
		{
			string escapedID = CreateEscapedIdentifier(exp.EventName);
			// The event name is prefixed only when the working-storage tracker says the current
			// class needs it.
			OutString(WorkingStorageTracker.PrefixWSItemIfNecessary( escapedID, CurrentClass ));
		}

		protected virtual void GenerateExpressionStatement(CodeExpressionStatement statement)
		{
			CodeExpression exp = statement.Expression;
			// Only invocations, delegate invocations, delegate creations and snippets produce
			// text. For any other expression, GenerateStatement still ends the line.
			if(exp is CodeMethodInvokeExpression)
			{
				OutString(Indent + "invoke ");
				GenerateMethodInvokeExpression((CodeMethodInvokeExpression)exp);
			}
			else if(exp is CodeDelegateInvokeExpression)
			{
				OutString(Indent + "invoke ");
				GenerateDelegateInvokeExpression((CodeDelegateInvokeExpression)exp);
			}
			else if(exp is CodeDelegateCreateExpression)
			{
				OutString(Indent);
				GenerateDelegateCreateExpression((CodeDelegateCreateExpression)exp);
			}
			else if(exp is CodeSnippetExpression)
			{
				OutString(Indent);
				GenerateSnippetExpression((CodeSnippetExpression)exp);
			}
		}

		protected virtual void GenerateStatement(CodeStatement statement)
		{
			GenerateLinePragmaStart(statement.LinePragma);
			if(statement is CodeCommentStatement)
			{
				GenerateCommentStatement((CodeCommentStatement)statement);
			}
			else if(statement is CodeMethodReturnStatement)
			{
				GenerateMethodReturnStatement((CodeMethodReturnStatement)statement);
			}
			else if(statement is CodeConditionStatement)
			{
				GenerateConditionStatement((CodeConditionStatement)statement);
			}
			else if(statement is CodeTryCatchFinallyStatement)
			{
				GenerateTryCatchFinallyStatement((CodeTryCatchFinallyStatement)statement);
			}
			else if(statement is CodeAssignStatement)
			{
				GenerateAssignStatement((CodeAssignStatement)statement);
			}
			else if(statement is CodeExpressionStatement)
			{
				GenerateExpressionStatement((CodeExpressionStatement)statement);
				NewLine();
			}
			else if(statement is CodeIterationStatement)
			{
				GenerateIterationStatement((CodeIterationStatement)statement);
			}
			else if(statement is CodeThrowExceptionStatement)
			{
				GenerateThrowExceptionStatement((CodeThrowExceptionStatement)statement);
			}
			else if(statement is CodeSnippetStatement)
			{
				GenerateSnippetStatement((CodeSnippetStatement)statement);
			}
			else if(statement is CodeVariableDeclarationStatement)
			{
				CodeVariableDeclarationStatement cvd = (CodeVariableDeclarationStatement)statement;
				// Only the initial value is handled here. The declaration itself is written into
				// local-storage before the procedure division by GenerateMethodWorkingStorage, so
				// a declaration without an initializer writes nothing at this point.
				if(cvd.InitExpression != null)
				{
					if(cvd.UserData.Contains(g_data))
					{
						RecurseVariableDeclarationAssignments(cvd);
					}
					else
					{
						CodeArrayCreateExpression cace = cvd.InitExpression as CodeArrayCreateExpression;
						if(cace != null)
						{
							// An array with initializers fills the variable's content. An empty
							// one sets its size from the size expression or, failing that, from
							// the literal size.
							if(cace.Initializers.Count > 0)
							{
								OutString(Indent + "set content of " + cvd.Name + " to ");
								GenerateArrayCreateExpression(cace);
								NewLine();
							}
							else
							{
								OutString(Indent + "set size of " + cvd.Name + " to ");
								if(cace.SizeExpression != null)
								{
									GenerateExpression(cace.SizeExpression);
								}
								else
								{
									OutString(cace.Size.ToString(CultureInfo.InvariantCulture));
								}
								NewLine();
							}
						}
						else
						{
							CodeVariableReferenceExpression var2 = new CodeVariableReferenceExpression(cvd.Name);
							CodeAssignStatement cas = new CodeAssignStatement(var2, cvd.InitExpression);
							GenerateAssignStatement(cas);
						}
					}
				}
			}
			else if(statement is CodeAttachEventStatement)
			{
				GenerateAttachEventStatement((CodeAttachEventStatement)statement);
			}
			else if(statement is CodeRemoveEventStatement)
			{
				GenerateRemoveEventStatement((CodeRemoveEventStatement)statement);
			}
			else if(statement is CodeGotoStatement)
			{
				GenerateGotoStatement((CodeGotoStatement)statement);
			}
			else if(statement is CodeLabeledStatement)
			{
				GenerateLabeledStatement((CodeLabeledStatement)statement);
			}
			else if(statement is CodeArrayInitializerStatement)
			{
				GenerateArrayInitializerStatement((CodeArrayInitializerStatement)statement);
			}
			GenerateLinePragmaEnd(statement.LinePragma);
		}

		protected virtual void GenerateCOBOLDataDeclaration(CodeObject decl)
		{
			DataItemHelper dih = new DataItemHelper();
			GroupItemWalker giw = new GroupItemWalker(GroupItemWalker);
			// DataItemHelper walks the declaration starting at level 1 and calls GroupItemWalker
			// for each item. The method tracker is passed on and is null outside methods and
			// properties.
			dih.InternalWalkChildren(1, decl, giw, MSTracker);
		}

		protected virtual void GenerateField(CodeTypeMember field)
		{
			if ((field is CodeMemberField) ||
				(field is CodeMemberEvent))
			{
				if (!field.UserData.Contains(DO_NOT_GENERATE))
				{
					GenerateLinePragmaStart(field.LinePragma);
					GenerateCOBOLDataDeclaration(field);
					GenerateLinePragmaEnd(field.LinePragma);
				}
			}
		}

		/// <summary>
		/// Generation of WS Block for a class either default generation info or for a method on another class.
		/// </summary>
        public bool GroupItemWalker(int level, string name, MemberAttributes ma, CodeTypeReference ctr, CodeExpression initExp, bool bEvent, CodeAttributeDeclarationCollection customattrcol, MethodStorageTracker msTracker )
		{
			StringBuilder sb = new StringBuilder(COBOL_PREFIX);
			bool bPropertyCreated= false;

			if (ctr != null)
			{
				// Copy-file members produce nothing, and a copy-file reference produces only a
				// copy statement.
				if(ctr.BaseType == g_copyfile_member )
                    return true; // a dependency within an existing copy file we already know about, not something in the 'normal' structure, so ignore
				if (ctr.BaseType == g_copyfile)
				{
					sb.Append("copy \"");
					sb.Append(name);
					sb.Append("\".");
					NewLine(sb.ToString());
					return true;
				}
			}
			if (_classType == ClassType.COBOL_ENUM)
			{
				if (_phase != PHASE.FIRST_PASS)
				{
					// An enum writes its 01 item, typed from the first value's type, once outside
					// the first pass; every value is then a 78 level item without a type.
					if (_firstenumfield == true)
					{
						OutString(COBOL_PREFIX + "01");
						OutSpace();
						OutputType(ctr);
						OutDot();
						NewLine();
						_firstenumfield = false;
					}
				}
				sb.Append("78 ");
			}
			else
			{
				// Adds one space per two levels above 1: level 1 gives "01 ", level 3 " 03 ", and
				// level 5 "  05 ".
				for (int indent = level; indent > 1; indent -= 2)
				{
					sb.Append(" ");
				}
				sb.Append("0" + level.ToString(CultureInfo.InvariantCulture) + " ");
			}

			string escapedName = this.CreateEscapedIdentifier(name);
			sb.Append(escapedName);
			OutString(sb.ToString());
			if (ctr != null)
			{
				if (_classType != ClassType.COBOL_ENUM)
				{
					OutSpace();
					OutputType(ctr);
				}
				if (initExp != null)
				{
					CodePrimitiveExpression cpe = initExp as CodePrimitiveExpression;
					if (cpe != null)
					{
						OutString(" value ");
						GeneratePrimitiveExpression(cpe);
					}
					else
					{
						OutString(" value ");
						GenerateExpression(initExp);
					}
				}
				if (bEvent)
				{
					OutString(" event public");
				}
			}
			// Only level 1 items get an access keyword and the static keyword.
			if (level == 1)
			{
				this.GenerateItemAccessMask(ma & MemberAttributes.AccessMask, bPropertyCreated);
                // In STATIC, class data is written as static. Inside a method, only names the
                // tracker does not already hold as local-storage items are marked static.
                if (_phase == PHASE.STATIC && msTracker == null)
				{
					OutString(" static");
				} 
				else if (_phase == PHASE.STATIC && msTracker != null)
				{
                    if (!msTracker.LocalStorageItemExists(name))
                    {
                        OutString(" static");
                    }
				}
 			}
			if (customattrcol != null)
			{
				GenerateCustomAttributeCollection(customattrcol);
			}
			OutDot();
			NewLine();
			return true;
		}

	    private void GenerateCustomAttributeCollection(CodeAttributeDeclarationCollection customattrcol)
        {
            foreach ( CodeAttributeDeclaration cad in customattrcol )
            {
                GenerateCustomAttribute(cad);
            }
        }

	    private void GenerateItemAccessMask(MemberAttributes memberattributes, bool bPropertyCreated)
	    {
            // Private and any unlisted value write nothing. Public is left out when a property was
            // created for the item.
            switch ((memberattributes) ) 
            {
                case MemberAttributes.Family:
                    OutString(" protected");
                    break;
                case MemberAttributes.Assembly:
                    OutString(" internal");
                    break;
                case MemberAttributes.FamilyOrAssembly:
                    OutString(" protected internal");
                    break;
                case MemberAttributes.Public:
                    if (!bPropertyCreated)
                    {
                        OutString(" public");
                    }
                    break;
            }
	    }

		protected virtual void GenerateCodeVariableDeclarationStatement( CodeVariableDeclarationStatement cvds )
		{
			// Same handling of an initial value as the declaration branch of GenerateStatement,
			// without the array cases.
			if(cvds.InitExpression != null)
			{
				if(cvds.UserData.Contains(g_data))
				{
					RecurseVariableDeclarationAssignments(cvds);
				}
				else
				{
					CodeVariableReferenceExpression var2 = new CodeVariableReferenceExpression(cvds.Name);
					CodeAssignStatement cas = new CodeAssignStatement(var2, cvds.InitExpression);
					GenerateAssignStatement(cas);
				}
			}
		}

		protected virtual void GenerateArrayAssignment(CodeExpression exp, CodeArrayCreateExpression cace)
		{
			// The size form leaves its line open; GenerateAssignStatement's closing NewLine ends
			// it.
			if(cace.Initializers.Count > 0)
			{
				OutString(Indent + "set content of ");
				GenerateExpression(exp);
				OutString(" to ");
				GenerateArrayCreateExpression(cace);
				NewLine();
			}
			else
			{
				OutString(Indent + "set size of ");
				GenerateExpression(exp);
				OutString(" to ");
				if(cace.SizeExpression != null)
				{
					GenerateExpression(cace.SizeExpression);
				}
				else
				{
					OutString(cace.Size.ToString(CultureInfo.InvariantCulture));
				}
			}
		}

		protected virtual void GenerateFieldReferenceExpression(CodeFieldReferenceExpression exp)
		{
			// For a field of another object the name is written unescaped after "target::". When
			// the target is a type reference to the class being written, only the bare name is
			// written.
			if( (exp.TargetObject != null) && !(exp.TargetObject is CodeThisReferenceExpression))
			{
				StringBuilder sb = new StringBuilder();
				bool bIsThisClass = IsThisClass(exp.TargetObject);
				if(!bIsThisClass)
				{
					GenerateExpression(exp.TargetObject);
					sb.Append("::");
				}
				sb.Append(exp.FieldName);
				OutString(sb.ToString());
			}
			else
			{
				string escapedID = CreateEscapedIdentifier(exp.FieldName);
				string temp = escapedID;
                escapedID = WorkingStorageTracker.PrefixWSItemIfNecessary(escapedID, CurrentClass);
                // When prefixing left the name unchanged and a local-storage item with the same
                // name exists, the field is written as "self::name", so it is not confused with
                // the local.
                if (temp == escapedID)
                {
                    if (MSTracker != null && MSTracker.LocalStorageItemExists(escapedID))
                    {
                        escapedID = "self::" + escapedID;
                    }
                }
					
				OutString(escapedID);
			}
		}

		private bool IsThisClass(CodeExpression codeExpression)
		{
			CodeTypeReferenceExpression ctre = codeExpression as CodeTypeReferenceExpression;
			if(ctre != null)
			{
				string classname = ctre.Type.BaseType;
				// Compares against both the escaped internal name and the external name taken from
				// the pre-parse.
				if((classname == _internalClassname) || (classname == _externalClassname))
				{
					return true;
				}
			}
			return false;
		}

		protected virtual void GenerateGotoStatement(CodeGotoStatement statement)
		{
			// The label is passed through CreateValidIdentifier, so it matches the paragraph name
			// GenerateLabeledStatement writes.
			NewLine(Indent + "go to " + CreateValidIdentifier(statement.Label));
		}

		protected virtual void GenerateIndexerExpression(CodeIndexerExpression exp)
		{
			GenerateExpression(exp.TargetObject);
			OutString("::Item(");
			// Indexer arguments are separated by spaces, as in "target::Item(a b)".
			GenerateExpressionCollection(exp.Indices);
			OutString(")");
		}
		
		protected virtual void GenerateIterationStatement(CodeIterationStatement statement)
		{
			CodeExpression homeValue = null, changeValue = null;
			string iterator = null;
			CodeExpression test = statement.TestExpression;
			CodeStatement inc = statement.IncrementStatement;

			// The loop variable and start value come from a declaration, or from an assignment to
			// a field or variable.
			CodeVariableDeclarationStatement cvds = statement.InitStatement as CodeVariableDeclarationStatement;
			if(cvds != null)
			{
				iterator = cvds.Name;
				homeValue = cvds.InitExpression;
			}
			CodeAssignStatement cas = statement.InitStatement as CodeAssignStatement;
			if(cas != null)
			{
				CodeExpression exp = cas.Left;
				CodeFieldReferenceExpression cfre = exp as CodeFieldReferenceExpression;
				if(cfre != null)
				{
					iterator = cfre.FieldName;
				}
				else
				{
					CodeVariableReferenceExpression cvre = exp as CodeVariableReferenceExpression;
					if(cvre != null)
					{
						iterator = cvre.VariableName;
					}
				}
				homeValue = cas.Right;
			}
			string jump = null;
			// The step must be an assignment whose right side is an addition or a subtraction;
			// only the operator and its right operand are used.
			CodeAssignStatement cas2 = inc as CodeAssignStatement;
			if(cas2 != null)
			{
				CodeBinaryOperatorExpression cboe = cas2.Right as CodeBinaryOperatorExpression;
				if(cboe != null)
				{
					if(cboe.Operator == CodeBinaryOperatorType.Subtract)
					{
						jump = " -";
					}
					else if(cboe.Operator == CodeBinaryOperatorType.Add)
					{
						jump = string.Empty;
					}
					changeValue = cboe.Right;
				}
			}
			// A loop in this form, such as for (int i = 0; i < n; i = i + 1), becomes "perform
			// varying i from 0 by 1 until not (i < n)". A subtraction gives "by -1".
			if( (iterator != null) && (homeValue != null) && (jump != null) )
			{
				OutString(Indent + "perform varying " + iterator + " from ");
				GenerateExpression(homeValue);
				OutString(" by " + jump);
				GenerateExpression(changeValue);
				OutString(" until not (");
				this.GenerateExpression(statement.TestExpression);
				OutString(")");
				NewLine();
				this.GenerateStatements(statement.Statements);
				this.NewLine(Indent + "end-perform");
			}
			else
			{
				// Any other loop becomes "perform until not (test)", with the increment written at
				// the end of the body. An init statement that is neither a declaration nor an
				// assignment is not written.
				if(homeValue != null)
				{
					this.GenerateStatement(statement.InitStatement);
				}
				OutString(Indent + "perform until not (");
				GenerateExpression(test);
				OutString(")");
				NewLine();
				this.UpIndent();
				this.GenerateStatements(statement.Statements);
				if(inc != null)
				{
					GenerateStatement(inc);
				}
				this.DownIndent();
				this.NewLine(Indent + "end-perform");
			}
		}

		protected virtual void GenerateLabeledStatement(CodeLabeledStatement cls)
		{
			// The lone "." ends the current sentence before the label starts a new paragraph.
			NewLine(COBOL_PREFIX + ".");
			NewLine(COBOL_PREFIX + CreateValidIdentifier(cls.Label) + ".");
			if(cls.Statement != null)
			{
				GenerateStatement(cls.Statement);
			}
		}

		protected virtual void GenerateLinePragmaStart(CodeLinePragma pragma)
		{
			if(pragma != null)
			{
				_lastPragmaLine = pragma.LineNumber;
				string sp = COBOL_PREFIX_INDICATOR;
				NewLine(string.Format(CultureInfo.InvariantCulture, sp + "$line {0} \"{1}\"", pragma.LineNumber, pragma.FileName));
			}
		}

		protected virtual void GenerateLinePragmaEnd(CodeLinePragma pragma)
		{
			if(pragma != null)
			{
				_lastPragmaLine = -1;
				NewLine("      $line default");
				NewLine("      $line hidden");
			}
		}
		
		/// <summary>
		/// An empty name becomes Main and ".ctor" becomes NEW. Then come the method-id line,
		/// attributes and generic parameters, any constraints, local-storage for declarations found
		/// in the rewritten body, the linkage section, the procedure division, any constructor
		/// chaining, the statements and "end method.".
		/// </summary>
		protected virtual void GenerateMethod(CodeMemberMethod method)
		{
			g_logger.LogDebug("MFCD: COBOLGenerator.GenerateMethod {0}", method.Name);
			if (_blanklinesbetweensections)
				NewLine();
			GenerateLinePragmaStart(method.LinePragma);
			string methodName = method.Name;
			if (string.IsNullOrEmpty(methodName))
			{
				methodName = "Main";
			}
			if (methodName == ".ctor")
			{
				methodName = "NEW";
			}

			// A fresh tracker is made for each method and is discarded at "end method.".
			_msTracker = new MethodStorageTracker();
				
			GenerateComments(method.Comments);
			
			if (_phase == PHASE.STATIC)
			{
			    OutString("       method-id " + methodName + " static");
			}
			else
			{
			    OutString("       method-id " + methodName);
			}
			
			GenerateTypeMemberAttributes(method);
			GenerateCustomAttributes(method);
			GenerateGenericParameters(method.TypeParameters);
			NewLine (".");
			GenerateGenericParameterConstraints(method.TypeParameters);
			// The body is rewritten first, so moved array variables are declared in local-storage
			// together with the method's own declarations.
			CodeStatementCollection csc = PreParseStatements(method.Statements);
			
			// The flag is on while local-storage and linkage are written, and off again before the
			// procedure division.
			this._msTracker.GeneratingLocalStorage = true;
			GenerateMethodWorkingStorage(csc);
			
			GenerateLinkage(method.Parameters, method.ReturnType);
			this._msTracker.GeneratingLocalStorage = false;
			
			GeneratePdiv(method.Parameters, method.ReturnType, method.ReturnTypeCustomAttributes, method.UserData);
            if (method.Name == ".ctor")
            {
                CodeConstructor ctor = method as CodeConstructor;
                // Chained arguments give "invoke self::NEW(a b)".
                if (ctor.ChainedConstructorArgs.Count > 0)
                {
                    OutString(Indent + "invoke self::" + methodName + "(");
                    if (ctor.ChainedConstructorArgs.Count > 0)
                    {
                        GenerateExpressionCollection(ctor.ChainedConstructorArgs);
                    }
                    NewLine(")");
                }
                // Without chained arguments, a super::NEW call is written only when the type lists
                // base types and the constructor has parameters; a parameterless constructor gets
                // no explicit base call.
                if (ctor.ChainedConstructorArgs.Count == 0 && CurrentType.BaseTypes.Count > 0 && method.Parameters.Count > 0)
                {
                    OutString(Indent + "invoke super::" + methodName + "(");
                    if (ctor.BaseConstructorArgs.Count > 0)
                    {
                        GenerateExpressionCollection(ctor.BaseConstructorArgs);
                    }
                    NewLine(")");
                }
            }
			_bInStatements = true;
			// An empty body still gets one blank line before "end method.".
			if (csc.Count == 0)
			{
				NewLine();
			}
			else
			{
				GenerateStatements(csc);
			}
			_bInStatements = false;
			NewLine("       end method.");
			_msTracker.Clear();
			_msTracker = null;
			GenerateLinePragmaEnd(method.LinePragma);
		}
		
		protected virtual void GenerateExpressionCollection(CodeExpressionCollection collection)
		{
			// Items are separated by single spaces, not commas. The trailing space after the last
			// item is removed, so (x, 1) gives "x 1".
			foreach(CodeExpression exp in collection)
			{
				GenerateExpression(exp);
				OutSpace();
			}
			if(collection.Count>0)
			{
				BackSpace();
			}
		}
		
		protected virtual void GenerateExpression(CodeExpression exp)
		{
			if(exp is CodeArrayCreateExpression)
			{
				GenerateArrayExpression((CodeArrayCreateExpression)exp);
			}
			else if(exp is CodeBaseReferenceExpression)
			{
				GenerateBaseReferenceExpression((CodeBaseReferenceExpression)exp);
			}
			else if(exp is CodeBinaryOperatorExpression)
			{
				GenerateBinaryOperatorExpression((CodeBinaryOperatorExpression)exp);
			}
			else if(exp is CodeCastExpression)
			{
				GenerateCastExpression((CodeCastExpression)exp);
			}
			else if(exp is CodeDelegateCreateExpression)
			{
				GenerateDelegateCreateExpression((CodeDelegateCreateExpression)exp);
			}
			else if(exp is CodeDelegateInvokeExpression)
			{
				GenerateDelegateInvokeExpression((CodeDelegateInvokeExpression)exp);
			}
			else if(exp is CodeDirectionExpression)
			{
				GenerateDirectionExpression((CodeDirectionExpression)exp);
			}
			else if(exp is CodeFieldReferenceExpression)
			{
				GenerateFieldReferenceExpression((CodeFieldReferenceExpression)exp);
			}
			else if(exp is CodeArgumentReferenceExpression)
			{
				GenerateArgumentReferenceExpression((CodeArgumentReferenceExpression)exp);
			}
			else if(exp is CodeVariableReferenceExpression)
			{
				GenerateVariableReferenceExpression((CodeVariableReferenceExpression)exp);
			}
			else if(exp is CodeIndexerExpression)
			{
				GenerateIndexerExpression((CodeIndexerExpression)exp);
			}
			else if(exp is CodeArrayIndexerExpression)
			{
				GenerateArrayIndexerExpression((CodeArrayIndexerExpression)exp);
			}
			else if(exp is CodeSnippetExpression)
			{
				GenerateSnippetExpression((CodeSnippetExpression)exp);
			}
			else if(exp is CodeMethodInvokeExpression)
			{
				GenerateMethodInvokeExpression((CodeMethodInvokeExpression)exp);
			}
			else if(exp is CodeMethodReferenceExpression)
			{
				GenerateMethodReferenceExpression((CodeMethodReferenceExpression)exp);
			}
			else if(exp is CodeEventReferenceExpression)
			{
				GenerateEventReferenceExpression((CodeEventReferenceExpression)exp);
			}
			else if(exp is CodeObjectCreateExpression)
			{
				GenerateObjectCreateExpression((CodeObjectCreateExpression)exp);
			}
			else if(exp is CodePrimitiveExpression)
			{
				GeneratePrimitiveExpression((CodePrimitiveExpression)exp);
			}
			else if(exp is CodePropertyReferenceExpression)
			{
				GeneratePropertyReferenceExpression((CodePropertyReferenceExpression)exp);
			}
			else if(exp is CodePropertySetValueReferenceExpression)
			{
				GeneratePropertySetValueReferenceExpression((CodePropertySetValueReferenceExpression)exp);
			}
			else if(exp is CodeThisReferenceExpression)
			{
			    GenerateThisReferenceExpression((CodeThisReferenceExpression)exp);
			}
			else if(exp is CodeTypeReferenceExpression)
			{ 
			    GenerateTypeReferenceExpression((CodeTypeReferenceExpression)exp);
			}
			else if(exp is CodeTypeOfExpression)
			{
				GenerateTypeOfExpression((CodeTypeOfExpression)exp);
			}
			else
			{
				// unknown expression types are ignored
				if (exp == null)
				{
					throw new ArgumentNullException("exp");
				}
			}
		}

		protected virtual void GenerateMethodWorkingStorage(CodeStatementCollection csc)
		{
			if(csc == null)
			{
				throw new ArgumentNullException("csc");
			}
			// The flag is threaded through the whole walk, so the local-storage header is written
			// once, just before the first declaration.
			bool bCreatedWS = false;
			foreach(CodeStatement statement in csc)
			{
				bCreatedWS = GenerateMethodWorkingStorageVariable(bCreatedWS, statement);
			}
		}

		/// <summary>
		/// Declarations are searched in condition branches, try, catch and finally blocks, and loop
		/// init statements and bodies; other statement kinds are not searched.
		/// </summary>
		private bool GenerateMethodWorkingStorageVariable(bool bCreatedWS, CodeStatement statement)
		{
			if(statement is CodeVariableDeclarationStatement)
			{
				bCreatedWS = this.GenerateDataDeclHelper(bCreatedWS, statement);
			}
			else if(statement is CodeConditionStatement)
			{
				CodeConditionStatement cond = (CodeConditionStatement)statement;
				foreach(CodeStatement st2 in cond.TrueStatements)
				{
					bCreatedWS = GenerateMethodWorkingStorageVariable(bCreatedWS, st2);
				}
				foreach(CodeStatement st2 in cond.FalseStatements)
				{
					bCreatedWS = GenerateMethodWorkingStorageVariable(bCreatedWS, st2);
				}
			}
			else if(statement is CodeTryCatchFinallyStatement)
			{
				foreach(CodeStatement st2 in ((CodeTryCatchFinallyStatement)statement).TryStatements)
				{
					bCreatedWS = GenerateMethodWorkingStorageVariable(bCreatedWS, st2);
				}
				foreach(CodeCatchClause ccc in ((CodeTryCatchFinallyStatement)statement).CatchClauses)
				{
					// A named catch variable is declared here with the caught exception type,
					// because GenerateCatchClause writes only its name.
					if(ccc.LocalName != null)
					{
						CodeVariableDeclarationStatement cvds = new CodeVariableDeclarationStatement();
						cvds.Name = this.CreateEscapedIdentifier(ccc.LocalName);
						cvds.Type = ccc.CatchExceptionType;
						bCreatedWS = this.GenerateDataDeclHelper(bCreatedWS, cvds);
					}
					foreach(CodeStatement st2 in ccc.Statements)
					{
						bCreatedWS = GenerateMethodWorkingStorageVariable(bCreatedWS, st2);
					}
				}
				foreach(CodeStatement st2 in ((CodeTryCatchFinallyStatement)statement).FinallyStatements)
				{
					bCreatedWS = GenerateMethodWorkingStorageVariable(bCreatedWS, st2);
				}
			}
			else if(statement is CodeIterationStatement)
			{
				CodeIterationStatement cis = statement as CodeIterationStatement;
				if(cis.InitStatement != null)
				{
					bCreatedWS = this.GenerateMethodWorkingStorageVariable(bCreatedWS, cis.InitStatement);
				}
				foreach(CodeStatement st2 in cis.Statements)
				{
					bCreatedWS = GenerateMethodWorkingStorageVariable(bCreatedWS, st2);
				}
			}
			return bCreatedWS;
		}

		private bool GenerateDataDeclHelper(bool bCreatedWS, CodeObject decl)
		{
			// The first declaration writes the local-storage header and empties the tracker.
			if (!bCreatedWS)
			{
				NewLine("       local-storage section.");
				_msTracker.Clear();
				
			}
			var cvds = decl as CodeVariableDeclarationStatement;
			// only proceed if variable doesn't already exist in the MethodStorage
			if (cvds != null)
			{
				var name = cvds.Name;
				// A name the tracker already holds is not declared again, so a variable declared
				// in two branches appears once.
				if (_msTracker.LocalStorageItemExists(name))
				{
					return true;
				}
			}

			GenerateCOBOLDataDeclaration(decl);
			return true;
		}
		
		protected virtual void GenerateStatements(CodeStatementCollection csc)
		{
			foreach(CodeStatement statement in csc)
			{
                GenerateStatement(statement);
            }
		}

		protected virtual void RecurseVariableDeclarationAssignments(CodeVariableDeclarationStatement cvds)
		{
			// The declaration must be a COBOLCodeVariableDeclaration. Group children are assigned
			// first, then the item itself, through a data-marked variable reference that
			// GenerateAssignStatement writes as a move.
			COBOLCodeVariableDeclaration cvd = (COBOLCodeVariableDeclaration)cvds;
			if(cvd != null)
			{
				if(cvd.IsGroup())
				{
					IEnumerator ie = cvd.GetChildren();
					ie.Reset();
					while(ie.MoveNext())
					{
						RecurseVariableDeclarationAssignments((CodeVariableDeclarationStatement)ie.Current);
					}
				}
			}
			CodeVariableReferenceExpression var2 = new CodeVariableReferenceExpression(cvds.Name);
			var2.UserData.Add(g_data, true);
			CodeAssignStatement cas = new CodeAssignStatement(var2,cvds.InitExpression);
			GenerateAssignStatement(cas);
		}

		protected virtual void GenerateLinkage(CodeParameterDeclarationExpressionCollection expcoll, CodeTypeReference type)
		{
			bool bLinkage = false;
			// A System.Void return counts as no return.
			if(type != null)
				if(type.BaseType.Equals("System.Void"))
					type = null;
			if( (expcoll.Count > 0) || (type != null) )
			{
				// Outside the first pass, only copy-file, array or data-marked parameters are
				// declared in linkage, because the others are typed inline in GeneratePdiv. In
				// FIRST_PASS everything is declared, and the output is discarded.
				foreach(CodeParameterDeclarationExpression cpde in expcoll)
				{
					if(cpde.Type != null)
					{
						if ((cpde.Type.BaseType == g_copyfile) ||
							(cpde.Type.ArrayRank > 0) ||
							cpde.UserData.Contains(g_data) ||
							cpde.Type.UserData.Contains(g_data) ||
							(_phase == PHASE.FIRST_PASS))
						{
							if (!bLinkage)
							{
								bLinkage = true;
								NewLine("       linkage section.");
							}
							GenerateCOBOLDataDeclaration(cpde);
						}
					}
				}
				if(type != null)
				{
					// A copy-file or array return value is declared under the name return-item,
					// which GeneratePdiv's returning phrase refers to.
					if ((type.BaseType == g_copyfile) ||
						(type.ArrayRank > 0) || 
						(_phase == PHASE.FIRST_PASS))
					{
						if (!bLinkage)
						{
							bLinkage = true;
							NewLine("       linkage section.");
						}
						GenerateCOBOLDataDeclaration(new CodeParameterDeclarationExpression(type, COBOL_RETURN_ITEM));
					}
				}
			}
		}

		private CodeAttributeDeclaration GetParamsArgumentAttribute(CodeParameterDeclarationExpression exp)
		{
			// Only array parameters can be params arrays. The attribute is recognised by the full
			// name of System.ParamArrayAttribute.
			if (exp.Type == null || exp.Type.ArrayRank == 0)
			{
				return null;
			}

			foreach (CodeAttributeDeclaration cad in exp.CustomAttributes)
			{
				var typeRef = cad.AttributeType;
				if (typeRef != null)
				{
					if (cad.Name == typeof (ParamArrayAttribute).FullName)
						return cad;
				}
			}
			return null;
		}

		protected virtual void GeneratePdiv(
			CodeParameterDeclarationExpressionCollection expcoll, 
			CodeTypeReference type, 
			CodeAttributeDeclarationCollection typecustomattr, 
			IDictionary userdata)
		{
			// Starts the procedure division. "using" is written once, before the first parameter
			// that is not a copy file.
			OutString(COBOL_PREFIX + "procedure division");
			
			bool bFirst = true;
			bool bUsing = false;
			foreach(CodeParameterDeclarationExpression cpde in expcoll)
			{
				if ((cpde.Type == null) ||
					(cpde.Type.BaseType != g_copyfile))
				{
					if (!bUsing)
					{
						OutString(" using");
						bUsing = true;
					}
					CodeAttributeDeclaration paramArrayArgAttr = null;
					// "by value" and "by reference" are written only when the passing mode
					// changes. For (In a, In b, Ref c, In d) the output is "using by value a as T
					// b as T by reference c as T by value d as T". A first parameter that is not
					// In gets no keyword.
					if (cpde.Direction == FieldDirection.In)
					{
						paramArrayArgAttr = GetParamsArgumentAttribute(cpde);
						if (paramArrayArgAttr != null)
						{
							OutString(" params");
						}
						else if (bFirst)
						{
							OutString(" by value");
							bFirst = false;
						}
					}
					else if (!bFirst)
					{
						OutString(" by reference");
						bFirst = true;
					}
					OutSpace();
					// In the first pass, a name that is not a valid identifier gets an XmlElement
					// attribute holding the original name. This changes the caller's parameter, so
					// the later pass writes that attribute.
					if ((_phase == PHASE.FIRST_PASS) && !this.IsValidIdentifier(cpde.Name))
					{
						CodeAttributeDeclaration cad =
						new CodeAttributeDeclaration("System.Xml.Serialization.XmlElementAttribute");
						cad.Arguments.Add(new CodeAttributeArgument(new CodePrimitiveExpression(cpde.Name)));
						cpde.CustomAttributes.Add(cad);
					}
					OutString(CreateEscapedIdentifier(cpde.Name));
					// Copy-file members, arrays and data-marked types are declared in linkage, so
					// they get no inline " as T".
					if ((cpde.Type != null) &&
						(cpde.Type.BaseType != g_copyfile_member) &&
						(cpde.Type.ArrayRank == 0) &&
						!cpde.Type.UserData.Contains(g_data))
					{
						OutString(" as ");
						OutputType(cpde.Type);
					}
					if (cpde.CustomAttributes != null && cpde.CustomAttributes.Count > 0)
					{
						var attributes = new CodeAttributeDeclarationCollection(cpde.CustomAttributes);
						if (paramArrayArgAttr != null)
						{
							attributes.Remove(paramArrayArgAttr);
						}
						// When attributes other than the params marker remain, the parameter's
						// attributes are written and the next parameter continues on a new line
						// after the prefix.
						if (attributes.Count > 0)
						{
							GenerateCustomAttributeCollection(cpde.CustomAttributes);
							NewLine();
							OutString(COBOL_PREFIX);
						}
					}
				}
			}
			// Writes "returning return-item as T"; for an array the type is left out, since
			// linkage declares it.
			if(type != null && !type.BaseType.Equals("System.Void"))
			{
				OutString(" returning " + COBOL_RETURN_ITEM);
				if(type.ArrayRank == 0)
				{
					OutString(" as ");
					OutputType(type);
				}
				if(typecustomattr != null && typecustomattr.Count > 0)
				{
					GenerateCustomAttributeCollection(typecustomattr);
				}
			}
			OutDot();
			NewLine();
		}
		
		protected virtual void GenerateMethodInvokeExpression(CodeMethodInvokeExpression exp)
		{
			GenerateMethodReferenceExpression(exp.Method);
			if(exp.Parameters.Count > 0)
			{
				OutString("(");
				GenerateExpressionCollection(exp.Parameters);
				OutString(")");
			}
		}

		protected virtual void GenerateMethodReferenceExpression(CodeMethodReferenceExpression exp)
		{
			if(exp.TargetObject != null)
			{
				GenerateExpression(exp.TargetObject);
				OutString("::" + exp.MethodName);
			}
			else
			{
			    // A method with no target is called on self, so a plain call Foo(x) gives
			    // "self::Foo(x)".
			    GenerateThisReferenceExpression(new CodeThisReferenceExpression());
				OutString("::" + exp.MethodName);
			}
			
			// Type arguments are appended in square brackets, as in "::M[A, B]".
			if (exp.TypeArguments.Count > 0)
			{
				string typeArguments = GetTypeParameterOutput(exp.TypeArguments);
				OutString(typeArguments);
			}
		}
		
		protected virtual void GenerateMethodReturnStatement(CodeMethodReturnStatement statement)
		{
			if(statement.Expression != null)
			{
				// Inside a property the value goes to property-value and no goback follows. In a
				// method it goes to return-item and then goback.
				OutString(Indent + "set " + (_generatingProperty? COBOL_PROPERTY_VALUE : COBOL_RETURN_ITEM) + " to ");
				GenerateExpression(statement.Expression);
				NewLine();
			}
			
			if (!_generatingProperty)
			{
				NewLine(Indent + "goback");
			}
		}

		protected virtual void GenerateNamespaceImport(CodeNamespaceImport import)
		{
			g_logger.LogDebug("GenerateNamespaceImport()");
		}

		protected virtual void GenerateNamespaceStart(CodeNamespace namesp)
		{}
		
		protected virtual void GenerateNamespaceEnd(CodeNamespace namesp)
		{}

		protected virtual void GenerateObjectCreateExpression(CodeObjectCreateExpression exp)
		{
			// ToCOBOLTypeName with the "new" prefix gives "new T", and the arguments follow in
			// parentheses only when there are any.
			OutString(ToCOBOLTypeName(exp.CreateType, "new"));
			if(exp.Parameters.Count > 0)
			{
				OutString("(");
			}
			GenerateExpressionCollection(exp.Parameters);
			if(exp.Parameters.Count > 0)
			{
				OutString(")");
			}
		}
		
		protected virtual void GenerateProperty(CodeMemberProperty prop)
		{
			try
			{
				// The flag stays set for the whole property, so "value" identifiers become
				// property-value and returns set property-value; finally clears it even when
				// generation throws.
				_generatingProperty = true;
				bool bIndexer = prop.Parameters.Count > 0;
				if (_blanklinesbetweensections)
					NewLine();
				GenerateLinePragmaStart(prop.LinePragma);

				// doc comments are not written for properties
				for (int idx = 0; idx < prop.Comments.Count; idx++)
				{
					// Entries are removed from the caller's collection itself. Setting idx to -1
					// restarts the scan at 0 after the increment, so the entries that shifted are
					// checked again.
					if (prop.Comments[idx].Comment.DocComment)
					{
						prop.Comments.RemoveAt(idx);
						idx = -1;
					}
				}
				GenerateComments(prop.Comments);
				OutPrefix();
				// An indexer is any property with parameters. It is written as "indexer-id T"
				// without a name, and never with static.
				if (bIndexer)
				{
					OutString("indexer-id");
					OutSpace();
				}
				else
				{
					OutString("property-id");
					OutSpace();
				    OutString(prop.Name);
				    OutSpace();
				}
				OutputType(prop.Type);

                if (!bIndexer)
                {
                    if ((_phase == PHASE.STATIC))
                    {
                        OutSpace();
                        OutString("static");
                    }
                }

				GenerateTypeMemberAttributes(prop);
				
				if (prop.CustomAttributes != null)
				{
					GenerateCustomAttributeCollection(prop.CustomAttributes);
				}

				OutDot();
				NewLine();

				// Local-storage covers the getter and the setter together, so a name used in both
				// is declared once.
				_msTracker = new MethodStorageTracker() { GeneratingLocalStorage = true };
				CodeStatementCollection accessorStatements = PreParseStatements(prop.GetStatements);
				accessorStatements.AddRange(PreParseStatements(prop.SetStatements));
				GenerateMethodWorkingStorage(accessorStatements);
                _msTracker.GeneratingLocalStorage = false;
				GenerateLinkage(prop.Parameters, prop.Type);
				_msTracker.Clear();
				_msTracker = null;
				// Only an indexer has a procedure division, carrying its parameters; the accessors
				// follow it.
				if (bIndexer)
				{
					GeneratePdiv(prop.Parameters, null, prop.CustomAttributes, prop.UserData);
				}

				if (prop.HasGet)
				{
					GeneratePropertyAccessor("getter", prop.GetStatements);
				}
				if (prop.HasSet)
				{
					GeneratePropertyAccessor("setter", prop.SetStatements);
				}

				OutPrefix();
				if (bIndexer)
				{
					OutString("end indexer");
				}
				else
				{
					OutString("end property");
				}
				OutDot();
				NewLine();
				GenerateLinePragmaEnd(prop.LinePragma);
			}
			finally
			{
				_generatingProperty = false;
			}
		}

		protected virtual void GeneratePropertyAccessor(string accessorType, CodeStatementCollection statements)
		{
			// Writes "getter." or "setter." and the accessor statements one level deeper.
			OutPrefix();
			OutString(accessorType);
			OutDot();
			NewLine();
			this.UpIndent();
			GenerateStatements(statements);
			this.DownIndent();
		}

		protected virtual void GenerateTypeMemberAttributes(CodeTypeMember member)
		{
			string interfaceString = null;
			CodeMemberMethod cmm = member as CodeMemberMethod;
			// An explicit interface implementation gets " for type I" at the end of the attributes
			// and suppresses " private".
			if (cmm != null)
			{
			    if (cmm.PrivateImplementationType != null)
			    {
			        string interfaceName = cmm.PrivateImplementationType.BaseType;
			        if (interfaceName != null)
			        {
			            interfaceString = " for " + ToCOBOLTypeName(new CodeTypeReference(interfaceName), "type");
			        }
			    }
			}

		    // Only the scope bits are tested for abstract, override and final. Final is not
		    // written for interface members.
		    MemberAttributes attribs = member.Attributes & MemberAttributes.ScopeMask;
			if((!(member is CodeMemberProperty)) || ((attribs & MemberAttributes.Const) != MemberAttributes.Const) )
			{
				if((attribs & MemberAttributes.Static) != MemberAttributes.Static)
				{
					if((attribs & MemberAttributes.Abstract) == MemberAttributes.Abstract)
					{
						OutString(" abstract");
					}
				}
	            if ((attribs & MemberAttributes.Override) == MemberAttributes.Override)
	            {
	                OutString(" override");
	            }
			}
            if ((attribs & MemberAttributes.Final) == MemberAttributes.Final)
            {
                if (CurrentType != null)
                {
                    if (!CurrentType.IsInterface)
                    {
                        OutString(" final");
                    }
                }
            }

            attribs = member.Attributes;
			// A member marked New is written with redefine.
			if ((attribs & MemberAttributes.New) == MemberAttributes.New)
			{
				OutString(" redefine");
			}

			// Public writes no keyword. Private is written only for classes, outside interfaces
			// and explicit implementations.
			switch (member.Attributes & MemberAttributes.AccessMask)
			{
				case MemberAttributes.Private:
					if (interfaceString == null)
					{
						if (CurrentType != null)
						{
							if (!CurrentType.IsInterface)
							{
								OutString(" private");
							}
						}
					}
					break;
				default:
					break;
				case MemberAttributes.Family:
					OutString(" protected");
					break;
				case MemberAttributes.Assembly:
					OutString(" internal");
					break;
				case MemberAttributes.FamilyOrAssembly:
					OutString(" protected internal");
					break;
			}
		
			if(interfaceString != null)
			{
				OutString(interfaceString);
			}
		}
		
		protected virtual void GenerateCustomAttributes(CodeTypeMember member)
		{
			int i = 0;
			foreach ( CodeAttributeDeclaration cad in member.CustomAttributes )
			{
				string s = ToCOBOLTypeName(new CodeTypeReference(cad.Name));
				if ( s.EndsWith("Attribute") )
				{
					int len = "Attribute".Length;
					int loc = s.Length - len;
					s = s.Remove(loc);
				}
				bool bFirstArg = true;
				NewLine();
				string strPadding = METHOD_ATTRIB_PREFIX;
				OutString(COBOL_PREFIX + strPadding + "attribute" + s + "(");
				foreach ( CodeAttributeArgument arg in cad.Arguments )
				{
					if (!bFirstArg)
					{
						OutString(", ");
					}	
					else
					{
						bFirstArg = false;
					}
					string str = String.Empty;
					CodePrimitiveExpression cpe = arg.Value as CodePrimitiveExpression;
					if ( cpe == null )
					{
						CodeFieldReferenceExpression cfre = arg.Value as CodeFieldReferenceExpression;
						if ( cfre != null )
						{
							CodeTypeReferenceExpression ctre = cfre.TargetObject as CodeTypeReferenceExpression;
							if ( ctre != null )
							{
								string strOldName = ctre.Type.BaseType;
								string strName = ToCOBOLTypeName(new CodeTypeReference(strOldName), "type");
								str = strName + "::" + cfre.FieldName.ToString();
							}
						}
					}
					else if (cpe.Value is string)
					{
						str = "\"" + cpe.Value?.ToString() + "\"";
					}
					else
					{
						str = cpe.Value.ToString();
					}
					if ( str.Length > 0 )
					{
						// After every second argument a continuation line starts: with three
						// arguments, the third is written on a new padded line. The counter counts
						// arguments that wrote nothing too.
						decimal t = decimal.Remainder(i, 2);
						if (t == 0 && (i != 0))
						{
							NewLine();
							OutString(COBOL_PREFIX + "               ");
						}
						if ( arg.Name.Length > 0 )
						{
							OutString("name " + arg.Name + " = " + str);
						}
						else
						{
							OutString(str);
						}
					}
					i++;
				}
				OutString(")");
			}
		}

		protected void GenerateGenericParameters(CodeTypeParameterCollection paramList)
		{
			if (paramList.Count == 0)
				return;

			// Generic parameters follow the name as "using T U".
			OutString(" using");

			foreach (CodeTypeParameter cpe in paramList)
			{
				OutSpace();
				OutString(cpe.Name);
			}
		}
		
		protected void GenerateGenericParameterConstraints(CodeTypeParameterCollection paramList)
		{
			// The "constraints." header is written only before the first constrained parameter,
			// and a "." line closes the block.
			var headerWritten = false;
			foreach (CodeTypeParameter param in paramList)
			{
				var constraint = GetGenericParameterConstraint(param);
				if (!string.IsNullOrEmpty(constraint))
				{
					if (!headerWritten)
					{
						OutString(COBOL_PREFIX + "constraints.");
						headerWritten = true;
					}
					NewLine();
					OutString(constraint);
				}
			}
			if (headerWritten) NewLine(".");
		}

		/// <summary>
		/// Generates the COBOL constraint string for given generic type parameter
		/// </summary>
		/// <param name="param"></param>
		/// <returns>string holding the constraint definition. returns empty string if no constraints are defined</returns>
		public string GetGenericParameterConstraint(CodeTypeParameter param)
		{
			// Returns an empty string when there is nothing to constrain. Otherwise it writes
			// "constrain T", then "is reference type newable" for new(), or a reference or value
			// type phrase from the stored attribute value; a combined flag value matches neither
			// case. Then come "inherits" for the first constraint flagged as a class and
			// "implements" with the others: for a base class B and an interface I, "constrain T
			// inherits B implements I".
			if (param.Constraints.Count == 0 &&
				!param.HasConstructorConstraint &&
				!param.UserData.Contains(GenericParameterAttributes))
				return string.Empty;

			var retVal = new StringBuilder(COBOL_PREFIX + "  constrain " + param.Name);

			if (param.HasConstructorConstraint)
				retVal.Append(" is reference type newable");
			else if (param.UserData.Contains(GenericParameterAttributes))
			{
				switch ((System.Reflection.GenericParameterAttributes)param.UserData[GenericParameterAttributes])
				{
					case System.Reflection.GenericParameterAttributes.ReferenceTypeConstraint:
						retVal.Append(" is reference type");
						break;
					case System.Reflection.GenericParameterAttributes.NotNullableValueTypeConstraint:
						retVal.Append(" is value type");
						break;
				}
			}
			CodeTypeReference superClass = null;
			foreach (CodeTypeReference constr in param.Constraints)
			{
				if (constr.UserData.Contains(IsClass) && (bool)constr.UserData[IsClass])
				{
					superClass = constr;
					break;
				}
			}
			if (superClass != null)
			{
				retVal.Append(" inherits ");
				retVal.Append(GetInternalTypeOutput(superClass));
			}

			if (param.Constraints.Count > 1 ||
				(superClass == null && param.Constraints.Count > 0))
			{
				retVal.Append(" implements");
				foreach (CodeTypeReference constr in param.Constraints)
				{
					if (constr != superClass)
					{
						retVal.Append(" ");
						retVal.Append(GetInternalTypeOutput(constr));
					}
				}
			}

			return retVal.ToString();	
		}
		protected virtual void GeneratePropertyReferenceExpression(CodePropertyReferenceExpression exp)
		{
			if(exp.TargetObject != null)
			{
				// A property with no target is read on self, as "self::Name".
				GenerateExpression(exp.TargetObject);
				OutString("::" + exp.PropertyName);
			}
			else
			{
				GenerateThisReferenceExpression(new CodeThisReferenceExpression());
				OutString("::" + exp.PropertyName);
			}
		}
		
		protected static bool PreviewGeneratePropertyReferenceExpression(CodeExpression exp)
		{
			// False only for a property reference without a target.
			CodePropertyReferenceExpression pre = exp as CodePropertyReferenceExpression;
			if(pre != null)
			{
				if(pre.TargetObject == null)
				{
					return false;
				}
			}
			return true;
		}

		protected virtual void GeneratePropertySetValueReferenceExpression(CodePropertySetValueReferenceExpression exp)
		{
			OutString(COBOLGenerator.COBOL_PROPERTY_VALUE);
		}

		protected virtual void GenerateRemoveEventStatement(
			CodeRemoveEventStatement statement) {}
		
		protected virtual void GenerateSnippetExpression(CodeSnippetExpression exp)
		{
			if(this._bWebFormGeneration && (_lastPragmaLine > -1) )
			{
				NewLineIfNeeded(); // we need to start with a new line.
				WriteComment(PRAGMA_EXTERNALSOURCE_START + " " + _lastPragmaLine.ToString());
				int offsetLen = exp.Value.Length;
				if(offsetLen > 0)
				{
					if ( !(exp.Value.StartsWith("      $") || exp.Value.StartsWith("      *")))
					{
						OutString(COBOL_PREFIX);
						offsetLen += COBOL_PREFIX.Length;
					}
					OutString(exp.Value);
				}
				NewLineIfNeeded(); // we need to end with a new line.
				WriteComment(PRAGMA_EXTERNALSOURCE_END + " " + offsetLen.ToString());
				OutString(COBOL_PREFIX);
			}
			else
			{
				if(exp.Value.Length > 0)
				{
					OutString(exp.Value);
				}
			}
		}
		
		protected virtual void GenerateSnippetMember(CodeSnippetTypeMember typemember)
		{
			GenerateLinePragmaStart(typemember.LinePragma);
			WriteSnippetHelper(typemember.Text);
			GenerateLinePragmaEnd(typemember.LinePragma);
		}

		private bool _bWebFormGeneration = true;

		protected virtual void GenerateThisReferenceExpression(CodeThisReferenceExpression exp)
		{
			OutString("self");
		}

		protected virtual void GenerateThrowExceptionStatement(CodeThrowExceptionStatement statement)
		{
			// A throw without an expression writes nothing.
			if(statement.ToThrow != null)
			{
				OutString(Indent + "raise ");
				GenerateExpression(statement.ToThrow);
				NewLine();
			}
		}
		
		protected virtual void GenerateTryCatchFinallyStatement(CodeTryCatchFinallyStatement statement)
		{
			NewLine(Indent + "try");
			// Only non-comment statements count, so a try, catch or finally block holding nothing
			// but comments gets "continue" and has at least one statement.
			int nonCommentStatementCount = 0;
			this.UpIndent();
			if(statement.TryStatements.Count > 0)
			{
				foreach(CodeStatement statem in statement.TryStatements)
				{
					if (statem.GetType() != typeof(CodeCommentStatement))
                    {
						nonCommentStatementCount++;
					}
					GenerateStatement(statem);
				}
			}
			if (nonCommentStatementCount == 0)
			{
				NewLine(Indent + "continue");
			}
			this.DownIndent();
			foreach(CodeCatchClause cc in statement.CatchClauses)
			{
				GenerateCatchClause(cc);
			}
			if(statement.FinallyStatements.Count > 0)
			{
				nonCommentStatementCount = 0;
				NewLine(Indent + "finally");
				this.UpIndent();
				foreach(CodeStatement state in statement.FinallyStatements)
				{
					if (state.GetType() != typeof(CodeCommentStatement))
                    {
						nonCommentStatementCount++;
					}
					GenerateStatement(state);
				}
				if (nonCommentStatementCount == 0)
				{
					NewLine(Indent + "continue");
				}
				this.DownIndent();
			}
			NewLine(Indent + "end-try");
		}

		protected virtual void GenerateCatchClause(CodeCatchClause catchclause)
		{
			// Only the variable name is written. Its type comes from the local-storage declaration
			// that GenerateMethodWorkingStorageVariable makes, and LocalName must not be null.
			OutString(Indent + "catch " + CreateEscapedIdentifier(catchclause.LocalName));
			NewLine();
			UpIndent();
            int nonCommentStatementCount = 0;
			if(catchclause.Statements.Count > 0)
			{
				foreach(CodeStatement statement in catchclause.Statements)
				{
					if (statement.GetType() != typeof(CodeCommentStatement))
                    {
						nonCommentStatementCount++;
					}
					GenerateStatement(statement);
				}
			}
			if (nonCommentStatementCount == 0)
			{
				NewLine(Indent + "continue");
			}
			DownIndent();
		}

		protected virtual void GenerateTypeConstructor(CodeTypeConstructor constructor)
		{
		}

		protected virtual void GenerateTypeEnd(CodeTypeDeclaration typedecl)
		{
			// Delegates and interfaces are tested first. Any other type ends according to the
			// _classType that GenerateTypeStart set.
			if(typedecl is CodeTypeDelegate)
			{
				NewLine(COBOLGenerator.COBOL_PREFIX + "end delegate.");
			}
			else if (typedecl.IsInterface)   
				NewLine(COBOLGenerator.COBOL_PREFIX + "end interface.");
			else
			{
				var end_statement = string.Empty;

				switch (this._classType)
				{
					case ClassType.COBOL_CLASS:
						end_statement = "end class";
						break;

					case ClassType.COBOL_ENUM:
						end_statement = "end enum";
						break;

					case ClassType.COBOL_STRUCT:
						end_statement = "end valuetype";
						break;
				}
				NewLine();
				NewLine(COBOLGenerator.COBOL_PREFIX + end_statement + ".");
			}
		}

		protected virtual void GenerateTypeStart(CodeTypeDeclaration typedecl)
		{
			g_logger.LogDebug("MFCD: COBOLGenerator.GenerateTypeStart{0}", typedecl.Name);
			if (_blanklinesbetweensections)
				NewLine();

			GenerateComments(typedecl.Comments);
			
			// The external name comes from the pre-parse declaration table when present, otherwise
			// from the declared name.
			_externalClassname = typedecl.Name;
			if (_cobolClassesTypeDeclNames.ContainsKey(typedecl.Name))
			{
				_externalClassname = _cobolClassesTypeDeclNames[typedecl.Name];
			}

		    if (typedecl.GetType() == typeof (CodeTypeDelegate))
		    {
		        _internalClassname = CreateEscapedIdentifier(typedecl.Name);
		        _classType = ClassType.COBOL_DELEGATE;
		        OutString("       Delegate-id " + _externalClassname);

                // With custom attributes the header is left without a ".".
                // GenerateAttributeDeclarationsStart later flushes it with its first attribute and
                // closes it with its "." line.
                if (typedecl.CustomAttributes == null || typedecl.CustomAttributes.Count == 0)
                {
                    NewLine(".");
                }
                return;
		    }
		    else if (typedecl.IsEnum)
		    {
		        _internalClassname = CreateEscapedIdentifier(typedecl.Name);
		        _classType = ClassType.COBOL_ENUM;
                _firstenumfield = true;
		        OutString("       enum-id " + _externalClassname);

		        if (typedecl.CustomAttributes == null || typedecl.CustomAttributes.Count == 0)
		        {
		            NewLine(".");
		            NewLine();
		        }
		        return;
		    }
            else if (typedecl.IsInterface)
            {
                // An interface does not return here: its base types are written under implements
                // further down.
                OutString(COBOL_PREFIX + "Interface-id " + _externalClassname);

		        if (typedecl.BaseTypes.Count < 1)
		        {
		            if (typedecl.CustomAttributes == null || typedecl.CustomAttributes.Count == 0)
		            {
		                NewLine(".");
		                NewLine();
		            }
		        }
		    }
		    if (typedecl.IsStruct)
		    {
		        _internalClassname = CreateEscapedIdentifier(typedecl.Name);
		        _classType = ClassType.COBOL_STRUCT;
		        OutString("       valuetype-id " + _externalClassname);
		        if (typedecl.CustomAttributes == null || typedecl.CustomAttributes.Count == 0)
		        {
		            NewLine(".");
		        }
		        return;
		    }
			else if (typedecl.IsClass)
			{ 
				_internalClassname = CreateEscapedIdentifier(typedecl.Name);
				_classType = ClassType.COBOL_CLASS;
				// A class is registered with the working-storage tracker and becomes CurrentClass
				// for the field references that follow.
				CurrentClass = WSTracker.Add(_externalClassname); // get the ClassInfo and set the CurrentClass.
		 		OutString("       class-id " + _externalClassname);
                if (typedecl.IsPartial)
                {
                    OutString(" is partial");
                }
				// Abstract and sealed together give "is abstract final"; sealed alone gives "is
				// final".
				if (((int)typedecl.TypeAttributes & (int)TypeAttributes.Abstract) > 0)
				{
					OutString(" is abstract");
					if (((int)typedecl.TypeAttributes & (int)TypeAttributes.Sealed) > 0)
					{
						OutString(" final");
					}
				}
				else if( ((int)typedecl.TypeAttributes & (int)TypeAttributes.Sealed) > 0)
				{
					OutString(" is final");
				}
			}
		    if (typedecl.IsClass || typedecl.IsInterface)
			{
				//NOTE: this is where we do INHERITS/IMPLEMENTS
				CodeTypeReference inheritWhat = null;
				CodeTypeReferenceCollection implementWhat = null;
				// When ClassifyClasses succeeds, the base class is written after "inherits" and
				// the interfaces after "implements". Each interface is tagged as "Interface" in
				// its UserData, replacing any earlier tag.
				if(typedecl.IsClass && ClassifyClasses.ClasifyClasses(typedecl.BaseTypes, out inheritWhat, out implementWhat))
				{
					if(inheritWhat != null)
					{
						OutString(" inherits ");
						OutString(ToCOBOLTypeName(inheritWhat, "type"));
					}
					if(implementWhat.Count > 0)
					{
						NewLine();
						OutString("       implements");
					}
					foreach(CodeTypeReference ctr in implementWhat)
					{
						// prepare for later errors in interface DCGL's
						if(ctr.UserData.Contains(COBOL_META_CLASS))
						{
							ctr.UserData.Remove(COBOL_META_CLASS);
						}
						ctr.UserData.Add(COBOL_META_CLASS, "Interface");
						OutSpace();
						OutString(ToCOBOLTypeName(ctr, "type"));
					}
				}
				else
				{
					// Otherwise, for a class the first base type is skipped and the rest are taken
					// as interfaces; for an interface all base types are.
					int start = typedecl.IsInterface? 0 : 1;
					if(typedecl.BaseTypes.Count > start)
					{
						NewLine();
						OutString("       implements");
						for(int j = start; j < typedecl.BaseTypes.Count; j++)
						{
							// prepare for later errors in interface DCGL's
							if (typedecl.BaseTypes[j].UserData.Contains(COBOL_META_CLASS))
							{
								typedecl.BaseTypes[j].UserData.Remove(COBOL_META_CLASS);
							}
							typedecl.BaseTypes[j].UserData.Add(COBOL_META_CLASS, "Interface");
							OutSpace();
							OutString(this.ToCOBOLTypeName(typedecl.BaseTypes[j], "type"));
						}
					}
				}
				if (typedecl.CustomAttributes == null || typedecl.CustomAttributes.Count == 0)
				{
					NewLine(".");
					NewLine();
				}
			}
		}		

		/// <summary>
		/// Generation of WS Block for a method or for the definition part of a COBOL class
		/// </summary>
		/// <param name="statement"></param>
		protected virtual void GenerateVariableDeclarationStatement(CodeObject statement)
        {
            GenerateCOBOLDataDeclaration(statement);
        }

		protected virtual void GenerateTypeReferenceExpression(CodeTypeReferenceExpression ctre)
		{
			OutputType(ctre.Type);
		}
		
		protected static string GenerateDataItemLevel(int level)
		{
			// Same layout as GroupItemWalker: level 5 gives the prefix, two spaces and "05 ".
			StringBuilder sb = new StringBuilder(COBOLGenerator.g_prefix);
			for (int indent = level; indent > 1; indent = indent - 2)
			{
				sb.Append(" ");
			}
			sb.Append("0" + level.ToString(CultureInfo.InvariantCulture) + " ");
			return sb.ToString();
		}
		
		protected virtual void GeneratePrimitiveExpression(CodePrimitiveExpression cpe)
		{
			// Null writes "null", strings go through ToCOBOLLiteral, integers and bools by
			// ToString (so true gives True), and decimals, floats and doubles in the invariant
			// culture. A char is written in single quotes. Any other type writes a placeholder and
			// then throws.
			object o = cpe.Value;
			if(o == null)
			{
				OutString(NullToken);
				return;
			}
			string s = o as string;
			if(s != null)
			{
				OutString(ToCOBOLLiteral(s));
				return;
			}
			if(o is short || o is int || o is long || o is bool ||
                o is byte || o is ushort || o is uint || o is ulong || o is sbyte)
			{
				OutString(o.ToString());
				return;
			}
			if(o is decimal)
			{
				decimal d = (decimal)o;
				OutString(d.ToString(CultureInfo.InvariantCulture));
				return;
			}
			if(o is float)
			{
				float f = (float)o;
				OutString(f.ToString(CultureInfo.InvariantCulture));
				return;
			}
			if(o is double)
			{
				Double d = (Double)o;
				OutString(d.ToString(CultureInfo.InvariantCulture));
				return;
			}
			if(o is char)
			{
				OutString("'" + o.ToString() + "'");
				return;
			}
			OutString("unsupported primitive expression");
			g_logger.LogDebug("CodePrimitiveExpression.Value - type not recognised");
			throw new COBOLCodeDomException(g_RM.GetString("CODEDOM_INTERNAL_ERROR"), COBOLCodeDomException.ErrorCode.InternalError);
		}

		protected virtual void GenerateTypeOfExpression(CodeTypeOfExpression toe)
		{
			OutString(ToCOBOLTypeName(toe.Type, "type of"));
		}
		
		protected virtual void GenerateVariableReferenceExpression(CodeVariableReferenceExpression exp)
		{
			OutString(CreateEscapedIdentifier(exp.VariableName));
		}
		
		protected string GetTypeParameterOutput(CodeTypeReferenceCollection types)
		{
			// Types are written through GetInternalTypeOutput, comma-separated in square brackets:
			// "[A, B]".
			List<string> typeStringList = new List<string>();
			foreach (CodeTypeReference type in types)
			{
				typeStringList.Add(GetInternalTypeOutput(type));
			}

			return "[" + string.Join(", ", typeStringList) + "]";
		}

        [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
        public string GetTypeOutput(CodeTypeReference type)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }
            // Returns the base type name unchanged, without array or generic information.
            string typeName = type.BaseType;

            return typeName;
        }

        [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
        public string GetInternalTypeOutput(CodeTypeReference type)
        {

            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            string typeName = type.BaseType;

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            if (!type.UserData.Contains(g_donotmap))
            {
                string cobolType = g_predefinedCobolTypes.GetCobolTypeName(typeName);
                
                // Retry with the System namespace prefixed when the type name is not qualified.
                if (cobolType.Length < 1)
                {
                    cobolType = g_predefinedCobolTypes.GetCobolTypeName("System." + typeName);
                }
                if (cobolType.Length > 0)
                {
                    sb.Append(cobolType);
                }
                else if (type.Options == CodeTypeReferenceOptions.GenericTypeParameter)
                {
                    sb.Append(type.BaseType);
                }
                else
                {
                    // Inside a delegate, an unqualified name goes through ToCOBOLTypeNameex.
                    if (this.CurrentType is CodeTypeDelegate)
                    {
                        if (typeName.Contains("."))
                        {
                            sb.Append(ToCOBOLTypeName(type, "type"));
                        }
                        else
                        {
                            sb.Append(ToCOBOLTypeNameex(type, "type"));
                        }
                    }
                    else
                    {
                        sb.Append(ToCOBOLTypeName(type, "type"));
                    }
                }
            }
            else
            {
                sb.Append(ToCOBOLTypeName(type, "type"));
            }

            //arrays
            GetArrayOccurs(type, sb);

            return sb.ToString();
        }

        private void GetArrayOccurs(CodeTypeReference ctr, StringBuilder sb)
        {
            if (ctr == null || ctr.ArrayRank == 0)
                return;

            sb.Append(" occurs");
            for (int i = 0; i < ctr.ArrayRank; i++)
            {
                sb.Append(" any");
            }

            GetArrayOccurs(ctr.ArrayElementType, sb);

        }

		[PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
        public bool IsValidIdentifier(string value) 
		{
			return _provider.IsValidIdentifier(value);
		}

		protected string NullToken 
		{
			get { return "null"; }
		}

		protected virtual void OutputType(CodeTypeReference typeref, bool isGeneratingExpression)
		{
			// A data-marked type writes its base name, its stored text or "pic x". An array used
			// in an expression becomes "type T[]". Other types use GetInternalTypeOutput outside
			// statements and "type T" inside them.
			if(typeref != null)
			{
				if(typeref.UserData.Contains(g_data))
				{
					if(typeref.UserData[g_data] is bool)
					{
						OutString(typeref.BaseType);
					}
					else
					{
						string s = typeref.UserData[g_data] as string;
						if(s != null)
						{
							OutString(s);
						}
						else
						{
							OutString("pic x");
						}
					}
				}
				else if(typeref.ArrayElementType != null && isGeneratingExpression)
				{
					OutString(ToCOBOLTypeName(typeref, "type", true));
				}
				else if (typeref.Options == CodeTypeReferenceOptions.GenericTypeParameter)
				{
					OutString(typeref.BaseType);
				}
				else
				{
		            if (!_bInStatements)
		            {
						OutString(GetInternalTypeOutput(typeref));
		            }
		            else
		            {
		                OutString(ToCOBOLTypeName(typeref, "type"));
		            }
				}
			}
		}

		protected virtual void OutputType(CodeTypeReference typeref)
		{
			OutputType(typeref, false);
		}

		protected static string		QuoteSnippetString(string s)
		{
			return s;
		}

		#region public CodeDom.Compiler.ICodeGenerator Members
		[PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
        public bool Supports(GeneratorSupport supports)
		{
            // Static constructors and the type parameters of a generic type are not written, and
            // the compiler passes on no embedded or linked resources.
            return (supports & (GeneratorSupport.StaticConstructors | GeneratorSupport.GenericTypeDeclaration | GeneratorSupport.Resources)) == 0;
		}
		#endregion
		
		protected string ToCOBOLTypeName(CodeTypeReference ctr)
		{
			return ToCOBOLTypeName(ctr, false, false);
		}

		protected string ToCOBOLTypeNameex( CodeTypeReference ctr, string prefix)
		{
			return prefix + ToCOBOLTypeName(ctr, true, false);
		}

		/// <summary>
		/// The prefix is joined directly to the result, which starts with a space, so "type" gives
		/// "type Shop.Order".
		/// </summary>
		protected string ToCOBOLTypeName(CodeTypeReference ctr, string prefix)
		{
			return prefix + ToCOBOLTypeName(ctr, false, false);
		}

		protected string ToCOBOLTypeName(CodeTypeReference ctr, string prefix, bool generateArrayType)
		{
			return prefix + ToCOBOLTypeName(ctr, false, generateArrayType );
		}

		protected string ToCOBOLTypeName( CodeTypeReference ctr, bool generateExternalCobolName, bool generateArrayType )
		{
			// The pre-parsed reference table is consulted first, so a nested "Line" becomes
			// "Shop.Order+Line".
			string s = ctr.BaseType;
		    
            if (_cobolClassesTypeReferenceNames.ContainsKey(s))
            {
                s = _cobolClassesTypeReferenceNames[s];
            }

			if ( generateArrayType )
			{
				s += "[]";
			}
			
			// The arity suffix is replaced by the type arguments:
			// "System.Collections.Generic.List`1" with a string argument gives
			// "System.Collections.Generic.List[<string>]". A backtick with no arguments leaves
			// "[]".
			int bloc = s.IndexOf("`");
			
			var typeArguments = ctr.TypeArguments;
            if (typeArguments.Count > 0 || bloc > -1)
            {
                string typeParameter = GetTypeParameterOutput(typeArguments);
                s = (bloc > -1 ? s.Substring(0, bloc) : s) + typeParameter;
            }

			// nested generics: replace '<'/'>' with an escaped type list to keep nested calls valid
			if (s.Contains("<") && s.Contains(">"))
			{
				s = s.Replace("<", "[type ").Replace(">", "]");
			}
			return " " + s;
		}

		protected static string StripNamespace(string name)
		{
			// Keeps the text after the last dot: "A.B.C" gives "C", and a name without a dot is
			// unchanged.
			if(name == null)
			{
				throw new ArgumentNullException("name");
			}
			if (name.Length > 0)
			{
				int loc = name.LastIndexOf('.');
				if (loc > -1 && loc < name.Length)
				{
					name = name.Substring(loc + 1);
				}
			}
			return name;
		}

		protected static string ExtractNamespace(string name)
		{
			// Keeps the text before the last dot: "A.B.C" gives "A.B", a name without a dot gives
			// "", and "" stays "".
			if(name == null)
			{
				throw new ArgumentNullException("name");
			}
			if (name.Length > 0)
			{
				int loc = name.LastIndexOf('.');
				if (loc > -1 && loc < name.Length)
				{
					name = name.Substring(0, loc);
				}
				else
				{
					name = string.Empty;
				}
			}
			return name;
		}
		
		protected string AddNamespace(string name)
		{
			// With namespace "Shop", "Order" gives "Shop.Order" and "Other.Item" gives
			// "Shop.Item". Before any namespace is set, the result is empty.
			if(name == null)
			{
				throw new ArgumentNullException("name");
			}
			if(_namespace != null)
			{
				StringBuilder sb = new StringBuilder();
				if(!name.StartsWith(_namespace + ".") && (_namespace.Length > 0) )
				{
					sb.Append(_namespace);
				    sb.Append(".");
				}
				sb.Append(StripNamespace(name));
                return sb.ToString();
			}
			return string.Empty;
		}

        protected void SetupRepository(CodeObject ctd)
		{
			if(ctd == null)
			{
				throw new ArgumentNullException("ctd");
			}
			// A RepositoryCollection stored in the object's UserData, keyed by its type, is used
			// when present; otherwise a new empty one is made.
			if(ctd.UserData.Contains(typeof(RepositoryCollection)))
			{
				_repository = ctd.UserData[typeof(RepositoryCollection)] as RepositoryCollection;
				if(_repository != null)
				{
					return;
				}
			}
			_repository = new RepositoryCollection();
		}

		public RepositoryCollection Repository
		{
		    get
		    {
                // Created on first access when SetupRepository has not supplied one.
                if (_repository == null)
                {
                    _repository = new RepositoryCollection();
                }
			    return _repository;
		    }
		}

		protected CodeTypeDeclaration CurrentType { get; private set; }

		protected enum Context	{ NONE, LINKAGE, METHOD_WS, OBJECT_WS };
		
		protected static bool IsBitwiseop(CodeExpression exp)
		{
			CodeBinaryOperatorExpression cboe = exp as CodeBinaryOperatorExpression;
			if(cboe != null)
			{
				if( (cboe.Operator == CodeBinaryOperatorType.BitwiseOr) ||
					(cboe.Operator == CodeBinaryOperatorType.BitwiseAnd) )
				{
					return true;
				}
			}
			return false;
		}

		internal WorkingStorageTracker WSTracker
		{
			set	{ _wstracker = value; }
			get	{ return _wstracker; }
		}

		public MethodStorageTracker MSTracker
		{
			set	{ _msTracker = value; }
			get	{ return _msTracker; }
		}

		internal ClassInfo CurrentClass
		{
			set { _currentclass = value; }
			get { return _currentclass; }
		}

		private enum ClassType { COBOL_CLASS, COBOL_STRUCT, COBOL_ENUM, COBOL_DELEGATE };
		
		protected void SetupFormatHeader(CodeObject co)
		{
			if(co == null)
			{
				throw new ArgumentNullException("co");
			}
			// Runs once per GenerateCodeFrom call, so the suppress key on that call's root object
			// alone decides whether the sourceformat line is written.
			if(co.UserData.Contains(g_suppress_fmt_hdr))
			{
				_headerGenerated = true;
			}
            else
            {
                _headerGenerated = false;
			}
		}

		private static bool IsWebSite(CodeTypeDeclaration typedecl)
		{
			foreach(CodeTypeReference ctr in typedecl.BaseTypes)
			{
				// The comparison ignores case.
				if(string.Equals(ctr.BaseType, "System.Web.SessionState.IRequiresSessionState", StringComparison.OrdinalIgnoreCase))
				{
					return true;
				}
			}
			return false;
		}

		protected virtual TextWriter Output 
		{
			set { this._output = value; }
			get	{ return this._output; }
		}

		protected virtual CodeGeneratorOptions Options 
		{
			get { return this._options; }
		}

		protected virtual void StartCodeObjectWriteDesignerBlock(object sender, CodeTypeDeclaration ctd)
		{}

		protected virtual void EndCodeObjectWriteDesignerBlock(object sender, CodeTypeDeclaration ctd)
		{}
		#region Output Methods
		protected void OutString(string s)
		{
			_outputLine.Append(s);
		}
		
		protected void OutSpace()
		{
			OutString(" ");
		}

		protected void OutDot()
		{
			OutString(".");
		}

		protected void OutPrefix()
		{
			OutString(COBOL_PREFIX);
		}
		
		protected void IndentTextBlock(string text)
		{
			// The text is split after each line feed, which stays with its piece, and every
			// non-empty piece is written after the prefix through NewLine.
			if(text == null)
			{
				throw new ArgumentNullException("text");
			}
			int loc = 0;
			while(loc > -1)
			{
				loc = text.IndexOf('\n');
				string line;
				if(loc > -1)
				{
					line = text.Substring(0, loc + 1);
					text = text.Substring(loc + 1);
				}
				else
				{
					line = text.Substring(0);
				}
	            if (line.Length > 0)
	            {
	                this.NewLine(COBOL_PREFIX + line);
	            }
			}
		}

		private static string ToCOBOLLiteral(string s)
		{
			// Printable characters are gathered inside one quoted run, and a double quote is
			// doubled. Control characters become hex literals joined with "&": a, tab, b gives "a"
			// & x"09" & "b". An empty or null string gives "".
			if (string.IsNullOrEmpty(s))
				return "\"\"";
			char[] c = s.ToCharArray();
			StringBuilder sb = new StringBuilder();
			string t;
			bool bSpecial = false; //x"" h""
			bool bOutsideLiteral = true;
			bool bFirstTime = true;
			foreach(char cc in c)
			{
				bSpecial = ReplaceEscapeCharacter(cc, out t);
				if(bSpecial)
				{
					if(!bOutsideLiteral)
					{
						sb.Append("\"");
					}
					if(!bFirstTime)
					{
						sb.Append(" & ");
					}
					sb.Append(t);
					bOutsideLiteral = true;
				}
				else
				{
					if(bOutsideLiteral)
					{
						if(!bFirstTime)
						{
							sb.Append(" & ");
						}
						sb.Append("\"");
					}
					bOutsideLiteral = false;
					sb.Append(t);
				}
				bFirstTime = false;
			}
			if(!bOutsideLiteral)
			{
				sb.Append("\"");
			}
			return sb.ToString();
		}

		private static bool ReplaceEscapeCharacter(char c, out string s)
		{
			// Characters below 32 return true with a two-digit hex literal. The others return
			// false with their own text, a double quote being doubled.
			int i = (int)c;
			if(i < 32)
			{
				//special charaters
				s = "x\"" + string.Format(CultureInfo.InvariantCulture, "{0:X2}", i) + "\"";
				return true;
			}
			else if(c == '\"')
			{
				s = "\"\"";
			}
			else
			{
				s = c.ToString();
			}
			return false;
		}

		protected void NewLineIfNeeded()
		{
			if(_outputLine.Length > 0)
			{
				NewLine();
			}
		}
		
		protected void NewLine()
		{
			// In FIRST_PASS nothing reaches the writer, but the buffer is still emptied. A line of
			// exactly 254 characters is written as it stands; 255 goes to OutLine, with the indent
			// raised by one for the continuation lines.
			if(_phase != PHASE.FIRST_PASS)
			{
				if(_outputLine.Length > COBOL_LINE_LENGTH)
				{
					UpIndent();
					OutLine(_outputLine.ToString());
					DownIndent();
				}
				else
				{
					Output.WriteLine(_outputLine.ToString());
				}
			}
			_outputLine.Length = 0;
		}

		protected static int	FindSpace(string searchbuffer)
		{
			if(searchbuffer == null)
			{
				throw new ArgumentNullException("searchbuffer");
			}
			// Returns the buffer length when it is shorter than 254. Otherwise it searches back
			// from 254 for a space. If a double quote appears before 254 and a quote opened before
			// that space is still open, it returns that quote's position instead. It throws when
			// no space exists.
			int j = COBOL_LINE_LENGTH;
			if(searchbuffer.Length < COBOL_LINE_LENGTH)
			{
				return searchbuffer.Length;
			}

			while(j > 0)
			{
				if(searchbuffer[j] == ' ')
				{
					int bloc = searchbuffer.IndexOf('\"');
					if(bloc > -1 && bloc < COBOL_LINE_LENGTH)
					{
						bool closequote = true;
						int quotedpos = 0;
						char qc = ' ';
						for(int i = 0; i < j; i++)
						{
							if((searchbuffer[i] == '\'') || (searchbuffer[i] == '\"'))
							{
								if(qc == searchbuffer[i])
								{
									closequote = true;
									qc = ' ';
								}
								else
								{
									qc = searchbuffer[i];
									closequote = false;
									quotedpos = i;
								}
							}
						}
						if(closequote)
						{
							return j;
						}
						return quotedpos;
					}
					return j;
				}
				j--;
			}
			// error, we didn't find a split point...
			throw new COBOLCodeDomException(g_RM.GetString("CODEDOM_SPLIT_LINE_FAILURE"), COBOLCodeDomException.ErrorCode.SplitLineFailure );
		}

		protected void OutLine(string lineText)
		{
			if(lineText == null)
			{
				throw new ArgumentNullException("lineText");
			}
			// Writes the text piece by piece at line feeds found within the next 254 characters.
			// Once no line feed is found, or one sits right at the start, the rest goes to
			// outLongLineRecursive.
			int startpos = 0;
			do
			{
				if(lineText.Substring(startpos).Length < COBOL_LINE_LENGTH)
				{
					Output.WriteLine(lineText.Substring(startpos));
					return;
				}
				int getnewline = lineText.Substring(startpos, COBOL_LINE_LENGTH).IndexOf("\n");
				if(getnewline <= 0)
				{
					break;
				}
				Output.WriteLine(lineText.Substring(startpos, getnewline));
				startpos += getnewline + 1;
			}while(true);
            outLongLineRecursive(lineText.Substring(startpos), false,true);
		}

		private void outLongLineRecursive(string lineText, bool bInString, bool bFirstTime)
		{
            StringBuilder sb = new StringBuilder();
            // With NewLine's raised indent of 1, Indent is 11 characters, so each piece holds at
            // most 254 - 11 - 3 = 240. Continuation lines start with Indent, followed by & " when
            // they continue a literal.
            int lineLength = COBOL_LINE_LENGTH - Indent.Length - 3;

            if (!bFirstTime)
            {
                sb.Append(Indent);
            }

            if (lineText.Length < lineLength)
            {
                if (bInString)
                {
                    sb.Append("& \"");
                }
                sb.Append(lineText);
                Output.WriteLine(sb.ToString());
                return;
            }
            if (bInString)
            {
                sb.Append("& \"");
            }
            string textForThisLine = lineText.Substring(0,lineLength);
            // break at the last white space when it lies beyond the start of the content area
            int loc = GetIndexOfLastWhiteSpace(textForThisLine);
            bool bSkipSeparator = false;

            if (loc > STARTING_POSITION_OF_CONTENT)
            {
                textForThisLine = textForThisLine.Substring(0, loc);
                bSkipSeparator = true;
            }
            // omit a trailing ampersand, the next line starts a new string literal
            loc = GetIndexOfTrailingAmpersand(textForThisLine);
            // The cut falls just before the ampersand and the character in front of it.
            if (loc > STARTING_POSITION_OF_CONTENT)
            {
                textForThisLine = textForThisLine.Substring(0, loc-1);
                bSkipSeparator = true;
            }
            
            // An odd number of plain quotes in the piece means it ends inside a literal when it
            // started outside, or leaves the literal when it started inside. A piece that ends
            // inside a literal is closed with a quote here.
            int numOfQuotes = GetQuoteCount(textForThisLine);
	        bool bOddNumberOfQuotes = IsOddNumber(numOfQuotes);
            if (!bInString) // not open string open if odd number of quotes detected
	        {
	            if (bOddNumberOfQuotes)
	            {
	                bInString = true;
	            }
	        }
	        else // close string if odd number of quotes detected
	        {
	            if (bOddNumberOfQuotes)
	            {
	                bInString = false;
	            }
	        }
            // When the chunk was cut at a separator outside a literal, one extra character is
            // skipped: the whitespace at the break point. The next chunk therefore starts right
            // after it, and the separator is not repeated. Whitespace inside a literal is kept.
            int breakPoint = textForThisLine.Length + ((bSkipSeparator && !bInString) ? 1 : 0); 
            sb.Append(textForThisLine);
            if (bInString)
            {
                sb.Append("\"");
            }
			Output.WriteLine(sb.ToString());
            outLongLineRecursive(lineText.Substring(breakPoint), bInString, false);
	    }

	    private static int GetIndexOfTrailingAmpersand(string text)
	    {
	        // Skips trailing whitespace and quotes backwards and returns the index of an ampersand
	        // found there, or -1.
	        int lookupIdx = text.Length - 1;
	        for (; lookupIdx > 0; lookupIdx--)
	        {
	            if (Char.IsWhiteSpace(text[lookupIdx]) || text[lookupIdx] == '"')
	            {
	                continue;
	            }
	            break;
	        }
            if (text[lookupIdx] == '&')
            {
                return lookupIdx;
            }
            return -1;
	    }

        private static int GetIndexOfLastWhiteSpace(string text)
        {
	        // Index 0 is never returned, so whitespace only at the very start counts as none.
	        for (int idx = text.Length-1; idx > 0; idx--)
	        {
	            if (Char.IsWhiteSpace(text[idx]))
	            {
	                return idx;
	            }
	        }
	        return -1;
        }
        
        private static int GetQuoteCount(string text)
	    {
            // Counts quotes that open or close ordinary literals. A doubled "" is skipped, and so
            // are both quotes of a literal opened right after x or h. In move "a""b" & x"09" to y,
            // only the quote before a and the one after b count, giving 2.
            List<int> singleQuoteStart = new List<int>();
            List<int> doubleQuotes = new List<int>();
            List<int> extLiteral = new List<int>();
            bool bExtLiteralStarted = false;
            int startIdx = 0;
            int pos = 0;
	        while (pos > -1 && startIdx < text.Length)
	        {
	            pos = text.IndexOf("\"", startIdx);
	            if (pos > -1 && pos < text.Length)
	            {

	                if (pos + 1 < text.Length)
	                {
	                    if (text[pos + 1] == '"') // double doublequote
	                    {
	                        doubleQuotes.Add(pos);
	                        startIdx = pos + 2;
	                        continue;
	                    }
	                }

                    if (bExtLiteralStarted)
                    {
                        extLiteral.Add(pos);
                        bExtLiteralStarted = false;
                    }
                    else
                    {
                        if (pos > 0)
                        {
                            if (text[pos - 1] == 'x' || text[pos-1]=='h')
                            {
                                extLiteral.Add(pos);
                                bExtLiteralStarted = true;
                                startIdx = pos + 1;
                                continue;
                            }
                        }
                            singleQuoteStart.Add(pos);
                    }

	                startIdx = pos+1;
	            }
	        }
	        return singleQuoteStart.Count;
	    }
        #endregion
        private static bool IsOddNumber(int number)
        {
            int rem;
            // The quotient is discarded; only the remainder decides.
            int retVal = Math.DivRem(number, 2, out rem);
            if (rem == 0)
                return false;
            return true;
        }
        protected void NewLine(string s)
		{
			OutString(s);
			NewLine();
		}

		protected void BackSpace()
		{
			// Used after an item list to remove the trailing separator space; it needs a non-empty
			// buffer.
			_outputLine.Length = _outputLine.Length - 1;
		}

		protected bool CorrectPhase(MemberAttributes ma)
		{
			// FIRST_PASS and ENVIRONMENT_DIVISION accept every member, STATIC only static or const
			// members, and OBJECT all others. Scope values are compared whole, so abstract,
			// override or final members count as instance members.
			if(this._phase != PHASE.OBJECT)
			{
				//Static data and constants are of the STATIC CompileUnit and definition part (not DATA or METHOD WS Items)
				if(((ma & MemberAttributes.ScopeMask) == MemberAttributes.Static) ||
					((ma & MemberAttributes.ScopeMask) == MemberAttributes.Const) )
				{
					return true;
				}
			}
			if( (this._phase != PHASE.STATIC) && 
				((ma & MemberAttributes.ScopeMask) != MemberAttributes.Static) && 
				((ma & MemberAttributes.ScopeMask) != MemberAttributes.Const) )
			{
				return true;
			}
			return false;
		}

		protected void UpIndent()
		{
			_indent++;
		}

		protected void DownIndent()
		{
			_indent--;
		}

		protected string Indent
		{
			get
			{
				// The prefix plus four spaces per level: at level 2, 7 + 8 = 15 spaces.
				StringBuilder sb = new StringBuilder(COBOL_PREFIX);
				for(int i = 0; i < _indent; i++)
				{
					sb.Append("    ");
				}
				return sb.ToString();
			}
		}

		private void GenerateArrayInitializerStatement(CodeArrayInitializerStatement statement)
		{
			// Without items, writes "set size of name to" with the stored size, or with the size
			// expression when the stored size is zero and an expression exists.
			if(statement.ArrayItems.Count < 1)
			{
				OutString(Indent + "set size of " );
				OutString(CreateValidIdentifier(statement.Name));
				OutString(" to ");
				if(statement.Size > 0 || statement.CodeArrayCreateExpression.SizeExpression == null)
				{
					OutString(statement.Size.ToString(CultureInfo.InvariantCulture));
				}
				else
				{
					GenerateExpression(statement.CodeArrayCreateExpression.SizeExpression);
				}
			}
			else
			{
				// With items, the initializers of the wrapped create expression are written in
				// parentheses: for new int[]{1,2,3} assigned to arr, "set content of arr to (1 2
				// 3)".
				OutString(Indent + "set content of " + this.CreateValidIdentifier(statement.Name) + " to (");
				GenerateArrayCreateExpression(statement.CodeArrayCreateExpression);
				OutString(")");
			}
			NewLine();
		}

        private string ArrayVariableName(string typeName)
		{
			// Builds "depth-width", looks it up together with the type name, and otherwise makes
			// and caches a new name. For a call Foo(x, new int[]{1}), x raises the width to 1, so
			// the name is "System.Int32-Tmp-0-1", which escaping turns into
			// "System-Int32-Tmp-0-1".
			StringBuilder sb = new StringBuilder(this._arrayCheckDepth.ToString(CultureInfo.InvariantCulture));
			sb.Append("-");
			sb.Append(_arrayCheckWidth.ToString(CultureInfo.InvariantCulture));

			var s = sb.ToString();
			sb.Insert(0, typeName);
			var lookupKey = sb.ToString();
			if (_tempArrayNames.ContainsKey(lookupKey))
			{
				return _tempArrayNames[lookupKey] as string;
			}

			sb = new StringBuilder(typeName);
			sb.Append(TEMP_ARRAY_VARIABLE);
			sb.Append(s);
			var arrayVarName = CreateValidIdentifier(sb.ToString());
			this._tempArrayNames.Add(lookupKey, arrayVarName);
			return arrayVarName;
		}
		
		protected CodeStatementCollection MakeArrayCreateStatements(CodeArrayCreateExpression cace, ref CodeExpression target)
		{
			if(cace == null)
			{
				throw new ArgumentNullException("cace");
			}
			bool bAutoCreatedVar = false;
			bool bAssign = false;
			CodeStatementCollection stats = new CodeStatementCollection();
			string arrayVariableName = null;
			// The variable to fill comes from the target statement. For a declaration, that name
			// is used and a bare copy of the declaration is added. For an assignment to an
			// argument, field or variable, that name is used. Any other assignment target gets a
			// temporary, followed by an assignment to the original target.
			if(_targetStatement != null)
			{
				if(_targetStatement is CodeVariableDeclarationStatement)
				{
					CodeVariableDeclarationStatement cvds = _targetStatement as CodeVariableDeclarationStatement;
					arrayVariableName = cvds.Name;
					stats.Add(new CodeVariableDeclarationStatement(cvds.Type, arrayVariableName));
				}
				else
				{
					CodeAssignStatement cas = _targetStatement as CodeAssignStatement;
					if(cas != null)
					{
						if(cas.Left is CodeArgumentReferenceExpression)
						{
							arrayVariableName = ((CodeArgumentReferenceExpression)cas.Left).ParameterName;
						}
						else if(cas.Left is CodeFieldReferenceExpression)
						{
							arrayVariableName = ((CodeFieldReferenceExpression)cas.Left).FieldName;
						}
						else if(cas.Left is CodeVariableReferenceExpression)
						{
							arrayVariableName = ((CodeVariableReferenceExpression)cas.Left).VariableName;
						}
						else
						{
							bAssign = true;
						}
					}
				}
			}
			if(arrayVariableName == null)
			{
				// With no target, a position-based temporary is used, and the caller's expression
				// is replaced by a reference to it.
				arrayVariableName = ArrayVariableName(cace.CreateType.BaseType);
				bAutoCreatedVar = true;
			}

		    var arrayBlock = new CodeArrayInitializerStatement(cace)
		                     {
		                         Name = arrayVariableName, 
                                 Size = cace.Size,
		                     };

            // Specify the initializer values.
			foreach(CodeExpression exp in cace.Initializers)
			{
				// Argument, field and variable names and primitive values are recorded as text;
				// other initializer kinds are not recorded in this list.
				CodeArgumentReferenceExpression carfe = exp as CodeArgumentReferenceExpression;
				if(carfe != null)
				{
					arrayBlock.Add(carfe.ParameterName);
				}
				else
				{
					CodePrimitiveExpression cpe = exp as CodePrimitiveExpression;
					if(cpe != null)
					{
						if(cpe.Value != null)
						{
							arrayBlock.Add(cpe.Value.ToString());
						}
						else
						{
							arrayBlock.Add("null");
						}
					}
					else
					{
						CodeFieldReferenceExpression cfre = exp as CodeFieldReferenceExpression;
						if(cfre != null)
						{
							arrayBlock.Add(cfre.FieldName);
						}
						else
						{
							CodeVariableReferenceExpression cvre = exp as CodeVariableReferenceExpression;
							if(cvre != null)
							{
								arrayBlock.Add(cvre.VariableName);
							}
						}
					}
				}
			}
			stats.Add(arrayBlock);
			// if an unnamed array, add variable creation statement & return array name
			if(bAutoCreatedVar)
			{
				// Only do this if the array hasn't already been declared
				if (!_declaredTempNames.ContainsKey(arrayVariableName))
				{
					_declaredTempNames.Add(arrayVariableName, true);
					CodeTypeReference tr = new CodeTypeReference(cace.CreateType.BaseType, 1);
					CodeVariableDeclarationStatement cvds = new CodeVariableDeclarationStatement(tr, arrayVariableName);
					stats.Add(cvds);
				}
				target = new CodeVariableReferenceExpression(arrayVariableName);
			}
			// if assigning from another array, add assignment statement
			// otherwise array variable reference will be assigned by the surrounding statement
			if(bAssign)
			{
				CodeAssignStatement cas = new CodeAssignStatement();
				cas.Left = ((CodeAssignStatement)_targetStatement).Left;
				cas.Right = new CodeVariableReferenceExpression(arrayVariableName);
				stats.Add(cas);
			}
			// Counting here makes every later array in the same statement get a new depth and
			// therefore a distinct name.
			_arrayCheckDepth++;
			return stats;
		}
		
		/// <summary>
		/// Find anonymous arrays both at the top level and nested and create a 'unnamed' variable to refer to 
		/// Statement level detection
		/// </summary>
		/// <param name="statements"></param>
		/// <returns></returns>
		private CodeStatementCollection PreParseStatements(CodeStatementCollection statements)
		{
			CodeStatementCollection stats = new CodeStatementCollection();
			// Temporary names start afresh for each body, so separate members can reuse the same
			// names.
			_tempArrayNames.Clear();
			_declaredTempNames.Clear();
			for(int i=0;i<statements.Count;i++)
			{
				CodeStatement statement = statements[i];
				CodeStatementCollection newCollection = null;
				// The statements a rewrite produces are placed before the statement they belong
				// to; a statement that was fully replaced is dropped.
				bool bAdd = CheckForArrayCreateStatement(ref statement, ref newCollection);
			    if (newCollection != null)
			    {
			        stats.AddRange(newCollection);
			    }
				if(bAdd )
				{
					stats.Add(statement);
				}
			}
			return stats;
		}

		/// <summary>
		/// Expression level detection
		/// </summary>
		/// <param name="exp"></param>
		/// <param name="statements"></param>
		/// <returns></returns>
		protected CodeExpression CheckForArrayCreateExpression(CodeExpression exp, ref CodeStatementCollection statements)
		{
			CodeExpression retVal = null;
			if(exp is CodeArrayCreateExpression)
			{
				CodeExpression store = null;
				CodeArrayCreateExpression cace = (CodeArrayCreateExpression)exp;
				if(cace.Initializers.Count > 0)
				{
					CodeArrayCreateExpression cace2 = new CodeArrayCreateExpression(cace.CreateType, new CodeExpression[]{});
					for(int i = 0; i < cace.Initializers.Count; i++)
					{
						CodeExpression e = CheckForArrayCreateExpression(cace.Initializers[i], ref statements);
						if(e != null)
						{
							cace2.Initializers.Add(e);
						}
						else
						{
							cace2.Initializers.Add(cace.Initializers[i]);
						}
					}
					cace = cace2;
				}
				CodeStatementCollection stats2 = MakeArrayCreateStatements(cace, ref store);
				if(statements == null)
				{
					statements = stats2;
				}
				else
				{
					statements.AddRange(stats2);
				}
				return store;
			}
			if(exp is CodeDelegateCreateExpression)
			{
				retVal = CheckForArrayCreateExpression(((CodeDelegateCreateExpression)exp).TargetObject, ref statements);
				return retVal;
			}
			else if(exp is CodePropertyReferenceExpression)
			{
				retVal = CheckForArrayCreateExpression(((CodePropertyReferenceExpression)exp).TargetObject, ref statements);
				return retVal;
			}
			else if(exp is CodeMethodReferenceExpression)
			{
				retVal = CheckForArrayCreateExpression(((CodeMethodReferenceExpression)exp).TargetObject, ref statements);
				return retVal;
			}
			else if(exp is CodeMethodInvokeExpression)
			{
				CodeMethodInvokeExpression cmie = (CodeMethodInvokeExpression)exp;
				CodeMethodReferenceExpression method = CheckForArrayCreateExpression(cmie.Method, ref statements) as CodeMethodReferenceExpression;
				if(method != null)
				{
					_arrayCheckWidth++;
				}
				CodeExpressionCollection col = CheckForArrayCreateCollection(cmie.Parameters, ref statements);

				if(method != null || col != null)
				{
					CodeMethodInvokeExpression cmie2 = new CodeMethodInvokeExpression();
					if(method != null)
					{
						cmie2.Method = method;
					}
					else
					{
						cmie2.Method = cmie.Method;
					}
					if(col != null)
					{
						cmie2.Parameters.AddRange(col);
					}
					else
					{
						cmie2.Parameters.AddRange(cmie.Parameters);
					}
					return cmie2;
				}
				return null;
			}
			else if(exp is CodeObjectCreateExpression)
			{
				CodeObjectCreateExpression coce = exp as CodeObjectCreateExpression;
				CodeExpressionCollection col = CheckForArrayCreateCollection(coce.Parameters, ref statements);
				if(col != null)
				{
					CodeObjectCreateExpression newCoce = new CodeObjectCreateExpression();
					newCoce.CreateType = coce.CreateType;
					newCoce.Parameters.AddRange(col);
					return newCoce;
				}
				return null;
			}
			return null;
		}

		/// <summary>
		/// Parameter level detection
		/// </summary>
		/// <param name="collection"></param>
		/// <param name="statements"></param>
		/// <returns></returns>
		protected CodeExpressionCollection CheckForArrayCreateCollection(CodeExpressionCollection collection, ref CodeStatementCollection statements)
		{
			if(collection == null)
			{
				throw new ArgumentNullException("collection");
			}
			// A single-item collection is left alone, so a lone array argument stays inline and is
			// written as "table of".
			if(collection.Count == 1) // no need to clone obviously...
			{
				return null;
			}
			bool bChange = false;
			CodeExpressionCollection newCollection = new CodeExpressionCollection();
			foreach(CodeExpression exp in collection)
			{
				CodeExpression expr = CheckForArrayCreateExpression(exp, ref statements);
				if(expr != null)
				{
					bChange = true;
					newCollection.Add(expr);
				}
				else
				{
					// Every unchanged argument moves the width on, so an array after it gets a
					// different name.
					this._arrayCheckWidth++;
					newCollection.Add(exp);
				}
			}
			if(bChange)
			{
				return newCollection;
			}
			return null;
		}
		
		/// <summary>
		/// Method Statement level detection (values) 
		/// builds a list of precursor statements 
		/// </summary>
		/// <param name="statement"></param>
		/// <param name="statements"></param>
		/// <returns></returns>
		protected bool CheckForArrayCreateStatement(ref CodeStatement statement, ref CodeStatementCollection statements)
		{
			// Resets the target and both counters, so names depend only on positions within this
			// statement.
			_targetStatement = null;
			_arrayCheckDepth = 0;
			_arrayCheckWidth = 0;
			CodeExpression store = null;
			// initialised decl – "object o = some array here"
			CodeVariableDeclarationStatement cvds = statement as CodeVariableDeclarationStatement;
			if(cvds != null)
			{
				if(cvds.InitExpression is CodeArrayCreateExpression)
				{
					CodeExpression expr = CheckForArrayCreateExpression(cvds.InitExpression, ref statements);
					// A depth of 1 means no nested array was found. The statements are then
					// rebuilt to fill the declared variable directly: int[] a = new int[]{1,2,3}
					// gives a bare declaration of a and "set content of a to (1 2 3)". Otherwise
					// the declaration is rebuilt to use the temporary. Either way the original is
					// dropped.
					if(_arrayCheckDepth == 1)
					{
						_targetStatement = cvds;
						statements = MakeArrayCreateStatements(cvds.InitExpression as CodeArrayCreateExpression, ref store);
					}
					else
					{
						CodeVariableDeclarationStatement cvds2 = new CodeVariableDeclarationStatement(cvds.Type, cvds.Name, expr);
						if(statements == null)
						{
							throw new ArgumentNullException("statements");
						}
						statements.Add(cvds2);
					}
					return false;
				}
				else
				{
					CodeExpression expr = CheckForArrayCreateExpression(cvds.InitExpression, ref statements);
					if(expr != null)
					{
						CodeVariableDeclarationStatement cvds2 = new CodeVariableDeclarationStatement();
						cvds2.InitExpression = expr;
						cvds2.Name = cvds.Name;
						cvds2.Type = cvds.Type;
						if(statements == null)
						{
							throw new ArgumentNullException("statements");
						}
						statements.Add(cvds2);
						return false;
					}
					return true;
				}
			}
			else
			{
				// other generic assignment...
				CodeAssignStatement cas = statement as CodeAssignStatement;
				if(cas != null)
				{
					// An array on the right of an assignment is filled straight into the target
					// variable, so the original assignment is dropped.
					if(cas.Right is CodeArrayCreateExpression)
					{
						_targetStatement = cas;
						statements = MakeArrayCreateStatements(cas.Right as CodeArrayCreateExpression, ref store);
						return false;
					}
					else
					{
						CodeExpression expr = CheckForArrayCreateExpression(cas.Right, ref statements);
						if(expr != null)
						{
							statement = new CodeAssignStatement(cas.Left, expr);
							return true;
						}
						return true;
					}
				}
				else
				{
					// condition – if( some exp here )
					CodeConditionStatement cos = statement as CodeConditionStatement;
					if(cos != null)
					{
						// The branches are rebuilt with each nested statement's extra statements
						// placed inline. The rebuilt statement replaces the original only when
						// something changed, and no extra statements are returned to the caller.
						CodeConditionStatement cos2 = new CodeConditionStatement();
						CodeExpression expr = CheckForArrayCreateExpression(cos.Condition, ref statements);
						cos2.Condition = cos.Condition;
						bool change = false;
						for(int i = 0; i < cos.TrueStatements.Count; i++)
						{
							CodeStatement cst = new CodeStatement();
							cst = cos.TrueStatements[i];
							CodeStatementCollection csc = null;
							bool bAdd = CheckForArrayCreateStatement(ref cst, ref csc);
							if(csc != null)
							{
								for(int l = 0; l < csc.Count; l++)
								{
									cos2.TrueStatements.Add(csc[l]);
								}
								change = true;
							}
							if(bAdd)
							{
								cos2.TrueStatements.Add(cst);
							}
						}
						for(int i = 0; i < cos.FalseStatements.Count; i++)
						{
							CodeStatement cst = new CodeStatement();
							cst = cos.FalseStatements[i];
							CodeStatementCollection csc = null;
							bool bAdd = CheckForArrayCreateStatement(ref cst, ref csc);
							if(csc != null)
							{
								for(int l = 0; l < csc.Count; l++)
								{
									cos2.FalseStatements.Add(csc[l]);
								}
								change = true;
							}
							if(bAdd)
							{
								cos2.FalseStatements.Add(cst);
							}
						}
						if((expr != null) | change)
						{
							statement = cos2;
						}
						statements = null;
						return true;
					}
					else
					{
						CodeExpressionStatement ces = statement as CodeExpressionStatement;
						if(ces != null)
						{
							CodeExpression expr = CheckForArrayCreateExpression(ces.Expression, ref statements);
							if(expr != null)
							{
								statement = new CodeExpressionStatement(expr);
								return true;
							}
							return true;
						}
						CodeMethodReturnStatement cmrs = statement as CodeMethodReturnStatement;
						if(cmrs != null)
						{
							CodeExpression expr = CheckForArrayCreateExpression(cmrs.Expression, ref statements);
							if(expr != null)
							{
								statement = new CodeMethodReturnStatement(expr);
								return true;
							}
							return true;
						}
					}
				}
			}
			return true;
		}

		protected void WriteSnippetHelper(string value)
		{
			if(value == null)
			{
				throw new ArgumentNullException(VALUE_KEYWORD);
			}
			if(this._bWebFormGeneration && (_lastPragmaLine > -1) )
			{
				NewLineIfNeeded(); // we need to start with a new line.
				WriteComment(PRAGMA_EXTERNALSOURCE_START + " " + _lastPragmaLine.ToString());
				int offsetLen = value.Length;
				if(offsetLen > 0)
				{
					if ( !(value.StartsWith("      $") || value.StartsWith("      *")))
					{
						OutString(COBOL_PREFIX);
						offsetLen += COBOL_PREFIX.Length;
					}
					OutString(value);
				}
				NewLineIfNeeded(); // we need to end with a new line.
				WriteComment(PRAGMA_EXTERNALSOURCE_END + " " + offsetLen.ToString());
				OutString(COBOL_PREFIX);
			}
			else
			{
				if(value.Length > 0)
				{
					IndentTextBlock(value);
				}
			}
		}
	}
}
