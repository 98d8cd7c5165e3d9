/*
 * Classifies reflected types and methods by lowercase get/is/set accessor naming. Type predicates
 * decide whether a type is an array, a collection, a string, a boolean or a simple value. Method
 * predicates recognize accessor signatures, and the name helpers strip the prefix to form a tag
 * name. createCollection builds a collection instance for a type, and
 * getParameterizedReturnTypeForCollection reads its element type from the generic arguments. All
 * members are static and keep no state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;





namespace com.hp.autopassn.common.axa
{
    public sealed class ReflectionUtil
    {
        public ReflectionUtil()
        {
        }

        /// <summary>
        /// Prefixes are matched case-sensitively, so "GetName" or "IsValid" is not treated as an
        /// accessor; only names such as "getName" qualify.
        /// </summary>
        private const String SET = "set";
        private const String IS = "is";
        private const String GET = "get";

        private void InitBlock()
        {
        }

        public static bool isArrayClass(Type argClass)
        {
            return argClass.IsArray;
        }
        public static bool isCollectionClass(Type argClass)
        {
            bool isCol = false;
            // The generic test matches only ICollection<Type>. A HashSet<string>, which implements
            // neither tested interface, returns false, while List<string> passes through the
            // non-generic ICollection.
            if (typeof(ICollection<Type>).IsAssignableFrom(argClass) || typeof(System.Collections.ICollection).IsAssignableFrom(argClass))
            {
                isCol = true;
            }
            return isCol;
        }
        public static bool isStringClass(Type argClass)
        {
            bool isStr = false;
            if (typeof(System.String).IsAssignableFrom(argClass))
            {
                isStr = true;
            }
            return isStr;
        }
        public static bool isBooleanClass(Type argClass)
        {
            bool isBool = false;
            if (typeof(System.Boolean).IsAssignableFrom(argClass))
            {
                isBool = true;
            }
            return isBool;
        }
        public static bool isSimpleClass(Type argClass)
        {
            // isNumberClass accepts every value type, including bool, enums and structs such as
            // DateTime, so this test reduces to value types plus string.
            if (argClass.IsPrimitive || isNumberClass(argClass) || isStringClass(argClass) || isBooleanClass(argClass))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public static String getMethodNameWithoutGetOrIs(MethodInfo argMethod)
        {
            String methodName = argMethod.Name;
            String returnValue = null;
            // For example, "getName" gives "Name" and "isValid" gives "Valid". A name with neither
            // prefix returns null, which getTagName passes on to its caller.
            if (methodName.StartsWith(GET))
            {
                returnValue = methodName.Substring(3);
            }
            else if (methodName.StartsWith(IS))
            {
                returnValue = methodName.Substring(2);
            }
            return returnValue;
        }
        public static bool isNumberClass(Type argClass)
        {
            bool isNumber = false;
            // Any struct or enum counts here, not only numeric types.
            if (typeof(System.ValueType).IsAssignableFrom(argClass))
            {
                isNumber = true;
            }
            return isNumber;
        }
        public static bool isGet(String argMethodName, int argParamLen, Type artReturnType)
        {
            bool isGetMethod = false;

            // Rejecting the bare name "get" keeps the stripped tag from being empty. A
            // parameterless "getId" returning int is a getter; "getId(int)" is not.
            if (argMethodName.StartsWith(GET) &&
                !argMethodName.Equals(GET) &&
                argParamLen == 0 &&
                artReturnType != typeof(void))
            {
                isGetMethod = true;
            }
            return isGetMethod;
        }
        public static bool isIs(String argMethodName, int argParamLen, Type artReturnType)
        {
            bool isIsMethod = false;
            // Only the prefix is checked and the return type need not be bool, so a parameterless
            // method named "issue" that returns a value also matches.
            if (argMethodName.StartsWith(IS) &&
                !argMethodName.Equals(IS) &&
                argParamLen == 0 && artReturnType != typeof(void))
            {
                isIsMethod = true;
            }
            return isIsMethod;
        }
        public static ICollection createCollection(Type argClass)
        {
            ICollection c = null;
            // Activator.CreateInstance needs a public parameterless constructor, and the cast
            // throws unless the type implements ICollection.
            if (!argClass.IsInterface)
            {
                c = (ICollection)Activator.CreateInstance(argClass);
            }
            else
            {
                // Any interface that ArrayList implements gets a new ArrayList; HashSetSupport is a
                // class, never an interface, so its test does not match here.
                if (argClass.IsAssignableFrom(typeof(System.Collections.ArrayList)))
                    c = new ArrayList();
                if (argClass.Equals(typeof(SupportClass.HashSetSupport)))
                    c = new Hashtable();
            }

            // Null comes back for an interface that neither test matches, such as IDictionary.
            return c;
        }

        public static Type getParameterizedReturnTypeForCollection(Type argType)
        {
            System.Type returnType = null;
            // Any generic type qualifies; a closed type such as List<string> yields its first
            // type argument.
            if ( argType.IsGenericType )
            {
                Type[] types = argType.GetGenericArguments();
                if ( types.Length > 0 && types[0] != null )
                    returnType = types[0];
            }

            return returnType;
        }
        public static System.Type getParameterizedReturnTypeForCollection(MethodInfo argMethod)
        {
            // A method returning List<string> yields typeof(string); a non-generic return type
            // such as ArrayList yields null.
            System.Type classOrSuperClass = argMethod.ReturnType;
            System.Type type = getParameterizedReturnTypeForCollection(classOrSuperClass);
            return type;
        }

        public static String getNameSpace(Type argClass)
        {
            String nameSpace = (argClass.Namespace).ToString();
            return nameSpace;
        }
        public static String getNameSpace(Type argClass, MethodInfo argMethod)
        {
            // The method argument is not used; the namespace comes from the type alone.
            return getNameSpace(argClass);
        }
        public static bool isAttribute(MethodInfo argMethod)
        {
            bool isAttr = false;
            return isAttr;
        }
        public static String getInnerName(MethodInfo argMethod)
        {
            String innerName = null;
            return innerName;
        }

        public static String getTagName(System.Type argClassName)
        {
            // Name omits the namespace and keeps the generic arity suffix, so List<int> gives
            // "List`1".
            return argClassName.Name;
        }

        public static String getTagName(Type argClass, MethodInfo argMethod)
        {
            // Only the method matters: "getName" gives "Name", and a method without a get or is
            // prefix gives null.
            return getMethodNameWithoutGetOrIs(argMethod);
        }

        public static bool isSet(String argMethodName, int argParamLen, Type artReturnType)
        {
            bool isSetMethod = false;

            // A setter takes exactly one parameter and returns void. "setName(string)" matches;
            // "setName(string, int)" does not.
            if (argMethodName.StartsWith(SET) &&
                !argMethodName.Equals(SET) &&
                argParamLen == 1 &&
                artReturnType == typeof(void))
            {
                isSetMethod = true;
            }

            return isSetMethod;
        }

        public static bool isGetOrIsMethod(System.Reflection.MethodInfo argMethod)
        {
            String methodName = argMethod.Name;
            ParameterInfo[] classParams = argMethod.GetParameters();
            int paramLen = classParams.Length;
            System.Type returnType = argMethod.ReturnType;
            // Both accessor rules are tried on the method's reflected parameters and return type;
            // set methods do not count.
            return isGet(methodName, paramLen, returnType) || isIs(methodName, paramLen, returnType);
        }
    }
}
