/*
 * Builds a CodeMemberMethod, or a CodeConstructor for a method named NEW, from a METHOD_DEFINITION
 * tag, and adds it to the type and its MethodList when the definition closes. Data item lists,
 * arguments, the procedure body and custom attributes are handed to pushed sub-machines. In
 * Winform and Webform contexts only InitializeComponent has its body parsed into statements; for
 * other methods the body is skipped. As the IDataDivision for local data, it puts working-storage
 * items into the builder's dictionary and ignores linkage items, values and last-field requests.
 */
using System;
using System.CodeDom;
using QuabeVex.COBOL.CompilerUtil;
using QuabeVex.COBOL.Logger;

namespace QuabeVex.COBOL.CodeDom.Compiler
{
	public class MethodMachine : BuilderState, IDataDivision
	{
		private CodeMemberMethod _method;
		private CodeTypeDeclaration _ctd;
		private MethodList _methodList;
		private bool _isSnippetParsing;
		private const String WINFORM_INIT_METHOD = "InitializeComponent";
		private const String WEBFORM_INIT_METHOD = "InitializeComponent";
		private bool _skipTillEnd;

		public MethodMachine(CodeDOMBuilder builder, CodeTypeDeclaration ctd) : base(builder)
		{			
			_ctd = ctd;
			if (ctd.UserData.Contains(typeof(MethodList)))
			{
				// _methodList is taken from the type's UserData under typeof(MethodList).
				_methodList = ctd.UserData[typeof(MethodList)] as MethodList;
			}
		}
 
		/// <summary>
		/// Tags the method as parsed with "__MF_PARSED_MEMBER", then records it both in the
		/// MethodList and in the type's members.
		/// </summary>
		private void AddMethod()
		{
			_method.UserData.Add("__MF_PARSED_MEMBER", true);
			_methodList.AddMethod(_method);
			_ctd.Members.Add(_method);
		}

		/// <summary>
		/// The first access keyword found replaces Attributes (INTERNAL maps to FamilyOrAssembly).
		/// The REDEFINE, OVERRIDE and FINAL options are then OR'd in, and Static is added when the
		/// ClassMachine is a factory.
		/// </summary>
		private void SetMemberAttributes(Tag tag)
		{
			String attributes = tag.GetAttributeValue(CheckerAttributeName.ATTRIBUTES);
			if (attributes.IndexOf("PRIVATE") > -1)
			{
				_method.Attributes = MemberAttributes.Private;
			}
			else if (attributes.IndexOf("PUBLIC") > -1)
			{
				_method.Attributes = MemberAttributes.Public;
			}
			else if (attributes.IndexOf("PROTECTED") > -1)
			{
				_method.Attributes = MemberAttributes.Family;
			}
			else if (attributes.IndexOf("INTERNAL") > -1)
			{
				_method.Attributes = MemberAttributes.FamilyOrAssembly;
			}
			String attr = tag.GetAttributeValue(CheckerAttributeName.EXT_OPTIONS);
			if (attr != null)
			{
				if (attr.Contains("REDEFINE"))
				{
					_method.Attributes |= MemberAttributes.New;
				}
				if (attr.Contains("OVERRIDE"))
				{
					_method.Attributes |= MemberAttributes.Override;
				}
				if (attr.Contains("FINAL"))
				{
					_method.Attributes |= MemberAttributes.Final;
				}
			}
			ClassMachine classMachine = _builder.PeekStateMachine() as ClassMachine;
			if (classMachine != null)
			{
				if (classMachine.IsFactory)
				{
					_method.Attributes |= MemberAttributes.Static;
				}
			}
		}

		internal void AddParameter(DataItem param, bool byValue)
		{
			CodeParameterDeclarationExpression cpde = (CodeParameterDeclarationExpression)param; 
			// Only by-reference arguments get Direction Ref; by-value arguments keep the direction
			// the conversion gave them.
			if (!byValue)
			{
				cpde.Direction = FieldDirection.Ref;
			}
			_method.Parameters.Add(cpde);
		}

