/*
 * Exercises the compiler's type model: TypeInfoHelper turns CLR types into IType objects,
 * InternalType describes classes from COBOL sources, and static InternalType lookups find members
 * by name and argument types. An internal class answers lookups only after TidyClass, which also
 * brings in inherited System.Object members and resolves interface names through the class's
 * usings. A generic class is closed by building a new InternalType over the definition and calling
 * ConstructClass.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using QuabeVex.COBOL;
using Xunit;

public class TypeQueryTests
{
    /// <summary>
    /// Gives the external-type test one private field, a property, a method with two int parameters
    /// and a method marked obsolete as an error.
    /// </summary>
    public class Sample
    {
        private int _count = 0;
        public string Name { get; set; }
        public int Add(int a, int b) { return a + b + _count; }
        [Obsolete("use Add", true)] public void Old() { }
    }

    [Fact]
    public void ExternalTypeAnswersMembersMethodsAndProperties()
    {
        var helper = new TypeInfoHelper();
        IType sample = helper.ConvertToIType(typeof(Sample));
        IType type_int = helper.ConvertToIType(typeof(int));

        Assert.Contains(sample.GetMembers(), m => m.Name == "_count" && m.MemberType == MemberTypes.Field);
        // GetMembers() lists the private field, but the name lookup leaves it out.
        Assert.Empty(InternalType.GetMembers(sample, "_count"));   // private: not in the lookup
        IMember name = InternalType.GetMember(sample, "Name");
        Assert.Equal(MemberTypes.Property, name.MemberType);
        // Assert.Same shows that ConvertToIType hands back the same IType object for the same CLR
        // type.
        Assert.Same(helper.ConvertToIType(typeof(string)), name.ReturnType);
        IMember add = ((ExternalType)sample).GetMethod("Add", BindingFlags.Public | BindingFlags.Instance, new[] { type_int, type_int });
        Assert.Same(add.Parameters[1], type_int);
        Assert.NotNull(InternalType.GetMember(sample, "GetHashCode"));   // from System.Object
        Assert.True(sample.DerivesFrom(helper.ConvertToIType("System.Object")));
        // Old carries Obsolete with its error flag set, for which TestObsolete gives 2.
        Assert.Equal(2, ExternalType.TestObsolete(typeof(Sample).GetMethod("Old")));
    }

    [Fact]
    public void InternalClassIsTidiedAndAnswersLookups()
    {
        var helper = new TypeInfoHelper();
        IType type_int = helper.ConvertToIType(typeof(int));
        var point = new InternalType("Demo.Point", "point.cbl", TypeAttributes.Public, 0, 0, helper);
        var move = new InternalMember(MemberKind.Method, "Move", MethodAttributes.Public, 0,
            helper.ConvertToIType(typeof(void)), new[] { type_int }, point, helper, 0);
        point.AddMembers(new List<InternalMember> { move }, new List<string> { "IComparable" }, null);
        // Members and usings are added before TidyClass, which is what makes the lookups below
        // answer.
        point.AddUsings(new List<string> { "System" });

        Assert.Empty(InternalType.GetMembers(point, "Move"));   // not tidy yet
        point.TidyClass(helper);

        Assert.Same(move, InternalType.GetMember(point, "Move", new[] { type_int }));
        Assert.True(point.HasDefaultConstructor);
        Assert.NotNull(InternalType.GetMember(point, "ToString"));   // from System.Object
        // The interface was added as IComparable and comes back qualified through the System
        // using.
        Assert.Equal("System.IComparable", point.GetInterfaceNames()[0]);
        Assert.True(TypeInfoHelper.CanAssign(point, helper.ConvertToIType(typeof(IComparable))));
        Assert.False(TypeInfoHelper.CanAssign(point, helper.ConvertToIType(typeof(IDisposable))));
    }

    [Fact]
    public void GenericClassIsClosedOverItsArguments()
    {
        var helper = new TypeInfoHelper();
        IType type_int = helper.ConvertToIType(typeof(int));
        var box = new InternalType("Demo.Box", "box.cbl", TypeAttributes.Public, 0, 1, helper);
        IType param = box.GetGenericParameters()[0];
        box.AddMembers(new List<InternalMember> { new InternalMember(MemberKind.Method, "Put", MethodAttributes.Public, 0,
            helper.ConvertToIType(typeof(void)), new[] { param }, box, helper, 0) }, new List<string>(), null);
        box.TidyClass(helper);

        var boxOfInt = new InternalType(InternalType.BuildName(box, new[] { type_int }), box, new[] { type_int }, helper);
        // ConstructClass gives false when the construction succeeds; Put then takes int in place
        // of the parameter.
        Assert.False(boxOfInt.ConstructClass(helper));
        Assert.NotNull(InternalType.GetMember(boxOfInt, "Put", new[] { type_int }));

        // List<Box<int>>: an external open class over a class of the sources.
        IType list = helper.Close(helper.ConvertToIType(typeof(List<>)), new IType[] { boxOfInt }, false);
        // The full name carries the assembly-qualified name of Int32 inside the name of the source
        // class.
        Assert.Equal("System.Collections.Generic.List`1[[Demo.Box[[System.Int32, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]]]", list.FullName);
        Assert.NotNull(InternalType.GetMember(list, "Add", new IType[] { boxOfInt }));
        Assert.True(TypeInfoHelper.CanAssign(list, helper.Close(helper.ConvertToIType(typeof(IEnumerable<>)), new IType[] { boxOfInt }, false)));
    }

    [Fact]
    public void UnmetConstraintRefusesTheConstruction()
    {
        var helper = new TypeInfoHelper();
        var box = new InternalType("Demo.Box", "box.cbl", TypeAttributes.Public, 0, 1, helper);
        ((InternalType)box.GetGenericParameters()[0]).AddConstraint(0, 4, null, helper);   // ValueType
        box.TidyClass(helper);
        IType[] args = { helper.ConvertToIType(typeof(string)) };
        // string fails the ValueType constraint, so ConstructClass gives true.
        Assert.True(new InternalType(InternalType.BuildName(box, args), box, args, helper).ConstructClass(helper));
    }
}
