/*
 * Keeps per-program and per-run-unit state for COBOL programs on .NET, mostly indexed by the run
 * unit's current link level. SaveArea holds one program's settings and, through
 * SaveAreaContextList, a SaveAreaContext for each link level (or one shared slot 0 for system and
 * cross-link-level programs), which carries the instance, cancel procedures, dynamic and thread
 * memory, and trace callbacks. RunUnitContextList keeps the run-unit-wide exit and error lists in
 * the same way. ClassInfo reflects over a program type to find entry points, the cancel method and
 * settings attributes, and RunUnitDefaults fixes hosting-dependent switches when the type is first
 * used. CobolSemaphore and SparseArrayList are small helpers: a counting semaphore on Monitor, and
 * a list that reuses freed slots and enumerates only non-null entries.
 */
namespace QuabeVex.COBOL.Runtime.Common
{
    using System;
    using System.Diagnostics;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Globalization;
    using System.Threading;
    using System.Reflection;
    using System.Reflection.Emit;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    using QuabeVex.COBOL.Info;
    using QuabeVex.COBOL.Program;
    using static QuabeVex.COBOL.Program.EsqlIO;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Pairs a memory block with the run-unit thread that owns it and a STATIC or DYNAMIC tag;
    /// SaveArea stores these as values in ThreadMemory, keyed by the same byte array.
    /// </summary>
    internal class ThreadDataBlock
    {
        internal byte[] mem;
        internal ThreadDataType typeFlags;
        internal RunUnitThread ruThread;

        internal ThreadDataBlock(RunUnitThread ruThread, byte[] data, ThreadDataType flags)
        {
            this.mem = data;
            this.typeFlags = flags;
            this.ruThread = ruThread;
        }

        /// <summary>
        /// Takes data.Bytes, so the block's mem and the dictionary key SaveArea uses are the same
        /// array, which is what lets RemoveAllThreadMemory remove by val.mem.
        /// </summary>
        internal ThreadDataBlock(RunUnitThread ruThread, Reference data, ThreadDataType flags)
        {
            this.mem = data.Bytes;
            this.typeFlags = flags;
            this.ruThread = ruThread;
        }
    }

    /// <summary>
    /// Holds one call frame's program type and link level; local data, the monitor flag and the
    /// dynamic-length handles start out null or false.
    /// </summary>
    internal class CallStackEntry
    {
        internal Type ProgramType;
        internal byte[] localData;
        internal int linkLevel;
        internal bool monitortaken;
        internal RuntimeHandle LsDynamicLengthHandles;

        internal CallStackEntry(Type programType, int linkLevel)
        {
            this.ProgramType = programType;
            this.localData = null;
            this.linkLevel = linkLevel;
            this.monitortaken = false;
            this.LsDynamicLengthHandles = null;
        }
    }

    /// <summary>
    /// Run-unit-wide lists for one link level; both lists are built thread-aware when the run unit
    /// is threaded.
    /// </summary>
    public class RunUnitContext
    {
        internal PrioritizedList userExitList;
        internal PrioritizedList errorList;
        internal IDictionary procedurePointerHandle;

        internal RunUnitContext(RunUnit runUnit)
        {
            this.userExitList = new PrioritizedList(runUnit.IsThreaded, false, 127);
            this.errorList = new PrioritizedList(runUnit.IsThreaded, true, true, 64);
            // Passing true makes the HybridDictionary compare string keys case-insensitively.
            this.procedurePointerHandle = new System.Collections.Specialized.HybridDictionary(true);
        }
    }

    public class RunUnitContextList
    {
        private IArrayListMF contexts;
        private RunUnit runUnit;

        internal RunUnitContextList(RunUnit runUnit)
        {
            this.contexts = SafeAllocator.CreateArrayList(runUnit.IsThreaded);
            this.runUnit = runUnit;
        }

        /// <summary>
        /// Indexes by LinkLevel with no bounds check, so Add must already have run at the current
        /// level.
        /// </summary>
        internal RunUnitContext Current
        {
            get { return (RunUnitContext)this.contexts[runUnit.LinkLevel]; }
        }

        /// <summary>
        /// Inserting at LinkLevel makes the new context the one Current returns at that level.
        /// </summary>
        internal void Add()
        {
            this.contexts.Insert(runUnit.LinkLevel, new RunUnitContext(runUnit));
        }

