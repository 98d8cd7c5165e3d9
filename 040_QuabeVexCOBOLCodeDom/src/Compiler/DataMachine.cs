/*
 * Turns the checker's data-division tags into DataItem records, and DataItem turns those records
 * into CodeDOM fields, local variables, parameters and field references. DataMachine is a
 * BuilderState: section tags (WS, LINKAGE, OS, LS) set the current section, and each DATA_ITEM tag
 * then becomes a DataItem that is added to the builder's DataDictionary and, depending on that
 * section, to the owning IDataDivision. VALUE tags become CodePrimitiveExpressions handed to the
 * same division, and CUST_ITEMLIST pushes a CustomAttributeMachine for the division's last field.
 * Section tags must come before their items, because _section alone decides where an item is
 * routed; closing DATAITEM_LIST pops this machine.
 */
using System;
using System.CodeDom;
using QuabeVex.COBOL.CompilerUtil;

namespace QuabeVex.COBOL.CodeDom.Compiler
{
	internal class DataMachine : BuilderState
	{
		/// <summary>
		/// _section starts as NONE. Items seen under NONE or LS go only into the data dictionary,
		/// WS and OS items go to working storage, and LINKAGE items go to linkage.
		/// </summary>
		private enum DataDivSection { NONE, WS, LINKAGE, LS, OS };
		private DataDivSection _section;
		private IDataDivision _division;
		/// <summary>
		/// Copied from ClassMachine.IsObject when the division is a ClassMachine; false for every
		/// other division.
		/// </summary>
		private bool _isObjectOS;

		public DataMachine(CodeDOMBuilder builder, IDataDivision division) : base(builder)
		{
			_division = division;
            if (division is ClassMachine)
            {
                _isObjectOS = ((ClassMachine)division).IsObject;
            }
		}

		/// <summary>
		/// Reads the identity, name, type, array shape and access attribute from the tag, registers
		/// the item in the dictionary, and then routes it by _section.
		/// </summary>
		private void AddDataItem(Tag tag)
		{
			DataItem di = new DataItem();
			di._id = tag.GetIntegerAttribute(CheckerAttributeName.ID);
			di.Name = tag.GetAttributeValue(CheckerAttributeName.NAME);
            // These three names are marked Declared as soon as they are created; every other item
            // keeps the default of false.
            if (di.Name == "SELF" || di.Name == "XML-TEXT" || di.Name == "XML-NTEXT")
            {
                di.Declared = true;
            }
			object baseType = tag.GetAttributeValue(CheckerAttributeName.BASETYPE);
			// An OBJECT item gets its type from the repository when TYPEDEF_ID is not -1,
			// otherwise from TYPE_NAME; an empty or missing result falls back to System.Object.
			if (baseType != null  && ((String)baseType).Equals("OBJECT"))
			{
				di._isObject = true;
                String type = null;
                int typeId = tag.GetIntegerAttribute(CheckerAttributeName.TYPEDEF_ID);
                if (typeId != -1) {
                    type = _builder.Repository.GetExternalName(typeId);
				}
				else
				{
					type = tag.GetAttributeValue(CheckerAttributeName.TYPE_NAME);
				}
                if (string.IsNullOrEmpty(type))
				{
					type = "System.Object";
				}
				di.Type = type;
			}
			else if (baseType != null && baseType.Equals("CONDITION-VALUE"))
			{
				// Condition values are handled as object items of type System.Boolean, so they
				// become real typed fields rather than native COBOL data.
				di._isObject = true;
				di.Type = "System.Boolean";
			}
			else
			{
				di._isObject = false;
				// Everything else is native data whose Type is the picture text with a prefix,
				// e.g. picture X(10) gives "pic X(10)".
				object pic = tag.GetAttributeValue(CheckerAttributeName.PICTURE);
				di.Type = "pic " + (String)pic;
			}
			if (tag.Contains(CheckerAttributeName.ARRAYMIN))
			{
				int arrayMin = tag.GetIntegerAttribute(CheckerAttributeName.ARRAYMIN);
				int arrayMax = tag.GetIntegerAttribute(CheckerAttributeName.ARRAYMAX);
				// An item is an array only when the ARRAYMIN tag is present, both bounds read as
				// -1 and the item is an object; native items are never arrays.
				if (arrayMin == -1 && arrayMax == -1 && di._isObject)
				{
					di._isArray = true;
				}
			}
			// These are substring tests checked in order, so PRIVATE wins over all others and
			// PUBLIC over PROTECTED. For "INTERNAL PROTECTED" the PROTECTED branch runs and then
			// finds INTERNAL, giving INTERNAL_PROTECTED_ATTRIBUTE.
			String attributes = tag.GetAttributeValue(CheckerAttributeName.ATTRIBUTES);
			if (attributes == null)
			{
				di.Attribute = DataItem.ATTRIBUTE.NONE;
			}
			else if (attributes.IndexOf("PRIVATE") > -1)
			{
				di.Attribute = DataItem.ATTRIBUTE.PRIVATE_ATTRIBUTE;
			}
			else if (attributes.IndexOf("PUBLIC") > -1)
			{
				di.Attribute = DataItem.ATTRIBUTE.PUBLIC_ATTRIBUTE;
			}
			else if (attributes.IndexOf("PROTECTED") > -1)
			{
				if (attributes.IndexOf("INTERNAL") > -1)
				{
					di.Attribute = DataItem.ATTRIBUTE.INTERNAL_PROTECTED_ATTRIBUTE;
				}
				else
				{
					di.Attribute = DataItem.ATTRIBUTE.PROTECTED_ATTRIBUTE;
				}
			}
			else if (attributes.IndexOf("INTERNAL") > -1)
			{
				di.Attribute = DataItem.ATTRIBUTE.INTERNAL_ATTRIBUTE;
			}
			else
			{
				di.Attribute = DataItem.ATTRIBUTE.NONE;
			}

			// The dictionary always receives the item first; the switch only decides whether the
			// division also receives it.
			_builder.DataDictionary.Add(di);
			switch (_section)
			{
				case DataDivSection.WS:
				case DataDivSection.OS:
					_division.AddWSItem(di);
					break;
				case DataDivSection.LINKAGE:
					_division.AddLinkageItem(di);
					break;
				case DataDivSection.LS:
					break;
			}
		}

