using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.ExceptionServices;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Runtime.SEE;

namespace QuabeVex.COBOL.Program
{
    /// <summary>
    /// The run-time control calls that compiled COBOL makes: entering and leaving a program,
    /// its local and thread storage, loading and finding program instances, CALL, CANCEL and
    /// STOP RUN.
    /// </summary>
    [CLSCompliant(false)]
    public static class Control
    {
        /// <summary>The argument list of a call without arguments.</summary>
        public static readonly object[] ZeroLengthArray = new object[0];

        /// <summary>How the runtime is hosted (enterprise server container or not).</summary>
        internal static SEEState State;

        #region Program entry and exit

        /// <summary>Enters an instance program on this thread: its run unit and call stack.</summary>
        [DebuggerNonUserCode]
        public static RunUnitThread ProgramEnter(IObjectControl pgInstance)
        {
            RunUnitThread ruThread = RunUnit.EnterThreadInstance(pgInstance);
            ruThread.PushCallStack(pgInstance.GetType());
            return ruThread;
        }

        /// <summary>Enters an instance program whose class the caller also names.</summary>
        [DebuggerNonUserCode]
        public static RunUnitThread ProgramEnter(RuntimeTypeHandle programType, IObjectControl pgInstance)
        {
            return ProgramEnter(pgInstance);
        }

        /// <summary>Enters a static program (a class without instances) on this thread.</summary>
        [DebuggerNonUserCode]
        public static RunUnitThread ProgramEnter(RuntimeTypeHandle programType)
        {
            Type type = Type.GetTypeFromHandle(programType);
            if (Global.GetClassInfo(type) == null)
                Global.AddProgramClass(type);
            RunUnitThread ruThread = RunUnit.GetCurrentRunUnit().EnterThreadStatic(programType);
            ruThread.PushCallStack(type);
            return ruThread;
        }

        /// <summary>
        /// Leaves the program entered by ProgramEnter; a run-unit thread that was pushed for
        /// another run unit is left when its last program ends.
        /// </summary>
        [DebuggerNonUserCode]
        public static void ProgramExit(RunUnitThread ruThread)
        {
            if (ruThread == null || ruThread.stackNext == 0)
                return;
            if (ruThread.PopCallStack() && ruThread.outerRuThread != null)
            {
                RunUnit runUnit = ruThread.runUnit;
                if (runUnit != null)
                    runUnit.EndCurrentThread(ruThread);
            }
        }

        /// <summary>The LOCAL-STORAGE of the program just entered, new for each entry.</summary>
        public static byte[] AllocateLocalStorage(RunUnitThread ruThread, int size)
        {
            byte[] localData = new byte[size];
            ruThread.CallStack[ruThread.stackNext - 1].localData = localData;
            return localData;
        }

        /// <summary>The THREAD-LOCAL-STORAGE of the program just entered, filled on first use.</summary>
        public static byte[] AllocateThreadStorage(RunUnitThread ruThread, int size, byte fill)
        {
            return ruThread.runUnit.GetProgramThreadStorage(ruThread, ruThread.PeekCallStackType(), size, fill);
        }

        /// <summary>Registers a program class with the runtime (from its static constructor).</summary>
        public static void Init(RuntimeTypeHandle programType)
        {
            Global.AddProgramClass(Type.GetTypeFromHandle(programType));
        }

        /// <summary>Releases the working storage of a program from the run unit's address map.</summary>
        public static void UnRegisterMem(byte[] memory, IObjectControl pgInstance)
        {
            RunUnit runUnit = RunUnit.GetCurrentRunUnit(pgInstance);
            if (runUnit == null || runUnit.MemoryMap == null)
                return;
            ulong address = runUnit.MemoryMap.LookUp(memory, 0);
            if (address != 0)
                runUnit.MemoryMap.UnRegisterBlock(address);
        }

        #endregion

        #region Program instances

        /// <summary>The instance of the program class in the caller's run unit, made on first use.</summary>
        public static IObjectControl Load(RuntimeTypeHandle programType, IObjectControl caller)
        {
            return GetInstance(Type.GetTypeFromHandle(programType), RunUnitOf(caller), true);
        }

        /// <summary>As Load, keeping the instance in the caller's pointer field.</summary>
        public static IObjectControl Load(RuntimeTypeHandle programType, ref IObjectControl instance, RunUnitThread ruThread)
        {
            if (instance == null)
                instance = GetInstance(Type.GetTypeFromHandle(programType), ruThread.runUnit, true);
            return instance;
        }

        /// <summary>
        /// The instance of the program class in the run unit; with create, a new instance is made
        /// and added when there is none.
        /// </summary>
        public static IObjectControl GetInstance(Type programType, RunUnit runUnit, bool create)
        {
            using (new SafeThreadLock(runUnit))
            {
                SaveArea sv = runUnit.GetSaveArea(programType);
                IObjectControl instance = sv == null ? null : sv.Instance as IObjectControl;
                if (instance == null && create)
                {
                    instance = (IObjectControl)Activator.CreateInstance(programType, true);
                    RunUnit.GetCurrentRunUnitThread(runUnit);
                    runUnit.AddInstance(instance);
                }
                return instance;
            }
        }

