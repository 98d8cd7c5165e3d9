/*
 * Static helpers that each wrap a single System.Reflection call, plus a search of an assembly's
 * modules for a method matching a program name.
 */
using System;
using System.Reflection;

namespace QuabeVex.COBOL.Runtime.Common
{
	public class ReflectionUtils
	{
		public static Assembly GetAssembly(Type type)
		{
			return type.Assembly;
		}

		public static Type[] GetExportedTypes(Assembly assembly)
		{
			return assembly.GetExportedTypes();
		}

		/// <summary>
		/// Public members only, both static and instance; non-public methods are left out.
		/// </summary>
		public static MethodInfo[] GetMethods(Type type)
		{
			return type.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance);
		}

		public static string GetTypeNameWithoutNamespace(Type type)
		{
			return type.Name;
		}
        
		/// <summary>
		/// Only the attribute's runtime type is checked, so values set on the passed instance play
		/// no part.
		/// </summary>
		public static Boolean IsDefined(Assembly assembly, Attribute attribute)
		{
			return assembly.IsDefined(attribute.GetType(), true);
		}

		/// <summary>
		/// Walks each module's global methods and compares the name Filename.GetFixedName gives
		/// each one with programMethodName, ignoring case; the first match wins, and null means
		/// none matched.
		/// </summary>
		public static MethodInfo GetMethodInfoInModules(Assembly assembly, string programMethodName)
		{
			foreach(Module dotNetModule in assembly.GetModules(false))
			{
				foreach(MethodInfo mi in dotNetModule.GetMethods())
				{
					if (String.Compare(Filename.GetFixedName(mi), programMethodName, true) == 0)
						return mi;
				}
			}
			return null;
		}

		public static bool IsPublic(Type type)
		{
			return (type.Attributes & TypeAttributes.Public) != 0;
		}

		internal static bool IsDefined(Assembly assembly, Type type)
		{
			return assembly.IsDefined(type, true);
		}

		internal static bool IsDefined(Type testType, Type type)
		{
			return testType.IsDefined(type, true);
		}

		public static Attribute GetCustomAttribute(Type type, Type customAttributeType, bool inherit)
		{
			return Attribute.GetCustomAttribute(type, customAttributeType, inherit);
		}

		public static Boolean IsAssignableFrom(Type mainType, Type fromType)
		{
			return mainType.IsAssignableFrom(fromType);
		}

		/// <summary>
		/// Only public methods are found; an overloaded name makes Type.GetMethod throw
		/// AmbiguousMatchException, and a missing name gives null.
		/// </summary>
		public static MethodInfo GetMethod(Type type, String methodName)
		{
			return type.GetMethod(methodName);
		}
	}
}