		public override void OpenTag(Tag tag)
		{
			switch (tag.Name)
			{
				case CheckerTagName.DATA_ITEM:
					AddDataItem(tag);
					break;
				case CheckerTagName.VALUE:
				{
					// The value is chosen from the first attribute present, in this order: string,
					// integer, boolean, double, then the literal "null". The expression is passed
					// to the division even if none of them matched.
					System.CodeDom.CodePrimitiveExpression exp = new CodePrimitiveExpression();
					String value = tag.GetAttributeValue(CheckerAttributeName.STRING_VALUE);
					if (value != null)
					{
						exp.Value = value;
					}
					else if (tag.Contains(CheckerAttributeName.INTEGER_VALUE))
					{
						exp.Value = tag.GetIntegerAttribute(CheckerAttributeName.INTEGER_VALUE);
					}
					else
					{
						String boolValue = tag.GetAttributeValue(CheckerAttributeName.BOOLEAN_VALUE);
						if (boolValue != null)
						{
							// Only the exact lowercase text "true" gives true; any other boolean
							// text gives false.
							if (boolValue == "true")
							{
								exp.Value = true;
							}
							else
							{
								exp.Value = false;
							}
						}
						else
						{
							String doubleValue = tag.GetAttributeValue(CheckerAttributeName.DOUBLE_VALUE);
							if (doubleValue != null && doubleValue.Length > 0)
							{
								try
								{
									// A non-digit last character is dropped before parsing, e.g.
									// "2.5d" is parsed as "2.5". Invariant culture makes '.' the
									// decimal separator.
									if (!Char.IsDigit(doubleValue[doubleValue.Length - 1]))
									{
										doubleValue = doubleValue.Substring(0, doubleValue.Length - 1);
									}
									exp.Value = Double.Parse(doubleValue, System.Globalization.CultureInfo.InvariantCulture);
								}
								catch (Exception)
								{
									// Text that still does not parse becomes the integer 0 rather
									// than a double.
									exp.Value = 0;
								}
							}
							else
							{
								String nothing = tag.GetAttributeValue(CheckerAttributeName.NOTHING_VALUE);
								if (nothing != null && nothing.Length > 0 && nothing == "null")
								{
									exp.Value = null;
								}
							}
						}
					}
					_division.AddDataItemValue(exp);
				}
					break;
				case CheckerTagName.WS:
					_section = DataDivSection.WS;
					break;
				case CheckerTagName.LINKAGE:
					_section = DataDivSection.LINKAGE;
					break;
				case CheckerTagName.OS:
				{
					_section = DataDivSection.OS;
					// In a form being parsed, object storage of an object class records its source
					// line range in a CobolDesignerDataObject and hands it to the ClassMachine
					// that PeekStateMachine returns, if there is one.
					TextLoc end = new TextLoc(tag.GetAttributeValue(CheckerAttributeName.LINE_END));
					TextLoc start = new TextLoc(tag.GetAttributeValue(CheckerAttributeName.LINE_BEGIN));
					if (_builder.IsForm)
					{
						if (_isObjectOS)
						{
							CobolDesignerDataObject data = new CobolDesignerDataObject();
							data.UserData.Add(typeof(Range), new Range(_builder.CurrentSource, start.Line, end.Line));
							ClassMachine classMachine = _builder.PeekStateMachine() as ClassMachine;
							if (classMachine != null) {
								classMachine.SetObjectStorageRange(data);
								break;
							}
						}
					}
					break;
				}
				case CheckerTagName.LS:
					_section = DataDivSection.LS;
					break;
				case CheckerTagName.CUST_ITEMLIST:
					// Custom attributes attach to the field the division added most recently; if
					// there is none, the attribute list is ignored.
					CodeMemberField lastField = _division.RetreiveLastField();
					if (lastField != null)
					{
						CustomAttributeMachine machine = new CustomAttributeMachine(_builder, _division.RetreiveLastField());
						_builder.PushStateMachine(this, machine);
						machine.OpenTag(tag);
					}
					break;
			}
		}

