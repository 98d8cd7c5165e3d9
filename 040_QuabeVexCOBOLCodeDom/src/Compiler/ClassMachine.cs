/*
 * Builds the CodeTypeDeclaration for one COBOL class from the checker's tag stream. The CLASS_NAME
 * tag creates the declaration and may mark the class as skipped, after which later tags are
 * ignored. Repository entry tags fill the builder's repository and choose the target namespace.
 * Closing REPOSITORY copies those entries onto the declaration, adds base types, names it and adds
 * it to that namespace. Methods, the data division, custom attributes and errors go to nested
 * machines pushed onto the builder, and the data machine calls back through IDataDivision to add
 * working-storage fields, which are static in the factory section.
 */
using System;
using System.CodeDom;
using System.Collections;
using QuabeVex.COBOL.CompilerUtil;
using QuabeVex.COBOL.Logger;

namespace QuabeVex.COBOL.CodeDom.Compiler
{
	internal class ClassMachine : BuilderState, IDataDivision
	{
		/// <summary>
		/// Compile unit whose namespaces are searched, and extended, once the class's own
		/// repository entry gives its namespace.
		/// </summary>
		private CodeCompileUnit _ccu;
		/// <summary>
		/// Created by the CLASS_NAME tag, so every handler that touches it depends on that tag
		/// arriving first.
		/// </summary>
		private CodeTypeDeclaration _ctd;
		/// <summary>
		/// Kept as a name and resolved through the repository when REPOSITORY closes, not when
		/// INHERITS opens.
		/// </summary>
		private string _inherits;
		private string _classname;
		/// <summary>
		/// Set from the repository entry that matches the class name; its part before the last dot
		/// picks the namespace, and ResolveExternalTypes needs it to be set.
		/// </summary>
		private string _externalname;
		/// <summary>
		/// Interface names from IMPLEMENTS tags, added as base types after the inherited class;
		/// created on first use through Interfaces.
		/// </summary>
		private ArrayList _interfaces;
		private bool _isFactory;
		/// <summary>
		/// Object mode is the default, so working-storage items seen before any FACTORY tag become
		/// instance fields.
		/// </summary>
		private bool _isObject = true;
		private MethodList _methodList;
		/// <summary>
		/// Once set, OpenTag and CloseTag ignore every further tag for this class.
		/// </summary>
		private bool _skipToEnd;
		/// <summary>
		/// The field most recently added by AddWSItem; AddDataItemValue puts its initial value
		/// here.
		/// </summary>
		private CodeMemberField _last_cmf;

		public ClassMachine(CodeCompileUnit ccu, CodeDOMBuilder builder) : base(builder)
		{
			_ccu = ccu;
		}

		/// <summary>
		/// Tags not listed here are ignored. Handlers that push a nested machine also forward this
		/// same tag to it, so the nested machine sees its own opening tag.
		/// </summary>
		public override void OpenTag(Tag tag)
		{
			if (_skipToEnd) return;

			switch (tag.Name)
			{
				case CheckerTagName.ERROR_DESCRIPTION:
					// The error machine is pushed without being given this tag; only the tags that
					// follow reach it.
					ErrorMachine errMachine = new ErrorMachine(_builder);
					_builder.PushStateMachine(this, errMachine);
					break;

				case CheckerTagName.CLASS_NAME:
					OpenClassNameTag(tag);
					break;

				case CheckerTagName.INHERITS:
					_inherits = tag.GetAttributeValue(CheckerAttributeName.NAME);
					// With no NAME, the internal name is added to BaseTypes at once, so it comes
					// before the inherited and interface types that ResolveExternalTypes adds
					// later.
					if (string.IsNullOrEmpty(_inherits))
					{
						string internalname = tag.GetAttributeValue(CheckerAttributeName.INTERNALNAME);
						if (!string.IsNullOrEmpty(internalname))
						{
							_ctd.BaseTypes.Add(internalname);
						}
					}

					break;

				case CheckerTagName.FACTORY:
					OpenFactoryTag(tag);
					break;

				case CheckerTagName.OBJECT:
					OpenObjectTag(tag);
					break;

				case CheckerTagName.IMPLEMENTS:
					string interfaceName = tag.GetAttributeValue(CheckerAttributeName.NAME);
					if (string.IsNullOrEmpty(interfaceName))
					{
						string interface_internal_name = tag.GetAttributeValue(CheckerAttributeName.INTERNALNAME);
						if (!string.IsNullOrEmpty(interface_internal_name))
						{
							Interfaces.Add(interface_internal_name);
						}
					}
					else
					{
						// Named interfaces are resolved at once through the builder's current
						// repository; internal names are kept as given.
						Interfaces.Add(_builder.Repository.GetExternalName(interfaceName));
					}
					break;

				case CheckerTagName.METHOD:
					OpenMethodTag(tag);
					break;

				case CheckerTagName.DATA_DIVISION:
					OpenDataDivisionTag(tag);
					break;

				case CheckerTagName.REPOSITORY:
					// Each class gets a fresh repository, and its range records only the line
					// numbers of START and END.
					_builder.Repository = new RepositoryCollection();

					_builder.SetEntityRange(_builder.Repository,
					    new Range(_builder.CurrentSource, new TextLoc(tag.GetAttributeValue(CheckerAttributeName.START)).Line, 
					    new TextLoc(tag.GetAttributeValue(CheckerAttributeName.END)).Line));
					break;

				case CheckerTagName.CUSTOM_ATTRIBUTE:
					CustomAttributeMachine cam = new CustomAttributeMachine(_builder, _ctd);
					_builder.PushStateMachine(this, cam);
					cam.OpenTag(tag);
					break;

				case CheckerTagName.CLASS_DEFINITION_ENTRY:
					OpenRepositoryEntryTag(tag);
					break;
			}
		}

