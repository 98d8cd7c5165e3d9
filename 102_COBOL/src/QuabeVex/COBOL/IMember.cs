using System;
using System.Reflection;

namespace QuabeVex.COBOL
{
	// A member of an IType: an ExternalMember (reflected) or an InternalMember (declared in the sources).
	internal interface IMember
	{
		String Name { get; }
		MemberTypes MemberType { get; }
		// Access and static bits as MethodAttributes, for fields, properties and nested types too.
		MethodAttributes Attributes { get; }
		CallingConventions CallingConvention { get; }
		// The method's return type, or the field, property or event type; null for a nested type.
		IType ReturnType { get; }
		// The parameter types (a property's index parameters); never null.
		IType[] Parameters { get; }
	}
}