		/// <summary>
		/// Only closing DATAITEM_LIST pops this machine; every tag is returned unchanged.
		/// </summary>
		public override CheckerTagName CloseTag(CheckerTagName tag)
		{
			switch (tag)
			{
				case CheckerTagName.DATAITEM_LIST:
					_builder.PopStateMachine();
					break;
				case CheckerTagName.OS:
					_section = DataDivSection.OS;
					break;
				case CheckerTagName.WS:
					break;
				case CheckerTagName.LINKAGE:
					break;
				case CheckerTagName.LS:
					break;
				case CheckerTagName.DEFINITION:
					break;
				case CheckerTagName.DATA_ITEM:
					break;
				case CheckerTagName.CUST_ATTRLIST:
					break;
				case CheckerTagName.CUST_ATTR:
					break;
			}
			return tag;
		}
	}

	/// <summary>
	/// Holds one parsed data item. _isObject and _isArray choose how the explicit conversions below
	/// build CodeDOM types.
	/// </summary>
	public class DataItem
	{
		public enum STORAGE
		{ 
			NONE,
			FACTORY_STORAGE, 
			OBJECT_STORAGE,
			LOCAL_STORAGE
		};

		public enum ATTRIBUTE
		{
			NONE,
			PRIVATE_ATTRIBUTE,
			PUBLIC_ATTRIBUTE,
			PROTECTED_ATTRIBUTE,
			INTERNAL_ATTRIBUTE,
            INTERNAL_PROTECTED_ATTRIBUTE
		};

		private bool _declared;
		private String _name;
		internal int _id;
		private String _type;
		internal bool _isObject;
		internal bool _isArray;
		public DataItem()
		{
		}
		private STORAGE _storage;
		public STORAGE Storage
		{
			get{ return _storage;}
			set{ _storage = value;}
		}

		private ATTRIBUTE _Attribute;
		public ATTRIBUTE Attribute
		{
			get{ return _Attribute;}
			set{ _Attribute = value;}
		}

		public String Name
		{
			get { return _name; }
			set { _name = value; }
		}

		public String Type
		{
			get { return _type; }
			set { _type = value; }
		}

		public bool Declared
		{
			get { return _declared; }
			set { _declared = value; }
		}

		/// <summary>
		/// Object items become fields of their own type, with rank 1 for arrays. Native items use
		/// COBOL_NATIVE_DATA as their type and carry the picture text in UserData under COBOL_DATA.
		/// </summary>
		public static explicit operator CodeMemberField(DataItem di)
		{
			CodeMemberField cmf = null;
			if (di._isObject)
			{
				cmf = new CodeMemberField(di.Type, di.Name);
				if (di._isArray)
				{
					cmf.Type.ArrayRank = 1;
				}
			}
			else
			{
				cmf = new CodeMemberField(COBOLGenerator.COBOL_NATIVE_DATA, di.Name);					
				cmf.UserData.Add(COBOLGenerator.COBOL_DATA, di.Type);					
			}
            return cmf;
		}

		public static explicit operator CodeVariableDeclarationStatement(DataItem di)
		{
			CodeVariableDeclarationStatement varDecl = new CodeVariableDeclarationStatement();
			varDecl.Name = di.Name;
			varDecl.InitExpression = null;
			if (di._isObject)
			{
				varDecl.Type = new CodeTypeReference(di.Type);
				if (di._isArray)
				{
					varDecl.Type.ArrayRank = 1;
				}
			}
			else
			{
				varDecl.Type = new CodeTypeReference(COBOLGenerator.COBOL_NATIVE_DATA);
				varDecl.UserData.Add(COBOLGenerator.COBOL_DATA, di.Type);
			}

			return varDecl;
		}

		/// <summary>
		/// Always builds this.Name, whatever kind of item it is.
		/// </summary>
		public static explicit operator CodeFieldReferenceExpression(DataItem di)
		{
			CodeFieldReferenceExpression fieldReferenceExpression = 
				new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), di.Name);
			return fieldReferenceExpression;
		}

		public static explicit operator CodeParameterDeclarationExpression(DataItem di)
		{
			CodeParameterDeclarationExpression param = new CodeParameterDeclarationExpression();
			param.Name = di.Name;
			if (di._isObject)
			{
				param.Type = new CodeTypeReference(di.Type);
				if (di._isArray)
				{
					param.Type.ArrayRank = 1;
				}
			}
			else
			{
				param.Type = new CodeTypeReference(COBOLGenerator.COBOL_NATIVE_DATA);
				param.UserData.Add(COBOLGenerator.COBOL_DATA, di.Type);
			}

			return param;
		}
	}
}
