using System.Reflection;

namespace QuabeVex.COBOL
{
	// The kind of an InternalMember; each value is its MemberTypes value.
	internal enum MemberKind
	{
		Constructor = MemberTypes.Constructor,
		Event = MemberTypes.Event,
		Field = MemberTypes.Field,
		Method = MemberTypes.Method,
		Property = MemberTypes.Property,
		NestedType = MemberTypes.NestedType
	}
}
