/*
 * Represents callable procedures as integer handles stored in the run unit's X4Handles table. Each
 * handle maps to either a reflected managed method with its target instance or a native pointer
 * whose MethodInfo is chosen at call time. Lookups by name go through a per-run-unit cache of weak
 * references, then nested programs, then loaded or new programs, then native entry points. The
 * public 32- and 64-bit static entry points turn handles into pointers and names into handles; the
 * 64-bit forms cast to Int32 and delegate. call reshapes the argument array to fit the target,
 * invokes it by reflection or an emitted delegate, and copies values back afterwards.
 */
using System;
using System.Linq;
using System.Reflection;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Runtime.Common;
using System.Diagnostics;
using System.Dynamic;

namespace QuabeVex.COBOL.Program
{
    /// <summary>
    /// Class to represent a pointer to a CobolModule
    /// </summary>
    [CLSCompliant(false)]
    public class ProcedurePointer : IComparable
    {
        /// <summary>
        /// Read once by the static constructor and passed by both managed constructors, so building
        /// emitted delegates is decided per process; native pointers always pass false when they
        /// resolve their method in call.
        /// </summary>
        private static readonly bool useDynamicMethod;
        /// <summary>
        /// The reflected target of the pointer; for a native pointer it stays null until call
        /// resolves it, and each call replaces it.
        /// </summary>
        MethodInfo ptr2Method;
        /// <summary>
        /// Target object for non-static methods; it is null for native pointers and for handles
        /// made from a bare MethodInfo, and a non-static method with a null instance ends in
        /// ERR_CANNOT_CALL_PROCEDUREPTR.
        /// </summary>
        object instance;
        RunUnit runUnit;
        /// <summary>
        /// Copied from the method in setPointer; in call it picks the method or reflected type as
        /// the target for static methods, and the stored instance for the rest.
        /// </summary>
        private bool IsStatic;
        /// <summary>
        /// Names from fixed-width fields are trimmed of trailing spaces and NULs before lookup, so
        /// "PROGA  " and "PROGA\0" both search for "PROGA".
        /// </summary>
        private static readonly char[] trimWhiteSpace = { ' ', '\0' };

        static ProcedurePointer()
        {
            useDynamicMethod = RuntimePlatformTuneables.Reflection_Emit_Call;
        }

        #region class variables

        /// <summary>
        /// Upper-cased method name used for matching by name, except when the method has no
        /// declaring type; then setPointer keeps the original case.
        /// </summary>
        internal string CobolName;
        /// <summary>
        /// Namespace plus "." plus method name for managed methods, or the name as given for native
        /// ones; Compare relies on it for equality and ToString returns it.
        /// </summary>
        internal string FullName;
        /// <summary>
        /// Parameter list of the target; call pads or trims the argument array to this length and
        /// uses the types to pick conversions.
        /// </summary>
        internal ParameterInfo[] Parameters;
        /// <summary>
        /// Key of this pointer in runUnit.X4Handles; 0 means no handle, and Dispose frees the
        /// handle only when it is non-zero.
        /// </summary>
        internal int Handle;
        internal string Name;
        internal MethodAttributes MethodAttribs;
        /// <summary>
        /// When set, the pointer is native; call asks it for a MethodInfo that fits the call
        /// convention and arguments before each invocation.
        /// </summary>
        private INativeProcedurePointer m_np;

        #endregion
        #region constructors
        /// <summary>
        /// Allocates a fresh handle in X4Handles as part of setPointer.
        /// </summary>
        internal ProcedurePointer(RunUnit runUnit, MethodInfo method, object instance)
        {
            setPointer(runUnit, instance, method, useDynamicMethod);
        }

        /// <summary>
        /// Lets the caller skip handle allocation; CreateSharedProcedurePointer passes false and
        /// then assigns a handle it already has.
        /// </summary>
        internal ProcedurePointer(RunUnit runUnit, MethodInfo method, object instance, bool allocateHandle)
        {
            setPointer(runUnit, instance, method, useDynamicMethod, allocateHandle);
        }

        /// <summary>
        /// A native pointer gets a handle at once but no method, name or parameters; setPointer
        /// fills those in on the first call.
        /// </summary>
        internal ProcedurePointer(RunUnit runUnit, INativeProcedurePointer np, String name)
        {
            this.m_np = np;
            this.runUnit = runUnit;
            this.Handle = runUnit.X4Handles.AllocateHandle(this);
            this.FullName = name;
        }


