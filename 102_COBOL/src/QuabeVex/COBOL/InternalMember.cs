using System;
using System.Reflection;

namespace QuabeVex.COBOL
{
	// A member declared in the sources being compiled, or one of a constructed generic class
	// (see Construct), or one fabricated for an array or a default constructor.
	internal class InternalMember : IMember
	{
		public InternalMember (
			MemberKind kind, String name, MethodAttributes attributes, Int32 extraFlags,
			IType returnType, IType[] parameters, IType declaringType, TypeInfoHelper typeInfoHelper, Int32 memberId)
		{
			_kind = kind;
			_name = name;
			_attributes = attributes;
			_extraFlags = extraFlags;
			_returnType = returnType;
			// A member without parameters may be given null (the new() constraint's constructor).
			_parameters = parameters ?? new IType[0];
			_declaringType = declaringType;
			_memberId = memberId;
		}


		public override String ToString ()
		{
			return _declaringType + "::" + _name;
		}

		// IMember
		public String Name { get { return _name; } }
		public MemberTypes MemberType { get { return (MemberTypes) _kind; } }
		public MethodAttributes Attributes { get { return _attributes; } }
		public CallingConventions CallingConvention { get { return CallingConventions.Standard; } }
		public IType ReturnType { get { return _returnType; } }
		public IType[] Parameters { get { return _parameters; } }


		// "Tidy" the parameters: a parameter or return type that is a generic class closed over
		// an external open type (e.g. List<Point>) is constructed now; those over classes of the
		// sources are constructed when their open class is tidied.
		public void TidyParams (TypeInfoHelper typeInfoHelper)
		{
			TidyParam (_returnType, typeInfoHelper);
			foreach (IType p in _parameters)
			{
				TidyParam (p, typeInfoHelper);
			}
		}

		private static void TidyParam (IType type, TypeInfoHelper typeInfoHelper)
		{
			InternalType it = type as InternalType;
			if (it != null && it.GenericType is ExternalType)
			{
				it.ConstructClass (typeInfoHelper);
			}
		}


		// True when the other member is the same member again (same kind and parameter types),
		// as when two parts of a class declare it; MakeMemberDictionary then leaves this one out.
		public Boolean CheckMultiple (InternalMember other)
		{
			if (other._kind != _kind || other._parameters.Length != _parameters.Length)
			{
				return false;
			}
			for (Int32 i = 0; i < _parameters.Length; i++)
			{
				if (_parameters[i] != other._parameters[i]
					&& (_parameters[i] == null || !_parameters[i].Equals (other._parameters[i])))
				{
					return false;
				}
			}
			return true;
		}

		public Boolean CheckMultiple (IMember[] others)
		{
			foreach (IMember m in others)
			{
				InternalMember im = m as InternalMember;
				if (im != null && CheckMultiple (im))
				{
					return true;
				}
			}
			return false;
		}


		// The members of a constructed generic class: each member of the open class with its
		// return and parameter types closed over the generic arguments. The member ids are the
		// indexes, as FindMember expects.
		public static IMember[] Construct (
			IMember[] openMembers, IType[] genericArguments, IType declaringType, TypeInfoHelper typeInfoHelper)
		{
			IMember[] members = new InternalMember[openMembers.Length];
			for (Int32 i = 0; i < openMembers.Length; i++)
			{
				IMember m = openMembers[i];
				IType[] openParams = m.Parameters;
				IType[] parameters = new IType[openParams.Length];
				for (Int32 j = 0; j < openParams.Length; j++)
				{
					parameters[j] = typeInfoHelper.Close (openParams[j], genericArguments, false);
				}
				members[i] = new InternalMember (
					(MemberKind) m.MemberType, m.Name, m.Attributes, 0,
					typeInfoHelper.Close (m.ReturnType, genericArguments, false), parameters,
					declaringType, typeInfoHelper, i);
			}
			return members;
		}


		MemberKind _kind;
		String _name;
		MethodAttributes _attributes;
		Int32 _extraFlags;
		IType _returnType;
		IType[] _parameters;
		IType _declaringType;
		Int32 _memberId;
	}
}