		public override CheckerTagName CloseTag(CheckerTagName tag)
		{
			// The tag passed in is returned whether or not this machine is skipping.
			if (!_skipToEnd)
				switch (tag)
				{
					case CheckerTagName.REPOSITORY:
						ResolveExternalTypes();
						break;

					case CheckerTagName.CLASS_NAME:
						// Ends the class: the shared repository is emptied, after its entries were
						// copied at REPOSITORY close, and this machine leaves the builder's stack.
						_builder.Repository.Clear();
						_builder.PopStateMachine();

						// ensure that print output works even if we don't have any generated statements
						if (!_ctd.UserData.Contains(COBOLGenerator.OBJECT))
						{
							// A placeholder carrying the declaration's own stored range is added,
							// so that the OBJECT key is present even when no OBJECT tag set it.
							CobolCodeObject statement = new CobolCodeObject();
							statement.UserData.Add(typeof(Range), (Range)_ctd.UserData[typeof(Range)]);
							_ctd.UserData.Add(COBOLGenerator.OBJECT, statement);
						}
						break;

					// These tags need no work on close.
					case CheckerTagName.CUSTOM_ATTRIBUTE:
					case CheckerTagName.IMPLEMENTS:
					case CheckerTagName.INHERITS:
					case CheckerTagName.OBJECT:
					case CheckerTagName.FACTORY:
						break;
				}

			return tag;
		}

		/// <summary>
		/// Example: when the context's PartialList has two entries, a class without PARTIAL is
		/// skipped. A PARTIAL class is emitted only if the builder finds a partial file for it, and
		/// that file becomes the current source.
		/// </summary>
		private void OpenClassNameTag(Tag tag)
		{
			_ctd = new CodeTypeDeclaration();
			_classname = tag.GetAttributeValue(CheckerAttributeName.NAME);
			_builder.Logger.LogDebug("Class name {0}", _classname);

			switch (tag.GetAttributeValue(CheckerAttributeName.CLASSCOMPLETENESS))
			{
				case "PARTIAL":
					string filename;
					if (_builder.IsPartialClassFile(_classname, out filename))
					{
						_ctd.IsPartial = true;
						_builder.CurrentSource = filename;
					}
					else
					{
						_skipToEnd = true;
						// The machine is popped while its own opening tag is being handled;
						// _skipToEnd keeps any further calls inert.
						_builder.PopStateMachine();
						return;
					}
					break;

				default:
					// let's get the context set 
					_builder.CurrentSource = _builder.SelectedSource;

					// if this class is not partial and partials exist then we don't emit this one
					if (_builder.Context.PartialList != null && _builder.Context.PartialList.Count > 0)
					{
						_skipToEnd = true;
						_builder.PopStateMachine();
						return;
					}
					break;
			}

			_methodList = new MethodList();
			if (!_ctd.UserData.Contains(typeof(MethodList)))
				_ctd.UserData.Add(typeof(MethodList), _methodList);

			// Nightly #1527
			if (_builder.Context.Context != CodeDomContextInfo.ParseContext.General)
			{
				_builder.SetEntityRange(_ctd, new Range(new TextLoc(tag.GetAttributeValue(CheckerAttributeName.START)).Line, 
				    new TextLoc(tag.GetAttributeValue(CheckerAttributeName.END)).Line));
			}
		}

