/*
 * Builds one CodeAttributeDeclaration from checker tags and attaches it to a class, a method or a
 * field, depending on which constructor created the machine. An attribute_tag opens the
 * declaration; parameter, named_value and named_parameter_value tags then each append an argument
 * to it. Two modes shape those arguments: inside named_parameter they are given a name, and inside
 * enum_value_list or fieldformat the enum-style tags produce Type.Member references. When the
 * attribute_tag closes, the declaration is attached to its target. Method and field machines pop
 * themselves at that point, while a class machine stays active until the enclosing attribute tag
 * closes.
 */
using System;
using System.CodeDom;
using QuabeVex.COBOL.CompilerUtil;

namespace QuabeVex.COBOL.CodeDom.Compiler
{
	/// <summary>
	/// BuilderState class that handles Custom Attribute code generation
	/// </summary>
	internal class CustomAttributeMachine : BuilderState
	{
		#region contstructor
		/// <summary>
		/// Default constructor
		/// </summary>
		internal CustomAttributeMachine(CodeDOMBuilder builder, CodeTypeDeclaration ctd)
			: base(builder)
		{
			this._ctd = ctd;
			this._objtype = OBJECTTYPE.CLASS_OBJECT;
		}
		/// <summary>
		/// Constructor that accepts CodeMemberMethod as an object
		/// </summary>
		/// <param name="builder"></param>
		/// <param name="cmm"></param>
		internal CustomAttributeMachine(CodeDOMBuilder builder, CodeMemberMethod cmm)
			: base(builder)
		{
			this._cmm = cmm;
			this._objtype = OBJECTTYPE.METHOD_OBJECT;
		}
		/// <summary>
		/// Constructor that accepts a Code Field object
		/// </summary>
		/// <param name="builder"></param>
		/// <param name="cmf"></param>
		internal CustomAttributeMachine(CodeDOMBuilder builder, CodeMemberField cmf)
			: base(builder)
		{
			this._cmf = cmf;
			this._objtype = OBJECTTYPE.FIELD_OBJECT;
		}
		#endregion
		#region implementation
		/// <summary>
		/// Object types to attach the custom attributes to
		/// </summary>
		public enum OBJECTTYPE
		{
			CLASS_OBJECT,
			METHOD_OBJECT,
			FIELD_OBJECT
		}

		#region private
		private CodeTypeDeclaration _ctd;
		private CodeMemberMethod _cmm = null;
		private CodeMemberField _cmf = null;
		private CodeAttributeDeclaration _cad;
		private CodeAttributeArgument _caa;
		private string _attrName;
		private string _enumValue;
		private bool _bProcessingEnum = false;
		/// <summary>
		/// Allows attribute to have named parameters, much like provided in the .NET SDK
		/// </summary>
		private bool _bNamedParameter = false;
		private OBJECTTYPE _objtype;
		#endregion