        /// <summary>
        /// A zero handle, an unknown handle, or a handle that holds something other than a
        /// ProcedurePointer all give false.
        /// </summary>
        public static bool IsNativeProcedure(int procpointer, IObjectControl pgInstance)
        {
            if (procpointer == 0)
            {
                return false;
            }
            else
            {
                object handleObject;

                if (RunUnit.GetCurrentRunUnit(pgInstance).X4Handles.TryGetObject(procpointer, out handleObject))
                {
                    ProcedurePointer pp = handleObject as ProcedurePointer;
                    if (pp != null)
                    {
                        return pp.IsNative;
                    }
                }
                return false;
            }
        }

        internal bool IsNative
        {
            get
            {
                if (m_np != null)
                    return true;
                else
                    return false;
            }
        }


        internal MethodInfo Method
        {
            get
            {
                return ptr2Method;
            }
        }

        #endregion constructors

        /// <summary>
        /// Emitted call delegate built by setPointer; when it is null, call falls back to
        /// MethodInfo.Invoke.
        /// </summary>
        private DynamicMethodDelegate dynMethod;
        internal const int DEFAULT_CALLCONVENTION = 0;

        #region create a procedure pointer
        /// <summary>
        /// Resolves a name into a new or cached pointer: managed programs first, then a native
        /// entry under the exact name, then under the upper-cased name; returns null when none is
        /// found.
        /// </summary>
        private static ProcedurePointer CreateProcedurePointer(RunUnit runUnit, string programName)
        {
            MethodInfo method = null;
            object instance;
            // A nested program is preferred; only when none matches is a loaded or newly loaded
            // program tried.
            if (!runUnit.GetNestedProgram(programName, out method, out instance))
            {
                method = runUnit.GetLoadedOrNewProgram(programName, out instance);
            }
            INativeProcedurePointer np;
            if (method != null)
            {
                //strip off any parameters
                ProgramName pName = new ProgramName(runUnit, programName);

                // The cache is checked again under the ProgramName key, which can differ from the
                // trimmed name that GetProcedurePointer looked up, so a live pointer stored under
                // that key is reused rather than duplicated.
                System.WeakReference wr = runUnit.ProcedurePointerHandle[pName.FullMethodName] as System.WeakReference;

                if (wr != null)
                {
                    ProcedurePointer pp = wr.Target as ProcedurePointer;
                    if (pp != null)
                    {
                        return pp;
                    }
                }
                // Each new pointer gets its own handle; the cache holds only a weak reference, so
                // the pointer can be collected once nothing else refers to it.
                ProcedurePointer result = new ProcedurePointer(runUnit, method, instance);
                // The indexer is used, not Add, since a dead entry under the same key may already
                // be present.
                runUnit.ProcedurePointerHandle[pName.FullMethodName] = new System.WeakReference(result);
                return result;
            }
            else if ((np = RuntimePlatform.GetNativeProcedurePointer(runUnit.PlatformData, programName)) != null)
            {
                ProcedurePointer result = new ProcedurePointer(runUnit, np, programName);
                runUnit.ProcedurePointerHandle[programName] = new System.WeakReference(result);
                return result;
            }
            else if ((np = RuntimePlatform.GetNativeProcedurePointer(runUnit.PlatformData, programName.ToUpper())) != null)
            {
                ProcedurePointer result = new ProcedurePointer(runUnit, np, programName);
                runUnit.ProcedurePointerHandle[programName] = new System.WeakReference(result);
                return result;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Binds a program to a handle number supplied by the caller and keeps that pointer in
        /// SharedProcedurePointerHandles; a second request for the same handle must name the same
        /// program.
        /// </summary>
        public static ProcedurePointer CreateSharedProcedurePointer(RunUnit runUnit, string programName, int procPointerHandle)
        {
            MethodInfo method = null;
            object instance;
            if (!runUnit.GetNestedProgram(programName, out method, out instance))
            {
                method = runUnit.GetLoadedOrNewProgram(programName, out instance);
            }

            ProcedurePointer pp = null;
            if (method != null)
            {
                // A handle with no entry yields null here, which leads to creating and registering
                // a new pointer.
                pp = (ProcedurePointer)runUnit.SharedProcedurePointerHandles[procPointerHandle];
                if (pp == null)
                {
                    // No X4Handles slot is allocated; the pointer takes the supplied handle number
                    // instead, so both tables use the same number.
                    pp = new ProcedurePointer(runUnit, method, instance, false);
                    pp.Handle = procPointerHandle;
                    runUnit.SharedProcedurePointerHandles.Add(procPointerHandle, pp);
                }
                else
                {
                    // The stored pointer's upper-case name is compared with the fixed name of the
                    // newly resolved method, and any difference raises ERR_SEE_PROCEDURE_POINTER
                    // with both names in the message.
                    if (Filename.GetFixedName(pp.CobolName).CompareTo(Filename.GetFixedName(method).ToUpper()) != 0)
                    {
                        // ERR_SEE_PROCEDURE_POINTER 
                        throw new COBOLRuntimeException(runUnit, ExceptionMessage.ERR_SEE_PROCEDURE_POINTER, String.Format("Procedure pointer=0x{0:X8}: {1}->{2}", procPointerHandle, pp.CobolName, method.Name.ToUpper()));
                    }
                }
            }
            // Null when no managed program of that name was found; native entries are not tried on
            // this path.
            return pp;
        }
        #endregion create a procedure pointer

        internal void setPointer(RunUnit runUnit, object instance, MethodInfo method, bool useDynamicMethod)
        {
            setPointer(runUnit, instance, method, useDynamicMethod, true);
        }


        /// <summary>
        /// Fills in every method-derived field and decides whether to build an emitted delegate;
        /// call also runs it for native pointers, passing false for both flags so the existing
        /// handle is kept.
        /// </summary>
        internal void setPointer(RunUnit runUnit, object instance, MethodInfo method, bool useDynamicMethod, bool allocateHandle)
        {
            this.ptr2Method = method;
            this.dynMethod = null;
            this.runUnit = runUnit;

            // With no method, the handle becomes 0 and the name, parameter and instance fields
            // keep whatever they held before.
            if (method == null)
            {
                Handle = 0;
                return;
            }

            this.instance = instance;
            Name = method.Name;
            CobolName = Name.ToUpper();
            IsStatic = method.IsStatic;
            Parameters = method.GetParameters();            
            // A method without a declaring type leaves FullName unchanged and keeps CobolName in
            // the case of the method name.
            if (method.DeclaringType != null)
            {                
                FullName = method.DeclaringType.Namespace + "." + Name;
            }
            else
            {
                CobolName = Name;
            }

            if (allocateHandle)
            {
                Handle = runUnit.X4Handles.AllocateHandle(this);
            }

            this.MethodAttribs = method.Attributes;
            // An emitted delegate is built only when the tuneable asks for it, the method is not
            // private, no parameter is out or by-ref, and InquirePermission allows
            // Reflection.Emit; in every other case dynMethod stays null.
            if(!useDynamicMethod)
                return;

            if(method.IsPrivate)
                return;

            foreach (var parameter in Parameters)
            {
                if(parameter.IsOut || parameter.ParameterType.IsByRef)
                    return;
            }
            if (!InquirePermission.CanUseReflectionEmit())
            {
                return;
            }
            dynMethod = RuntimePlatform.CreateDynamicMethod(ptr2Method);
            return;
        }
        #region overloaded static GetProcedurePointer
        /// <summary>
        /// Get the procedure pointer
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        internal static ProcedurePointer GetProcedurePointer(RunUnit runUnit, String name)
        {
            // Trimming first means the cache key and the later lookup both use the name without
            // trailing padding.
            String lookForName = name.TrimEnd(trimWhiteSpace);
            using (new SafeThreadLock(runUnit))
            {
                // Cache lookup and any creation both run inside the SafeThreadLock scope, which is
                // disposed when the using block ends.
                WeakReference reference = (WeakReference)runUnit.ProcedurePointerHandle[lookForName];
                if (reference != null)
                {
                    // A dead weak reference returns a null Target, and in that case a new pointer
                    // is created and stored under the same key.
                    ProcedurePointer reference2 = (ProcedurePointer)reference.Target;
                    if (reference2 != null)
                    {
                        return reference2;
                    }
                }
                return CreateProcedurePointer(runUnit, lookForName);
            }
        }

        /// <summary>
        /// Get the procedure pointer
        /// </summary>
        /// <param name="pseudoPointer">The pseudo pointer to the procedure</param>
        /// <param name="pgInstance">The program that needs access to the procedure</param>
        /// <returns></returns>
        public static ProcedurePointer GetProcedurePointer32(Int32 pseudoPointer, IObjectControl pgInstance)
        {            
            // A non-zero handle is looked up in X4Handles first and then in SEE shared memory; a
            // zero handle, or a handle found in neither place, raises ERR_NULL_PROCEDURE_POINTER.
            object handleObject;
            ProcedurePointer pp = null;            
            RunUnit runUnit = RunUnit.GetCurrentRunUnit(pgInstance);            
            if (pseudoPointer != 0)
            {
                if (runUnit.X4Handles.TryGetObject(pseudoPointer, out handleObject))
                {
                    pp = (ProcedurePointer)handleObject;
                }
                else
                {
                    pp = QuabeVex.COBOL.Runtime.SEE.SharedMemory.SEE_GetSharedProcedurePointer(pseudoPointer, runUnit);
                }
            }
            if (pp == null)
            {
                // ERR_NULL_PROCEDURE_POINTER
                throw new COBOLRuntimeException(runUnit, ExceptionMessage.ERR_NULL_PROCEDURE_POINTER);
            }
            else
            {
                return pp;
            }
        }

        /// <summary>
        /// Get the procedure pointer
        /// </summary>
        /// <param name="pseudoPointer">The pseudo pointer to the procedure</param>
        /// <param name="pgInstance">The program that needs access to the procedure</param>
        /// <returns></returns>
        //Just here cos of how the compiler handles these things
        public static ProcedurePointer GetProcedurePointer64(Int64 pseudoPointer, IObjectControl pgInstance)
        {
            // Only the low 32 bits of the handle are used; for example, 0x1_0000_0005 is looked up
            // as 5.
            return GetProcedurePointer32((Int32)pseudoPointer, pgInstance);
        }

        /// <summary>
        /// Get the procedure pointer
        /// </summary>
        /// <param name="pseudoPointer">The pseudo pointer to the procedure</param>
        /// <returns></returns>
        internal static ProcedurePointer GetProcedurePointer(RunUnit runUnit, Int32 pseudoPointer)
        {
            // Zero and negative handles are rejected before the table lookup.
            if (pseudoPointer <= 0)
            {
                // ERR_NULL_PROCEDURE_POINTER 
                throw new COBOLRuntimeException(runUnit, ExceptionMessage.ERR_NULL_PROCEDURE_POINTER);
            }
            return (ProcedurePointer)runUnit.X4Handles[pseudoPointer];
        }


        /// <summary>
        /// Returns 0 when the name cannot be resolved, so callers get a null handle rather than an
        /// exception.
        /// </summary>
        public static Int32 GetProcedurePointer32Handle(String name, IObjectControl pgInstance)
        {
            ProcedurePointer pp = GetProcedurePointer(RunUnit.GetCurrentRunUnit(pgInstance), name);
            if (pp == null)
            {
                return 0;
            }
            else
            {
                return pp.Handle;
            }
        }

        public static Int64 GetProcedurePointer64Handle(String name, IObjectControl pgInstance)
        {
            return GetProcedurePointer32Handle(name, pgInstance);
        }
        /// <summary>
        /// Used in PERFORM X4to2 to speed the lookup 
        /// </summary>
        /// <param name="name"></param>
        /// <param name="handle2pp"></param>
        /// <returns></returns>
        public static Int32 GetProcedurePointer32Handle(String name, Int32 handle2pp, IObjectControl pgInstance)
        {
            // handle2pp is the handle the caller got last time; when it still points to the same
            // program, that handle is returned without any name lookup or locking.
            RunUnit runUnit = RunUnit.GetCurrentRunUnit(pgInstance);
            ProcedurePointer pp;
            String progName = name.TrimEnd(trimWhiteSpace);
            //First try and retreive it from the existing handle
            if (handle2pp != 0)
            {
                pp = (ProcedurePointer)runUnit.X4Handles.GetObject(handle2pp);
                // The match is case-insensitive and accepts either the upper-case method name or
                // the namespace-qualified name; for example, "proga" matches a pointer whose
                // CobolName is "PROGA".
                if (String.Compare(pp.CobolName, progName, true) == 0 ||
                    String.Compare(pp.FullName, progName, true) == 0)
                {
                    return handle2pp;
                }
            }
            // On a miss, the full name lookup runs and may return a different handle, which the
            // caller then keeps for the next call.
            pp = GetProcedurePointer(runUnit, progName);
            if (pp == null)
            {
                return 0;
            }
            else
            {
                return pp.Handle;
            }
        }

        public static Int64 GetProcedurePointer64Handle(String name, Int64 handle2pp, IObjectControl pgInstance)
        {
            return GetProcedurePointer32Handle(name, (Int32)handle2pp, pgInstance);
        }
        #endregion overloaded static GetProcedurePointer

        #region procedure pointer handle set
        /// <summary>
        /// Set the procedure pointer 
        /// </summary>
        /// <param name="pseudoPointer"></param>
        /// <param name="program"></param>
        /// <returns></returns>
        public static ProcedurePointer SetProcedurePointer32(Int32 pseudoPointer, String program, IObjectControl pgInstance)
        {
            // Points an existing handle at another program: the slot's number stays the same while
            // the object stored in it changes.
            RunUnit runUnit = RunUnit.GetCurrentRunUnit(pgInstance);
            if (pseudoPointer <= 0)
            {
                // ERR_NULL_PROCEDURE_POINTER 
                throw new COBOLRuntimeException(runUnit, ExceptionMessage.ERR_NULL_PROCEDURE_POINTER);
            }            
            ProcedurePointer pp = (ProcedurePointer)runUnit.X4Handles[pseudoPointer];
            // This is an exact, case-sensitive comparison with the untrimmed name, so "PROGA "
            // does not match Name "PROGA" and goes through the full lookup below instead.
            if (program.Equals(pp.Name))
            {
                // Just return what we have.
                return pp;
            }

            pp = GetProcedurePointer(runUnit, program);
            if (pp == null)
            {
                // ERR_NULL_PROCEDURE_POINTER 
                throw new COBOLRuntimeException(runUnit, ExceptionMessage.ERR_NULL_PROCEDURE_POINTER);
            }
            else
            {
                // After this, the slot holds a pointer whose own Handle field is a different
                // number, so both numbers resolve to the same object.
                runUnit.X4Handles[pseudoPointer] = pp;
            }
            return pp;
        }

        public static ProcedurePointer SetProcedurePointer64(Int64 pseudoPointer, String program, IObjectControl pgInstance)
        {
            return SetProcedurePointer32((Int32)pseudoPointer, program, pgInstance);
        }
        /// <summary>
        /// Get the procedure pointer handle from a method.
        /// 
        /// Used when handling a call gateway for .Net.  A cobol program calling an object requires a handle for the method
        /// to Request.  This function call creates the handle.
        /// </summary>
        /// <param name="method">the method to get the procedure handle on.</param>
        /// <returns>the handle.</returns>
        internal static Int32 GetProcedurePointer32Handle(MethodInfo method)
        {
            // Each call creates a new pointer with a new handle and no instance; nothing is
            // cached, so calling it twice for the same method gives two handles.
            ProcedurePointer pp = new ProcedurePointer(RunUnit.GetCurrentRunUnit(), method, null);
            return pp.Handle;
        }

        internal static Int64 GetProcedurePointer64Handle(MethodInfo method)
        {
            return GetProcedurePointer32Handle(method);
        }

        #endregion procedure pointer set handle

        #region invoke methods 
        /// <summary>
        /// Marked obsolete with error set to true, so any use of it fails to compile.
        /// </summary>
        [DebuggerNonUserCode]
        [Obsolete("Use call method will a call-convention parameter", true)]
        internal object call()
        {
            return call(0, Control.ZeroLengthArray);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        internal object call(uint callConvention)
        {
            return call(callConvention, Control.ZeroLengthArray);
        }

        [DebuggerNonUserCode]
        internal object call(uint callConvention, object[] parms)
        {
            // pinnedObject holds buffers fixed for a P/Invoke call, taken records that at least
            // one was pinned, and orig keeps the array whose elements are copied back after a
            // count adjustment.
            PinnedObject[] pinnedObject = null;
            bool taken = false;
            object[] orig = null;

            // Each call re-resolves the native method for this convention and these arguments,
            // replacing the method, parameters and emitted delegate left over from the previous
            // call.
            if (m_np != null)
            {
                setPointer(runUnit, null, m_np.GetMethodInfo((CobolCallConvention)callConvention, parms), false, false);
            }
            
            // For P/Invoke targets, Reference arguments become raw addresses or strings in a new
            // array, and the caller's array is left untouched.
            if (((MethodAttribs & MethodAttributes.PinvokeImpl) != 0) && parms != null && parms.Length > 0)
            {
                pinnedObject = new PinnedObject[parms.Length];
                object[] orig2 = new object[parms.Length];

                for (int i = 0; i < parms.Length; i++)
                {
                    // Arguments past the end of the parameter list have no declared type and are
                    // passed unchanged.
                    Type pType = i < Parameters.Length ? Parameters[i].ParameterType : null;
                    if ((parms[i] is Reference) && pType != null && (pType.IsPointer || pType.IsAssignableFrom(typeof(IntPtr))))
                    {
                        Reference mf = (Reference)parms[i];
                        pinnedObject[i] = new PinnedObject(mf.Bytes, runUnit.UsePerformanceCounters);
                        taken = true;
                        // The address is the pinned buffer start plus the Reference offset; for
                        // example, a buffer pinned at 0x1000 with Index 8 passes 0x1008.
                        orig2[i] = (IntPtr)(pinnedObject[i].GetAddressAsIntPtr().ToInt64() + mf.Index);
                    }
                    else if (parms[i] is Reference && pType != null && pType.UnderlyingSystemType.ToString() == "System.String")
                    {
                        Reference mf = (Reference)parms[i];
                        orig2[i] = mf.GetNullString(runUnit);
                    }
                    else
                    {
                        orig2[i] = parms[i];
                    }
                }

                parms = orig2;
            }
            /*
             * The number of parameters to the method can be different to the number of actual parameters
             * passed to it.  If nns are not optimised, the cobol program can have multiple parameters.
             * .Net is stricter typed but can't overload methods.
             * 
             * As far as the program is concerned the caller could send any number of parameters.
             * Here we adust them to be the same number as the method expects (not always true)
             * 
             * reference: 1.printdisp/cblprnt test (x4to2 call method call)
             * */

            if (parms != null && parms.Length != Parameters.Length)
            {
                // Arguments are copied up to the shorter of the two lengths; for example, 1
                // argument for 3 parameters copies one and fills the other two, while 4 arguments
                // for 2 parameters drop the last two.
                int min = parms.Length < Parameters.Length ? parms.Length : Parameters.Length;
                object[] adjustedParms = new object[Parameters.Length];

                int index = 0;
                for (; index < min; index++)
                {
                    adjustedParms[index] = parms[index];
                }
                // Missing Reference parameters receive Reference.getNull(); missing parameters of
                // any other type stay null.
                for (; index < Parameters.Length; index++)
                {
                    if (Parameters[index].ParameterType.FullName.CompareTo("QuabeVex.COBOL.Program.Reference") == 0)
                    {
                        adjustedParms[index] = Reference.getNull();
                    }
                }

                // Kept so the finally block can copy values the callee wrote back into the
                // argument array it came from.
                orig = parms;
                parms = adjustedParms;
            }
            /*
             * A program that implements .net data is passed raw.  By this we mean, that it is possible
             * in nn's to define a com-reg that is pic m(original picture is the type of variable) and that
             * variable to cross between the enviroments.  However it wont be passed as a Cobol Refererence
             * object but as a native type e.g. int etc.
             * 
             * We would normally expect there to be some kind of conversion here, but since we're passed a raw type
             * from the invoker, we can say relatively safely "this is what they want".
             * */
            try
            {
                if (dynMethod == null)
                {
                    if (IsStatic)
                    {
                        // The target argument is ignored by Invoke for static methods.
                        return ptr2Method.Invoke(ptr2Method, parms);  //call static method on .Net created type
                    }
                    else if (instance != null)
                    {
                        object[] orig3 = null;
                        //The object passed could be any type, but the Cobol target function may not be expecting
                        //the correct type.  e.g. called with a converted value DBFunc(10 value as short)
                        //but the actual destination function expects an int.
                        for (int index = 0; index < parms.Length; index++)
                        {
                            object oldType = parms[index];
                            // Scalar arguments whose type differs from the parameter type are
                            // converted, unless the parameter is by-ref; for example, a boxed
                            // short 10 for an int parameter becomes Int32 10 through
                            // Convert.ChangeType.
                            if (oldType != null && Parameters[index] != null && Parameters[index].ParameterType != oldType.GetType())
                            {
                                Type newType = Parameters[index].ParameterType;
                                if (oldType is IConvertible && !newType.IsByRef)
                                {
                                    if (newType == typeof(Reference))
                                    {
                                        if (orig3 == null)
                                            orig3 = new object[parms.Length];

                                        // For a Reference parameter, the value is packed into a
                                        // new byte buffer; types that NormalizeParameter does not
                                        // handle give null and are passed as they are.
                                        byte[] bytes = NormalizeParameter(oldType);
                                        if (bytes != null)
                                        {
                                            orig3[index] = oldType;
                                            parms[index] = new Reference(bytes, 0, bytes.Length); // save original value and convert
                                        }
                                    }
                                    else
                                        parms[index] = Convert.ChangeType(oldType, newType);
                                }
                            }
                        }
                        object ret = ptr2Method.Invoke(instance, parms); //call method on .Net created type
                        // Each boxed value is rebuilt from the bytes the callee may have changed
                        // and put back into its slot in the original type, so the caller sees a
                        // scalar again rather than a Reference.
                        if (orig3 != null)
                        {
                            for (int index = 0; index < parms.Length; index++)
                            {
                                object converted = orig3[index];
                                if (converted != null)
                                    parms[index] = RestoreParameter(converted, (Reference)parms[index]);    // copy it back
                            }
                        }
                        return ret;
                    }
                }
                else
                {
                    // The emitted delegate needs an array even when there are no arguments.
                    if (parms == null)
                    {
                        parms = new object[0];
                    }

                    if (IsStatic)
                    {
                        // For static methods the reflected type is passed in place of an instance.
                        return dynMethod(ptr2Method.ReflectedType, parms);  //call static method on .Net created type
                    }
                    else if (instance != null)
                    {
                        return dynMethod(instance, parms); //call method on .Net created type
                    }
                }
            }
            finally
            {
                // Pinned buffers are released whether the call returned or threw.
                if (taken)   // free any reference object parameter that may have overlays
                {
                    foreach (PinnedObject po in pinnedObject)
                    {
                        if (po != null)
                            po.Dispose();
                    }
                }

                // Only positions that exist in both arrays are copied, so padding added for
                // missing parameters never reaches the caller's array.
                if (orig != null)
                {
                    int min = parms.Length < orig.Length ? parms.Length : orig.Length;
 
                    for (int index = 0; index < min; index++)
                        orig[index] = parms[index];
                }
            }
            // Reached only when no branch above returned, which happens when the method is not
            // static and no instance is set.
            throw new COBOLRuntimeException(runUnit, ExceptionMessage.ERR_CANNOT_CALL_PROCEDUREPTR);
        }

        /// <summary>
        /// Packs a boxed integer into a new buffer through the Comp5 store helpers, sized 4, 8 or 2
        /// bytes by type, or 1 byte for the single-byte types; any other type gives null.
        /// </summary>
        private byte[] NormalizeParameter(object source)
        {
            Type t = source.GetType();
            byte[] dest = null;

            if (t == typeof(Int32))
            {
                dest = new byte[4];
                Comp5.Store32bitS((Int32)source, dest, 0, 4);
            }
            else if (t == typeof(UInt32))
            {
                dest = new byte[4];
                Comp5.Store32bitU((UInt32)source, dest, 0, 4);
            }
            else if (t == typeof(Int64))
            {
                dest = new byte[8];
                Comp5.Store64bitS((Int64)source, dest, 0, 8);
            }
            else if (t == typeof(UInt64))
            {
                dest = new byte[8];
                Comp5.Store64bitU((UInt64)source, dest, 0, 8);
            }
            else if (t == typeof(Int16))
            {
                dest = new byte[2];
                Comp5.Store32bitS((Int16)source, dest, 0, 2);
            }
            else if (t == typeof(UInt16))
            {
                dest = new byte[2];
                Comp5.Store32bitU((UInt16)source, dest, 0, 2);
            }
            else if (t == typeof(Byte) || t == typeof(SByte))
            {
                dest = new byte[1];
                dest[0] = (byte)source;
            }

            return dest;
        }

        /// <summary>
        /// Reverses NormalizeParameter by reading at the Reference offset with the same width and
        /// type as the original value; types it does not know come back as the original value.
        /// </summary>
        private object RestoreParameter(object source, Reference parm)
        {
            Type t = source.GetType();
            byte[] bytes = parm.Bytes;
            int index = parm.Index;

            if (t == typeof(Int32))
            {
                return Comp5.Load32bitS(bytes, index, 4);
            }
            else if (t == typeof(UInt32))
            {
                return Comp5.Load32bitU(bytes, index, 4);
            }
            else if (t == typeof(Int64))
            {
                return Comp5.Load64bitS(bytes, index, 8);
            }
            else if (t == typeof(UInt64))
            {
                return Comp5.Load64bitU(bytes, index, 8);
            }
            else if (t == typeof(Int16))
            {
                return (Int16)Comp5.Load32bitS(bytes, index, 2);
            }
            else if (t == typeof(UInt16))
            {
                return (UInt16)Comp5.Load32bitU(bytes, index, 2);
            }
            else if (t == typeof(Byte))
            {
                return bytes[index];
            }
            else if (t == typeof(SByte))
            {
                return (SByte)bytes[index];
            }

            return source;
        }
        #endregion invoke methods

        #region equality methods
        /// <summary>
        /// Uses the == operator on the cast value rather than Compare, so two pointers to the same
        /// method are equal here only if they are the same object.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this == (ProcedurePointer)obj;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// This comparison is used where one of the pointers is defined. Therefore if one is null then it is its counterpart
        /// that needs checking.
        /// </summary>
        /// <param name="pseudoPointer1"></param>
        /// <param name="pseudoPointer2"></param>
        /// <returns></returns>
        public static bool Compare32(Int32 pseudoPointer1, Int32 pseudoPointer2, IObjectControl pgInstance)
        {
            // A zero handle equals only another zero handle, and equal handle numbers are equal
            // without any lookup; otherwise both are resolved, and a negative handle raises
            // ERR_NULL_PROCEDURE_POINTER.
            RunUnit ru = RunUnit.GetCurrentRunUnit(pgInstance);
            if (pseudoPointer1.Equals(0))
            {
                return pseudoPointer2.Equals(0);
            }
            else if (pseudoPointer2.Equals(0))
            {
                return false;
            }
            if (pseudoPointer1.Equals(pseudoPointer2))
            {
                return true;
            }
            return Compare(GetProcedurePointer(ru, pseudoPointer1),
                    GetProcedurePointer(ru, pseudoPointer2));
        }

        //Just here cos of how the compiler handles these things
        public static bool Compare64(Int64 pseudoPointer1, Int64 pseudoPointer2, IObjectControl pgInstance)
        {
            // Follows the same rules as Compare32 after casting each handle to Int32.
            RunUnit ru = RunUnit.GetCurrentRunUnit(pgInstance);
            if (pseudoPointer1.Equals(0))
            {
                return pseudoPointer2.Equals(0);
            }
            else if (pseudoPointer2.Equals(0))
            {
                return false;
            }
            if (pseudoPointer1.Equals(pseudoPointer2))
            {
                return true;
            }
            return Compare(GetProcedurePointer(ru, (Int32)pseudoPointer1),
                    GetProcedurePointer(ru, (Int32)pseudoPointer2));
        }

        /// <summary>
        /// Assume both pointers are real and not null
        /// </summary>
        /// <param name="pointer1"></param>
        /// <param name="pointer2"></param>
        /// <returns></returns>
        public static bool Compare(ProcedurePointer pointer1, ProcedurePointer pointer2)
        {
            // Two nulls are equal and one null is unequal; any exception while comparing gives
            // false.
            if (pointer1 == null)
            {
                return pointer2 == null;
            }
            else if (pointer2 == null)
            {
                return false;
            }

            bool retVal;
            try
            {
                // Full names must match, and the instances must be the same object unless either
                // one is null; two pointers to one static method, both with null instances, are
                // therefore equal.
                retVal = pointer1.FullName == pointer2.FullName &&
                    (pointer1.instance == null ||
                     pointer2.instance == null ||
                     (pointer1.instance == pointer2.instance));
            }
            catch
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Implement IComparable
        /// </summary>
        /// <param name="pointer"></param>
        /// <returns></returns>
        public int CompareTo(object pointer)
        {
            // Returns 0 for a match and 1 for any mismatch, regardless of argument order.
            if (ProcedurePointer.Compare(this, (ProcedurePointer)pointer))
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }
        #endregion equality methods

        public override string ToString()
        {
            return FullName;
        }

        /// <summary>
        /// Frees the handle in X4Handles and clears the method and names; a second call does
        /// nothing because Handle is already 0.
        /// </summary>
        public void Dispose()
        {
            if (Handle != 0)
            {
                runUnit.X4Handles.FreeHandle(Handle);
                ptr2Method = null;
                Name = CobolName = null;
                Handle = 0;
            }
        }
    }
}
