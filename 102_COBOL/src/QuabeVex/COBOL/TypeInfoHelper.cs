using System;
using System.Collections.Generic;
using System.Reflection;

namespace QuabeVex.COBOL
{
	// The compiler's type lookup: turns System.Types and type names into ITypes (one instance
	// per type, as DerivesFrom and InternalType.GetMember compare references), closes generic
	// types over their arguments, and tests assignability.
	internal class TypeInfoHelper
	{
		public TypeInfoHelper ()
		{
			_externalTypes = new Dictionary<System.Type, IType>();
			_internalTypes = new Dictionary<String, IType>();
			_usingNames = new List<String>();
		}


		public IType ConvertToIType (System.Type type)
		{
			if (type == null)
			{
				return null;
			}
			IType res;
			if (!_externalTypes.TryGetValue (type, out res))
			{
				res = new ExternalType (type, this);
				_externalTypes[type] = res;
			}
			return res;
		}

		// A class of the sources, else a loaded type by its full name, else by the namespaces
		// of the using names; null when there is none.
		public IType ConvertToIType (String name)
		{
			if (String.IsNullOrEmpty (name))
			{
				return null;
			}
			IType res;
			if (_internalTypes.TryGetValue (name, out res))
			{
				return res;
			}
			System.Type type = FindType (name);
			for (Int32 i = 0; type == null && i < _usingNames.Count; i++)
			{
				type = FindType (_usingNames[i] + "." + name);
			}
			return ConvertToIType (type);
		}

		private static System.Type FindType (String name)
		{
			System.Type type = System.Type.GetType (name, false);
			Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies ();
			for (Int32 i = 0; type == null && i < assemblies.Length; i++)
			{
				type = assemblies[i].GetType (name, false);
			}
			return type;
		}

		// The namespaces a class's names are looked up in (its using names), before TidyClass
		// resolves them.
		public void BuildUsingDictionary (List<String> usingNames)
		{
			_usingNames = usingNames ?? new List<String>();
		}


		// Substitutes the generic arguments for the generic parameters in a type: a parameter
		// itself, an array or by-reference of one, or a generic type built over them. With
		// methodArguments false the class's parameters are substituted and a generic method's
		// own parameters stay open; with true, the other way round. Gives null when a
		// constructed class does not meet its constraints.
		public IType Close (IType type, IType[] genericArguments, Boolean methodArguments)
		{
			if (type == null || !type.IsOpenType)
			{
				return type;
			}
			if (type.IsGenericParameter)
			{
				if ((type.DeclaringMethod != null) == methodArguments
					&& type.GenericParameterPosition < genericArguments.Length)
				{
					return genericArguments[type.GenericParameterPosition];
				}
				return type;
			}
			if (type.ElementType != null)
			{
				IType element = Close (type.ElementType, genericArguments, methodArguments);
				if (element == null || element == type.ElementType)
				{
					return element == null ? null : type;
				}
				return MakeElementType (element, type.IsRef, type.Dimensions);
			}
			if (type.IsGenericType)
			{
				IType[] args = type.GetGenericArguments ();
				IType[] closed = new IType[args.Length];
				for (Int32 i = 0; i < args.Length; i++)
				{
					closed[i] = Close (args[i], genericArguments, methodArguments);
					if (closed[i] == null)
					{
						return null;
					}
				}
				return MakeGenericType (type.GenericType, closed);
			}
			return type;
		}

		private IType MakeGenericType (IType openType, IType[] genericArguments)
		{
			System.Type[] extArgs = new System.Type[genericArguments.Length];
			Boolean external = openType.ExtType != null;
			for (Int32 i = 0; external && i < genericArguments.Length; i++)
			{
				extArgs[i] = genericArguments[i].ExtType;
				external = extArgs[i] != null;
			}
			if (external)
			{
				return ConvertToIType (openType.ExtType.MakeGenericType (extArgs));
			}

			String name = InternalType.BuildName (openType, genericArguments);
			IType res;
			if (!_internalTypes.TryGetValue (name, out res))
			{
				if (openType is InternalType)
				{
					((InternalType) openType).TidyClass (this);
				}
				InternalType constructed = new InternalType (name, openType, genericArguments, this);
				// Registered before it is constructed, so that its members can name it.
				_internalTypes[name] = constructed;
				if (constructed.ConstructClass (this))
				{
					_internalTypes.Remove (name);
					return null;
				}
				res = constructed;
			}
			return res;
		}

		private IType MakeElementType (IType element, Boolean isRef, Int32 dimensions)
		{
			if (element.ExtType != null)
			{
				System.Type ext = element.ExtType;
				return ConvertToIType (isRef ? ext.MakeByRefType ()
					: dimensions == 1 ? ext.MakeArrayType () : ext.MakeArrayType (dimensions));
			}
			String name = element.FullName + (isRef ? "&" : "[" + new String (',', dimensions - 1) + "]");
			IType res;
			if (!_internalTypes.TryGetValue (name, out res))
			{
				res = isRef ? new InternalType (name, element, this) : new InternalType (name, element, dimensions, this);
				_internalTypes[name] = res;
			}
			return res;
		}


		// Whether a value of the source type can be assigned to the target type: the target is
		// the source, one of its parents, or an interface it implements.
		public static Boolean CanAssign (IType source, IType target)
		{
			if (source == null || target == null)
			{
				return false;
			}
			if (source.ExtType != null && target.ExtType != null)
			{
				return target.ExtType.IsAssignableFrom (source.ExtType);
			}
			for (IType t = source; t != null; t = t.ParentType)
			{
				if (t == target || t.Equals (target))
				{
					return true;
				}
				foreach (IType iface in t.GetInterfaces ())
				{
					if (CanAssign (iface, target))
					{
						return true;
					}
				}
			}
			return false;
		}


		Dictionary<System.Type, IType> _externalTypes;
		// The classes of the sources, and the generic, array and by-reference types built over them.
		Dictionary<String, IType> _internalTypes;
		List<String> _usingNames;
	}
}
