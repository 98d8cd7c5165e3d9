/*
 * Builds at run time a DynamicMethodDelegate that calls a given MethodInfo through one uniform
 * signature: a target object and an object array in, an object out. Create emits IL that loads the
 * target for instance methods and pulls each argument from the array by position. Each argument is
 * converted or unboxed to its declared parameter type using the cached Convert and SafeConvert
 * methods. After the call, a value-type result is boxed and a void method returns null. The cached
 * MethodInfo fields at the bottom are resolved once, when the class is initialised.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.Runtime.Platform.Common;

class DynamicMethodDelegateFactory
{
    public static DynamicMethodDelegate Create(MethodInfo method)
    {
        ParameterInfo[] methodParams = method.GetParameters();
        int numParams = methodParams.Length;

        // The method has an empty name, the (object, object[]) signature from _argTypes, and this
        // factory as its owner type. Visibility checks are skipped only when the target method has
        // no declaring type.
        DynamicMethod dynam = new DynamicMethod(
	    String.Empty, typeof(Object),
            _argTypes,
            typeof(DynamicMethodDelegateFactory),
            method.DeclaringType == null);

        ILGenerator il = dynam.GetILGenerator();

	// For instance methods, delegate argument 0 is the target, and it must be pushed first because
	// the call expects the receiver beneath its arguments.
	if (!(method.IsStatic)) {
            // Load "this" to stack so it's at the bottom of stack
                il.Emit(OpCodes.Ldarg_0);
        }

        // Load each parameter onto the stack below each other
        // Unpack the object or cast if necessary
        for (int i = 0; i < numParams; i++) {
            Type parameterType = methodParams[i].ParameterType;

            // Argument 1 is the argument array; element i is read with ldelem.ref, so the array
            // needs at least as many elements as the method has parameters.
            il.Emit(OpCodes.Ldarg_1);

            // array index... i
            il.Emit(OpCodes.Ldc_I4, i);

            // get the object from the array at the index
            il.Emit(OpCodes.Ldelem_Ref);

            // check type, convert if required
            if (parameterType.IsValueType) {
                // Numeric parameters go through conversion calls rather than unbox, so a boxed int
                // passed for a long parameter still works via ConvertToInt64. IntPtr, bool, char
                // and other value types are unboxed with no conversion. String parameters go
                // through Convert.ToString(object), and other reference types are left on the
                // stack as object with no cast.
                if (parameterType == typeof(ushort))
                    il.Emit(OpCodes.Call, ConvertToUInt16);
                else if (parameterType == typeof(uint))
                    il.Emit(OpCodes.Call, ConvertToUInt32);
                else if (parameterType == typeof(ulong))
                    il.Emit(OpCodes.Call, ConvertToUInt64);
                else if (parameterType == typeof(short))
                    il.Emit(OpCodes.Call, ConvertToInt16);
                else if (parameterType == typeof(int))
                    il.Emit(OpCodes.Call, ConvertToInt32);
                else if (parameterType == typeof(long))
                    il.Emit(OpCodes.Call, ConvertToInt64);
                else if (parameterType == typeof(float))
                    il.Emit(OpCodes.Call, ConvertToFloat);
                else if (parameterType == typeof(double))
                    il.Emit(OpCodes.Call, ConvertToDouble);
                else if (parameterType == typeof(byte))
                    il.Emit(OpCodes.Call, ConvertToByte);
                else if (parameterType == typeof(sbyte))
                    il.Emit(OpCodes.Call, ConvertToSByte);
                else if (parameterType == typeof(IntPtr))
                    il.Emit(OpCodes.Unbox_Any, typeof(IntPtr));
                else
                    il.Emit(OpCodes.Unbox_Any, parameterType);
            }
            else if (parameterType == typeof(string))
                il.Emit(OpCodes.Call, ConvertToString);
        }

	// Final and static methods use call; other instance methods use callvirt, which dispatches on
	// the target's runtime type.
	if (method.IsFinal) {
        	il.Emit(OpCodes.Call, method);
    	} else if (method.IsStatic) {
        	il.Emit(OpCodes.Call, method);
    	} else {
        	il.Emit(OpCodes.Callvirt, method);
    	}

    	// Reference-type results are returned as they are, value types are boxed to fit the object
    	// return, and void methods push null.
    	if (method.ReturnType != typeof(void)) {
        	if (method.ReturnType.IsValueType)
            	il.Emit(OpCodes.Box, method.ReturnType);
    	} else
        	il.Emit(OpCodes.Ldnull);

    	il.Emit(OpCodes.Ret);

    	return (DynamicMethodDelegate) dynam.CreateDelegate(
				typeof(DynamicMethodDelegate));
    }

    #region CachedReflectionInformation

    /// <summary>
    /// Parameter types of every generated method: the target, then the argument array.
    /// </summary>
    static readonly Type[] _argTypes = {typeof(Object), typeof(Object[])};
	
    /// <summary>
    /// The 16-bit, single, double, string and sbyte conversions come from System.Convert, while the
    /// 32- and 64-bit integer and byte conversions go through SafeConvert.
    /// </summary>
    static readonly MethodInfo ConvertToUInt16 = Type.GetType("System.Convert")
                            .GetMethod("ToUInt16", new Type[] { typeof(Object) });
    static readonly MethodInfo ConvertToInt16 = Type.GetType("System.Convert")
                            .GetMethod("ToInt16", new Type[] { typeof(Object) });
    static readonly MethodInfo ConvertToUInt64 = typeof(SafeConvert)
                            .GetMethod("ToUInt64", new Type[] { typeof(Object) });
    static readonly MethodInfo ConvertToUInt32 = typeof(SafeConvert)
                            .GetMethod("ToUInt32", new Type[] { typeof(Object) });
    static readonly MethodInfo ConvertToInt32 = typeof(SafeConvert)
	                    .GetMethod("ToInt32", new Type[] { typeof(Object) });
    static readonly MethodInfo ConvertToInt64 = typeof(SafeConvert)
	                    .GetMethod("ToInt64", new Type[] { typeof(Object) });
    /// <summary>
    /// SafeConvert.ToByte also accepts sbyte and Reference values, which Convert.ToByte alone would
    /// not treat the same way.
    /// </summary>
    static readonly MethodInfo ConvertToByte = typeof(SafeConvert)
                            .GetMethod("ToByte", new Type[] { typeof(Object) });
    static readonly MethodInfo ConvertToFloat = Type.GetType("System.Convert")
                            .GetMethod("ToSingle", new Type[] { typeof(Object) });
    static readonly MethodInfo ConvertToDouble = Type.GetType("System.Convert")
                            .GetMethod("ToDouble", new Type[] { typeof(Object) });
    static readonly MethodInfo ConvertToString = Type.GetType("System.Convert")
                            .GetMethod("ToString", new Type[] { typeof(Object) });
    static readonly MethodInfo ConvertToSByte = Type.GetType("System.Convert")
                            .GetMethod("ToSByte", new Type[] { typeof(Object) });
    
    #endregion CachedReflectionInformation
}