		public override void OpenTag(Tag tag)
		{			
			switch (tag.Name)
			{
				case CheckerTagName.METHOD_DEFINITION:
					String methodName = tag.GetAttributeValue(CheckerAttributeName.NAME);
					if ("NEW".Equals(methodName, StringComparison.InvariantCultureIgnoreCase))
					{
						_method = new CodeConstructor();
					}
					else
					{
						_method = new CodeMemberMethod();
					}
					_method.Name = methodName;
					_builder.Logger.LogInfo("MFCD: Method name = {0}", _method.Name);
					TextLoc begin = new TextLoc(tag.GetAttributeValue(CheckerAttributeName.LINE_BEGIN));
					TextLoc end = new TextLoc(tag.GetAttributeValue(CheckerAttributeName.LINE_END));
					_builder.SetEntityRange(_method, 
						new Range(_builder.CurrentSource, begin.Line, end.Line));	
					SetMemberAttributes(tag);
					if (_builder.Context.Context == CodeDomContextInfo.ParseContext.Winform ||
						_builder.Context.Context == CodeDomContextInfo.ParseContext.Webform)
					{
						// In Winform every method except InitializeComponent switches to snippet
						// parsing, and so does every Webform method at this point. If the method's
						// recorded range is longer than 3, a placeholder snippet marked
						// "__MF_NO_GENERATE" is added.
						if (_method.Name != WINFORM_INIT_METHOD ||
							_builder.Context.Context == CodeDomContextInfo.ParseContext.Webform)
						{
							_isSnippetParsing = true;
							if (_method.UserData.Contains(typeof(Range)))
							{
								Range r = _method.UserData[typeof(Range)] as Range;
								if (r != null && r.Length > 3)
								{
									CodeSnippetStatement input = new CodeSnippetStatement("       *> Empty snippet");
									input.UserData.Add("__MF_NO_GENERATE", null);
									_method.Statements.Add(input);
								}
							}
						}
						else
						{
							_skipTillEnd = false;
							_isSnippetParsing = false;
						}
					}
					if (_builder.Context.Context == CodeDomContextInfo.ParseContext.Webform)
					{
						// In Webform, InitializeComponent has its snippet mode switched off again,
						// and its line range is stored under INITIALIZE_COMPONENT_BLOCK.
						if (_method.Name != WEBFORM_INIT_METHOD)
						{
							_isSnippetParsing = true;
						}
						else
						{
							_skipTillEnd = false;
							_isSnippetParsing = false;
							_method.UserData.Add(COBOLGenerator.INITIALIZE_COMPONENT_BLOCK, 
											new Range(begin.Line, end.Line));
						}
					}
					break;
				case CheckerTagName.DATAITEM_LIST:
					if (_skipTillEnd == false)
					{
						DataMachine dm = new DataMachine(_builder, this);
						_builder.PushStateMachine(this, dm);
						dm.OpenTag(tag);
					}
					break;
				case CheckerTagName.ARGUMENTS:
					if (_skipTillEnd == false)
					{
						MethodArgumentsMachine sub = new MethodArgumentsMachine(_builder);
						_builder.PushStateMachine(this, sub);
					}
					break;
				case CheckerTagName.PROCEDURE_BODY:
					// In snippet mode the body is not parsed; _skipTillEnd then stops later data
					// and argument tags from being delegated until the method closes.
					if (_isSnippetParsing == false)
					{
						StatementMachine machine = new StatementMachine(_builder, _method);
						_builder.PushStateMachine(this, machine);
						machine.OpenTag(tag);
					}
					else
					{
						_skipTillEnd = true;
					}
					break;
				case CheckerTagName.CUST_ITEMLIST:
					CustomAttributeMachine attributeMachine = new CustomAttributeMachine(_builder, _method);
					_builder.PushStateMachine(this, attributeMachine);
					attributeMachine.OpenTag(tag);
					break;
				case CheckerTagName.CUST_ATTRLIST:
				case CheckerTagName.CUST_ATTR:
					break;
			}
		}

		public override CheckerTagName CloseTag(CheckerTagName tag)
		{
			// Clears the snippet flags after the method is added, so their state does not carry
			// over to the next definition.
			if (tag == CheckerTagName.METHOD_DEFINITION)
			{
				AddMethod();
				_builder.PopStateMachine();
				_isSnippetParsing = false;
				_skipTillEnd = false;
			}
			return tag;
		}

		/* IDataDivision Methods */
		public void AddLinkageItem(DataItem item)
		{
			return;
		}

		public void AddWSItem(DataItem item)
		{
			_builder.DataDictionary.Add(item);
			return;
		}
 
		public void AddDataItemValue(CodeExpression initexp)
		{
			return;
		}

		public CodeMemberField RetreiveLastField()
		{
			return null;
		}
	}
}
