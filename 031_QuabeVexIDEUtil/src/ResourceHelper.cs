using System;
using System.Reflection;

namespace QuabeVex.IDE.Util
{
	/// <summary>
	/// Utility class to work with resources
	/// </summary>
	public class ResourceHelper
	{
		/// <summary>
		/// Gets a property value from the specified type provided the type contains
		/// such a property. For example useful when wanting to reference a resource
		/// from a class in C#.
		/// </summary>
		/// <typeparam name="T">The type expected</typeparam>
		/// <param name="resourceType">The class type that contains the static resource property</param>
		/// <param name="resourceName">The name of the resource to find</param>
		/// <returns>The resource instance or null</returns>
		public static T GetResourceLookup<T>(Type resourceType, string resourceName)
		{
			Guard.ArgumentNotNull(resourceType, "resourceType");
			Guard.ArgumentNotNull(resourceName, "resourceName");
			// Finds public and non-public static properties; instance properties are not found.
			PropertyInfo prop = resourceType.GetProperty(resourceName, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
			if (prop == null)
			{
				return default(T);
			}
			// The property is static, so there is no target object. A value of another type throws
			// InvalidCastException, and a null value with a value-type T throws
			// NullReferenceException.
			return (T)prop.GetValue(null, null);
		}
	}
}