		/// <summary>
		/// Handles new tags created by the lexer
		/// </summary>
		/// <param name="tag">Tag reference</param>
		public override void OpenTag(Tag tag)
		{
			switch (tag.Name)
			{
				case CheckerTagName.attribute_tag:
					// Every argument tag appends to this declaration, so an attribute_tag has to
					// open before any of them arrive.
					this._cad = new System.CodeDom.CodeAttributeDeclaration();
					this._cad.Name = tag.GetAttributeValue(CheckerAttributeName.name);
					break;
				case CheckerTagName.named_parameter_value:
					// Enum arguments are only built inside an enum_value_list or fieldformat;
					// outside one, the tag is ignored. The result is a reference to
					// EnumType.Member, where the type comes from the enumname attribute and the
					// member comes from the enclosing list's name.
					if (_bProcessingEnum)
					{
                        this._caa = new CodeAttributeArgument();
						// Without an enclosing named_parameter, the argument is positional.
						if(this._bNamedParameter)
						{
							this._caa.Name = this._attrName;
						}
						System.CodeDom.CodeTypeReferenceExpression ctre = new CodeTypeReferenceExpression();
						ctre.Type.BaseType = tag.GetAttributeValue(CheckerAttributeName.enumname);
						CodeFieldReferenceExpression cfre = new CodeFieldReferenceExpression();
						cfre.FieldName = this._enumValue;
						cfre.TargetObject = ctre;
						this.AddCodeExpression(cfre);
						this.AddCodeArgument(_caa);
					}
					break;
				case CheckerTagName.named_value:
					if (_bProcessingEnum)
					{
                        this._caa = new CodeAttributeArgument();
						if (this._bNamedParameter)
						{
							this._caa.Name = this._attrName;
						}
						System.CodeDom.CodeTypeReferenceExpression ctre = new CodeTypeReferenceExpression();
						// The enum type is looked up in the repository by its integer id. An id of
						// 0 or less skips the lookup and leaves the type name at the expression's
						// default.
						int id = tag.GetIntegerAttribute(CheckerAttributeName.value);
						if (id > 0)
						{
							string s = this._builder.Repository.GetExternalName(id);
							ctre.Type.BaseType = s;
						}
						CodeFieldReferenceExpression cfre = new CodeFieldReferenceExpression();
						cfre.FieldName = this._enumValue;
						cfre.TargetObject = ctre;
						this.AddCodeExpression(cfre);
						this.AddCodeArgument(this._caa);
					}					
					break;
				// A literal argument is chosen by priority: non-empty character text first, then
				// integer, then bvalue. For example, an empty character value with integer 5
				// yields 5. If none of the three is present, no argument is added.
				case CheckerTagName.parameter:
					bool bAdd = false;
					System.CodeDom.CodePrimitiveExpression cpe = new CodePrimitiveExpression();
					this._caa = new CodeAttributeArgument();
					if(this._bNamedParameter)
					{
						this._caa.Name = this._attrName;
					}
					string val = tag.GetAttributeValue(CheckerAttributeName.character);
					if (val != null && val.Length > 0)
					{
						cpe.Value = val;
						bAdd = true;
					}
					else
					{
						if (tag.Contains(CheckerAttributeName.integer))
						{
							cpe.Value = tag.GetIntegerAttribute(CheckerAttributeName.integer);
							bAdd = true;
						}
						else
						{
							val = tag.GetAttributeValue(CheckerAttributeName.bvalue);
							if (val != null)
							{
								// Only the exact string "true" gives true; any other present
								// value, such as "TRUE", gives false.
								if (val == "true")
								{
									cpe.Value = true;
									bAdd = true;
								}
								else
								{
									cpe.Value = false;
									bAdd = true;
								}
							}
						}
					}
					if(bAdd)
					{
						this._caa.Value = cpe;
						this.AddCodeArgument(this._caa);
					}
					break;

				case CheckerTagName.enum_value_list:
				case CheckerTagName.fieldformat:
					// The member name is kept until the list closes, so every enum argument inside
					// the list refers to the same member.
					this._enumValue = tag.GetAttributeValue(CheckerAttributeName.name);
					this._bProcessingEnum = true;
					break;
				case CheckerTagName.named_parameter:
					// The name applies to every argument opened before named_parameter closes.
					this._attrName = tag.GetAttributeValue(CheckerAttributeName.name);
					this._bNamedParameter = true;
					break;
			}
		}

		/// <summary>
		/// Handles tags that are closing
		/// </summary>
		public override CheckerTagName CloseTag(CheckerTagName tag)
		{
			switch (tag)
			{
				case CheckerTagName.attribute_tag:
					// Attaching on close means every argument collected inside the attribute_tag
					// is already in the declaration.
					this.AddCustomAttribute(this._cad);
					// A class machine keeps running here, so it can take several attribute_tag
					// blocks before the attribute tag closes at the case below.
					if (this._objtype == OBJECTTYPE.METHOD_OBJECT || this._objtype == OBJECTTYPE.FIELD_OBJECT)
					{
						this._builder.PopStateMachine();
					}
					break;
				case CheckerTagName.named_parameter:
					this._bNamedParameter = false;
					break;
				case CheckerTagName.enum_value_list:
				case CheckerTagName.fieldformat:
					this._bProcessingEnum = false;
					break;
				case CheckerTagName.attribute:
					this._builder.PopStateMachine();
					break;
			}
			return tag;
		}

		/// <summary>
		/// Adds a custom attribue
		/// </summary>
		/// <param name="cad"></param>
		private void AddCustomAttribute(CodeAttributeDeclaration cad)
		{
			// An object type with no matching case attaches nothing.
			switch (this._objtype)
			{
				case OBJECTTYPE.CLASS_OBJECT:
					this._ctd.CustomAttributes.Add(cad);
					break;

				case OBJECTTYPE.FIELD_OBJECT:
					this._cmf.CustomAttributes.Add(cad);
					break;

				case OBJECTTYPE.METHOD_OBJECT:
					this._cmm.CustomAttributes.Add(cad);
					break;
			}
		}
		/// <summary>
		/// Sets the value of the current attribute argument
		/// </summary>
		/// <param name="cfre"></param>
		private void AddCodeExpression(CodeFieldReferenceExpression cfre)
		{
			// This sets the value on the argument currently being built, just before
			// AddCodeArgument appends it.
			this._caa.Value = cfre;
		}
		/// <summary>
		/// Adds an argument to the current attribute declaration
		/// </summary>
		/// <param name="caa"></param>
		private void AddCodeArgument(CodeAttributeArgument caa)
		{
			this._cad.Arguments.Add(caa);
		}
		#endregion
	}
}
