using System;

// ReSharper disable RedundantNameQualifier

namespace QuabeVex.COBOL.RuntimeServices
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Reflection;
    using System.Diagnostics;
    using System.Text;
    using QuabeVex.COBOL.Runtime.Common;
    using QuabeVex.COBOL.Runtime;
    using System.Diagnostics.CodeAnalysis;
    using QuabeVex.COBOL.Program;

    /// <summary>
    /// Summary description for RunUnitx.
    /// </summary>
    public class RunUnit : IRunUnit, IDisposable
    {
        /// <summary>
        /// Set to null by StopRun; every later checked call then throws because of this null.
        /// </summary>
        private RuntimeSessionManager session;
        /// <summary>
        /// The nested class delays creating the default run unit until DefaultRunUnit is first
        /// read.
        /// </summary>
        private static class DelayedFieldAccessWrapper { // see https://csharpindepth.com/Articles/Singleton
            internal static readonly IRunUnit DefaultRunUnit = new RunUnit(RuntimeSessionManager.DefaultRunUnit);
        }
        /// <summary>
        /// Captured at construction, so RunUnitID still answers after the session is released.
        /// </summary>
        private long ruid;
        private readonly string sessionName;

        /// <summary>
        /// Constructs a new COBOL run unit.
        /// 
        /// This constructor is typically used when the COBOL level program is remote 
        /// and its code does not reference a locally running .NET CLR object
        /// </summary>
        public RunUnit() {
            // The parameterless constructor always asks for a multi-threaded runtime.
            this.session = new RuntimeSessionManager(true);
            this.ruid = session.GetRunUnitId();
        }

        /// <summary>
        /// Inform Runtime that the current thread is running COBOL code.
        /// </summary>
        /// <returns>Cookie (IDisposable) which controls the lifetime of the call.</returns>
        /// <remarks>Use the following idiom to guarantee the paired call to Leave on exit
        /// of a code block:</remarks>
        ///  using (runUnit.Enter()) {
        /// 	 do COBOL processing
        ///  }
        /// 
        public IDisposable Enter() {
            // Throws once the run unit has been stopped.
            checkState();
            // The returned cookie must be disposed on the same code path to pair the leave.
            return session.Enter();
        }

        /// <summary>
        /// Constructs a new COBOL session. The COBOL run unit will be associated with the 
        /// current .NET application domain.
        /// </summary>
        /// <param name="sessionName">Name for the session - used only in Runtime diagnostic messages</param>
        public RunUnit(string sessionName) {
            // A session name is used only for diagnostics and is echoed by ToString.
            this.session = new RuntimeSessionManager(true, sessionName);
            this.ruid = session.GetRunUnitId();
            this.sessionName = sessionName;
        }

        /// <summary>
        /// Constructs a new RunUnit with the specified string usage optimization and
        /// the specification of whether run-time performance counters are to be
        /// maintained for this RunUnit.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public RunUnit(string sessionName, RunUnitStartupOptions startupOptions) {
            // Don't pass startupOptions down into DLL since it will cause confusion
            // in QuabeVex.COBOL.Runtime.RunUnit constructor as a result of legacy code from .NET V1.
            bool usePerformanceCounters = (startupOptions & RunUnitStartupOptions.UsePerformanceCounters) != 0;

            // (startupOptions & UseSingleThreadedRuntime) is backwards, so just invert it to make it sane.
            bool multiThreadedRuntime = (startupOptions & RunUnitStartupOptions.UseSingleThreadedRuntime) == 0;

            // Performance counters are on when the UsePerformanceCounters bit is set. The runtime
            // is multi-threaded unless UseSingleThreadedRuntime is set; options None gives
            // multi-threaded without counters.
            this.session = new RuntimeSessionManager(multiThreadedRuntime, sessionName, usePerformanceCounters);
            this.ruid = session.GetRunUnitId();
            this.sessionName = sessionName;
        }

        /// <summary>
        /// Constructs a new COBOL session around the given existing <see cref="RuntimeSessionManager"/>.
        /// </summary>
        /// <param name="session">A Runtime session manager to wrap with this run unit.</param>
        private RunUnit(RuntimeSessionManager session) {
            // Wraps an existing manager without taking a session name, so ToString shows none.
            this.session = session;
            this.ruid = session.GetRunUnitId();
        }

        /// <summary>
        /// The RunUnit object used for processing in shared-nothing applications.
        /// </summary>
        [CLSCompliant(false)]
        public static IRunUnit DefaultRunUnit => DelayedFieldAccessWrapper.DefaultRunUnit;

        /// <summary>
        /// Adds the specified COBOL program to the set of programs handled by the runtime
        /// </summary>
        /// <param name="program">a COBOL program</param>
        public void Add(object program) {
            // Throws once the run unit has been stopped.
            checkState();

            // An IObjectControl is registered with the session. Any other object is only checked
            // for class info and never registered.
            if (!(program is IObjectControl objectControl)) {
                // The program passed in may be an OO TRANS class. If this is an OO TRANS class
                // it will still have a ClassInfo entry.
                if (Global.GetClassInfo(program.GetType()) == null) {
                    // A null program ends up as a NullReferenceException from GetType, not as this
                    // argument exception.
                    throw new System.ArgumentException("Argument to Add() is not a COBOL program");
                }
            }
            else {
                // Only IObjectControl instances reach the session.
                session.Add(objectControl);
            }
        }

        /// <summary>
        /// Instantiates a COBOL program in the run unit. Dynamic loading, if required, 
        /// occurs as a result of this method. <br/>
        /// Faults and ENDWORK are castched internally and reported. <br/>
        /// Unhandled exceptions are the responsibility of the caller to catch 
        /// (this would typically be done by an external or remoting call harness).
        /// </summary>
        /// <param name="programType">Compiler-generated proxy for a COBOL program (type symbol).</param>
        /// <returns>Compiler-generated proxy of COBOL program otherwise.</returns>
        [CLSCompliant(false)]
        public IObjectControl GetInstance(Type programType)
        {
            return this.GetInstance(programType, false);
        }

        /// <summary>
        /// Instantiates a COBOL program in the run unit, optionally 
        /// making it available if not already available<br/>
        /// (useful for testing). 
        /// Dynamic loading, if required, occurs as a result of this method.<br/>
        /// 
        /// Faults and ENDWORK are castched internally and reported.<br/>
        /// 
        /// Unhandled exceptions are the responsibility of the caller to catch 
        /// (this would typically be done by an external or remoting call harness).
        /// </summary>
        /// <param name="programType">Compiler-generated proxy for a COBOL program (type symbol).</param>
        /// <param name="create">whether to make the program available if not already available</param>
        /// <returns>Compiler-generated proxy of COBOL program otherwise.</returns>
        [CLSCompliant(false)]
        public IObjectControl GetInstance(Type programType, bool create)
        {
            // Throws once the run unit has been stopped.
            checkState();
            IObjectControl proxy;
            if (create)
            {
                // Creating a program needs the thread marked as running COBOL code; the scope is
                // left even if creation throws.
                using (Enter())
                {
                    proxy = session.GetInstance(programType, create);
                }
            }
            else
            {
                // Lookup without create runs without entering the runtime.
                return session.GetInstance(programType, create);
            }
            return proxy;
        }

        /// <summary>
        /// Determines if the given type would be considered to be a COBOL program by the Runtime
        /// </summary>
        public bool IsCOBOLProgram(Type programType) {
            // A type with no class info is not a program.
            var programInfo = Global.GetClassInfo(programType);
            if (programInfo == null) {
                return false;
            }
            var eps = programInfo.entryPoints;
            // Class info with no entry points does not count as a program; a null array is treated
            // like an empty one.
            if (eps == null || eps.Length == 0) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// API access to the Runtime's notion of environment variables
        /// </summary>
        /// <param name="name">the name of the environment variable</param>
        /// <returns>its string value</returns>
        public string GetEnvironmentVariable(string name)
        {
            // No state check here, so after StopRun this fails on the null session instead of with
            // "RunUnit has terminated".
            return session.GetEnvironmentVariable(name);
        }

        /// <summary>
        /// API access to the Runtime's notion of environment variables
        /// </summary>
        /// <param name="name">the name of the environment variable</param>
        /// <param name="value">its string value</param>
        public void SetEnvironmentVariable(string name, string value)
        {
            // No state check here either; after StopRun this fails on the null session.
            session.SetEnvironmentVariable(name, value);
        }

        /// <summary>
        /// This method stores user data under the given name.
        /// </summary>
        /// <param name="name">The name of the user data member</param>
        /// <param name="value">The user data</param>
        public void SetUserData(string name, object value)
        {
            // Throws once the run unit has been stopped.
            checkState();
            session.SetUserData(name, value);
        }

        /// <summary>
        /// This method gets user data set by SetUserData, else throws an ArgumentException.
        /// </summary>
        /// <param name="name">The name of the user data member</param>
        public object GetUserData(string name)
        {
            checkState();
            // A stored null value is returned as it is; only a missing name throws.
            if (session.GetUserData(name, out var value))
                return value;
            // The exception message is the requested name itself.
            throw new ArgumentException(name);
        }

        /// <summary>
        /// This method checks if user data set by SetUserData.
        /// </summary>
        /// <param name="name">The name of the user data member</param>
        /// <returns>true it exists, false otherwise</returns>
        public bool ContainsUserData(string name)
        {
            // Throws once the run unit has been stopped.
            checkState();
            return session.ContainsUserData(name);
        }

        /// <summary>
        /// Causes current run unit (COBOL session) to terminate.
        /// </summary>
        [DebuggerNonUserCode]
        public void StopRun()
        {
            // Throws if called a second time.
            checkState();
            session.StopRun(0);
            // Releasing the session makes every later checked call throw and makes Active false.
            session = null; // mark object as destroyed
        }

        /// <summary>
        /// Causes current run unit (COBOL session) to terminate.
        /// </summary>
        /// <param name="returnCode">COBOL Return Code for sEssion execution</param>
        [DebuggerNonUserCode]
        public void StopRun(int returnCode)
        {
            // Same as StopRun() with a caller-chosen return code.
            checkState();
            session.StopRun(returnCode);
            // The session is released just as in StopRun().
            session = null; // mark object as destroyed
        }
        
        /// <summary>
        /// Interop method to combine the actions of LoadProgram and Execute
        /// </summary>
        [DebuggerNonUserCode]
        public int Call(string program)
        {
            // Throws once the run unit has been stopped.
            checkState();
            try
            {
                // Trailing blanks are trimmed from the name; a null name throws.
                return session.Execute(program.TrimEnd(), new object[] { });
            }
            catch (TargetInvocationException e)
            {
                // A stop run raised inside the called program arrives wrapped by reflection; it is
                // unwrapped so callers can catch it by its own type.
                COBOLStopRunException cobstop = e.InnerException as COBOLStopRunException;
                if (cobstop != null)
                {
                    // Rethrowing the inner exception resets its stack trace.
                    throw cobstop;
                }
                else
                {
                    // Any other wrapped failure keeps its original TargetInvocationException and
                    // stack.
                    throw;
                }
            }
        }

        /// <summary>
        /// Interop method to combine the actions of LoadProgram and Execute
        /// </summary>
        [DebuggerNonUserCode]
        public int Call(string program, params object[] parameters)
        {
            // Throws once the run unit has been stopped.
            checkState();
            try
            {
                // The parameters array is passed on unchanged.
                return session.Execute(program.TrimEnd(), parameters);
            }
            catch (TargetInvocationException e)
            {
                // A stop run is unwrapped here exactly as in Call(string).
                COBOLStopRunException cobstop = e.InnerException as COBOLStopRunException;
                if (cobstop != null)
                {
                    throw cobstop;
                }
                else
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Interop method to combine the actions of LoadProgram and Execute
        /// </summary>
        [DebuggerNonUserCode]
        public object CallObject(string program, params object[] parameters)
        {
            checkState();
            try
            {
                // Returns the program's result object instead of an int return code.
                return session.ExecuteObject(program.TrimEnd(), parameters);
            }
            catch (TargetInvocationException e)
            {
                // A stop run is unwrapped here exactly as in Call(string).
                COBOLStopRunException cobstop = e.InnerException as COBOLStopRunException;
                if (cobstop != null)
                {
                    throw cobstop;
                }
                else
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Explicitly cancel a program
        /// </summary>
        public void Cancel(string program)
        {
            // Throws once the run unit has been stopped.
            checkState();
            // Unlike Call, this name is passed on without trimming trailing blanks.
            session.Cancel(program);
        }

        /// <summary>
        /// Interop method to combine the actions of LoadProgram and Execute
        /// </summary>
        [DebuggerNonUserCode]
        [CLSCompliant(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int Call(string program, params Reference[] parameters)
        {
            // This overload does not unwrap TargetInvocationException the way the other Call
            // overloads do.
            checkState();
            // Reference items are copied into an object array because Execute takes object[].
            object[] objs = new object[parameters.Length];
            parameters.CopyTo(objs, 0);
            return session.Execute(program.TrimEnd(), objs);
        }

        /// <summary>
        /// Specifies parameters for the initial program called from the .NET run unit
        /// </summary>
        public string CommandLine
        {
            set
            {
                checkState();
                // Applies to the initial program, so it must be set before that program is called.
                session.SetCommandLine(value);
            }
        }

        /// <summary>
        /// Specifies switch values e.g. "[|/][+|-]switchName1[:value1] [[|/][+|-]switchName2[:value2] ...]"
        /// for the initial program called from the .NET run unit
        /// </summary>
        public string Switches
        {
            set
            {
                checkState();
                // Must be set before the initial program is called, like CommandLine.
                session.SetSwitches(value);
            }
        }


        /// <summary>
        /// The globally unique, unchanging identifier of this RunUnit
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Guid GUID
        {
            get
            {
                checkState();
                // Throws once the run unit has stopped, unlike RunUnitID.
                return session.GetGuid();
            }
        }

        /// <summary>
        /// The managed-level identifier of this Runtime
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public long RunUnitID => ruid;

        /// <summary>
        /// API access to the Runtime's COBOL program-based string primitive
        /// </summary>
        /// <param name="program">An instance of a COBOL program</param>
        /// <param name="bytes">an array of data-stream-oriented bytes</param>
        /// <returns>a String holding the contents of the array, converted using
        /// the <paramref name="program">program's</paramref> current code page</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CLSCompliant(false)]
        public string GetString(object program, byte[] bytes)
        {
            // Throws once the run unit has been stopped.
            checkState();
            // Only IObjectControl instances carry the code page used for the conversion.
            IObjectControl objectControl = program as IObjectControl;
            if (objectControl == null)
            {
                throw new System.ArgumentException("Argument to GetString() is not a COBOL program");
            }
            // Converts the whole array; a null array throws at bytes.Length.
            return session.GetString(objectControl, bytes, 0, bytes.Length);
        }

        /// <summary>
        /// API access to the Runtime's COBOL program-based string primitive
        /// </summary>
        /// <param name="program">An instance of a COBOL program</param>
        /// <param name="bytes">an array of data-stream-oriented bytes</param>
        /// <param name="index">start location within the array</param>
        /// <param name="count">number of bytes to convert</param>
        /// <returns>a String holding the contents of the array, converted using
        /// the <paramref name="program">program's</paramref> current code page</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CLSCompliant(false)]
        public string GetString(object program, byte[] bytes, int index, int count)
        {
            checkState();
            IObjectControl objectControl = program as IObjectControl;
            if (objectControl == null)
            {
                throw new System.ArgumentException("Argument to GetString() is not a COBOL program");
            }
            // Index and count are passed on unchecked.
            return session.GetString(objectControl, bytes, index, count);
        }

        /// <summary>
        /// API access to the Runtime's COBOL program-based bytes primitive
        /// </summary>
        /// <param name="program">An instance of a COBOL program</param>
        /// <param name="aString">a string to be converted to a byte array</param>
        /// <returns>an array of data-stream-oriented bytes holding the contents
        /// of the string, converted using
        /// the <paramref name="program">program's</paramref> current code page</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CLSCompliant(false)]
        public byte[] GetBytes(object program, string aString)
        {
            // Throws once the run unit has been stopped.
            checkState();
            IObjectControl objectControl = program as IObjectControl;
            // The conversion uses the program's current code page, so only an IObjectControl is
            // accepted.
            if (objectControl == null)
            {
                throw new System.ArgumentException("Argument to GetBytes() is not a COBOL program");
            }
            return session.GetBytes(objectControl, aString);
        }

        /// <summary>
        /// API access to the Runtime's COBOL program-based bytes count primitive
        /// </summary>
        /// <param name="program">An instance of a COBOL program</param>
        /// <param name="aString">a string to be converted to a byte array</param>
        /// <returns>the number of data-stream-oriented bytes needed to hold the contents
        /// of the string, converted using
        /// the <paramref name="program">program's</paramref> current code page</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CLSCompliant(false)]
        public int GetBytesCount(object program, string aString)
        {
            // Throws once the run unit has been stopped.
            checkState();
            IObjectControl objectControl = program as IObjectControl;
            if (objectControl == null)
            {
                // The message names GetBytes although this is GetBytesCount.
                throw new System.ArgumentException("Argument to GetBytes() is not a COBOL program");
            }
            return session.GetBytesCount(objectControl, aString);
        }

        /// <summary>
        /// Becomes false permanently once StopRun has been called.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool Active => session != null;

        /// <summary>
        /// Same text as ToString.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string DiagnosticStatus => ToString();

        /// <summary>
        /// Guard for every member that needs a live session.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private void checkState()
        {
            // Signals a stopped run unit with ArgumentException rather than
            // ObjectDisposedException.
            if (session == null)
                throw new System.ArgumentException("RunUnit has terminated");
        }

        /// <summary>
        /// Equivalent to StopRun but present to satisfy the .NET idiom of Dispose().
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void Dispose() {
            // Checking Active first makes Dispose safe to call more than once and after StopRun.
            if (Active) {
                StopRun();
            }
        }

        /// <summary>
        /// This method returns diagnostic RunUnit state in String form.
        /// Only intended for diagnostic use.
        /// </summary>
        public override string ToString() {
            //	get Code Page and comment on whether available
            //	get ID and GUID
            //	comment on whether the run unit is active or terminated

            StringBuilder ruDetails = new StringBuilder();
            // A stopped unit reports no id, GUID or code page, because GUID would throw.
            if (!Active) {
                ruDetails.Append("RunUnit not active");
            } else {
                // ReSharper disable once FormatStringProblem
                ruDetails.Append(string.Format("RunUnit is active, id={0}, GUID={1}", RunUnitID, GUID.ToString()));
                // The code page may be unset, for example before any program has run.
                Encoding codePage = this.session.GetCurrentCodePage();
                if (codePage == null) {
                    ruDetails.Append(", CodePage=not set");
                } else {
                    // ReSharper disable once FormatStringProblem
                    ruDetails.Append(string.Format(", CodePage={0}", codePage.EncodingName));
                }
            }

            // An empty session name, which the generic defaults pass in, is left out.
            if (sessionName != null && sessionName.Length > 0) {
                ruDetails.Append(string.Format(" [{0}]", sessionName));
            }
            return ruDetails.ToString();
        }
    }
}
