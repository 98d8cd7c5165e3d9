using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.InteropServices;
using CallConvention = System.Runtime.InteropServices.CallingConvention;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime.Platform.Common
{
    #region Native Procedure Pointer Handling

    /// <summary>
    /// Native procedure pointers
    /// </summary>
    public sealed class NativeProcedurePointer : INativeProcedurePointer
    {
        #region Fields
        // For caching Method lookups for when we need to create a
        // New proc on the fly
        private static readonly IDictionary<string, MethodInfo> methodTable;
        // Reference to "Native In-process library" -- 
        // we want a private reference to this as it allows us to support "Run Unit"s
        private readonly IUnmanagedLibrary _mHLibrary;

        // name of native program being called in the library
        private readonly string _mMethod;

        // Saved value of thirtyTwoBitReturnCode so we can 
        //      create a new proc if a new method is needed
        private readonly Type _mReturnType;

        #endregion Fields

        #region ctor

        // Internal use only
        internal NativeProcedurePointer(IUnmanagedLibrary hLibrary, string method,
                                       bool thirtyTwoBitReturnCode)
        {
            _mHLibrary = hLibrary;
            _mMethod = method;
            _mReturnType = (thirtyTwoBitReturnCode) ? typeof(Int32) : typeof(Int64);
        }

        #endregion ctor

        #region Virtual Method Dispatch

        /// <summary>
        /// Returns a P/Invoke stub for the target, built on first use and cached by program name
        /// only, so later calls reuse the first stub's parameter types and calling convention
        /// whatever the arguments are.
        /// </summary>
        public MethodInfo GetMethodInfo(CobolCallConvention callConvention, object[] parms)
        {
            CallingConvention conv;
            AssemblyBuilder demoAssembly;
            MethodBuilder mb;
            MethodInfo m2;

            /* Check if we have a cached version */
            using (new SafeThreadLock(methodTable))
            {
                // The cache check and the later insert are under separate locks, so two threads
                // can both miss here and both build a stub.
                if (methodTable.ContainsKey(_mMethod))
                {
                    return methodTable[_mMethod];
                }
            }

            string moduleFileName = _mHLibrary.GetModuleFilename();
            List<Type> paramList = new List<Type>();

            foreach (object o in parms)
            {
                // Byte arrays and program references are passed as raw pointers, so their slot in
                // the stub signature is IntPtr.
                if (o.GetType() ==typeof(System.Byte[]))
                {
                    paramList.Add(typeof(IntPtr));
                }
                else if (o is QuabeVex.COBOL.Program.Reference)
                {
                    paramList.Add(typeof(IntPtr));
                }
                else
                {
                    // Any other argument keeps its own runtime type; a null argument throws here
                    // because GetType is called on it.
                    paramList.Add(o.GetType());
                }
            }

            conv = CallConvention.Cdecl;
            // Cdecl is the default; StdCall is used only when that flag is set.
            if ((callConvention & CobolCallConvention.StdCall) != 0)
            {
                conv = CallConvention.StdCall;
            }

            AssemblyName aName = new AssemblyName();
            // The assembly name embeds the program name, which keeps each stub in its own dynamic
            // assembly.
            aName.Name = "QuabeVex.COBOL.Runtime.UnmanagedDynamicAssembl4" + _mMethod;

            try
            {
                demoAssembly = AssemblyBuilder.DefineDynamicAssembly(aName,
                                                                    AssemblyBuilderAccess.Run);
            }
            catch
            {
                // A null return means no stub could be built; nothing is cached in that case.
                return null;
            }

            ModuleBuilder demoModule = demoAssembly.DefineDynamicModule("DynamicModule4" +
                                                                         _mMethod);

            // define method attributes explicitly
            const MethodAttributes mAttributes = MethodAttributes.FamANDAssem
                                                 | MethodAttributes.Family
                                                 | MethodAttributes.Static
                                                 | MethodAttributes.PinvokeImpl;

            // The entry point is the program name, resolved in the library file name taken from
            // the unmanaged library.
            mb = demoModule.DefinePInvokeMethod(
                _mMethod,
                moduleFileName,
                mAttributes,
                CallingConventions.Standard,
                _mReturnType,
                paramList.ToArray(),
                conv,
                CharSet.Ansi
                );

            // PreserveSig keeps the native return value as it stands instead of turning it into an
            // exception.
            mb.SetImplementationFlags(MethodImplAttributes.PreserveSig |
                                       mb.GetMethodImplementationFlags());
            // The P/Invoke method is global in the module, so global functions must be created
            // before GetMethod can find it.
            demoModule.CreateGlobalFunctions();
            m2 = demoModule.GetMethod(_mMethod);
            lock (methodTable)
            {
                // Another thread may have cached the same name after the miss above; keep its stub.
                MethodInfo cached;
                if (methodTable.TryGetValue(_mMethod, out cached))
                {
                    return cached;
                }
                methodTable.Add(_mMethod, m2);
            }
            return m2;
        }

        #endregion Virtual Method Dispatch

        // This accessor allows the runtime system and other to Get a ProcPtr relative
        // to maintaining a Run Unit.
        public static INativeProcedurePointer GetNativeProcedurePointer(NativeProcedurePointerStore nativeProcStore, string program)
        {
            // A null store is taken to mean the run unit has already ended.
            if (nativeProcStore == null)
            {
                throw new ArgumentException("GetNativeProcedurePointer has been invoked after EndRunUnit", nameof(nativeProcStore));
            }

            // The store's lookup is not synchronized itself, so it is only called while holding
            // the store's lock.
            using (new SafeThreadLock(nativeProcStore))
            {
                return nativeProcStore.GetNativeProcedurePointer_UNSAFE(program);
            }
        }

        static NativeProcedurePointer()
        {
            methodTable = new Dictionary<string, MethodInfo>();
        }
    }
    #endregion Native Procedure Pointer Handling
}