		/// <summary>
		/// Switches to factory mode, so later working-storage items become static fields with
		/// factory storage. The range kept under "__MF_FACTORY" uses full TextLoc positions rather
		/// than line numbers only.
		/// </summary>
		private void OpenFactoryTag(Tag tag)
		{
			_isFactory = true;
			_isObject = false;

			if (_builder.Context.Context != CodeDomContextInfo.ParseContext.General)
			{
				CobolCodeObject statement = new CobolCodeObject();
				_builder.SetEntityRange(statement,
				    new Range(new TextLoc(tag.GetAttributeValue(CheckerAttributeName.START)), 
				    new TextLoc(tag.GetAttributeValue(CheckerAttributeName.END))));
				_ctd.UserData.Add("__MF_FACTORY", statement);
			}
		}

		/// <summary>
		/// Switches back to object mode. The range stored under COBOLGenerator.OBJECT is the key
		/// that the CLASS_NAME close checks before adding its placeholder.
		/// </summary>
		private void OpenObjectTag(Tag tag)
		{
			_isFactory = false;
			_isObject = true;

			if (_builder.Context.Context != CodeDomContextInfo.ParseContext.General)
			{
				CobolCodeObject statement = new CobolCodeObject();

				Range range = new Range(_builder.CurrentSource, 
				    new TextLoc(tag.GetAttributeValue(CheckerAttributeName.START)).Line, 
				    new TextLoc(tag.GetAttributeValue(CheckerAttributeName.END)).Line);

				_builder.SetEntityRange(statement, range);

				_ctd.UserData.Add(COBOLGenerator.OBJECT, statement);
			}
		}

		private void OpenMethodTag(Tag tag)
		{
			// Methods are built only outside the General context; in General the tag is dropped
			// here.
			if (_builder.Context.Context != CodeDomContextInfo.ParseContext.General)
			{
				MethodMachine mm = new MethodMachine(_builder, _ctd);
				_builder.PushStateMachine(this, mm);
				mm.OpenTag(tag);
			}
		}

		private void OpenDataDivisionTag(Tag tag)
		{
			if (_builder.Context.Context != CodeDomContextInfo.ParseContext.General)
			{
				// The data machine receives this instance as its IDataDivision, so working-storage
				// items come back through AddWSItem.
				DataMachine dm = new DataMachine(_builder, this);
				_builder.PushStateMachine(this, dm);
				dm.OpenTag(tag);
			}
		}

		private void OpenRepositoryEntryTag(Tag tag)
		{
			// Program entries, empty names and the "__EXC" entry are not added to the repository.
			string metatype = tag.GetAttributeValue(CheckerAttributeName.METATYPE);

			if (metatype == "program") return; // program entries are not used by codedom

			string name = tag.GetAttributeValue(CheckerAttributeName.NAME);
			if (string.IsNullOrEmpty(name)) return;

			if (name.Equals("__EXC", StringComparison.InvariantCultureIgnoreCase)) return; // skip repository entry div.

			string external = tag.GetAttributeValue(CheckerAttributeName.EXTERNALNAME);

			// The class's own entry, matched case-insensitively, is renamed to the class's
			// spelling and sets the namespace. Example: external "A.B.Widget" gives namespace
			// "A.B", which is reused if the compile unit already has it and created and added
			// otherwise.
			if (name.Equals(_classname, StringComparison.InvariantCultureIgnoreCase))
			{
				name = _classname;

				_externalname = tag.GetAttributeValue(CheckerAttributeName.EXTERNALNAME);

				string ns = GetCobolNamespace(_externalname);
				bool namespaceFound = false;

				foreach (CodeNamespace namespc in _ccu.Namespaces)
				{
					if (namespc.Name == ns)
					{
						_builder.Namespace = namespc;
						namespaceFound = true;
						break;
					}
				}

				if (!namespaceFound)
				{
					_builder.Namespace = new CodeNamespace(ns);
					_ccu.Namespaces.Add(_builder.Namespace);
				}
			}

			// Every entry that passes the filters is added with its external name, including the
			// class's own entry.
			_builder.Repository.AddEntry(name, metatype, tag.GetIntegerAttribute(CheckerAttributeName.ID), external);
		}

		/// <summary>
		/// <para>Puts the object at the top of the stack into the class' storage location.</para>
		/// </summary>
		internal void SetObjectStorageRange(CobolDesignerDataObject obj)
		{
			// Stored under its type key; UserData.Add throws if that key is already present.
			_ctd.UserData.Add(typeof(CobolDesignerDataObject), obj);
		}

		protected ArrayList Interfaces
		{
			get
			{
				if (_interfaces == null)
				{
					_interfaces = new ArrayList();
				}
				return _interfaces;
			}
		}

