/*
 * Models a type declared in the COBOL sources being compiled, plus the array, element-only,
 * synthetic, generic-placeholder and constructed-generic forms, each chosen by a different
 * constructor overload. A declared type first gathers members, interface names, usings and a
 * parent name through AddMembers, AddUsings and AddConstraint, possibly across several partial
 * sources. TidyClass then resolves those names through TypeInfoHelper, adds a default constructor
 * where none is declared, and marks the type tidy. A constructed generic starts unconstructed;
 * ConstructClass checks each argument against its parameter's constraints and then closes the open
 * type's parent, interfaces and members. The static lookups find members by name through a
 * dictionary built lazily per type, whose values are either one IMember or an IMember[].
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;

namespace QuabeVex.COBOL
{
	// This class represents a COBOL-based internal type, that is a type declared
	// in the sources being compiled rather than loaded from an assembly.
	internal class InternalType : IType, ITypeHelper
	{
		/// <summary>
		/// After Partial is stripped in the declared-type constructor, the remaining value is
		/// compared by equality, so ValueType and Enum are expected alone rather than combined.
		/// </summary>
		[Flags]
		enum ClassType
		{
			ReferenceType = 0,
			ValueType = 0x01,
			Enum = 0x02,
			Partial = 0x04
		}



		/// <summary>
		/// Every other constructor chains here. The empty arrays keep later loops and CopyTo calls
		/// away from null, and _classConstructed starts true so ConstructClass does nothing unless
		/// the constructed-generic overload clears it.
		/// </summary>
		public InternalType (String name, TypeInfoHelper typeInfoHelper)
		{
			_name = name;
			_typeInfoHelper = typeInfoHelper;
			_attributes = TypeAttributes.NotPublic;
            _members = new InternalMember[0];
            _interfaces = new IType[0];
            _interfaceNames = new String[0];
            _classConstructed = true;
		}



		/// <summary>
		/// _classTidy stays false here, so TidyClass must run before lookups: GetMembers returns an
		/// empty array for an untidy type.
		/// </summary>
		public InternalType (
			String name, String sourceFileName, TypeAttributes attributes, Int32 classType, Int32 genericCount,
			TypeInfoHelper typeInfoHelper)
			: this (name, typeInfoHelper)
		{
			_attributes = attributes;

			_classType = (ClassType) classType;
			// Example: classType 0x05 (ValueType | Partial) sets _isPartialClass and leaves
			// _classType as ValueType.
			if ((_classType & ClassType.Partial) != 0) 
			{
				_isPartialClass = true;
				_classType &= ~ClassType.Partial;
			}

            _parentName = null;

            _sourceFileName = sourceFileName;
            SourceList.Add (sourceFileName);

			// This parent name counts as the first one given, so a later different non-null parent
			// name passed to AddMembers sets _multipleInheritance instead of replacing it.
			if (_classType == ClassType.ValueType)
            {
                _parentName = "System.ValueType";
            }
			if (_classType == ClassType.Enum)
			{
				_parentName = "System.Enum";
			}

			// open-generic, in addition to being present as an array.
			_genericParameters = new IType[genericCount];
			if (genericCount > 0)
			{
				_isGenericType = true;
				for (Int32 iParam = 0; iParam < genericCount; iParam++)
				{
					// Example: genericCount 2 creates placeholders named "!0" and "!1", each owned
					// by this type and knowing its position.
					String name2 = "!" + iParam.ToString ();
					InternalType type2 = new InternalType (this, name2, iParam, typeInfoHelper);
					_genericParameters[iParam] = type2;
				}
			}

			// closed-open by itself, but realisable when the type parameters
			// are substituted in...
			_genericArguments = _genericParameters;
			// The arguments alias the parameter array and the type is its own GenericType.
			// MakeMemberDictionary relies on GenericType == type to run duplicate-member checks
			// only on such open definitions.
			_openType = this;

		}



		public InternalType (String name, IType elementType, Int32 dimensions, TypeInfoHelper typeInfoHelper)
			: this (name, typeInfoHelper)
		{
			_elementType = elementType;
			_dimensions = dimensions;
			_attributes = elementType.Attributes & ~TypeAttributes.Abstract;
			_parent = typeInfoHelper.ConvertToIType(typeof(System.Array));
			_classTidy = elementType.IsTidy;
			_isOpenType = elementType.IsOpenType;

			// Array constructor, Get and Set are fabricated out of thin air
			// by the runtime. That's why we keep the dimensions, for Get and Set.
			IType type_int = typeInfoHelper.ConvertToIType(typeof(System.Int32));
			IType type_void = typeInfoHelper.ConvertToIType(typeof(void));

			// Example: dimensions 2 gives .ctor(int, int), Get(int, int) returning the element,
			// and Set(int, int, element). Token ids 0, 1 and 2 equal the array indices, so
			// FindMember(tokenId) can index _members directly.
			IType[] paramTypes = new IType[dimensions];
			for (Int32 i = 0; i < dimensions; i++)
			{
				paramTypes[i] = type_int;
			}

			_members = new InternalMember[3];
			_members[0] = new InternalMember(
				MemberKind.Constructor, ".ctor", MethodAttributes.Public, 0, 
				type_void, paramTypes, this, typeInfoHelper, 0);

			_members[1] = new InternalMember(
				MemberKind.Method, "Get", MethodAttributes.Public, 0, 
				elementType, paramTypes, this, typeInfoHelper, 1);

			IType[] setParamTypes = new IType[dimensions + 1];
			paramTypes.CopyTo(setParamTypes, 0);
			setParamTypes[dimensions] = elementType;
			_members[2] = new InternalMember(
				MemberKind.Method, "Set", MethodAttributes.Public, 0, 
				type_void, setParamTypes, this, typeInfoHelper, 2);

			// This overrides the element's tidiness copied above, so the fabricated members are
			// searchable at once.
			_classTidy = true;

			// All arrays of a single type are always derived from the abstracts...
			// System.Collections.Generic.IEnumerable<T>
			// System.Collections.Generic.ICollection<T>
			// System.Collections.Generic.IList<T>

			_interfaces = new IType[3];
			// The names use the same "Name`1[[AssemblyQualifiedName]]" bracket form as BuildName.
			// Each interface is built by the name-only constructor and has no members.
			String typeName = elementType.AssemblyQualifiedName;
			_interfaces[0] = new InternalType("System.Collections.Generic.IEnumerable`1[[" + typeName + "]]", typeInfoHelper);
			_interfaces[1] = new InternalType("System.Collections.Generic.ICollection`1[[" + typeName + "]]", typeInfoHelper);
			_interfaces[2] = new InternalType("System.Collections.Generic.IList`1[[" + typeName + "]]", typeInfoHelper);
		}



		/// <summary>
		/// Element type with no dimensions, the only form for which IsRef is true. It takes the
		/// element's attributes unchanged and has void as parent.
		/// </summary>
		public InternalType (String name, IType elementType, TypeInfoHelper typeInfoHelper)
			: this (name, typeInfoHelper)
		{
			_elementType = elementType;
			_attributes = elementType.Attributes;
			_parent = typeInfoHelper.ConvertToIType(typeof(void));
			_classTidy = true;
			_isOpenType = elementType.IsOpenType;
		}



		public InternalType (String name, SyntheticType syntheticType, TypeInfoHelper typeInfoHelper)
			: this (name, typeInfoHelper)
		{
			// Marked tidy at construction, so TidyClass returns at once and never adds a default
			// constructor to a synthetic type.
			_attributes = TypeAttributes.Sealed;
			_parent = typeInfoHelper.ConvertToIType(typeof(System.Object));
			_classTidy = true;
			_syntheticType = syntheticType;
		}

		
		// Construction of the open-generic placeholder
		public InternalType (IType owningType, String name, Int32 paramId, TypeInfoHelper typeInfoHelper)
			: this (name, typeInfoHelper)
		{
			// _isOpenType makes any constructed type using this placeholder as an argument open as
			// well. Its constraints arrive later through AddConstraint, and TidyClass resolves
			// them.
			_attributes = TypeAttributes.Sealed;
			_genericParameterPosition = paramId;
			_owningType = owningType;
			_isGenericParameter = true;
			_isOpenType = true;

			_parent = typeInfoHelper.ConvertToIType(typeof (object));
		}



		// constructed-generic...
		public InternalType (
			String normalizedName, IType openType, IType[] genericArguments, TypeInfoHelper typeInfoHelper)
			: this (normalizedName, typeInfoHelper)
		{
			// Parent and interfaces are borrowed from the open type for now; ConstructClass
			// replaces them with closed versions. An argument count that differs from the open
			// type's parameter count throws.
			_genericArguments = genericArguments;
			_openType = openType;
			_parent = openType.ParentType;
			_interfaces = openType.GetInterfaces();
			_isGenericType = true;
			_genericParameters = openType.GetGenericParameters();

			if (genericArguments.Length != _genericParameters.Length)
			{
				throw new Exception ();
			}
			_classConstructed = false;

			_attributes = openType.Attributes;
			_classType = ClassType.ReferenceType;
			if (openType.IsValueType)
			{
				_classType = ClassType.ValueType;
			}
			if (openType.IsEnum)
			{
				_classType = ClassType.Enum;
			}

			// Example: a type built with argument !0 stays open, while one built only with closed
			// arguments does not.
			for (Int32 iArg = 0; iArg < genericArguments.Length; iArg++)
			{
				if (genericArguments[iArg].IsOpenType)
				{
					_isOpenType = true;
					break;
				}
			}

			_classTidy = openType.IsTidy;
		}


		/// <summary>
		/// Example: FullName "A`2" with arguments whose assembly-qualified names are X and Y gives
		/// "A`2[[X],[Y]]". An empty argument list gives "A`2[]".
		/// </summary>
		public static String BuildName (IType openType, IType[] genericArguments)
		{
			StringBuilder sb = new StringBuilder (openType.FullName);
			sb.Append ('[');
			for (Int32 i = 0; i < genericArguments.Length; i++)
			{
				sb.Append ('[');
				sb.Append (genericArguments[i].AssemblyQualifiedName);
				sb.Append (']');
				if ((i + 1) < genericArguments.Length)
				{
					sb.Append (',');
				}
			}
			sb.Append (']');

			return sb.ToString ();
		}


		public override String ToString()
		{
			return _name;
		}



		// IType
		public System.Type ExtType { get { return null; } }
		public InbuiltType InbuiltType { get { return InbuiltType.None; } }

        public bool Equals (IType st)
        {
            // Only another InternalType can be equal; any other IType with the same full name
            // compares unequal.
            return (st is InternalType && FullName == st.FullName);
        }

		public TypeAttributes Attributes
        {
            get
            {
				return _attributes;
            }
        }

		public void GetAttributeUsage (ref Int32 allowMultiple, ref Int32 inherited, ref Int32 targets)
		{
			// See http://msdn.microsoft.com/en-us/library/tw5zxet9(v=vs.110).aspx
			allowMultiple = 0; // False
			inherited = 0; // False
			targets = 32767; // AttributeTargets.All
		}

        public String FullName
        {
            get
            {
                return _name;
            }
        }

        public System.Type UnderlyingType
        {
            get
            {
				return _underlyingType;
            }
            set
            {
				_underlyingType = value;
            }
        }

		public Boolean IsEnum
        {
			get
            {
				return (_classType == ClassType.Enum);
            }
        }

		public Boolean IsInterface
        {
            get
            {
				// Any bit of ClassSemanticsMask counts as an interface. TidyClass uses the same
				// zero test to decide whether to supply System.Object and a default constructor.
				return !((_attributes & TypeAttributes.ClassSemanticsMask) == 0);
            }
        }

		public Boolean IsValueType
        {
            get
            {
				// True for both ValueType and Enum.
				return !(_classType == ClassType.ReferenceType);
            }
        }

		public Boolean IsVisible
        {
            get
            {
				return true;
            }
        }

		public Boolean IsAbstract
        {
            get
            {
				return !((_attributes & TypeAttributes.Abstract) == 0);
            }
        }

		public Boolean IsRef
		{
			get
			{
				return (_dimensions == 0) && (_elementType != null);
			}
		}

		public Boolean IsTidy
		{
			get
			{
				return _classTidy;
			}
		}

		public Boolean HasDefaultConstructor
		{
			get
			{
				return _defaultConstructor;
			}
		}

		public Boolean IsGenericType
		{
			get
			{
				return _isGenericType;
			}
		}

		public IType[] GetGenericArguments()
		{
			return _genericArguments;
		}

		// unclosed.
		public IType[] GetGenericParameterConstraints()
		{
			// For a placeholder this returns its Inherits parent first, then its interfaces; a
			// missing or System.Object parent adds no class constraint. An internal parent has a
			// null ExtType, so it is always included. Example: parent X and interfaces [I] give
			// [X, I].
			if (_parent == null || _parent.ExtType == typeof(object))
			{
				return _interfaces;
			}
			else
			{
				IType[] constraints = new IType[_interfaces.Length + 1];
				constraints[0] = _parent;
				_interfaces.CopyTo (constraints, 1);
				return constraints;
			}
		}

		public GenericParameterAttributes GenericParameterAttributes
		{
			get
			{
				return _genericParameterAttributes;
			}
		}

		public Boolean IsGenericParameter
		{
			get
			{
				return _isGenericParameter;
			}
		}

        public Boolean IsOpenType
        {
            get
            {
                return _isOpenType;
            }
        }

		public Int32 Dimensions
		{
			get
			{
				return _dimensions;
			}
		}

		public Int32 GenericParameterPosition
		{
			get
			{
				return _genericParameterPosition;
			}
		}

		public IMember DeclaringMethod
		{
			get
			{
				return _declaringMethod;
			}
			set
			{
				_declaringMethod = value;
			}
		}

		public IType ElementType
		{
			get
			{
				return _elementType;
			}
		}

		public IType GenericType
		{
			get
			{
				return _openType;
			}
		}

        public String AssemblyName
        {
            get
            {
                return "";
            }
        }

        public System.Reflection.Assembly Assembly
        {
            get
            {
                return null;
            }
        }
        
        public String SourceFileName
        {
            get
            {
                return _sourceFileName;
            }
        }

		
		// Internal types have no assembly, so this is simply the type's name.
		public String AssemblyQualifiedName
		{
			get
			{
				return _name;
			}
		}


		public IType ParentType
		{
			get 
			{ 
				return _parent; 
			}
			set
			{
				_parent = value;
			}
		}

		public IType[] GetInterfaces()
		{
			return _interfaces;
		}

		public IMember[] GetMembers()
		{
			return _members;
		}

		public bool HasNestedTypes
		{
			get
			{
				return _hasNestedTypes;
			}
			set
			{
				_hasNestedTypes = value;
			}
		}

		// Resolve the parent, interfaces and parameters of the class
		// so that it is ready for use and for generic closure.
		public Int32 TidyClass (TypeInfoHelper typeInfoHelper)
		{
			// Runs at most once. _classTidying is set before the parent is tidied recursively, so
			// a parent chain that loops back here returns immediately. The using dictionary is
			// built first so that every name resolved below is looked up in this type's usings.
			// Always returns 0.
			if (!_classTidy && !_classTidying)
			{
				typeInfoHelper.BuildUsingDictionary (_usingNames);
				_classTidying = true;

				// Attach parent and interfaces - may be deferred-
				// reference
				_parent = typeInfoHelper.ConvertToIType(_parentName);

				// A class without an explicit parent derives from System.Object.
				if (_parent == null
					&& ((_attributes & TypeAttributes.ClassSemanticsMask) == 0))
				{
					_parent = typeInfoHelper.ConvertToIType(typeof(System.Object));
				}

				// The parent is tidied first so member lookups that walk up ParentType find its
				// members.
				if (_parent is InternalType)
				{
					((InternalType)_parent).TidyClass(typeInfoHelper);
				}

				// The segment count gathered from IncrementPartialSegment and
				// UpdatePartialClassSourceName becomes PartialClassParts, and the counter restarts
				// at zero.
				_partialClassParts = _partialClassSegment;
				_partialClassSegment = 0;

				if (_interfaceNames.Length > 0)
				{
					// The array keeps the same indices as the names. A name that fails to resolve,
					// or resolves to a non-interface, leaves a null slot and keeps its original
					// text; a resolved one is rewritten to the full name.
					_interfaces = new IType[_interfaceNames.Length];
					for (Int32 ifCount = 0; ifCount < _interfaceNames.Length; ifCount++)
					{
						IType it2 = typeInfoHelper.ConvertToIType(_interfaceNames[ifCount]);
						if (it2 != null)
						{
							if ((it2.Attributes & TypeAttributes.ClassSemanticsMask) == TypeAttributes.ClassSemanticsMask)
							{
								_interfaces[ifCount] = it2;
								_interfaceNames[ifCount] = it2.FullName;
							}
						}
					}
				}

				// "Tidy" all the parameters - just the external parameters at this
				// stage.
				Boolean hasCtor = TidyParams(typeInfoHelper, _members);

				// If not an interface or an enum and no constructor is declared,
				// then add the default constructor. For a generic parameter this
				// is only done when the default constructor constraint is present.
				if (!hasCtor 
					&& (_attributes & TypeAttributes.ClassSemanticsMask) == 0
					&& _classType != ClassType.Enum)
				{
					// The new constructor's token equals its array index, matching FindMember.
					// HasDefaultConstructor becomes true only on this path.
					if (!_isGenericParameter || (_genericParameterAttributes & GenericParameterAttributes.DefaultConstructorConstraint) != 0)
					{
						IMember[] newMembers = new IMember[_members.Length + 1];
						_members.CopyTo (newMembers, 0);
						newMembers[_members.Length] = new InternalMember(
							MemberKind.Constructor, ".ctor",
							MethodAttributes.Public | MethodAttributes.Public,
							0, this, new IType[0], this, typeInfoHelper, _members.Length);

						_members = newMembers;
						_defaultConstructor = true;
					}
				}

				// Rebuild the dictionary...
				_memberDictionary = null;
				// Clearing the dictionary forces the next lookup to rebuild it, so it picks up the
				// added constructor and the resolved interfaces.
				_classTidy = true;

				// Placeholders are tidied after their owner so that their constraint parents and
				// interfaces get resolved. The cast requires each parameter to be an InternalType.
				if (_genericParameters != null)
				{
					foreach (IType t in _genericParameters)
					{
						((InternalType) t).TidyClass(typeInfoHelper);
					}
				}
			}
			return 0;
		}



		// Returns true if the constraints are not satisfied.
		public bool ConstructClass(TypeInfoHelper typeInfoHelper)
		{
			// Returns true at the first unmet constraint and leaves _classConstructed false, so a
			// later call checks again. Example: a constraint IComparable<!0> with argument Int32
			// is open, so it is first closed to IComparable<Int32> and then tested with CanAssign.
			if (!_classConstructed)
			{
				// The constraints must be completely checked before
				// the class is constructed.
				for (Int32 i = 0; i < _genericParameters.Length; i++)
				{
					// first check the constraints from outside:
					IType genericArg = _genericArguments[i];
					IType genericParam = _genericParameters[i];
					IType[] constraints = genericParam.GetGenericParameterConstraints();
					foreach (IType c in constraints)
					{
						IType constraint = c;
						if (c.IsOpenType)
						{
							constraint = typeInfoHelper.Close(c, _genericArguments, false);
						}
						if (!TypeInfoHelper.CanAssign(genericArg, constraint))
						{
							return true;
						}
					}

					// and now the constraints enabled in .NET
					GenericParameterAttributes att = genericParam.GenericParameterAttributes;
					// A class constraint rejects value-type arguments, and a struct constraint
					// rejects reference-type arguments.
					if ((att & GenericParameterAttributes.ReferenceTypeConstraint) != 0
						&& genericArg.IsValueType)
					{
						return true;
					}
					if ((att & GenericParameterAttributes.NotNullableValueTypeConstraint) != 0
						&& !genericArg.IsValueType)
					{
						return true;
					}

	                bool constraintNotFound;

					// Only reference-type arguments are tested. GetMembers returns an empty array
					// for an untidy argument, so such an argument fails the new() check.
					if ((att & GenericParameterAttributes.DefaultConstructorConstraint) != 0
						&& !genericArg.IsValueType)
					{
						IMember[] cstructs = GetMembers (genericArg, ".ctor");
	                    constraintNotFound = true;

						foreach (IMember cstruct in cstructs)
						{
							if (cstruct.Parameters.Length == 0 && cstruct.Parameters.Length == 0)
							{
	                            constraintNotFound = false;
	                            break;
							}
						}
						if (constraintNotFound)
						{
							return true;
						}
					}
				}


				// Then construct it.
				_classTidy = false;

				// Example: if the open type derives from Base<!0> and the arguments are [X], the
				// parent becomes Base<X>. Each interface is closed the same way, and members are
				// rebuilt by substitution with this type as owner.
				_parent = _openType.ParentType; // OK, as it cannot be deferred-open

				// Attached to the open type...
				if (_parent != null && _parent.IsOpenType)
				{
					_parent = typeInfoHelper.Close (_openType.ParentType, _genericArguments, false);
				}
				IType[] oif = _openType.GetInterfaces ();
				_interfaces = new IType[oif.Length];
				for (Int32 i1 = 0; i1 < oif.Length; i1++)
				{
					_interfaces[i1] = typeInfoHelper.Close (oif[i1], _genericArguments, false);
				}
				_members = InternalMember.Construct (_openType.GetMembers(), _genericArguments, this, _typeInfoHelper );
				_classConstructed = true;
				_classTidy = true;
			}
			return false;
		}


		/// <summary>
		/// Every member must be an InternalMember or the cast throws. Each member's own parameters
		/// are tidied, and the result reports whether any constructor exists.
		/// </summary>
		private static Boolean TidyParams(TypeInfoHelper typeInfoHelper, IMember[] memberArray)
		{
			Boolean hasCtor = false; 

			foreach (IMember m in memberArray)
			{
				InternalMember im = (InternalMember) m;
				if (im.MemberType == MemberTypes.Constructor)
				{
					hasCtor = true;
				}
				im.TidyParams(typeInfoHelper);
			}

			return hasCtor;
		}




		public Int32 InstanceId
		{
			get
			{
				return _instanceId;
			}
			set
			{
				_instanceId = value;
			}
		}

		public Int32 InstanceIdStatic
		{
			get
			{
				return _instanceIdStatic;
			}
			set
			{
				_instanceIdStatic = value;
			}
		}

		public IMember FindMember (Int32 tokenId)
		{
			// tokenId is a direct index into _members; an out-of-range value throws.
			return _members[tokenId];
		}

		public Boolean DerivesFrom (IType parent)
		{
			// Walks the ParentType chain by reference equality, starting with this type itself, so
			// a type derives from itself. Interfaces are not considered.
			IType thisParent = this;

			do
			{
				if (thisParent == parent)
				{
					return true;
				}
				thisParent = thisParent.ParentType;
			}
			while (thisParent != null);

			return false;
		}

		public SyntheticType SyntheticType
		{
			get
			{
				return _syntheticType;
			}
		}

		public Int32 TestObsolete()
		{
			return 0;
		}

		// Case-sensitive member search
		public static IMember[] GetMembers(IType type, String name)
		{
			// Searches this type only, not its parents. A single member is wrapped in a new
			// one-element array, while several are returned as the array stored in the dictionary
			// itself.
			if (!type.IsTidy)
				return nullArray;

			if (type.MemberDictionary == null)
				MakeMemberDictionary(type);

			Object memResult = null;
			if (type.MemberDictionary.TryGetValue (name, out memResult))
			{
				if (memResult is IMember)
				{
					IMember[] m = new IMember[] { (IMember) memResult };
					return m;
				}
				else
				{
					return (IMember[]) memResult;
				}
			}
			else
			{
				return nullArray;
			}
		}


		public static List<IMember> GetMembersInsensitive (IType type, String name)
		{
			// Scans the member array directly rather than the dictionary, so it also works on
			// untidy types. Parents are ignored, and the result is a new list that may be empty.
			List<IMember> members = new List<IMember>();
			foreach (IMember m in type.GetMembers())
			{
				if (String.Compare (m.Name, name, StringComparison.OrdinalIgnoreCase) == 0)
				{
					members.Add (m);
				}
			}
			return members;
		}


		// Case-sensitive member search (any arguments)
		public static IMember GetMember(IType type, String name)
		{
			// The first type up the chain that has the name decides the result: a single member is
			// returned, and an overloaded name returns null without checking parents. Untidy types
			// are skipped over.
			while (type != null)
			{
				if (type.IsTidy)
				{
					if (type.MemberDictionary == null)
						MakeMemberDictionary(type);

					Object memResult = null;
					if (type.MemberDictionary.TryGetValue (name, out memResult))
					{
						if (memResult is IMember)
						{
							return (IMember) memResult;
						}
						else
						{
							return null;
						}
					}
				}
				
				type = type.ParentType;
			}

			return null;
		}

		// Case-sensitive member search, with parameter signature.
		public static IMember GetMember(IType type, String name, IType[] parameters)
		{
			// Parameter types must match exactly by reference. The first match found wins,
			// searching from the derived type toward its bases.
			IMember res = null;

			while (type != null)
			{
				IMember[] members = GetMembers(type, name);
				foreach (IMember m in members)
				{
					IType[] paramTypes = m.Parameters;
					if (parameters.Length == paramTypes.Length)
					{
						res = m;
						for (Int32 i = 0; i < parameters.Length; i++)
						{
							if (parameters[i] != paramTypes[i])
							{
								res = null;
								break;
							}
						}
						if (res != null)
							return res;
					}
				}
				type = type.ParentType;
			}

			return null;
		}

		public Dictionary<String, Object> MemberDictionary
		{
			get
			{
				return _memberDictionary;
			}
			set
			{
				_memberDictionary = value;
			}
		}



		public InternalType ContainingClass
		{
			get
			{
				return _containingClass;
			}
			set
			{
				_containingClass = value;
			}
		}

		public Int32 PartialClassParts
		{
			get
			{
				return _partialClassParts;
			}
		}

		public Boolean IsPartial
		{
			get
			{
				return _isPartialClass;
			}
		}

		public Boolean HasMultipleInheritance
		{
			get
			{
				return _multipleInheritance;
			}
		}


		/// <summary>
		/// Private members are excluded only for external types; internal members are kept whatever
		/// their access, and varargs members are always skipped. When CheckMultiple reports a
		/// duplicate, the new member is dropped.
		/// </summary>
		internal static void MakeMemberDictionary(IType type)
		{
			Dictionary<String, Object> memberDictionary = new Dictionary<String, Object>();
			foreach (IMember m in type.GetMembers())
			{
				if (m is InternalMember ||
					((m.Attributes & MethodAttributes.MemberAccessMask) != MethodAttributes.Private))
				{
					// varargs members are not added
					if (m.CallingConvention != CallingConventions.VarArgs)
					{
						// Multiples on this type...
						Object member;
						Boolean multiple = false;
						if (memberDictionary.TryGetValue (m.Name, out member))
						{
							// only checked on open internal classes...
							if (type is InternalType
								&& type.GenericType == type)
							{
								if (member is InternalMember)
								{
									multiple = ((InternalMember)m).CheckMultiple(
										(InternalMember)member);
								}
								else
								{
									multiple = ((InternalMember)m).CheckMultiple(
										(IMember[])member);
								}
							}
						}
						if (!multiple)
						{
							AddMember(memberDictionary, m, m.Name);
						}
					}
				}
			}

			// Members of the directly listed interfaces are added, so a placeholder constrained by
			// an interface exposes that interface's methods.
			if (type.IsInterface || type.IsGenericParameter)
			{
				// "The interface contains all the implied methods of 
				// the interfaces that it extends."
				foreach (IType ifaceType in type.GetInterfaces())
				{
					foreach (IMember m in ifaceType.GetMembers())
					{
						if ((m is InternalMember || ((m.Attributes & MethodAttributes.MemberAccessMask) != MethodAttributes.Private)) 
							&& m.CallingConvention != CallingConventions.VarArgs)
						{
							AddMember(memberDictionary, m, m.Name);
						}
					}
				}
			}

			type.MemberDictionary = memberDictionary;
		}

		// Returns the member if it is the only one of that name, IMember[] if
		// there are multiple members of the same name
		internal static Object AddMember(
			Dictionary<String, Object> dictionary,
			IMember member,
			String name)
		{
			// Example: a first "Foo" stores the member itself, a second turns the entry into
			// IMember[2], and a third copies that into a new IMember[3]. The value now stored is
			// returned.
			Object res;
			if (dictionary.TryGetValue (name, out res))
			{
				IMember[] resArray;
				if (res is IMember)
				{
					resArray = new IMember[2];
					resArray[0] = (IMember) res;
				}
				else
				{
					IMember[] resMember = (IMember[]) res;
					resArray = new IMember[resMember.Length + 1];
					resMember.CopyTo (resArray, 0);
				}
				resArray[resArray.Length - 1] = member;
				dictionary.Remove (name);
				res = resArray;
				dictionary[name] = resArray;
			}
			else
			{
				res = member;
				dictionary[name] = member;
			}
			return res;
		}



		/// <summary>
		/// Members are appended in call order, so earlier members keep their token indices.
		/// Interface names are appended as given, including repeats. For the parent, the first
		/// non-null name wins.
		/// </summary>
		public void AddMembers (List<InternalMember> members, List<String> interfaceNameList, String parentName)
		{
			// When a single class is built out of multiple sources,
			// add the new members to the list. The interfaces are
			// handled further down.
			if (members.Count > 0)
			{
				Int32 mCount = _members.Length;
				IMember[] oldMembers = _members;
				_members = new InternalMember[mCount + members.Count];
				if (mCount != 0)
				{
					oldMembers.CopyTo (_members, 0);
				}

				foreach (InternalMember im in members)
				{
					_members[mCount++] = im;
				}
			}

            {
                if (interfaceNameList.Count > 0)
                {
                    String[] oldNames = _interfaceNames;
                    Int32 oldCount = oldNames.Length;
                    _interfaceNames = new String[oldNames.Length + interfaceNameList.Count];
                    oldNames.CopyTo (_interfaceNames, 0);
                    foreach (String s in interfaceNameList)
                    {
                        _interfaceNames[oldCount++] = s;
                    }
                }

				// Need to do this here, as we don't have a nice way
				// to figure out whether the parent information is available
				// beforehand.
				if (_parentName == null)
				{
					_parentName = parentName;
				}
				else if (_parentName != parentName
					&& parentName != null)
				{
					_multipleInheritance = true;
				}
			}

		}

        public int AddUsings (List<String> usingNames)
        {
            // The list is stored as given and read by TidyClass when it builds the using
            // dictionary.
            _usingNames = usingNames;
            return 0;
        }

        public List<String> GetUsings ()
        {
            return _usingNames;
        }


		public Int32 IncrementPartialSegment ()
		{
			// Returns the value before the increment, so the first call returns 0.
			return _partialClassSegment++;
		}

		public IType[] GetGenericParameters()
		{
			return _genericParameters;
		}

		public void RetrieveImplements (ref Int32 interfaceCount, ref String[] interfaceNames)
		{
			interfaceCount = _interfaceNames.Length;
			interfaceNames = _interfaceNames;
		}

		/// <summary>
		/// These are sequential codes, not flags (New is 3, not Implements | Inherits), matched by
		/// the switch in AddConstraint.
		/// </summary>
		private enum Constraint
		{
			None = 0,
			Implements = 0x01,
			Inherits = 0x02,
			New = 0x03,
			ValueType = 0x04,
			ReferenceType = 0x05
		}


		// Ignore parameters that are not a standard constraint. Notice also
		// that generic parameters are declared in order-dependent mode and so the parameter
		// position need not be checked.
		public void AddConstraint (Int32 parameterPosition, Int32 constraintType, String className, TypeInfoHelper typeInfoHelper)
		{
			
			// Codes not listed below are ignored. Implements and Inherits only record names, which
			// TidyClass resolves later. New replaces the member array with a single constructor
			// that has a null parameter list.
			switch ((Constraint) constraintType)
			{
				case Constraint.Implements:
				{
					String[] names = _interfaceNames;
					_interfaceNames = new String[names.Length + 1];
					names.CopyTo(_interfaceNames, 0);
					_interfaceNames[names.Length] = className;
					break;
				}
				case Constraint.Inherits:
				{
					_parentName = className;
					break;
				}
				case Constraint.New:
				{
					_members = new InternalMember[1];
					IType type_void = typeInfoHelper.ConvertToIType(typeof(void));
					_members[0] = new InternalMember(
						MemberKind.Constructor, ".ctor", MethodAttributes.Public, 0, type_void, null, this, typeInfoHelper, 0);
					_genericParameterAttributes |= GenericParameterAttributes.DefaultConstructorConstraint;
					break;
				}
				case Constraint.ValueType:
				{
					_genericParameterAttributes |= GenericParameterAttributes.NotNullableValueTypeConstraint;
					break;
				}
				case Constraint.ReferenceType:
				{
					_genericParameterAttributes |= GenericParameterAttributes.ReferenceTypeConstraint;
					break;
				}
			}

		}

		internal void UpdatePartialClassSourceName(String sourceFileName)
		{
            // Seeds the list with the primary file when it is still empty; the declared-type
            // constructor has usually added it already.
            if (SourceList.Count == 0)
            {
                SourceList.Add (SourceFileName);
            }

            SourceList.Add (sourceFileName);
            // Counts one more partial segment, which TidyClass moves into PartialClassParts.
            _partialClassSegment++;
		}


        public String[] GetInterfaceNames()
        {
            return _interfaceNames;
        }

        public List<String> SourceList
        {
            get 
            {
                // Created on first access, so the property never returns null.
                if (_sourceList == null)
                {
                    _sourceList = new List<String>();
                }
                return _sourceList;
            }
        }

        public void SetData (Int32 staticSize, Int32 instanceSize)
        {
            _staticSize = staticSize;
            _instanceSize = instanceSize;
        }

        public void GetData (ref Int32 staticSize, ref Int32 instanceSize)
        {
            staticSize = _staticSize;
            instanceSize = _instanceSize;
        }


		/// <summary>
		/// A shared empty result for GetMembers; having zero length, it holds nothing a caller
		/// could change.
		/// </summary>
		static IMember[] nullArray = new IMember[] { };

		
		String _name;
        String _sourceFileName;
        List<String> _sourceList;
		TypeInfoHelper _typeInfoHelper;

		IType _parent;
		InternalType _containingClass;

		IType _elementType;
		IType _openType;
		IType _owningType;
		IMember _declaringMethod;
		Int32 _dimensions;

		Dictionary<String, Object> _memberDictionary;  // contains IMember or IMember[] entries
		IMember[] _members;

		IType[] _interfaces;

		IType[] _genericParameters;
		IType[] _genericArguments;
			
		/// <summary>
		/// Gates the member lookups; it is set by TidyClass and ConstructClass, and ConstructClass
		/// clears it while rebuilding.
		/// </summary>
		Boolean _classTidy;

		/// <summary>
		/// Set while TidyClass runs, to stop recursion through a looping parent chain.
		/// </summary>
		Boolean _classTidying;
		Boolean _classConstructed;

		Boolean _isGenericParameter;
		Boolean _isGenericType;
		Boolean _isOpenType;
		Boolean _isPartialClass;
		Boolean _defaultConstructor;
		Boolean _hasNestedTypes;
		Boolean _multipleInheritance;

		Int32 _genericParameterPosition;

		SyntheticType _syntheticType;

		GenericParameterAttributes _genericParameterAttributes;
		TypeAttributes _attributes;

        List<String> _usingNames;

		ClassType _classType;
		
		/// <summary>
		/// Partial-source count while sources are added; TidyClass copies it into
		/// _partialClassParts and resets it.
		/// </summary>
		Int32 _partialClassSegment;
		Int32 _partialClassParts;

		// For dynamic type tests within a method
		// which is compiled into an RTS.
		Int32 _instanceId;
		Int32 _instanceIdStatic;

		// Used for resolving dynamic type tests
		System.Type _underlyingType;

		// Unlike _interfaces, this holds the interface names as they
		// were given; when the class is tidied, _interfaces is resolved
		// from them.
		String[] _interfaceNames;

		// Used to solve deferred references.
		String _parentName;

		Int32 _staticSize;
		Int32 _instanceSize;
	}
}