        /// <summary>
        /// Pairs with Add at the same link level; removal shifts any contexts above this level down
        /// by one.
        /// </summary>
        internal void RemoveCurrent()
        {
            this.contexts.RemoveAt(runUnit.LinkLevel);
        }
    }

    /// <summary>
    /// Switches computed once in the static constructor from the hosting environment;
    /// ThreadSafeRuntime is read from the platform in every case.
    /// </summary>
    internal class RunUnitDefaults
    {
        internal static readonly bool DefaultRunUnitPerThread;
        internal static readonly bool Threading;
        internal static readonly bool ThreadSafeRuntime;
        internal static readonly bool StopRunAtTopLevel;
        internal static readonly bool CanUseReflectionEmit = true;

        static RunUnitDefaults()
        {
            ThreadSafeRuntime = RuntimePlatform.IsRTSThreadSafe();
            // Cloud services are tested before SQL Server, so if both report true the cloud
            // settings apply.
            if (HostedGlobal.IsCloudServicesRunning)
            {
                DefaultRunUnitPerThread = false;
                Threading = true;
                StopRunAtTopLevel = false;
                CanUseReflectionEmit = true;
            }
            else if (HostedGlobal.IsSQLServer)
            {
                // Under SQL Server each thread gets its own run unit, threading is off, STOP RUN
                // applies at top level and Reflection.Emit is not used.
                DefaultRunUnitPerThread = true;
                Threading = false;
                StopRunAtTopLevel = true;
                CanUseReflectionEmit = false;
            }
            else
            {
                // Outside those hosts one tuneable sets both DefaultRunUnitPerThread and
                // StopRunAtTopLevel, so the two are always equal here; Threading follows
                // Single_Threaded on its own.
                if (RuntimePlatformTuneables.RunUnitPerThread)
                {
                    DefaultRunUnitPerThread = true;
                    StopRunAtTopLevel = true;
                }
                else
                {
                    DefaultRunUnitPerThread = false;
                    StopRunAtTopLevel = false;
                }
                Threading = !RuntimePlatformTuneables.Single_Threaded;
                CanUseReflectionEmit = true;
            }
        }
    }

    /// <summary>
    /// One program's state at one link level, or in the single shared slot: the instance, its own
    /// cancel list, lazily created memory dictionaries, the Re-Entrant2 key handle (0 means not yet
    /// allocated) and trace callbacks.
    /// </summary>
    public class SaveAreaContext
    {
        internal PrioritizedList cancelProcList;
        internal IDictionaryMF dynamicMemory = null;
        internal IDictionaryMF threadMemory = null;
        internal Object instance;
        internal int reentrant2KeyHandle;
        internal int creationLinkLevel = 0;
        internal List<CTFNotification> ctfTracerCallbacks;

        internal SaveAreaContext(object instance, RunUnit runUnit)
        {
            this.instance = instance;
            cancelProcList = new PrioritizedList(runUnit.IsThreaded, false, 255);
            dynamicMemory = null;
            threadMemory = null;
            reentrant2KeyHandle = 0;
            // The level at creation is what SaveAreaContextList compares against to stop a
            // cross-link-level context being removed from a deeper level.
            creationLinkLevel = runUnit.LinkLevel;
        }

        internal int CreationLinkLevel
        {
            get { return this.creationLinkLevel; }
        }
    }

    /// <summary>
    /// Chooses which SaveAreaContext a program sees: slot 0 for system and cross-link-level
    /// programs, otherwise the slot at the run unit's LinkLevel.
    /// </summary>
    public class SaveAreaContextList
    {
        private IArrayListMF contexts;
        private ClassInfo cInfo;
        private RunUnit runUnit;

        internal SaveAreaContextList(RunUnit runUnit, SaveArea sv)
        {
            this.contexts = SafeAllocator.CreateArrayList(runUnit.IsThreaded);
            cInfo = sv.classInfo;
            this.runUnit = runUnit;
        }

