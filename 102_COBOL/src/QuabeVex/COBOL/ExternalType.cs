/*
 * Wraps a reflected System.Type so the compiler can treat an external .NET type as an IType. Most
 * queries forward straight to the wrapped type. Any related type it returns (base, element,
 * generic definition, arguments, constraints, interfaces) is passed back through the shared
 * TypeInfoHelper's ConvertToIType, and members are wrapped as ExternalMember with that same
 * helper. Attribute checks read CustomAttributeData metadata instead of creating attribute
 * instances. Members are reflected once and cached, and the instance id fields and member
 * dictionary are plain storage that callers fill.
 */
namespace QuabeVex.COBOL
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;

    internal class ExternalType : IType
    {
        /// <summary>
        /// The reflected type every query forwards to; set once by a constructor.
        /// </summary>
        private System.Type _externalType = null;
        /// <summary>
        /// Held only for callers through InstanceId; nothing in this class reads it.
        /// </summary>
        private int _instanceId = 0;
        private int _instanceIdStatic = 0;
        private InbuiltType _inBuiltType = InbuiltType.None;

        /// <summary>
        /// Converts related System.Type values back into IType, so every type this wrapper hands
        /// out comes from the same helper.
        /// </summary>
        private TypeInfoHelper _typeInfoHelper;
        /// <summary>
        /// Null until the first GetMembers call; later calls return this same array.
        /// </summary>
        private IMember[] _members;
        private Dictionary<string, object> _memberDictionary;

        /// <summary>
        /// Used for types with no inbuilt mapping, so InbuiltType reports None.
        /// </summary>
        public ExternalType(System.Type type, TypeInfoHelper typeInfoHelper)
        {
            _externalType = type;
            _typeInfoHelper = typeInfoHelper;
            _inBuiltType = InbuiltType.None;
        }

        public ExternalType(System.Type type, InbuiltType inbuiltType, TypeInfoHelper typeInfoHelper)
        {
            _externalType = type;
            _typeInfoHelper = typeInfoHelper;
            _inBuiltType = inbuiltType;
        }

        /// <summary>
        /// FullName is null for generic parameters such as T, and this returns the literal "null"
        /// in that case, while the FullName property falls back to Type.ToString.
        /// </summary>
        public override string ToString()
        {
            if (this._externalType.FullName == null) return "null";
            return this._externalType.FullName;
        }

        /// <summary>
        /// Compares by full name only, so two wrappers of the same type are equal even when they
        /// are different objects; any other IType kind is never equal, whatever its name.
        /// </summary>
        public bool Equals(IType st)
        {
            return ((st is ExternalType) && (this.FullName == st.FullName));
        }

        public System.Type ExtType
        {
            get { return this._externalType; }
        }

        public InbuiltType InbuiltType
        {
            get { return this._inBuiltType; }
        }

        public System.Reflection.TypeAttributes Attributes
        {
            get { return this._externalType.Attributes; }
        }

        /// <summary>
        /// The defaults below are what an attribute class reports when it carries no
        /// AttributeUsageAttribute: allowMultiple 0, inherited 0, targets All. Only the first
        /// matching usage attribute is read.
        /// </summary>
        public void GetAttributeUsage(ref int allowMultiple, ref int inherited, ref int targets)
        {
            allowMultiple = 0;
            inherited = 0;
            targets = (int)(AttributeTargets.All);
            IList<CustomAttributeData> customAttributesData = CustomAttributeData.GetCustomAttributes(this._externalType);
            foreach (CustomAttributeData data in customAttributesData)
            {
                if (data.Constructor.DeclaringType == typeof(System.AttributeUsageAttribute))
                {
                    // For [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method,
                    // AllowMultiple = true)], targets becomes 4 + 64 = 68, allowMultiple becomes 1
                    // and inherited stays 0.
                    targets = (int)(((AttributeTargets)data.ConstructorArguments[0].Value));

                    foreach (CustomAttributeNamedArgument nmd in data.NamedArguments)
                    {
                        switch (nmd.MemberInfo.Name)
                        {
                            case "Inherited":
                                inherited = ((bool)nmd.TypedValue.Value) == true ? 1 : 0;
                                break;
                            case "AllowMultiple":
                                allowMultiple = ((bool)nmd.TypedValue.Value) == true ? 1 : 0;
                                break;
                        }
                    }
                    break;
                }
            }
        }

        public int TestObsolete()
        {
            return TestObsolete(this._externalType);
        }

        /// <summary>
        /// Returns 0 when not obsolete, 1 when obsolete and 2 when obsolete with the error flag
        /// set. [Obsolete] and [Obsolete("msg")] give 1 because they do not have two constructor
        /// arguments; [Obsolete("msg", true)] gives 2. If reading the attributes throws, the flags
        /// set so far are returned.
        /// </summary>
        public static int TestObsolete(MemberInfo memberInfo)
        {
            var retFlags = 0;
            try
            {
                IList<CustomAttributeData> customAttributesData = CustomAttributeData.GetCustomAttributes(memberInfo);
                foreach (CustomAttributeData data in customAttributesData)
                {
                    if (data.Constructor.DeclaringType == typeof(System.ObsoleteAttribute))
                    {
                        retFlags = 1;
                        if (data.ConstructorArguments.Count != 2) break;
                        if ((bool)data.ConstructorArguments[1].Value)
                        {
                            retFlags = 2;
                        }
                        break;
                    }
                }
            } catch {}
            return retFlags;
        }

        /// <summary>
        /// Falls back to Type.ToString when FullName is null, so a generic parameter T yields "T".
        /// </summary>
        public string FullName
        {
            get
            {
                if (_externalType.FullName == null)
                    return _externalType.ToString();

                return _externalType.FullName;
            }
        }

        public string AssemblyName
        {
            // Simple name only, without version, culture or key.
            get { return this._externalType.Assembly.GetName().Name; }
        }

        public Assembly Assembly
        {
            get { return this._externalType.Assembly; }
        }

        /// <summary>
        /// Reflected types have no source file here.
        /// </summary>
        public string SourceFileName
        {
            get { return null; }
        }

        public string AssemblyQualifiedName
        {
            get
            {
                return _externalType.AssemblyQualifiedName;
            }
        }

        /// <summary>
        /// Null for System.Object and for interfaces, whose BaseType is null. The setter ignores
        /// its value.
        /// </summary>
        public IType ParentType
        {
            get
            {
                if (_externalType.BaseType == null)
                    return null;

                return (_typeInfoHelper.ConvertToIType(_externalType.BaseType));
            }
            set { }
        }

        /// <summary>
        /// Enum.GetUnderlyingType throws ArgumentException for a non-enum type, so check IsEnum
        /// first.
        /// </summary>
        public Type UnderlyingType
        {
            get
            {
                return Enum.GetUnderlyingType(_externalType);
            }
        }

        public bool IsEnum
        {
            get { return this._externalType.IsEnum; }
        }

        public bool IsInterface
        {
            get { return this._externalType.IsInterface; }
        }

        public bool IsValueType
        {
            get { return this._externalType.IsValueType; }
        }

        public bool IsVisible
        {
            get { return this._externalType.IsVisible; }
        }

        public bool IsAbstract
        {
            get { return this._externalType.IsAbstract; }
        }

        public bool IsRef
        {
            get { return this._externalType.IsByRef; }
        }

        public bool IsTidy
        {
            get { return true; }
        }

        /// <summary>
        /// Reports false without looking at the reflected constructors.
        /// </summary>
        public bool HasDefaultConstructor
        {
            get { return false; }
        }

        public bool IsGenericType
        {
            get { return this._externalType.IsGenericType; }
        }

        /// <summary>
        /// For a generic definition this yields its type parameters; for a constructed type, its
        /// actual arguments; for a non-generic type, an empty array.
        /// </summary>
        public IType[] GetGenericArguments()
        {
            var args = this._externalType.GetGenericArguments();
            var argsIType = new IType[args.Length];
            for (int i = 0; i < args.Length; i++)
                argsIType[i] = (_typeInfoHelper.ConvertToIType(args[i]));
            return (argsIType);
        }

        public IType[] GetGenericParameters()
        {
            return GetGenericArguments();
        }

        /// <summary>
        /// Type.GetGenericParameterConstraints throws InvalidOperationException unless the type is
        /// a generic parameter, so check IsGenericParameter first.
        /// </summary>
        public IType[] GetGenericParameterConstraints()
        {
            var args = this._externalType.GetGenericParameterConstraints();
            var argsIType = new IType[args.Length];
            for (int i = 0; i < args.Length; i++)
                argsIType[i] = (_typeInfoHelper.ConvertToIType(args[i]));
            return (argsIType);
        }

        public GenericParameterAttributes GenericParameterAttributes
        {
            get { return this._externalType.GenericParameterAttributes; }
        }

        public bool IsGenericParameter
        {
            get { return this._externalType.IsGenericParameter; }
        }

        /// <summary>
        /// Any generic type counts, constructed or not, so List&lt;int&gt; returns true. Arrays,
        /// pointers and by-ref types recurse into their element: T[] gives true, while int[][] goes
        /// to int[], then int, and gives false.
        /// </summary>
        public bool IsOpenType
        {
            get
            {
                if (this._externalType.IsGenericParameter || this._externalType.IsGenericType)
                    return (true);
                if (this._externalType.HasElementType)
                    return (this.ElementType.IsOpenType);
                return (false);
            }
        }

        /// <summary>
        /// int[,] gives 2, int[][] gives 1, and a non-array gives 0.
        /// </summary>
        public int Dimensions
        {
            get
            {
                if (_externalType.IsArray)
                    return _externalType.GetArrayRank();

                return (0);
            }
        }

        /// <summary>
        /// A non-parameter also returns 0, the same value as the first position, so check
        /// IsGenericParameter before using this.
        /// </summary>
        public int GenericParameterPosition
        {
            get
            {
                if (this._externalType.IsGenericParameter)
                    return this._externalType.GenericParameterPosition;
                return (0);
            }
        }

        /// <summary>
        /// Builds a new ExternalMember on each read. The setter ignores its value.
        /// </summary>
        public IMember DeclaringMethod
        {
            get 
            {
                if (this._externalType.DeclaringMethod != null)
                    return new ExternalMember(_externalType.DeclaringMethod,_typeInfoHelper);
                return (null);
            }
            set { }
        }

        /// <summary>
        /// Set for arrays, pointers and by-ref types; null for anything else.
        /// </summary>
        public IType ElementType
        {
            get
            {
                if (this._externalType.HasElementType)
                    return (_typeInfoHelper.ConvertToIType(this._externalType.GetElementType()));
                return (null);
            }
        }

        /// <summary>
        /// Maps a constructed type to its definition, for example List&lt;int&gt; to List&lt;&gt;.
        /// </summary>
        public IType GenericType
        {
            get
            {
                if (this._externalType.IsGenericType)
                    return (_typeInfoHelper.ConvertToIType(this._externalType.GetGenericTypeDefinition()));
                return (null);
            }
        }

        /// <summary>
        /// DeclaredOnly leaves out inherited members, while the other flags take public and
        /// non-public, static and instance members. The array is built once and shared, so a change
        /// a caller makes to it is seen by every later caller.
        /// </summary>
        public IMember[] GetMembers()
        {
            if (this._members == null)
            {
                var members = this._externalType.GetMembers(BindingFlags.DeclaredOnly 
                    | BindingFlags.Static 
                    | BindingFlags.Instance 
                    | BindingFlags.Public 
                    | BindingFlags.NonPublic);
                if (members == null)
                    return (null);

                this._members = new IMember[members.Length];
                for (int i = 0; i < members.Length; i++)
                {
                    this._members[i] = new ExternalMember(members[i],_typeInfoHelper);
                }
            }
            return this._members;
        }

        public IType[] GetInterfaces()
        {
            var intType = this._externalType.GetInterfaces();
            var intTypeIType = new IType[intType.Length];
            for (int i = 0; i < intType.Length; i++)
                intTypeIType[i] = (_typeInfoHelper.ConvertToIType(intType[i]));
            return (intTypeIType);
        }

        /// <summary>
        /// Each parameter type must be an ExternalType so it can be turned back into a System.Type;
        /// any other IType makes the lookup return null. An empty array looks for the parameterless
        /// overload, and passing null for binder and modifiers uses the default binder.
        /// </summary>
        public IMember GetMethod(string methodName, BindingFlags bf, IType[] paramtypes)
        {
            var types = new System.Type[paramtypes.Length];
            for (int i = 0; i < paramtypes.Length; i++)
            {
                var extType = paramtypes[i] as ExternalType;
                if (extType == null)
                    return null;
                types[i] = extType._externalType;
            }

            var methodInfo = _externalType.GetMethod(methodName, bf, null, types, null);
            if (methodInfo == null)
                return null;

            return new ExternalMember(methodInfo,_typeInfoHelper);
        }

        public int InstanceId
        {
            get { return this._instanceId; }
            set { this._instanceId = value; }
        }

        public int InstanceIdStatic
        {
            get { return this._instanceIdStatic; }
            set { this._instanceIdStatic = value; }
        }

        /// <summary>
        /// The token is resolved within the wrapped type's module, so it must come from that
        /// module; Module.ResolveMember throws for a token it cannot resolve. A new wrapper is
        /// built each time.
        /// </summary>
        public IMember FindMember(int tokenId)
        {
            return new ExternalMember(_externalType.Module.ResolveMember(tokenId), _typeInfoHelper);
        }

        /// <summary>
        /// The walk starts at this type, so a type derives from itself. The check uses reference
        /// equality, so it matches only when parent is the same object reached along the ParentType
        /// chain. Interfaces are not searched.
        /// </summary>
        public bool DerivesFrom(IType parent)
        {
            IType st = this;
            while (st != null)
            {
                if (st == parent)
                    return true;
                st = st.ParentType;
            }
            return false;
        }

        public SyntheticType SyntheticType
        {
            get
            {
                return SyntheticType.None;
            }
        }

        /// <summary>
        /// Null until a caller sets it; this class never fills it.
        /// </summary>
        public Dictionary<string, object> MemberDictionary
        {
            get { return _memberDictionary; }
            set { _memberDictionary = value; }
        }
    }
}
