/*
 * Wraps one reflected member and answers each IMember query by testing its runtime kind: method or
 * constructor, field, property, event, and otherwise a nested Type. Types are converted through
 * the shared TypeInfoHelper on every read; its cache hands back the same IType instance each time.
 * Access for members other than methods is given as MethodAttributes, so callers can test the
 * visibility of every member in the same way.
 */
namespace QuabeVex.COBOL
{
    using System;
    using System.Reflection;

    /// <summary>
    /// Adapts a reflection MemberInfo to IMember; its types go through TypeInfoHelper.ConvertToIType.
    /// </summary>
    internal class ExternalMember : IMember
    {
        // A nested type's visibility (TypeAttributes.VisibilityMask) as a member access.
        private static readonly MethodAttributes[] _nestedAccess =
        {
            MethodAttributes.Private, MethodAttributes.Public, MethodAttributes.Public, MethodAttributes.Private,
            MethodAttributes.Family, MethodAttributes.Assembly, MethodAttributes.FamANDAssem, MethodAttributes.FamORAssem
        };

        /// <summary>
        /// Anything that is not a method, constructor, field, property or event reaches the last
        /// branch of Attributes, which casts it to Type.
        /// </summary>
        private MemberInfo _member;
        private TypeInfoHelper _typeInfoHelper;

        public ExternalMember(MemberInfo member, TypeInfoHelper typeInfoHelper)
        {
            _member = member;
            _typeInfoHelper = typeInfoHelper;
        }

        public string Name
        {
            get { return _member.Name; }
        }

        public MemberTypes MemberType
        {
            get { return _member.MemberType; }
        }

        public MethodAttributes Attributes
        {
            get
            {
                // MethodBase covers both methods and constructors.
                if (_member is MethodBase)
                    return ((MethodBase)_member).Attributes;
                // Field access uses the same low three bits as method access, and Static is 0x10
                // in both enums, so the masked value casts directly. For example, a public static
                // field (0x6 | 0x10) reads as Public | Static.
                if (_member is FieldInfo)
                    return (MethodAttributes)(((FieldInfo)_member).Attributes & (FieldAttributes.FieldAccessMask | FieldAttributes.Static));
                if (_member is PropertyInfo)
                {
                    var property = (PropertyInfo)_member;
                    // A property's access is its getter's, or its setter's when there is no
                    // getter; true includes non-public accessors.
                    return (property.GetGetMethod(true) ?? property.GetSetMethod(true)).Attributes;
                }
                if (_member is EventInfo)
                    return ((EventInfo)_member).GetAddMethod(true).Attributes;
                // VisibilityMask leaves a value from 0 to 7 that indexes _nestedAccess. For
                // example, NestedPublic (2) gives Public and NestedFamily (4) gives Family.
                return _nestedAccess[(int)(((Type)_member).Attributes & TypeAttributes.VisibilityMask)];
            }
        }

        public CallingConventions CallingConvention
        {
            get
            {
                if (_member is MethodBase)
                    return ((MethodBase)_member).CallingConvention;
                // Fields, properties, events and nested types all report Standard.
                return CallingConventions.Standard;
            }
        }

        public IType ReturnType
        {
            get
            {
                // A nested type matches no branch, so type stays null and ConvertToIType returns
                // null.
                Type type = null;
                if (_member is MethodInfo)
                    type = ((MethodInfo)_member).ReturnType;
                else if (_member is ConstructorInfo)
                    type = typeof(void);
                else if (_member is FieldInfo)
                    type = ((FieldInfo)_member).FieldType;
                else if (_member is PropertyInfo)
                    type = ((PropertyInfo)_member).PropertyType;
                else if (_member is EventInfo)
                    type = ((EventInfo)_member).EventHandlerType;
                return _typeInfoHelper.ConvertToIType(type);
            }
        }

        public IType[] Parameters
        {
            get
            {
                // Starts empty so that fields, events and nested types give an empty array instead
                // of null.
                ParameterInfo[] parameters = new ParameterInfo[0];
                if (_member is MethodBase)
                    parameters = ((MethodBase)_member).GetParameters();
                else if (_member is PropertyInfo)
                    parameters = ((PropertyInfo)_member).GetIndexParameters();

                var types = new IType[parameters.Length];
                for (int i = 0; i < parameters.Length; i++)
                    types[i] = _typeInfoHelper.ConvertToIType(parameters[i].ParameterType);
                return types;
            }
        }
    }
}