        internal SaveAreaContext Current
        {
            get
            {
                // System and cross-link-level programs share slot 0 and get null only when the
                // list is empty; the slot itself can also hold null after RemoveCurrent.
                if (cInfo.attrs.IsSystemProgram)
                {
                    if (this.contexts.Count > 0)
                        return (SaveAreaContext)this.contexts[0];
                    return null;
                }

                if (cInfo.attrs.IsCrossLinkLevel)
                {
                    if (this.contexts.Count > 0)
                        return (SaveAreaContext)this.contexts[0];
                    else
                        return null;
                }
                else
                {
                    // With 2 contexts and LinkLevel 3, Current is null rather than throwing;
                    // padding slots also read back as null.
                    if (runUnit.LinkLevel >= this.contexts.Count)
                        return null;

                    return (SaveAreaContext)this.contexts[runUnit.LinkLevel];
                }
            }
        }

        internal SaveAreaContext Root
        {
            // Reads slot 0 without checking Count, so at least one Add must have happened.
            get { return (SaveAreaContext)this.contexts[0]; }
        }

        internal void Add(object instance)
        {
            RuntimeTracing trace = runUnit.RtsTrace;
            // Same slot choice as Current, so the context added here is the one Current returns.
            int idx = (cInfo.attrs.IsSystemProgram || cInfo.attrs.IsCrossLinkLevel) ? 0 : runUnit.LinkLevel;

            // Pads with nulls so the Insert lands at idx: with Count 1 and LinkLevel 3, nulls go
            // into slots 1 and 2 and the new context into slot 3. After one pass Count equals idx
            // and the loop ends.
            while (idx > this.contexts.Count)
            {
                for (int i = contexts.Count; i < idx; i++)
                {
                    this.contexts.Insert(i, null);
                }
            }

            this.contexts.Insert(idx, new SaveAreaContext(instance, runUnit));

            // Trace only when ProgramLoad tracing is on and the trace level is 0 or below.
            if ((trace.Flags & RTSTraceFlags.ProgramLoad) != 0 && (trace.Level <= 0))
            {
                trace.WriteEvent(RTSTraceEvents.ContextAdded, int.MaxValue, CTFTraceLevel.Debug,
                    runUnit.LinkLevel, idx, cInfo.programClass.Name);
            }
        }

