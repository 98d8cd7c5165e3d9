/*
 * Builds at runtime a small IL method that calls the given method through one fixed signature: a
 * target object and an object array of arguments. Each array element is loaded in order and
 * converted to the matching parameter type, then the method is called and its result is returned
 * as object. Signed and unsigned 32- and 64-bit integers go through SafeConvert, which reads a
 * Reference's value from the current run unit. Other listed primitives and strings go through
 * Convert, and remaining value types are unboxed. Every call to Create emits and compiles a new
 * method.
 */
using QuabeVex.COBOL.Runtime.Common;
using System;
using System.Reflection;
using System.Reflection.Emit;

namespace QuabeVex.COBOL.Program
{
    internal class DynamicMethodDelegateFactory
    {
        /// <summary>
        /// Argument 0 is the instance and argument 1 is the argument array; DynamicMethodDelegate
        /// must match this shape, or CreateDelegate throws.
        /// </summary>
        private static readonly Type[] _argTypes = { typeof(object), typeof(object[]) };

        private static readonly MethodInfo ConvertToUInt16 = typeof(Convert).GetMethod("ToUInt16", new[] { typeof(object) });
        private static readonly MethodInfo ConvertToInt16 = typeof(Convert).GetMethod("ToInt16", new[] { typeof(object) });
        private static readonly MethodInfo ConvertToUInt64 = typeof(SafeConvert).GetMethod("ToUInt64", new[] { typeof(object) });
        private static readonly MethodInfo ConvertToUInt32 = typeof(SafeConvert).GetMethod("ToUInt32", new[] { typeof(object) });
        private static readonly MethodInfo ConvertToInt32 = typeof(SafeConvert).GetMethod("ToInt32", new[] { typeof(object) });
        private static readonly MethodInfo ConvertToInt64 = typeof(SafeConvert).GetMethod("ToInt64", new[] { typeof(object) });

        private static readonly MethodInfo ConvertToFloat = typeof(Convert).GetMethod("ToSingle", new[] { typeof(object) });
        private static readonly MethodInfo ConvertToDouble = typeof(Convert).GetMethod("ToDouble", new[] { typeof(object) });
        private static readonly MethodInfo ConvertToString = typeof(Convert).GetMethod("ToString", new[] { typeof(object) });
        private static readonly MethodInfo ConvertToByte = typeof(Convert).GetMethod("ToByte", new[] { typeof(object) });

        public static DynamicMethodDelegate Create(MethodInfo method)
        {
            var methodParameterInfo = method.GetParameters();
            int paramCnt = methodParameterInfo.Length;

            // The method has no name and is attached to this type as its owner.
            var dynam = new DynamicMethod(string.Empty, typeof(object), _argTypes, typeof(DynamicMethodDelegateFactory));
            var il = dynam.GetILGenerator();

            // For instance methods the target must be on the stack before any argument; it is
            // pushed as a plain object with no cast.
            if (!method.IsStatic)
            {
                //IL_0000:   ldarg.0
                il.Emit(OpCodes.Ldarg_0);
            }

            for (int idx = 0; idx < paramCnt; idx++)
            {
                var paramType = methodParameterInfo[idx].ParameterType;
                //IL_0001:   ldarg.1
                il.Emit(OpCodes.Ldarg_1);
                // ldc.i4 and ldelem.ref load args[idx]; for idx 2 that is the third element. An
                // array shorter than the parameter list fails here when the delegate runs.
                il.Emit(OpCodes.Ldc_I4, idx);
                //IL_0003:   ldelem.ref
                il.Emit(OpCodes.Ldelem_Ref);
                // Short, float, double and byte use Convert. Any other struct uses unbox.any, so
                // the element must already be a boxed value of exactly that type.
                if (paramType.IsValueType)
                {
                    if (paramType == typeof(UInt16))
                    {
                        il.Emit(OpCodes.Call, ConvertToUInt16);
                    }
                    else if (paramType == typeof(UInt32))
                    {
                        il.Emit(OpCodes.Call, ConvertToUInt32);
                    }
                    else if (paramType == typeof(UInt64))
                    {
                        il.Emit(OpCodes.Call, ConvertToUInt64);
                    }
                    else if (paramType == typeof(Int16))
                    {
                        il.Emit(OpCodes.Call, ConvertToInt16);
                    }
                    else if (paramType == typeof(Int32))
                    {
                        il.Emit(OpCodes.Call, ConvertToInt32);
                    }
                    else if (paramType == typeof(Int64))
                    {
                        il.Emit(OpCodes.Call, ConvertToInt64);
                    }
                    else if (paramType == typeof(float))
                    {
                        il.Emit(OpCodes.Call, ConvertToFloat);
                    }
                    else if (paramType == typeof(double))
                    {
                        il.Emit(OpCodes.Call, ConvertToDouble);
                    }
                    else if (paramType == typeof(byte))
                    {
                        il.Emit(OpCodes.Call, ConvertToByte);
                    }
                    else if(paramType == typeof(IntPtr))
                    {
                        il.Emit(OpCodes.Unbox_Any, paramType);
                    }
                    else
                    {
                        il.Emit(OpCodes.Unbox_Any, paramType);
                    }
                }
                else if (paramType == typeof(string))
                {
                    // Reference parameters other than string get no conversion and receive the
                    // loaded object reference as it is.
                    il.Emit(OpCodes.Call, ConvertToString);
                }
            }

            // Final and static methods are bound directly with call. Others use callvirt, which
            // dispatches virtually and checks the target for null.
            if (method.IsFinal)
            {
                il.Emit(OpCodes.Call, method);
            }
            else if (method.IsStatic)
            {
                il.Emit(OpCodes.Call, method);
            }
            else
            {
                il.Emit(OpCodes.Callvirt, method);
            }


            if (method.ReturnType != typeof(void))
            {
                // Value-type results are boxed to fit the object return type. Reference results
                // are returned unchanged.
                if (method.ReturnType.IsValueType)
                {
                    il.Emit(OpCodes.Box, method.ReturnType);
                }
            }
            else
            {
                // Always return something - Null as return type is Object
                il.Emit(OpCodes.Ldnull);
            }

            //IL_0026:   ret
            il.Emit(OpCodes.Ret);

            return (DynamicMethodDelegate)dynam.CreateDelegate(typeof(DynamicMethodDelegate));
        }
    }
}
