/*
 * The compiler's common view of a type, whether loaded from an assembly or declared in the
 * sources: identity, attributes, generic shape, members and inheritance.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace QuabeVex.COBOL
{
	// A type as the compiler sees it: either an ExternalType (a loaded System.Type) or an
	// InternalType (declared in the sources being compiled).
	internal interface IType
	{
		System.Type ExtType { get; }
		InbuiltType InbuiltType { get; }
		/// <summary>
		/// Compares type identity for instances that may differ by reference;
		/// InternalMember.CheckMultiple falls back on it when parameter objects are not the same
		/// instance.
		/// </summary>
		Boolean Equals (IType st);
		TypeAttributes Attributes { get; }
		void GetAttributeUsage (ref Int32 allowMultiple, ref Int32 inherited, ref Int32 targets);
		Int32 TestObsolete ();
		String FullName { get; }
		String AssemblyName { get; }
		Assembly Assembly { get; }
		String SourceFileName { get; }
		String AssemblyQualifiedName { get; }
		IType ParentType { get; set; }
		System.Type UnderlyingType { get; }
		Boolean IsEnum { get; }
		Boolean IsInterface { get; }
		Boolean IsValueType { get; }
		Boolean IsVisible { get; }
		Boolean IsAbstract { get; }
		Boolean IsRef { get; }
		Boolean IsTidy { get; }
		Boolean HasDefaultConstructor { get; }
		Boolean IsGenericType { get; }
		IType[] GetGenericArguments ();
		IType[] GetGenericParameters ();
		IType[] GetGenericParameterConstraints ();
		GenericParameterAttributes GenericParameterAttributes { get; }
		Boolean IsGenericParameter { get; }
		Boolean IsOpenType { get; }
		Int32 Dimensions { get; }
		Int32 GenericParameterPosition { get; }
		IMember DeclaringMethod { get; set; }
		IType ElementType { get; }
		/// <summary>
		/// For a closed generic class, the open class it came from; when that is an ExternalType,
		/// InternalMember.TidyParams constructs the class at once.
		/// </summary>
		IType GenericType { get; }
		IMember[] GetMembers ();
		IType[] GetInterfaces ();
		Int32 InstanceId { get; set; }
		Int32 InstanceIdStatic { get; set; }
		/// <summary>
		/// For a constructed generic class, the id is the member's index, as
		/// InternalMember.Construct assigns it.
		/// </summary>
		IMember FindMember (Int32 tokenId);
		Boolean DerivesFrom (IType parent);
		SyntheticType SyntheticType { get; }
		// Name -> IMember, or IMember[] when the name is shared (see InternalType.MakeMemberDictionary).
		Dictionary<String, Object> MemberDictionary { get; set; }
	}
}