		/// <summary>
		/// The entries are copied into a new collection so they survive the repository being
		/// cleared at CLASS_NAME close. Base types are added as the resolved inherited class,
		/// skipped if it resolves to empty, then the interfaces in IMPLEMENTS order with nulls
		/// skipped. The builder's Namespace must already be set by the class's own repository
		/// entry.
		/// </summary>
		private void ResolveExternalTypes()
		{
			RepositoryCollection rc = new RepositoryCollection();

			foreach (RepositoryEntry re in _builder.Repository)
			{
				rc.AddEntry(re.Name, re.Metatype, re.Id, re.External);
			}

			rc.UserData.Add(typeof(Range), _builder.Repository.UserData[typeof(Range)]);

			_ctd.UserData.Add(typeof(RepositoryCollection), rc);

			if (rc != null)
			{
				if (!string.IsNullOrEmpty(_inherits))
				{
					string inherit = rc.GetExternalName(_inherits);
					if (!string.IsNullOrEmpty(inherit))
					{
						_ctd.BaseTypes.Add(inherit);
					}
				}

				if (_interfaces != null)
				{
					foreach (string s in _interfaces)
					{
						if (s != null)
						{
							_ctd.BaseTypes.Add(s);
						}
					}
				}
			}

			_builder.Namespace.Types.Add(_ctd);

			// Example: namespace "A.B" and external "A.B.Widget" give the name "Widget". With an
			// empty namespace the prefix is ".", which "Widget" does not start with, so the whole
			// external name is used.
			string nsPrefix = _builder.Namespace.Name + ".";
			if (_externalname.StartsWith(nsPrefix))
			{
				string identifier = _externalname.Substring(nsPrefix.Length);
				_builder.Logger.LogInfo("MFCD: Classname = {0}", identifier);
				_ctd.Name = identifier;
			}
			else
			{
				_builder.Logger.LogInfo("MFCD: Classname = {0}", _externalname);
				_ctd.Name = _externalname;
			}
		}

		internal bool IsFactory
		{
			get { return _isFactory; }
		}

		internal bool IsObject
		{
			get { return _isObject; }
		}

		private static string GetCobolNamespace(string fullclassname)
		{
			// Example: "A.B.Widget" gives "A.B"; a name with no dot gives an empty namespace.
			int index = fullclassname.LastIndexOf('.');
			if (index < 0) return string.Empty;
			return fullclassname.Substring(0, index);
		}

		#region IDataDivision Members

		public void AddLinkageItem(DataItem item)
		{
		}

		/// <summary>
		/// The Declared flag in the builder's data dictionary lets each item become a field only
		/// once. In factory mode Attributes is replaced with Static alone; in object mode access
		/// comes from the item's attribute, and NONE maps to private.
		/// </summary>
		public void AddWSItem(DataItem item)
		{
			DataItem di = _builder.DataDictionary[item._id];

			if (!di.Declared)
			{
				CodeMemberField member = (CodeMemberField)item;
				member.UserData.Add("GeneratedStatement", true); // used for generated code blocks

				if (_isFactory)
				{
					member.Attributes = MemberAttributes.Static;
					di.Storage = DataItem.STORAGE.FACTORY_STORAGE;
				}
				else
				{
					di.Storage = DataItem.STORAGE.OBJECT_STORAGE;
					switch (di.Attribute)
					{
						case DataItem.ATTRIBUTE.NONE:
						case DataItem.ATTRIBUTE.PRIVATE_ATTRIBUTE:
							member.Attributes = MemberAttributes.Private;
							break;
						case DataItem.ATTRIBUTE.PUBLIC_ATTRIBUTE:
							member.Attributes = MemberAttributes.Public;
							break;
						case DataItem.ATTRIBUTE.INTERNAL_ATTRIBUTE:
							member.Attributes = MemberAttributes.Assembly;
							break;
						case DataItem.ATTRIBUTE.INTERNAL_PROTECTED_ATTRIBUTE:
							member.Attributes = MemberAttributes.FamilyOrAssembly;
							break;
						case DataItem.ATTRIBUTE.PROTECTED_ATTRIBUTE:
							member.Attributes = MemberAttributes.Family;
							break;
						default: // doesn't occur
							member.Attributes = MemberAttributes.Private;
							break;
					}
				}

				_builder.Logger.LogInfo("MFCD: WS item.name {0},  ID {1}", item.Name, item._id);

				// Kept so that a following initial value can be attached by AddDataItemValue.
				_last_cmf = member;
				_ctd.Members.Add(member);
				di.Declared = true;
			}
		}

		/// <summary>
		/// Add the Initial value of the last declared working-storage item.
		/// </summary>
		public void AddDataItemValue(CodeExpression initexp)
		{
			// A value that arrives before any field has been declared is dropped.
			if (_last_cmf != null)
			{
				_last_cmf.InitExpression = initexp;
			}
		}

		/// <summary>
		/// Get last declared item.
		/// </summary>
		public CodeMemberField RetreiveLastField()
		{
			// Returns null until the first working-storage field has been added.
			return _last_cmf;
		}

		#endregion
	}
}