        /// <summary>
        /// System programs are never removed; a cross-link-level context may only be removed at its
        /// creation level or shallower (created at 1, asked at 2, answers false). An empty slot 0
        /// answers true.
        /// </summary>
        internal bool CanRemoveContext()
        {
            if (cInfo.attrs.IsSystemProgram)
                return false;
            if (cInfo.attrs.IsCrossLinkLevel)
            {
                SaveAreaContext c = (SaveAreaContext) this.contexts[0];
                if (c != null)
                {
                    if (runUnit.LinkLevel > c.creationLinkLevel)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Unregisters this context's callbacks from the tracing facility and empties its list; the
        /// slot at idx must hold a context.
        /// </summary>
        private void ClearCtfTracerCallbacks(int idx)
        {
            List<CTFNotification> ctfCallbacks = ((SaveAreaContext)contexts[idx]).ctfTracerCallbacks;
            if (ctfCallbacks != null)
            {
                ConsolidatedTracingFacility.RemoveCallbacks(runUnit, ctfCallbacks);
                ctfCallbacks.Clear();
            }
        }

        /// <summary>
        /// Cross-link-level contexts are nulled in place, keeping slot 0, while others are removed
        /// so higher levels shift down. Either way nothing happens when there is no context to
        /// remove.
        /// </summary>
        internal void RemoveCurrent()
        {
            int idx;

            if (cInfo.attrs.IsCrossLinkLevel)
            {
                if (this.contexts.Count == 0)
                    return;
                SaveAreaContext c = (SaveAreaContext)this.contexts[0];
                // Called from deeper than the creation level, the shared context is kept: created
                // at 1, called at 2, it stays.
                if (c == null || runUnit.LinkLevel > c.CreationLinkLevel)
                    return;
                idx = 0;
                this.ClearCtfTracerCallbacks(idx);
                this.contexts[0] = null;
            }
            else
            {
                // Covers both a level beyond the list and a null padding slot left by Add.
                if (runUnit.LinkLevel >= this.contexts.Count || this.contexts[runUnit.LinkLevel] == null)
                    return;
                idx = runUnit.LinkLevel;
                this.ClearCtfTracerCallbacks(idx);
                this.contexts.RemoveAt(idx);
            }

            RuntimeTracing trace = runUnit.RtsTrace;
            if ((trace.Flags & RTSTraceFlags.ProgramLoad) != 0 && (trace.Level <= 0))
            {
                trace.WriteEvent(RTSTraceEvents.ContextDeleted, int.MaxValue, CTFTraceLevel.Debug,
                    runUnit.LinkLevel, idx, cInfo.programClass.Name);
            }
        }
    }

    /// <summary>
    /// One program's runtime data: settings from ClassInfo, the code page, editing symbols and the
    /// per-link-level contexts that most members read through contexts.Current.
    /// </summary>
    public class SaveArea
    {
        internal SaveAreaContextList contexts;
        internal ClassInfo classInfo;
        internal RunUnit runUnit;
        internal FunctionKeyTable b0Table;
        [System.CLSCompliantAttribute(false)]
        public FunctionKeyTable B0Table
        {
            get { return this.b0Table; }
            set { this.b0Table = value; }
        }

        internal Reference SourceRef;
        internal uint SourceRefLen;
        internal Reference TargetRef;
        internal uint TargetRefLen;
        internal byte[] CRDB = { 0x43, 0x52, 0x44, 0x42 };
        internal System.Text.Encoding codePage;

        internal bool IsReentrant2 = false;
        internal bool HostCompat;
        internal byte UserAttributeFlags;
        /// <summary>
        /// Each symbol is the first character of the current culture's currency strings, cast to
        /// byte, which keeps only its low 8 bits.
        /// </summary>
        internal byte CommaSymbol = (byte)System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyGroupSeparator[0];
        internal byte DecimalSymbol = (byte)System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator[0];
        internal byte CurrencySymbol = (byte)System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol[0];
        private byte userAttributeByte = 0x06;

        internal SaveArea(ClassInfo ci, object instance, RunUnit runUnit)
        {
            this.classInfo = ci;
            this.runUnit = runUnit;
            this.contexts = new SaveAreaContextList(runUnit, this);

            SettingsAttribute attrs = ci.attrs;

            // Setting Instance adds the first context. For objectified programs the instance is
            // stored; for others null is passed, which adds a context only when the class is also
            // not user-callable.
            this.Instance = attrs.IsObjectified ? instance : null;
            this.IsReentrant2 = attrs.IsReEntrant2;
            this.b0Table = null;
            // Host compatibility is on for OSVS or VSC2 settings.
            this.HostCompat = attrs.IsOSVS || attrs.IsVSC2;

            // ASCII leaves codePage null, an unlisted setting falls back to the run unit's current
            // code page, and a class without a CharsetAttribute gets ANSI.
            if (this.classInfo.charset != null)
            {
                switch (classInfo.charset.Setting)
                {
                    case CharsetSetting.ANSI:
                        this.codePage = CodePage.ANSI;
                        break;
                    case CharsetSetting.OEM:
                        this.codePage = CodePage.OEM;
                        break;
                    case CharsetSetting.UTF8:
                        this.codePage = System.Text.Encoding.UTF8;
                        break;
                    case CharsetSetting.ASCII:
                        this.codePage = null;
                        break;
                    default:
                        this.codePage = runUnit.CurrentCodePage;
                        break;
                }
            }
            else
            {
                this.codePage = CodePage.ANSI;
            }
        }

        internal object Instance
        {
            get
            {
                // Null when no context exists at the current level or the shared slot was cleared.
                SaveAreaContext c = this.contexts.Current;
                if (c != null)
                    return c.instance;
                return null;
            }

            set
            {
                // A null value still adds a context for classes that are neither objectified nor
                // user-callable; each added context also gets the class's cancel procedure
                // registered.
                if (value != null || (!classInfo.attrs.IsObjectified && !classInfo.IsUserCallable))
                {
                    this.contexts.Add(value);
                    ProgramCancel.AddSystemCancelProc(this, classInfo.cancelProc);
                }
            }
        }

        /// <summary>
        /// Stored on the current context, so each link level has its own dictionary; reading or
        /// setting needs a context at that level.
        /// </summary>
        internal IDictionaryMF DynamicMemory
        {
            get { return contexts.Current.dynamicMemory; }
            set { contexts.Current.dynamicMemory = value; }
        }

        internal IDictionaryMF ThreadMemory
        {
            get { return contexts.Current.threadMemory; }
            set { contexts.Current.threadMemory = value; }
        }

        internal PrioritizedList SystemCancelProcList
        {
            get { return this.contexts.Current.cancelProcList; }
        }

        internal byte UserAttributeByte
        {
            get { return userAttributeByte; }
            set
            {
                // Pushes the new byte to the run unit's current window before keeping it here.
                runUnit.CurrentWindow.UserAttributeByte = value;
                userAttributeByte = value;
            }
        }

        internal PrioritizedList CancelProcList
        {
            // If this is a Re-Entrant2 class, then we need to return the clone (if there is one) for this thread.
            get
            {
                // Outside Re-Entrant2, or when the caller is not a run-unit thread, every caller
                // shares this context's list.
                PrioritizedList rval = this.contexts.Current.cancelProcList;

                if (this.IsReentrant2)
                {
                    RunUnitThread runUnitThread = RunUnit.GetCurrentRunUnitThread();
                    if (runUnitThread == null)
                        return rval;

                    int handle = this.contexts.Current.reentrant2KeyHandle;
                    // The handle is allocated once per context and reused by every thread, each of
                    // which keeps its own list under it.
                    if (handle == 0)
                    {
                        // This is first request for the CBLNestedFunctionTerminationList for this thread
                        // See if we have already allocated a hanlde for the thread specific version of this list
                        this.contexts.Current.reentrant2KeyHandle = handle = runUnit.X4Handles.AllocateHandle(this);
                    }

                    // On a thread's first access its list is a copy of the shared list's entries
                    // at that moment; after that the thread works on its own copy, and later
                    // changes to the shared list do not reach it.
                    if (runUnitThread.KeyedThreadData[handle] == null)
                    {
                        // This thread has not had its clone created yet
                        PrioritizedList tempList = new PrioritizedList(runUnit.IsThreaded, false, 255);

                        rval.CopyTo(tempList);
                        runUnitThread.KeyedThreadData[handle] = tempList;
                    }
                    return (PrioritizedList)runUnitThread.KeyedThreadData[handle];
                }


                return rval;
            }
        }

        /// <summary>
        /// Keys are the Reference's byte array; the dictionary is created on first use, under the
        /// SaveArea lock.
        /// </summary>
        internal void AddDynamicMemory(Reference mem)
        {
            using (new SafeThreadLock(this))
            {
                if (this.DynamicMemory == null)
                {
                    this.DynamicMemory = SafeAllocator.CreateHashtable(false);
                }
                this.DynamicMemory.Add(mem.Bytes, mem);
            }
        }

        internal void RemoveDynamicMemory(Reference mem)
        {
            using (new SafeThreadLock(this))
            {
                IDictionaryMF thd = this.DynamicMemory;
                if (thd != null)
                    thd.Remove(mem.Bytes);
            }
        }

        /// <summary>
        /// Each entry records the calling run-unit thread and is tagged DYNAMIC, so
        /// AllocateProgramThreadStorage never returns it.
        /// </summary>
        internal void AddThreadMemory(Reference mem)
        {
            using (new SafeThreadLock(this))
            {
                if (this.ThreadMemory == null)
                {
                    this.ThreadMemory = SafeAllocator.CreateHashtable(false);
                }
                this.ThreadMemory.Add(mem.Bytes, new ThreadDataBlock(RunUnit.GetCurrentRunUnitThread(), mem, ThreadDataType.DYNAMIC));
            }
        }

        internal void RemoveThreadMemory(Reference mem)
        {
            IDictionaryMF thd = this.ThreadMemory;
            using (new SafeThreadLock(this))
            {
                if (thd != null)
                    thd.Remove(mem.Bytes);
            }
        }

        /// <summary>
        /// Returns the thread's existing STATIC block whatever size and fill are asked for: a first
        /// call with size 10 and fill 0x20 gives ten 0x20 bytes, and a later call with size 50
        /// returns that same 10-byte array. With no block and size 0 it returns null and stores
        /// nothing.
        /// </summary>
        internal byte[] AllocateProgramThreadStorage(RunUnitThread ruThread, int size, byte fill)
        {
            using (new SafeThreadLock(this))
            {
                if (this.ThreadMemory == null)
                {
                    this.ThreadMemory = SafeAllocator.CreateHashtable(false);
                }
                ThreadDataBlock bl = null;
                // Linear scan over all blocks of every thread for this thread's STATIC one.
                foreach (ThreadDataBlock val in this.ThreadMemory.Values)
                {
                    if (val.typeFlags == ThreadDataType.STATIC && val.ruThread == ruThread)
                    {
                        bl = val;
                        break;
                    }
                }
                if (bl == null)
                {
                    if (size == 0)
                        return null;

                    byte[] newMem = new byte[size];
                    for (int i = 0; i < size; i++)
                    {
                        newMem[i] = fill;
                    }
                    this.ThreadMemory.Add(newMem, new ThreadDataBlock(ruThread, newMem, ThreadDataType.STATIC));
                    return newMem;
                }
                else
                    return bl.mem;
            }
        }

        /// <summary>
        /// Removes both STATIC and DYNAMIC blocks of the given thread; with no context at the
        /// current level it does nothing.
        /// </summary>
        internal void RemoveAllThreadMemory(RunUnitThread ruThread)
        {
            if (this.contexts.Current == null)
                return;

            using (new SafeThreadLock(this))
            {
                IDictionaryMF thd = this.ThreadMemory;
                if (thd != null)
                {
                    // Keys are collected first so the dictionary is not changed while its values
                    // are being enumerated.
                    List<ThreadDataBlock> removeTdb = new List<ThreadDataBlock>();
                    foreach (ThreadDataBlock val in thd.Values)
                    {
                        if (val.ruThread == ruThread)
                            removeTdb.Add(val);
                    }
                    foreach (ThreadDataBlock val in removeTdb)
                    {
                        thd.Remove(val.mem);
                    }
                }
            }
        }

        /// <summary>
        /// 8 when the settings say Pointer64, otherwise 4.
        /// </summary>
        internal int PointerSize
        {
            get
            {
                if (!classInfo.attrs.IsPointer64)
                    return 4;
                else
                    return 8;
            }
        }

        /// <summary>
        /// Drops both memory dictionaries of the current context; the next Add call creates new
        /// ones.
        /// </summary>
        internal void Cancel()
        {
            DynamicMemory =	null;
            ThreadMemory = null;
        }

        /// <summary>
        /// The list is created on first use; ClearCtfTracerCallbacks unregisters everything in it
        /// when the context is removed.
        /// </summary>
        internal void AddCtfTracerCallback(CTFNotification callback)
        {
            using (new SafeThreadLock(this))
            {
                List<CTFNotification> callbacks = contexts.Current.ctfTracerCallbacks;
                if (callbacks == null)
                {
                    callbacks = new List<CTFNotification>();
                    contexts.Current.ctfTracerCallbacks = callbacks;
                }
                callbacks.Add(callback);
            }
        }

        internal void RemoveCtfTracerCallback(CTFNotification callback)
        {
            using (new SafeThreadLock(this))
            {
                List<CTFNotification> callbacks = contexts.Current.ctfTracerCallbacks;
                if (callbacks != null)
                {
                    callbacks.Remove(callback);
                }
            }
        }
    }


    /// <summary>
    /// Reflection summary of a program class: entry points, nested programs, the _MF_CANCEL method,
    /// settings, charset and debug attributes, with DllImport targets registered as it is built.
    /// </summary>
    internal class ClassInfo
    {
        internal Type programClass;
        internal MethodInfo[] entryPoints;
        internal MethodInfo[] nestedPrograms;
        internal MethodInfo cancelProc;
        internal SettingsAttribute attrs;
        internal CharsetAttribute charset;
        internal DebugIDYFileAttribute debugIDYAttribute;
        internal bool IsObject;
        internal bool IsUserCallable;
        internal bool AllowNonVerifiable;

        internal ClassInfo(Type programClass)
        {
            this.programClass = programClass;

            List<MethodInfo> eps;

            // A method carrying both attributes is added once, since the else-if stops at the
            // first match.
            MethodBase[] methods = ReflectionUtils.GetMethods(programClass);
            eps = new List<MethodInfo>();
            foreach (MethodInfo method in methods)
            {
                if (method.IsDefined(typeof(EntryPointAttribute), false))
                    eps.Add(method);
                else if (method.IsDefined(typeof(CallableAttribute), false))
                    eps.Add(method);
            }
            entryPoints = eps.ToArray();
            eps.Clear();

            // Public is not in the flags, so this pass sees only non-public instance and static
            // methods; these become nestedPrograms.
            int bindingFlags = (int)(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Static);
           
            methods = programClass.GetMethods((BindingFlags)bindingFlags);
            foreach (MethodInfo method in methods)
            {
                if (method.IsDefined(typeof(EntryPointAttribute), false))
                    eps.Add(method);
                else if (method.IsDefined(typeof(CallableAttribute), false))
                    eps.Add(method);
            }
            nestedPrograms = eps.ToArray();

            // May be null; IsObjectCOBOL treats a missing cancel method as object COBOL for
            // non-IObjectControl classes.
            cancelProc = ReflectionUtils.GetMethod(programClass, "_MF_CANCEL");

            attrs = ReflectionUtils.GetCustomAttribute(programClass,
                typeof(SettingsAttribute), true) as SettingsAttribute;

            this.IsUserCallable = ReflectionUtils.IsDefined(
                programClass, typeof(UserCallableAttribute));
            // A user-callable class with no SettingsAttribute gets defaults, with Pointer64 added
            // when the process is 64-bit (IntPtr.Size 8).
            if (attrs == null && this.IsUserCallable)
            {
                if (IntPtr.Size == 8)
                    this.attrs = new SettingsAttribute(SettingsEnum.AllowNonVerifiable, SettingsEnum.Pointer64 | SettingsEnum.VSC2, 0);
                else
                    this.attrs = new SettingsAttribute(SettingsEnum.AllowNonVerifiable, SettingsEnum.VSC2, 0);
            }

            debugIDYAttribute = ReflectionUtils.GetCustomAttribute(programClass,
                typeof(DebugIDYFileAttribute), false) as DebugIDYFileAttribute;

            IsObject = ReflectionUtils.IsAssignableFrom(typeof(IObjectControl), programClass);

            charset = ReflectionUtils.GetCustomAttribute(programClass, typeof(CharsetAttribute), false)
                as CharsetAttribute;

            // Scans every global method of the module and registers each DllImport entry point
            // with its library name.
            MethodInfo[] minfos = programClass.Module.GetMethods();
            if (minfos.Length > 0)
            {
                foreach (MethodInfo minfo in minfos)
                {
                    DllImportAttribute dllImportAttr = null;

                    // If a method carries several DllImportAttributes, the last one seen is used.
                    foreach (object attribute in minfo.GetCustomAttributes(true))
                    {
                        if (attribute is DllImportAttribute)
                            dllImportAttr = (DllImportAttribute) attribute;
                    }
                    if (dllImportAttr != null)
                    {
                        RuntimePlatform.RegisterUnmanagedLibraryGlobal(dllImportAttr.EntryPoint,
                            dllImportAttr.Value);
                    }
                }
                if (!Symbols.ModuleLoaded)
                {
                    Symbols.Check(minfos);
                }
            }

            AllowNonVerifiable = ReflectionUtils.IsDefined(programClass.Assembly,
                typeof(AllowNonVerifiableAttribute));
        }

        /// <summary>
        /// IObjectControl classes count when not objectified; other classes count when no
        /// _MF_CANCEL method was found.
        /// </summary>
        public bool IsObjectCOBOL
        {
            get
            {
                if (IsObject)
                {
                    return !attrs.IsObjectified;
                }
                else
                {
                    return (cancelProc == null);
                }
            }
        }
    }

    /// <summary>
    /// Counting semaphore built on Monitor, using the instance itself as the lock.
    /// </summary>
    internal class CobolSemaphore
    {
        private int count;
        private int peakCount;

        internal CobolSemaphore(uint initialcount)
        {
            peakCount = count = (int)initialcount;
        }

        /// <summary>
        /// With wait false it returns false at once when the count is 0 or less; with wait true it
        /// blocks and rechecks after each wake. From count 1: the first call returns true and
        /// leaves 0, and a no-wait second call returns false.
        /// </summary>
        internal bool Acquire(bool wait)
        {
            bool rval = true;
            lock (this)
            {
                while (count <= 0)
                {
                    if (wait == false)
                    {
                        rval = false;
                        break;
                    }

                    Monitor.Wait(this);
                }

                if (rval == true)
                    --count;
            }

            return rval;
        }

        /// <summary>
        /// Increments without any upper limit and wakes one waiting Acquire.
        /// </summary>
        internal void Release()
        {
            lock (this)
            {
                count++;
                Monitor.Pulse(this);
            }
        }

        public override string ToString()
        {
            return "" + count;
        }
    }

    /// <summary>
    /// ArrayListMF that remembers slots set to null and hands them out again before growing the
    /// list.
    /// </summary>
    public class SparseArrayList : ArrayListMF
    {
        private Queue _freeElements = new Queue();

        public static SparseArrayList Synchronized(SparseArrayList list)
        {
            // Null input throws; otherwise the list is wrapped in SyncSparseArrayList.
            if (list == null)
                throw new System.ArgumentNullException("list");
            return new SyncSparseArrayList(list);
        }

        /// <summary>
        /// Freed slots are reused oldest first: after setting [2] and then [0] to null, the next
        /// two calls return 2 and then 0, and only then does the list grow.
        /// </summary>
        public virtual int AddAtAvailable(object value)
        {
            int index;
            if (_freeElements.Count != 0)
            {
                index = (int)_freeElements.Dequeue();
                base[index] = value;
            }
            else
            {
                index = base.Add(value);
            }
            return index;
        }

        /// <summary>
        /// The free queue is emptied too, so no index beyond the cleared list is handed out.
        /// </summary>
        public override void Clear()
        {
            _freeElements.Clear();
            base.Clear();
        }

        /// <summary>
        /// The default enumerator visits only non-null entries.
        /// </summary>
        public override System.Collections.IEnumerator GetEnumerator()
        {
            return new SparseArrayListEnumerator(this);
        }

        public override System.Collections.IEnumerator GetEnumerator(int index, int count)
        {
            return base.GetEnumerator(index, count);
        }

        public override object this[int index]
        {
            get { return base[index]; }
            set
            {
                base[index] = value;
                // The queue is scanned first so an index nulled twice is queued only once.
                if (value == null)
                {
                    System.Collections.IEnumerator freeElementsEnumerator = _freeElements.GetEnumerator();
                    while (freeElementsEnumerator.MoveNext())
                    {
                        if ((int)freeElementsEnumerator.Current == index)
                            return;
                    }
                    _freeElements.Enqueue(index);
                }
            }
        }

    }


    /// <summary>
    /// Walks a SparseArrayList over a range, skipping null entries; a private sentinel marks "no
    /// current element".
    /// </summary>
    public class SparseArrayListEnumerator : System.Collections.IEnumerator
    {
        private static readonly object g_dummyObject = new object();
        private object _currentElement;
        private int _endIndex;
        private int _index;
        private SparseArrayList _list;
        private int _startIndex;

        internal SparseArrayListEnumerator(SparseArrayList list)
        {
            _list = list;
            _startIndex = 0;
            // The end is fixed at construction, so entries appended during enumeration are not
            // visited.
            _endIndex = _list.Count;
            Reset();
        }

        internal SparseArrayListEnumerator(SparseArrayList list, int index, int count)
        {
            _list = list;
            _startIndex = index;
            // The range is clamped to the list: index 2 and count 10 on a 5-item list gives an end
            // of 5.
            _endIndex = index + count;
            if (_endIndex > _list.Count)
                _endIndex = _list.Count;
            Reset();
        }

        public int Index
        {
            get { return _index; }
        }

        public object Current
        {
            get
            {
                // Throws before the first MoveNext and after the end, since the sentinel is then
                // the current element.
                if (g_dummyObject != _currentElement)
                    return _currentElement;

                throw new System.InvalidOperationException();
            }
        }

        /// <summary>
        /// Advances past null entries; at the end it sets Index to the list's Count and Current
        /// starts throwing.
        /// </summary>
        public bool MoveNext()
        {
            while (_index < _endIndex - 1)
            {
                _index++;
                if (_list[_index] != null)
                {
                    _currentElement = _list[_index];
                    return true;
                }
            }
            _currentElement = g_dummyObject;
            _index = _list.Count;
            return false;
        }

        public void Reset()
        {
            // Starts one before the first index so the first MoveNext lands on it.
            _index = _startIndex - 1;
            _currentElement = g_dummyObject;
        }
    }


}