        #endregion

        #region CALL

        /// <summary>CALL of a program or entry by name; returns its return code.</summary>
        [DebuggerNonUserCode]
        public static int Call(uint callFlags, string name, object[] args, IObjectControl caller)
        {
            return ReturnCode(CallByName(RunUnitOf(caller), name, args));
        }

        /// <summary>CALL from a program with nested programs: a nested program of the name comes first.</summary>
        [DebuggerNonUserCode]
        public static int Call(NestedProgram nested, uint callFlags, string name, object[] args, IObjectControl caller)
        {
            return ReturnCode(CallReturningObject(nested, callFlags, name, args, caller));
        }

        [DebuggerNonUserCode]
        public static object CallReturningObject(NestedProgram nested, uint callFlags, string name, object[] args, IObjectControl caller)
        {
            RunUnit runUnit = RunUnitOf(caller);
            MethodInfo method;
            object instance;
            if (runUnit.GetNestedProgram(name.TrimEnd(trimWhiteSpace), out method, out instance))
                return Invoke(method, method.IsStatic ? null : instance, args);
            return CallByName(runUnit, name, args);
        }

        /// <summary>CALL through a procedure pointer.</summary>
        [DebuggerNonUserCode]
        public static int Call(uint callFlags, long procedurePointer, object[] args, IObjectControl caller)
        {
            ProcedurePointer pp = ProcedurePointer.GetProcedurePointer64(procedurePointer, caller);
            return ReturnCode(pp.call(callFlags, args ?? ZeroLengthArray));
        }

        [DebuggerNonUserCode]
        public static int Call(uint callFlags, long procedurePointer, IObjectControl caller)
        {
            return Call(callFlags, procedurePointer, ZeroLengthArray, caller);
        }

        private static object CallByName(RunUnit runUnit, string name, object[] args)
        {
            try
            {
                return RuntimeSessionManager.ExecuteObject(runUnit, name, args ?? ZeroLengthArray);
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        private static object Invoke(MethodInfo method, object instance, object[] args)
        {
            ParameterInfo[] pis = method.GetParameters();
            object[] parms = new object[pis.Length];
            Array.Copy(args ?? ZeroLengthArray, parms, Math.Min(parms.Length, args == null ? 0 : args.Length));
            try
            {
                object result = method.Invoke(instance, parms);
                // A by-reference argument hands its value back to the caller's array.
                for (int i = 0; i < Math.Min(parms.Length, args == null ? 0 : args.Length); i++)
                    if (pis[i].ParameterType.IsByRef)
                        args[i] = parms[i];
                return result;
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>The return code of a called program: its result as an integer, 0 for none.</summary>
        private static int ReturnCode(object result)
        {
            if (result == null || !(result is IConvertible))
                return 0;
            return unchecked((int)Convert.ToInt64(result));
        }

        #endregion

        #region CANCEL and STOP RUN

        /// <summary>CANCEL of a program: its storage goes back to its initial state on the next CALL.</summary>
        public static void Cancel(string program, IObjectControl caller)
        {
            Cancel(program, RunUnitOf(caller));
        }

        public static void Cancel(string program, RunUnit runUnit)
        {
            ProgramCancel.Cancel(runUnit, program.TrimEnd(trimWhiteSpace), ReasonCancelVerb);
        }

        /// <summary>STOP RUN: ends the caller's run unit with the return code.</summary>
        [DebuggerNonUserCode]
        public static void StopRun(int returnCode, IObjectControl caller)
        {
            StopRun(returnCode, RunUnitOf(caller));
        }

        [DebuggerNonUserCode]
        public static void StopRun(int returnCode, RunUnitThread ruThread)
        {
            StopRun(returnCode, ruThread.runUnit);
        }

        /// <summary>
        /// Runs the run unit's stop processing and raises COBOLStopRunException, which unwinds the
        /// programs to the host; a STOP RUN during stop processing raises
        /// COBOLStopRunInStopRunException instead.
        /// </summary>
        [DebuggerNonUserCode]
        public static void StopRun(int returnCode, RunUnit runUnit)
        {
            if (runUnit.StopRunInProgress)
                throw new COBOLStopRunInStopRunException(returnCode);
            runUnit.ExitCode = returnCode;
            runUnit.StopRunUnit();
            throw new COBOLStopRunException(returnCode);
        }

        #endregion

        private static RunUnit RunUnitOf(IObjectControl caller)
        {
            return caller != null ? RunUnit.GetCurrentRunUnit(caller) : RunUnit.GetCurrentRunUnit();
        }

        private static readonly char[] trimWhiteSpace = { ' ', '\0' };

        // CancelAPI.Reason.CancelVerb: a CANCEL statement.
        private const int ReasonCancelVerb = 2;
    }
}
