/*
 * Keeps all the state of one run-unit: the table of loaded program classes with their save areas,
 * one context per link level, user and system data, memory handles, printer and code page
 * defaults, and the flags that steer shutdown. Programs enter through AddClass, which AddInstance,
 * EnterThreadStatic and the static GetCurrentRunUnit path all reach, and each new class is checked
 * against the first user program for verifiability, pointer size and code page. The active
 * run-unit thread per OS thread is held through a static IGetRunUnitThread chosen in the static
 * constructor. StartLinkLevel and EndLinkLevel must be paired; EndLinkLevel removes programs whose
 * context can go. StopRunUnit runs exit procedures, removes user programs before system programs,
 * and then drops references, and it runs only once.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Threading;
using System.Runtime.InteropServices;
using System.Collections.Specialized;
using System.Text;
using System.Security;
using QuabeVex.COBOL.Runtime.Printing;
using QuabeVex.COBOL.Runtime.Drawing;
using System.Collections.Generic;

namespace QuabeVex.COBOL.Runtime.Common
{
	using QuabeVex.COBOL.Program;
	using QuabeVex.COBOL.Info;
	using QuabeVex.COBOL.Runtime;
	using QuabeVex.COBOL.Runtime.SEE;


	/// <summary>
	/// A class a run-unit.
	/// </summary>
	public class RunUnit
	{
		/// <summary>
		/// Starts from the runtime default but is overwritten in the constructor, and forced to
		/// false under the IsSQLServer host.
		/// </summary>
		internal bool IsThreaded = RunUnitDefaults.Threading;

		/// <summary>
		/// Process-wide counter shared by every RunUnit instance and used as its own lock object in
		/// GetCurrentRunUnit.
		/// </summary>
		private class runtimeStaticContainer
		{

			internal bool hasMultipleRunUnits
			{
				get
				{
					// The counter starts at 1 and each user session raises it by one, so it
					// reaches 3 with the second session (IDs 2 and 3) and stays there, because
					// nothing lowers it.
					return 2 < this.ruIDCounter;
				}
			}

			public long ruIDCounter = 1;
		}

		/// <summary>
		/// Set in the static constructor, so it exists before any instance is built.
		/// </summary>
		private static readonly RunUnit.runtimeStaticContainer ruStaticContainer;

		/// <summary>
		/// Copied from HostedGlobal once; when true, run-units are single-threaded and hosted, and
		/// cleanup handlers and printer defaults are skipped.
		/// </summary>
		internal static readonly bool IsSQLServer;

		internal enum ExitValue
		{
			EXIT_RETVAL_OK = 0x00,			/* special return value that *yields* current active level RetValue value in exit proc */
			EXIT_RETVAL_SIGNAL = 0x10,		/* special return value that *yields* current active level SignalValue value in exit proc */
			EXIT_RETVAL_ERROR = 0x20,		/* special return value that *yields* current active level ErrorValue value in exit proc */
		};

		/// <summary>
		/// Bit values held in RUFlags; StopRunUnit maps them to a trace stop reason.
		/// </summary>
		internal enum EIReason
		{
			EIAnimDebug = 1,
			EIAnimEscape = 2,
			EIStopRun = 4,
			EIAbortRun = 16,
			EIOSExit = 64,
		}

		/// <summary>
		/// Indexes into systemData through GetData and SetData.
		/// </summary>
		internal enum DataSlot { XmlIO }

		internal PrioritizedList systemExitList;

		/// <summary>
		/// Starts as 0x10, the EIAbortRun value, so a StopRunUnit before anything sets or clears it
		/// traces an abnormal reason; EndLinkLevel resets it to 0.
		/// </summary>
		internal int RUFlags = 0x0000010;

		/// <summary>
		/// One context per link level; the constructor adds the first, StartLinkLevel adds one and
		/// EndLinkLevel removes one, and the quick accessors read the current one.
		/// </summary>
		RunUnitContextList contexts;

		/// <summary>
		/// ID shared by every run-unit that is not a user session; sessions get IDs from 2 up.
		/// </summary>
		internal const long RUID_DEFAULT = 0x0000000000000001;

		/// <summary>
		/// Created by AddClass when the first class enters the program table; GetCurrentRunUnit
		/// treats null here as "no class loaded yet".
		/// </summary>
		internal StandardMemoryMap MemoryMap;
		/// <summary>
		/// Created lazily by the MainframeMemory property.
		/// </summary>
		private MainframeMemoryMap MFMemoryMap;
		// Mapping between pointer id and pointer
		internal IDictionary SharedProcedurePointerHandles;

		/// <summary>
		/// Reset to EXIT_RETVAL_OK whenever a link level ends.
		/// </summary>
		internal int ExitCode = (int)ExitValue.EXIT_RETVAL_OK;
		internal int ErrorCode = 0;
		internal string ErrorText = null;
		internal bool IsVerifiable = false;
		internal bool IsSession = false;

		/// <summary>
		/// True only when the process really runs with 8-byte pointers and the first class loaded
		/// uses 64-bit pointers.
		/// </summary>
		internal bool Is64bit = false;
		/// <summary>
		/// Taken from the first class loaded, then replaced by the first user (non-system)
		/// program's setting.
		/// </summary>
		internal bool Is64bitApp;
		/// <summary>
		/// Together with Amode64AppSeen decides isMixedAmodeApp, which makes Is64bitProgram look at
		/// the current program.
		/// </summary>
		private bool Amode24or31AppSeen;
		private bool Amode64AppSeen;

		/// <summary>
		/// Set once by AddClass when the first user program arrives.
		/// </summary>
		private bool isFirstUserProgram = false;
		internal bool IsHosted = false;

		/// <summary>
		/// Zero until StartLinkLevel is called; IsCobolProgramActive compares call stack entries
		/// with it.
		/// </summary>
		internal int LinkLevel;
		/// <summary>
		/// Holds SaveAreas at index program ID minus one; PhysicalCancel leaves null holes, which
		/// AddAtAvailable can fill again.
		/// </summary>
		private SparseArrayList progTable;
		/// <summary>
		/// Maps the program class Type to its SaveArea, kept in step with progTable.
		/// </summary>
		private IDictionaryMF progHashTable;
		internal IDictionaryMF ExternalItems;
		/// <summary>
		/// Created on first AddDynamicMemory and keyed by the memory's byte array.
		/// </summary>
		internal IDictionaryMF dynamicMemory;
		/// <summary>
		/// Created on first AddThreadMemory; each value records the run-unit thread that owned the
		/// block.
		/// </summary>
		internal IDictionaryMF threadMemory;
		internal EnvVar EnvVars;
		internal CommandLine commandLine;

		internal IRuntimeSwitches Switches;

		// Snapshot used by the debugger's RandomThread functions.
		
		internal CobolThread[] threadListSnapshot;
		internal int threadListSnapshotPosition;
		/// <summary>
		/// Cleared during StopRunUnit and then set to null.
		/// </summary>
		internal IArrayListMF knownThreads;

		/// <summary>
		/// Set by StopRunUnit before exit procedures run and cleared again by EndLinkLevel.
		/// </summary>
		internal bool StopRunInProgress;
		/// <summary>
		/// Guards StopRunUnit from running twice and makes GetCurrentRunUnit and AddInstance refuse
		/// further work.
		/// </summary>
		internal bool StopRunCompleted;

		// Used if your implmentation can't load local printers.
		// Can be set to true during the start up via and exit procedure.
		internal bool PrinterRedirection;
		/// <summary>
		/// Paired with PrinterRedirection; only stored here.
		/// </summary>
		internal uint UserPrinterRedirProc;

		/// <summary>
		/// Each RuntimeHandle is built with a size argument of 4 or 2; X4 and X2 are cleared per
		/// link level as well as at stop run.
		/// </summary>
		internal RuntimeHandle WsDynamicLengthHandles;
		internal RuntimeHandle X4Handles;
		internal RuntimeHandle X2Handles;
		/// <summary>
		/// Either the multi-threaded or single-threaded lookup, picked once by the static
		/// constructor.
		/// </summary>
		static readonly IGetRunUnitThread cruThread;
		/// <summary>
		/// When true, AddClass rejects a class whose entry point name is already mapped by the
		/// entry point mapper.
		/// </summary>
		internal bool entryPointMapperAliasExistsError;
		internal bool entryPointMapperDisableAutoAliasing;
		internal Random currentRandomNumber;

		/// <summary>
		/// Set from the Charset_Encoding tuneable in the constructor and possibly replaced by the
		/// first user program's code page in AddClass.
		/// </summary>
		internal System.Text.Encoding CurrentCodePage;
		private bool firstUserCodepageProgram;
		private bool firstUserNonAmodeProgram;
		/// <summary>
		/// Resolved lazily by CodeSet; triedCodeSet keeps a failed lookup from being retried.
		/// </summary>
		private ProcedurePointer codeSet;
		private ProcedurePointer codeSetSetMapping;
		/// <summary>
		/// Make a failed procedure lookup permanent for this run-unit.
		/// </summary>
		private bool triedCodeSet;
		private bool triedCodeSetSetMapping;

		/// <summary>
		/// Stored only; nothing in this class reads it.
		/// </summary>
		internal bool forceDbSpaceTableUsage;

		internal int dmOptions;  //First byte is printer control characered where 0 is 'do not use' and 1 is 'use'
		internal int dmCtrl;

		/// <summary>
		/// Assigned in the constructor: RUID_DEFAULT for non-sessions, a fresh counter value for
		/// sessions.
		/// </summary>
		internal long ruID;

		/// <summary>
		/// Placeholder window shared by all run-units; CurrentWindow's getter uses its type to
		/// decide whether to look for a real window.
		/// </summary>
		private static readonly IRuntimeWindow notImplementeRuntimeWindow = new NotImplementeRuntimeWindow();
		/// <summary>
		/// These defaults may be changed by initalisePrinterDefaults from the Printer_Defaults
		/// tuneable.
		/// </summary>
		internal string DefaultPrinterName = string.Empty;
		internal string DefaultPrinterFont = @"Courier New";
		internal string DefaultPrinterTitle = string.Empty;
		internal int DefaultPrinterFontSize = 10;

		internal PCPrinterlFontStyle DefaultPrinterFontStyle;
		internal PCPrinterProperties DefaultPrinterProperties;
		internal PCPrinterPropertyFlags DefaultPrinterFlags;

		/// <summary>
		/// Slot list for GetData and SetData, created on first use.
		/// </summary>
		IArrayListMF systemData;
		/// <summary>
		/// Keyed user objects; StopRunUnit disposes any that are IDisposable.
		/// </summary>
		IDictionaryMF userData;

		/// <summary>
		/// A tunable parameter for this run-unit.
		/// </summary>
		internal byte[] dmCurrency = new byte[] { (byte)'$' };
		/// <summary>
		/// Decimal point and grouping characters, paired with dmCurrency.
		/// </summary>
		internal byte dmDecpt = (byte)'.';
		internal byte dmComma = (byte)',';

		/// <summary>
		/// Empty until the GUID property first reads it.
		/// </summary>
		internal Guid guid = Guid.Empty;

		/// <summary>
		/// Read and written under the run-unit lock through CurrentWindow; StopRunUnit sets it to
		/// null.
		/// </summary>
		private IRuntimeWindow currentWindow = notImplementeRuntimeWindow;

		internal object OSLayerData;
		/// <summary>
		/// Set by StopRunOnAllActiveRunUnits so ShutdownConsole knows whether the process is
		/// exiting.
		/// </summary>
		internal bool processExitOccurring;

		internal ProcedurePointer adisProcedurePointer = null;
		internal bool IsCloudServicesRunning;

		/// <summary>
		/// Cleared the first time the private-method permission check fails and never set again.
		/// </summary>
		private bool canQueryForPrivateMethods = true;
		internal PlatformRunUnitDataAbstraction PlatformData;
        internal bool errorOnDuplicateEntryPoint;
		internal ushort amode;
		internal bool UsePerformanceCounters;
		internal readonly RuntimeTracing RtsTrace;
		/// <summary>
		/// Stored only; nothing in this class reads it.
		/// </summary>
		internal uint conditionFlags;
		internal String UserName;
		internal RunUnitInfo RuInfo;
		internal IDictionaryMF messageMap;
		internal IDictionaryMF iProfilerInfoSaveAreaMap;
		/// <summary>
		/// Optional hook consulted first by GetLoadedProgram and GetLoadedOrNewProgram; it may
		/// return a method whose name replaces the requested one.
		/// </summary>
		internal IGetLoadedProgram getLoadedProgramHandler;

		/// <summary>
		/// True only for a non-session run-unit outside the IsSQLServer host and cloud services;
		/// such run-units join Global.ActiveRunUnits and install domain cleanup handlers.
		/// </summary>
		internal readonly bool trackActiveRunUnits;

		/// <summary>
		/// Constructor
		/// </summary>
		internal RunUnit() : this(false, !RuntimePlatformTuneables.Single_Threaded, null, false)
		{
		}

		/// <summary>
		/// Recorded by AddClass for the first user program; used in error messages and by the entry
		/// point mapper.
		/// </summary>
		internal string firstProgramLoadedName = string.Empty;
		/// <summary>
		/// Monitor object behind LockThreadingAPIs and UnlockThreadingAPIs.
		/// </summary>
		private Object threadingAPIExclusion = new Object();

		/// <summary>
		/// Set to null by StopRunUnit.
		/// </summary>
		internal LinkedList<EntryPointMap> maps = new LinkedList<EntryPointMap>();
		
		// --- RunUnit Constructor
		//
		internal RunUnit(bool isUserSession, bool isMultiThreaded, string userName, bool usePerformanceCounters)
		{
			// Everything below depends on these settings, so they are assigned first.
			IsSession = isUserSession;
			IsThreaded = isMultiThreaded;
			this.UserName = userName;
            // The IsSQLServer host always runs single-threaded, whatever the caller asked for.
            if (IsSQLServer)
            {
                IsThreaded = false;
            }
			// The first context belongs to the level before any StartLinkLevel call.
			contexts = new RunUnitContextList(this);
			contexts.Add();
			SharedProcedurePointerHandles = new HybridDictionary();
			// These collections are made thread-safe or not from the isMultiThreaded argument.
			progTable = SafeAllocator.CreateSparseArrayList(isMultiThreaded);
			progHashTable = SafeAllocator.CreateHashtable(isMultiThreaded);
			ExternalItems = SafeAllocator.CreateHashtable(isMultiThreaded);
			knownThreads = SafeAllocator.CreateArrayList(isMultiThreaded);
			systemExitList = new PrioritizedList(isMultiThreaded, false, 256u);
			messageMap = SafeAllocator.CreateHashtable(isMultiThreaded);
			iProfilerInfoSaveAreaMap = SafeAllocator.CreateHashtable(isMultiThreaded);
			userData = SafeAllocator.CreateHashtable(isMultiThreaded);           
			if (IsSQLServer)
			{
				IsHosted= true;
			}
			// Stored for later checks that skip cleanup handler tracking and printer defaults.
			IsCloudServicesRunning = RuntimePlatform.IsUsingAzurePlatform;
			
			EnvVars = new EnvVar(this, userName);
			
			Switches = new StandardRuntimeSwitches(this, userName);

			// Interlocked.Increment returns the new counter value, so the first session gets ID 2,
			// the next 3, and so on, with no two sessions alike even when built on parallel
			// threads.
			if (isUserSession)
			{
				ruID = Interlocked.Increment(ref ruStaticContainer.ruIDCounter);
			}
			else
			{
				ruID = RUID_DEFAULT; // Default value
			}

			// The platform layer receives the ID, so it must be assigned before this call.
			PlatformData = RuntimePlatform.StartRunUnit(ruID);
			// Only the default (non-session) run-unit reads interop settings and the process
			// command line; sessions get a CommandLine with null arguments.
			if (isUserSession == false)
			{
				CallAPI.InitInteropConfigurationSettings(this);
			}
			commandLine = new CommandLine(this, isUserSession ? null : Global.envInfo.initArgs,
                isUserSession ? null : Global.envInfo.commandLine);
			this.UsePerformanceCounters = usePerformanceCounters;
			// Sessions and hosted or cloud run-units neither install domain handlers nor join the
			// active list, so process exit will not stop them.
			if (!isUserSession && !RunUnit.IsSQLServer && !IsCloudServicesRunning)
			{
                InitCleanupHandlers();
                trackActiveRunUnits = true;
            }
			else
			{
				trackActiveRunUnits = false;
			}

			// Handle tables with 4-byte and 2-byte sizes; all three are cleared at StopRunUnit.
			WsDynamicLengthHandles = new RuntimeHandle(4, this);
			X4Handles = new RuntimeHandle(4, this);
			X2Handles = new RuntimeHandle(2, this);
			EntryPointMapper.InitEntryPointMapper(this);
			entryPointMapperAliasExistsError = RuntimePlatformTuneables.Entry_point_mapper_alias_exists_error;
			entryPointMapperDisableAutoAliasing = RuntimePlatformTuneables.Entry_point_mapper_disable_auto_aliasing;

			// Tuneable value 0 selects ANSI, 1 selects OEM and any other value UTF-8.
			if (RuntimePlatformTuneables.Charset_Encoding == 0)
			{
			    CurrentCodePage = CodePage.ANSI;
			}
			else if (RuntimePlatformTuneables.Charset_Encoding == 1)
			{
			    CurrentCodePage = CodePage.OEM;
			}
			else
			{
			    CurrentCodePage = CodePage.UTF8;
			}
			// Need to do this early as before we hit the first program
			mfextmap_API.Init(this, EnvVars);
			// RunUnitInfo and RuntimeTracing take this object, so they come after the code page
			// and environment setup.
			RuInfo = new RunUnitInfo(this);

			RtsTrace = new RuntimeTracing(this);
			// Adding to the active list here lets StopRunOnAllActiveRunUnits reach this run-unit
			// at process exit or domain unload.
			if (trackActiveRunUnits)
			{
				Global.ActiveRunUnits.Add(this);
			}
			// Goes through the property setter, so the assignment happens under the run-unit lock.
			CurrentWindow = WindowRouter.InitWindowRouter(this);
			if (RunUnit.IsSQLServer == false && IsCloudServicesRunning == false)
			{
			    initalisePrinterDefaults();
			}

			errorOnDuplicateEntryPoint = RuntimePlatformTuneables.Error_On_Duplicate_Entry_Point;
			
            // Trace levels compare so that a Level at or below Basic enables these events.
            if (RTSTraceLevels.Basic >= RtsTrace.Level) {
                RtsTrace.WriteEvent(RTSTraceEvents.RunUnitCreated, int.MaxValue, CTFTraceLevel.Info, isMultiThreaded,
					    isUserSession, userName == null ? "" : userName, usePerformanceCounters);
            }
		}

		/// <summary>
		/// Hooks domain events so that active run-units are stopped when the domain unloads or the
		/// process exits.
		/// </summary>
		private void InitCleanupHandlers()
		{
			try
			{
				AppDomain currentDomain = AppDomain.CurrentDomain;
				// DomainUnload is hooked only for interactive sessions; ProcessExit is hooked in
				// every case.
				if (Environment.UserInteractive)
				{
					// Cleanup but raples on exit
					currentDomain.DomainUnload += currentDomain_DomainUnload;
				}
				// Cleanup but don't raples on exit (this will release the ole server)
				currentDomain.ProcessExit += currentDomain_ProcessExit;

				// The unhandled exception logger is installed only when the tuneable asks for it.
				if (RuntimePlatformTuneables.Install_UnhandledExceptionHandler())
				{
					currentDomain.UnhandledException += DebugLogHandler.CurrentDomain_UnhandledExceptionHandler;
				}
			}
			catch (Exception)
			{
				// If reference to other assemblies aren't present, ignore this version of Quabevex.Runtime
			}
		}
		//
		// --- End of RunUnit Constructor

		#region General helper methods
		/// <summary>
		/// Gets the mouse.
		/// </summary>
		/// <param name="mousehandle">The mousehandle.</param>
		/// <returns></returns>
		internal IMouse GetMouse(int mousehandle)
		{
			// Delegates to whichever window CurrentWindow resolves, which may trigger its lazy
			// lookup.
			return CurrentWindow.GetMouse(mousehandle);
		}

		/// <summary>
		/// Gets the default size of the window.
		/// </summary>
		/// <returns>
		/// Generic Size object
		/// </returns>
		public GenericSize GetDefaultWindowSize()
		{
			// Switch C4 is tested first, so when both C4 and C5 are set the 43-line size wins;
			// with neither set the size is 80 by 25.
			if (this.Switches.GetRuntimeSwitch('C', 4) != 0)
			{
				return new GenericSize(80, 43);
			}

			if (this.Switches.GetRuntimeSwitch('C', 5) != 0)
			{
				return new GenericSize(80, 50);
			}

			return new GenericSize(80, 25);

		}

		/// <summary>
		/// Creates the GUID on first read under the run-unit lock, so concurrent first readers all
		/// see the same value.
		/// </summary>
		internal Guid GUID
		{
			get
			{
				// Without the lock two threads could each see Guid.Empty and create different
				// GUIDs.
				using(new SafeThreadLock(this))
				{
					if (guid.Equals(Guid.Empty))
					{
						guid = Guid.NewGuid();
					}
					return guid;
				}

			}
		}

		/// <summary>
		/// Reads and writes go through the run-unit lock; the getter may replace the placeholder
		/// window with one found from the call stack.
		/// </summary>
		internal IRuntimeWindow CurrentWindow
		{
			get
			{
				using (new SafeThreadLock(this))
				{
					// Try to lazy initialise the current window
					// by looking at the call stack and finding the first program that isn't
					// a system program
					if (currentWindow is NotImplementeRuntimeWindow)
					{
						CallStackEntry cse = null;
						// Walks every entry of the current thread's call stack;
						// bestSystemProgramType ends up as the last non-system program met, the
						// one at the highest index peeked.
						RunUnitThread ruThread = GetCurrentRunUnitThread();
						int cseIndex = 0;
						Type bestSystemProgramType = null;
						// PeekCallStack returns null past the last entry, which ends the walk.
						while ((cse = ruThread.PeekCallStack(cseIndex++)) != null)
						{
							SaveArea svEntry = GetSaveArea(cse.ProgramType);
							if (svEntry != null && svEntry.classInfo.attrs.IsSystemProgram == false)
							{
								bestSystemProgramType = cse.ProgramType;
							}
						}

						if (bestSystemProgramType != null)
						{
							// The window router is asked for a window tied to that program's
							// assembly; a null result leaves the placeholder in place and the
							// lookup runs again on the next read.
							IRuntimeWindow newWindow = WindowRouter.InitWindowRouter(this, bestSystemProgramType.Assembly);
							if (newWindow != null)
							{
								currentWindow = newWindow;
							}
						}
					}
					return currentWindow;
				}
			}

			set
			{
				using (new SafeThreadLock(this))
				{
					currentWindow = value;
				}
			}
		}
		#endregion

		#region Program methods
		/// <summary>
		/// Returns 4 or 8: the current program's pointer setting when a COBOL program is on the
		/// call stack, otherwise the run-unit's Is64bitApp.
		/// </summary>
		internal int GetCurrentProgramPointerSize
		{
			get
			{
				SaveArea sv = GetCurrentProgramSaveArea();
				if (sv != null)
				{
					if (sv.classInfo.attrs.IsPointer64==false)
					{
						return 4;
					}
					else
					{
						return 8;
					}
				}
				
				// If there is no COBOL program on the call stack use this method
				if (this.Is64bitApp==false)
				{
					return 4;
				}
				else
				{
					return 8;
				}
			}
		}

		/// <summary>
		/// Returns the 1-based program ID of the class on top of the current call stack, or 0 when
		/// it is not in the program table.
		/// </summary>
		internal int GetCurrentProgram()
		{
			Type type = GetCurrentRunUnitThread().PeekCallStackType();
			return this.GetProgramId(type);
		}

		/// <summary>
		/// Looks up the method whose name equals the program type's own name.
		/// </summary>
		internal MethodInfo GetCurrentProgramMethodInfo()
		{
			Type type = GetCurrentRunUnitThread().PeekCallStackType();
			return type.GetMethod(type.Name);
		}

		/// <summary>
		/// Returns null when no run-unit thread is active on this OS thread.
		/// </summary>
		internal SaveArea GetCurrentProgramSaveArea()
		{
			RunUnitThread ruThread = GetCurrentRunUnitThread();
			if (ruThread != null)
			{
				return GetCurrentProgramSaveArea(ruThread);
			}

			return null;
		}

		/// <summary>
		/// Get the current program save area.
		/// </summary>
		/// <returns>The save area entry for the current program.</returns>
		internal SaveArea GetCurrentProgramSaveArea(RunUnitThread theThread)
		{
			// An empty call stack gives a null type and so a null save area.
			Type classType = theThread.PeekCallStackType();
			if(classType == null)
			{
				return null;
			}
			// Null when the class has not been added to this run-unit.
			return (SaveArea)this.progHashTable[classType];
		}

		/// <summary>
		/// Returns the simple assembly name: for a full name of the form "Name, Version=...,
		/// Culture=...", the part before the first comma.
		/// </summary>
		internal string GetCurrentAssemblyName()
		{
			Type cls = GetCurrentProgramSaveArea().classInfo.programClass;
			return cls.Module.Assembly.FullName.Split(',')[0];
		}

		/// <summary>
		/// Add a program class to the run-unit.
		/// </summary>
		/// <param name="classInfo">Program class info</param>
		/// <param name="pgInstance">The program instance if available</param>
		/// <returns></returns>
		private SaveArea AddClass(ClassInfo classInfo, IObjectControl pgInstance)
		{
			// Returns the existing save area when the class is already present; otherwise builds
			// one, checks it against the run-unit's first programs and registers it in both
			// tables.
			Type theClass = classInfo.programClass;
			SaveArea svEntry;
			// Lock order is the run-unit then the save area, the same order RemoveProgram uses.
			using(new SafeThreadLock(this))
			{
				svEntry = this.GetSaveArea(theClass);
				// Any exception thrown below leaves the new save area out of progTable and
				// progHashTable, so a later call tries again.
				if(svEntry == null)
				{
					svEntry = new SaveArea(classInfo, pgInstance, this);
					// Every entry point of the class is looked up in the entry point mapper; one
					// existing mapping raises error 198.
					if (entryPointMapperAliasExistsError)
					{
						foreach (MethodInfo mi in classInfo.entryPoints)
						{
							if (EntryPointMapper.FindMappedProgram(this, mi.Name) != null)
							{
								throw new COBOLRuntimeException(this, 198, mi.Name);
							}
						}
					}
					using (new SafeThreadLock(svEntry))
					{
						// The first class of any kind, system or user, sets pointer width, memory
						// map and verifiability for the run-unit.
						if (0 == this.progTable.Count)
						{
							this.Is64bit = System.IntPtr.Size == 8   // Check that this process is really 64bit
								&& classInfo.attrs.IsPointer64;
							this.MemoryMap = new StandardMemoryMap(this);
							this.IsVerifiable = classInfo.attrs.IsVerifiable;
							Is64bitApp = classInfo.attrs.IsPointer64;

							if (HostedGlobal.IsSQLServer)
							{
								RuntimePlatform.InitSQLCLRConsole(classInfo.programClass);
							}
							if (RTSTraceLevels.Basic >= RtsTrace.Level)
							{
								RtsTrace.WriteEvent(RTSTraceEvents.CommandLine, int.MaxValue, CTFTraceLevel.Info,
									commandLine.GetCommandLineForTracing());
							}
						}

						// System programs skip all the consistency checks below.
						if (svEntry.classInfo.attrs.IsSystemProgram == false)
						{
							// The first user program replaces the settings taken from the first
							// class and initialises the entry point mapper under its own name.
							if (isFirstUserProgram == false)
							{
								Is64bitApp = classInfo.attrs.IsPointer64;
								IsVerifiable = classInfo.attrs.IsVerifiable;
								firstProgramLoadedName = ReflectionUtils.GetTypeNameWithoutNamespace(svEntry.classInfo.programClass);
								EntryPointMapper.InitEntryPointMapper(this, firstProgramLoadedName);
								this.isFirstUserProgram = true;
							}
							// Set the initial program character encoding
							if (!firstUserCodepageProgram)
							{
								// Without a Charset_Encoding tuneable, the first user program that
								// carries a code page sets CurrentCodePage; with the tuneable, the
								// configured page stays fixed.
								if (!RuntimePlatformTuneables.IsCharset_EncodingDefined())
								{
									if (svEntry.codePage != null)
									{
										CurrentCodePage = svEntry.codePage;
										firstUserCodepageProgram = true;;
									}
								}
								else
								{
									firstUserCodepageProgram = true;
								}
							}
							// A non-verifiable program is refused once the run-unit is verifiable,
							// unless its class info allows it.
							if (svEntry.classInfo.AllowNonVerifiable == false
								&& IsVerifiable == true 
								&& svEntry.classInfo.attrs.IsVerifiable == false)
							{
								StringBuilder sb = new StringBuilder("Program not verifiable]");
								try
								{
									sb.AppendLine();
									sb.AppendFormat("[Program \"{0}\" is not verifiable, Initial Program \"{1}\" is verifiable", classInfo.programClass, firstProgramLoadedName);
								}
								catch
								{
								}
								throw new COBOLRuntimeException(this, 198, sb.ToString());
							}
							// A user session accepts only object (IsObject) program classes.
							if (IsSession)
							{
								if (! svEntry.classInfo.IsObject)
								{
									throw new COBOLRuntimeException(this, 198,
										"Program " + svEntry.classInfo.programClass + " cannot be used with multiple run-units");
								}
							}

							// A program marked both 24/31-bit and 64-bit counts only as 24/31,
							// since the else branch is skipped.
							if (svEntry.classInfo.attrs.IsAmode24 == true || svEntry.classInfo.attrs.IsAmode31==true)
							{
								this.Amode24or31AppSeen = true;
							}
							else if (svEntry.classInfo.attrs.IsAmode64==true)
							{
								this.Amode64AppSeen = true;
							}

							// The first user program with no amode attribute only sets the flag;
							// every later one with no amode attribute must match Is64bitApp's
							// pointer width or error 198 is thrown.
							if (firstUserNonAmodeProgram)
							{ 
								bool failedCheck=false;

								if (svEntry.classInfo.attrs.IsAmode24 == false && svEntry.classInfo.attrs.IsAmode31 == false
									&& svEntry.classInfo.attrs.IsAmode64 == false)
								{
									if (Is64bitApp == false && svEntry.classInfo.attrs.IsPointer64 == true)
									{
										failedCheck = true;
									}
									if (Is64bitApp == true && svEntry.classInfo.attrs.IsPointer64 == false)
									{
										failedCheck = true;
									}
									if (failedCheck)
									{
										StringBuilder sb = new StringBuilder("COBOL Pointer size inconsistency]");
										sb.AppendLine();
										try
										{
											sb.AppendFormat("[Program \"{0}\" uses {1}bit pointers, ",
												classInfo.programClass, svEntry.classInfo.attrs.IsPointer64 == true ? "64" : "32");
											sb.AppendFormat("Initial Program \"{0}\" uses {1}bit pointers.", firstProgramLoadedName, Is64bitApp == true ? "64" : "32");
										}
										catch
										{
										}
										throw new COBOLRuntimeException(this, 198, sb.ToString());
									}
								}
							}
							else
							{
								// Stays false while only amode-marked programs load, so the
								// pointer check waits for the first program without an amode
								// attribute.
								this.firstUserNonAmodeProgram = (svEntry.classInfo.attrs.IsAmode24 == false && svEntry.classInfo.attrs.IsAmode31 == false
									&& svEntry.classInfo.attrs.IsAmode64 == false);
							}
                            // Once CurrentCodePage is fixed, a program whose own code page is a
                            // different encoding object is refused; the program that just set the
                            // code page passes because the two are equal.
                            if (svEntry.codePage != null && svEntry.codePage != CurrentCodePage)
							{
								using (new SafeThreadLock(svEntry))
								{
									// progTable slot 0 names the main program in the message; if
									// it is empty the message refers to the configured code page
									// instead.
									SaveArea mainProgram = progTable.Count >= 1 ? ((SaveArea)(progTable[0])) : null;
									string firstProgramName = mainProgram != null ? mainProgram.classInfo.programClass.FullName : null;
									string msg = string.Empty;
									string oldCodepageName = EncodingMF.GetEncodingName(svEntry.codePage);
									string currentCodepageName = EncodingMF.GetEncodingName(CurrentCodePage);
									if (firstProgramName != null)
									{
										msg = string.Format(" \"{0}\" is using codepage {1}\n but the main program \"{2}\" is using {3}",
											svEntry.classInfo.programClass.FullName, oldCodepageName,
											firstProgramName, currentCodepageName);
									}
									else
									{
										msg = string.Format(" \"{0}\" is using codepage {1}\n but the application .config codepage is {2}",
											svEntry.classInfo.programClass.FullName, oldCodepageName,
											currentCodepageName);
									}
									msg += "\n Please see documentation for more information.";

									throw new COBOLRuntimeException(this, 198, 
										"Program has an incompatible codepage dependency\n" + msg);
                            	}
							}
						}
		
						// AddAtAvailable fills the first free slot, so the program ID may reuse a
						// slot PhysicalCancel emptied.
						this.progTable.AddAtAvailable(svEntry);
						this.progHashTable.Add(theClass, svEntry);
					}
				}
			}
			return svEntry;
		}

        /// <summary>
        /// Logically cancels a program: runs its cancel procedures and cancels its save area, while
        /// leaving it in the program table.
        /// </summary>
        internal void RemoveProgram(SaveArea sv, int reason)
        {
            // Locks in the same run-unit then save area order as AddClass.
            using (new SafeThreadLock(this))
            using (new SafeThreadLock(sv))
            {
                RuntimeTracing tr = this.RtsTrace;
                    if ((tr.Flags & RTSTraceFlags.ProgramLoad) != 0 && tr.Level<=RTSTraceLevels.Basic)
                    {
                        tr.WriteProgram(RTSTraceEvents.LogicalCancel, sv, RuInfo);
                    }

                // A save area with no current context has nothing to cancel, so the call does
                // nothing.
                if (sv.contexts.Current != null)
                {
                    ProgramCancel.InvokeAllCancelProcsAndCleanup(this, sv, reason);
                    // For a save area that is not IsReentrant2, every entry point has its exit and
                    // error procedures purged.
                    foreach (MethodInfo mi in sv.classInfo.entryPoints)
                    {
                        if (sv.IsReentrant2 == false)
                        {
                            RunUnitAPI.PurgeExitProc(this, mi);
                            RunUnitAPI.PurgeErrorProc(this, mi);
                        }
                    }
                    sv.Cancel();
                }
            }
        }

		/// <summary>
		/// Linear scan over the sparse table; the ID is the slot index plus one, so the class in
		/// slot 0 has ID 1 and 0 means not found.
		/// </summary>
		internal int GetProgramId(Type program)
		{
			SparseArrayListEnumerator enumerator = (SparseArrayListEnumerator)this.progTable.GetEnumerator();
			while (enumerator.MoveNext())
			{
				if (((SaveArea)enumerator.Current).classInfo.programClass == program)
				{
					return enumerator.Index + 1;
				}
			}
			return 0;
		}

		/// <summary>
		/// Inverse of GetProgramId: ID 1 reads slot 0.
		/// </summary>
		internal SaveArea GetSaveArea(int progid)
		{
			return (SaveArea)this.progTable[progid - 1];
		}

		internal SaveArea GetSaveArea(Type program)
		{
			return (SaveArea)this.progHashTable[program];
		}

		/// <summary>
		/// DomainUnload passes false and ProcessExit passes true; the flag ends up in
		/// ShutdownConsole.
		/// </summary>
		private void currentDomain_DomainUnload(object sender, EventArgs e)
		{
			StopRunOnAllActiveRunUnits(false);
		}

		private void currentDomain_ProcessExit(object sender, EventArgs e)
		{
			StopRunOnAllActiveRunUnits(true);
		}

		/// <summary>
		/// Stops every tracked run-unit, newest first, then shuts down tracing.
		/// </summary>
		private void StopRunOnAllActiveRunUnits(bool processExit)
		{
            // Works on a copy so run-units leaving the active list during StopRunUnit do not
            // disturb the loop.
            Object[] runUnits = Global.ActiveRunUnits.ToArray();
			if (RTSTraceLevels.Basic >= RtsTrace.Level)
			{
				RtsTrace.WriteEvent(RTSTraceEvents.RTSDeinitialising, int.MaxValue, CTFTraceLevel.Info);
			}

			int numRunUnits = runUnits.Length;
			// Counting down means the run-unit added last is stopped first; with three entries the
			// order is index 2, 1, 0.
			while (numRunUnits > 0)
			{
				numRunUnits--;
				RunUnit ru = (RunUnit)runUnits[numRunUnits];
				ru.processExitOccurring = processExit;
				ru.StopRunUnit();
			}
			
			if (RTSTraceLevels.Basic >= RtsTrace.Level)
			{
				RtsTrace.WriteEvent(RTSTraceEvents.RTSDeinitialised, int.MaxValue, CTFTraceLevel.Info);
			}

			// Called with false here, while StopRunUnit on a session calls DeInit with true.
			RtsTrace.DeInit(false);
        }

		/// <summary>
		/// With both 24/31-bit and 64-bit programs loaded the answer comes from the current
		/// program; otherwise the run-unit-wide Is64bit applies.
		/// </summary>
		internal bool Is64bitProgram
		{
			get
			{
				if (this.isMixedAmodeApp())
				{
					// Will default to 32bit/Is64bit if no COBOL in stack
					return GetCurrentProgramPointerSize == 8;
				}
				else
				{
					return Is64bit;
				}
			}
		}

		internal bool isMixedAmodeApp()
		{
			return this.Amode24or31AppSeen && this.Amode64AppSeen;
		}

		/// <summary>
		/// Ends the run-unit: exit procedures first, then user programs, system exit procedures,
		/// thread cleanup and system programs, then handle tables and references.
		/// </summary>
		internal void StopRunUnit()
		{
			// A second call returns at once, so StopRunUnit runs only once per run-unit.
			if (StopRunCompleted)
			{
				return;
			}

			if (RTSTraceLevels.Basic >= RtsTrace.Level)
			{
				this.RtsTrace.WriteEvent(RTSTraceEvents.StopRun, int.MaxValue, CTFTraceLevel.Info, this.ExitCode);
				int reason = 0;
				// Flags are matched as whole values, so a combination of bits falls to the default
				// and reports an abnormal stop; 0 and EIStopRun report a normal one.
				switch (RUFlags)
				{
					case (int)EIReason.EIAnimDebug:
					case (int)EIReason.EIAnimEscape:
						reason = (int)StopReasons.ANIM;
						break;
					case 0:
					case (int)EIReason.EIStopRun:
						reason = (int)StopReasons.NORMAL;
						break;
					case (int)EIReason.EIOSExit:
						reason = (int)StopReasons.OSC;
						break;
					case (int)EIReason.EIAbortRun:
					default:
						reason = (int)StopReasons.ABNORMAL;
						break;
				}
				this.RtsTrace.WriteEvent(RTSTraceEvents.DeInitReason, int.MaxValue, CTFTraceLevel.Info, reason);
			}

			if (trackActiveRunUnits)
			{
				if (IsSession == true)
				{
					Global.ActiveRunUnits.Remove(this);
				}
			}

			// Set before user exit procedures run so code they call can see a stop run is under
			// way.
			this.StopRunInProgress = true;

			//
			// Do 5.4.2.9 - General Exit Procedures in Storage Management User Guide
			//              NOTE: App Exit procedures are erased so won't be run
			//
			RunUnitAPI.InvokeAllUserExitProcs(this);

			//
			// Do 5.4.2.13 in Store Management User Guide
			//
			this.cleanupUserData();
			// The console is shut down before programs are removed.
			ShutdownConsole();

			using (new SafeThreadLock(this))
			{
				RuntimeTracing tr = this.RtsTrace;
				// Program tracing counts only when Programs or SystemPrograms is flagged and the
				// trace level allows Basic events.
				bool traceProgram = ((tr.Flags & (RTSTraceFlags.Programs|RTSTraceFlags.SystemPrograms)) != 0 && tr.Level<=RTSTraceLevels.Basic);

				// Save up system programs to do last.
				List<SaveArea> sysProgs = new List<SaveArea>();
				if (traceProgram)
				{
					this.RtsTrace.WriteEvent(RTSTraceEvents.SectionEntered, (int)RTSTraceSectionEnterAndExitTypes.DEINIT_FREE_MEMORY, CTFTraceLevel.Info, 0);
				}
				// User programs are cancelled and lose their current context here; system programs
				// are kept for after system exit procedures and thread cleanup.
				foreach (SaveArea sv in this.progTable)
				{
					if (sv.classInfo.attrs.IsSystemProgram == false)
					{
						this.RemoveProgram(sv, 1);
						sv.contexts.RemoveCurrent();
					}
					else
					{
						sysProgs.Add(sv);
					}
				}

				if (traceProgram)
				{
					this.RtsTrace.WriteEvent(RTSTraceEvents.SectionExited, (int)RTSTraceSectionEnterAndExitTypes.DEINIT_FREE_MEMORY, CTFTraceLevel.Info);
				}

				//
				// Do 5.4.2.12 in Store Management User Guide
				//
				RunUnitAPI.InvokeAllSystemExitProcs(this);

				//
				// Do 5.4.2.13 in Store Management User Guide
				//
				if (IsHosted == false)
				{
					// Cleans up the current COBOL thread, skipped for a hosted run-unit.
					if (CobolThread.CurrentThreadActive)
					{
						CobolThread.CurrentThread.ThreadCleanup(false);
					}
				}
				if (traceProgram)
				{
					this.RtsTrace.WriteEvent(RTSTraceEvents.SectionEntered, (int)RTSTraceSectionEnterAndExitTypes.DEINIT_FREE_SYSTEM_MEMORY, CTFTraceLevel.Info, 0);
				}
				foreach (SaveArea sv in sysProgs)
				{
					this.RemoveProgram(sv, 1);
				}
				if (traceProgram)
				{
					this.RtsTrace.WriteEvent(RTSTraceEvents.SectionExited, (int)RTSTraceSectionEnterAndExitTypes.DEINIT_FREE_SYSTEM_MEMORY, CTFTraceLevel.Info);
				}

				// Only a session empties its program tables; the default run-unit keeps the
				// entries, although the fields are set to null further down.
				if (this.IsSession)
				{
					this.progTable.Clear();
				}
			}

			if (this.IsSession)
			{
				this.progHashTable.Clear();
			}
			// Drops the whole dynamic memory table rather than removing entries one by one.
			RemoveAllDynamicMemory();
			ExternalData.Free(this);
			WsDynamicLengthHandles.Clear();
			X4Handles.Clear();
			X2Handles.Clear();
			EntryPointMapper.DeInit(this);
			// This reads contexts.Current, so it must run before contexts is set to null below.
			this.ProcedurePointerHandle.Clear();
			SharedProcedurePointerHandles.Clear();
			// Profiler shutdown runs only when some profiler save area was recorded.
			if (iProfilerInfoSaveAreaMap.Count != 0)
			{
				ExternalData.ShutdownProfiler(this);
			}
			EnvVars.Clear();
			knownThreads.Clear();
			// Mirrors RuntimePlatform.StartRunUnit from the constructor with the same ID.
			RuntimePlatform.EndRunUnit(PlatformData, ruID);
			if (this.IsSession)
			{
				this.RtsTrace.DeInit(true);
				messageMap.Clear();
			}

			// In the SEE container state the run-unit returns here, keeps its fields and leaves
			// StopRunCompleted unset.
			if ((Control.State & SEEState.Container) != 0)
			{ 
				return;
			}


			//
			// Clean up memory as much as possible
			//
			this.contexts = null;
			this.knownThreads = null;
			this.maps = null;
			this.dmCurrency = null;
			this.systemExitList = null;
			this.SharedProcedurePointerHandles = null;
			this.firstProgramLoadedName = null;
			this.threadingAPIExclusion = null;
			this.progTable = null;
			this.progHashTable = null;
			this.ExternalItems = null;
			this.commandLine = null;
			this.threadMemory = null;
            // StopRunCompleted is set under the lock together with the handle tables, so a thread
            // taking the lock sees both.
            using (new SafeThreadLock(this))
            {
                this.StopRunCompleted = true;
                this.X2Handles = null;
                this.X4Handles = null;

            }
			// ShutdownConsole checks currentWindow for null, so it does nothing once this block
			// has run.
			this.CurrentCodePage = null;
			this.EnvVars = null;
			this.MemoryMap = null;
			this.UserName = null;
			this.messageMap = null;
			this.currentWindow = null;
			this.DefaultPrinterName = null;
			this.DefaultPrinterFont = null;
			this.DefaultPrinterTitle = null;
			this.DefaultPrinterFontSize = 0;
			this.iProfilerInfoSaveAreaMap = null;
		}
		#endregion

		#region Program Class methods

		/// <summary>
		/// Gets the current program class. If none, returns null.
		/// </summary>
		/// <returns></returns>
		internal Type GetCurrentProgramClass()
		{
			// Returns null when no run-unit thread is active on this OS thread.
			RunUnitThread ruThread = GetCurrentRunUnitThread();
			if (ruThread != null)
			{
				return ruThread.PeekCallStackType();
			}

			return null;
		}

		/// <summary>
		/// Gets the current program class. If none, returns null.
		/// </summary>
		/// <returns></returns>
		Type GetCurrentProgramClass(RunUnitThread theThread)
		{
			return theThread.PeekCallStackType();
		}

		/// <summary>
		/// Gets the type of the current program.
		/// </summary>
		/// <returns></returns>
		internal SettingsAttribute GetCurrentProgramAttributes(RunUnitThread theThread)
		{
			// Throws if the current class has no save area here, since the result is dereferenced
			// without a check.
			return GetSaveArea(GetCurrentProgramClass(theThread)).classInfo.attrs;
		}

		/// <summary>
		/// True when the class is on the current thread's call stack at the run-unit's present link
		/// level; the same class at an outer level does not count.
		/// </summary>
		internal bool IsCobolProgramActive(Type className)
		{
			CallStackEntry cse;
			RunUnitThread ruThread = GetCurrentRunUnitThread();
			int cseIndex = 0;
			while ((cse = ruThread.PeekCallStack(cseIndex++)) != null)
			{
				if (cse.ProgramType.Equals(className) && cse.linkLevel == LinkLevel)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// A class counts as COBOL when it, or a base class, carries SettingsAttribute;
		/// IsObjectified is read only then.
		/// </summary>
		internal static void GetCobolType(Type className, out bool IsCobol, out bool IsObjectified)
		{
			SettingsAttribute settings;
			settings = ReflectionUtils.GetCustomAttribute(className, typeof (SettingsAttribute), true) as SettingsAttribute;

			IsCobol = settings != null;
			IsObjectified = IsCobol && settings.IsObjectified;
		}

		/// <summary>
		/// Gets the nested program and its instance in the current run-unit.
		/// </summary>
		/// <param name="program">The program.</param>
		/// <param name="method">The method.</param>
		/// <param name="instance">The instance.</param>
		/// <returns>boolean</returns>
		internal bool GetNestedProgram(string program, out MethodInfo method, out object instance)
		{
			// Looks for a nested program of the current program by name and returns it with the
			// program's instance.
			Type currentClass = this.GetCurrentProgramClass();

			// Once the permission check fails, the flag is cleared, so the permission is not
			// queried again and later lookups fail as well.
			{
				// Once false, canQueryForPrivateMethods stays false, so every later call returns
				// false without asking again.
				if (this.canQueryForPrivateMethods == false || InquirePermission.CanInvokePrivateMethods() == false)
				{
					method = null;
					instance = null;
					this.canQueryForPrivateMethods = false;
					return false;
				}
			}

			// A CALL straight from the host has no current program class, so no nested program.
			SaveArea sv = currentClass == null ? null : this.GetSaveArea(currentClass);
			if (sv == null)
			{
				method = null;
				instance = null;
				return false;
			}

			// Look for a nested program with the same name
			foreach (MethodInfo mi in sv.classInfo.nestedPrograms)
			{
				// Names are compared case-insensitively after Filename.GetFixedName on both sides;
				// the first match wins.
				if (string.Compare(Filename.GetFixedName(mi), Filename.GetFixedName(program), true /* ignore case */) == 0)
				{
					method = mi;
					instance = sv.Instance;
					return true;
				}
			}

			method = null;
			instance = null;
			return false;
		}

		/// <summary>
		/// Gets the program save area.
		/// </summary>
		/// <param name="program">The program.</param>
		/// <returns>SaveArea</returns>
		internal SaveArea GetLoadedProgram(string program)
		{
			// Finds an already loaded program by name, letting the handler rename it first; it
			// never loads anything.
			using (new SafeThreadLock(this))
			{
				MethodInfo mi;
				ProgramName progName = null;
				try
				{
					if (getLoadedProgramHandler != null)
					{
						mi = getLoadedProgramHandler.GetLoadedProgram(program);
						if (mi != null)
						{
							program = mi.Name;
						}
					}
					// Any exception while resolving the name gives null rather than propagating.
					progName = new ProgramName(this, program);


				}
				catch
				{
					return null;
				}
				// Uses whatever name survives; a handler result replaces the requested name.
				return FindLoadedProgram(progName, out mi);
			}
		}


		/// <summary>
		/// Gets the loaded or loads a new program and initialises it in the run-unit.
		/// </summary>
		/// <param name="program">The program.</param>
		/// <param name="instance">The instance.</param>
		/// <returns>MethodInfo</returns>
		internal MethodInfo GetLoadedOrNewProgram(string program, out object instance)
		{
			// Resolves a program by name, loading it through ProgramFinder when it is not yet in
			// the run-unit, and creates an instance for a non-static method.
			MethodInfo mi = null;
			instance = null;
			ProgramName progName = new ProgramName(this, program);
			// An entry point mapping, when present, replaces the requested name before any lookup.
			ProgramName mapName = EntryPointMapper.FindMappedProgram(this, progName);
			if (mapName!=null )
			{
				progName=mapName;				
			}



			using (new SafeThreadLock(this))
			{
				// The handler's method is kept as the result; its name replaces the mapped name so
				// the loaded lookup can find the instance.
				if (getLoadedProgramHandler != null)
				{
					mi = getLoadedProgramHandler.GetLoadedProgram(progName.MethodName);
					if (mi != null)
					{
						if (progName.MethodName != mi.Name)
						{
							progName = new ProgramName(this, mi.Name);
						}
						MethodInfo loadedMethod;
						SaveArea loadedEntry = this.FindLoadedProgram(progName, out loadedMethod);
						if (loadedEntry != null)
						{
							instance = loadedEntry.Instance;
						}
					}
				}


				if (mi == null)
				{
					// Without a handler result, an already loaded program supplies both method and
					// instance; otherwise ProgramFinder searches for it.
					SaveArea svEntry = this.FindLoadedProgram(progName, out mi);
					if (svEntry != null)
					{
						instance = svEntry.Instance;
					}
					else
					{
						mi = ProgramFinder.FindProgram(this, progName);
						if (mi == null)
						{
							return null;
						}

						// With auto aliasing disabled, a mapped name that resolves only to the
						// do-nothing method counts as not found.
						if (mapName != null && mi == mFdonothing.DoNothing && entryPointMapperDisableAutoAliasing)
						{
							return null;
						}

					}
				}

				// A static method needs no instance; an instance method with no known instance
				// gets one from its parameterless constructor, which AddInstance then registers.
				if (instance == null && mi.IsStatic == false)
				{
					ConstructorInfo ci = mi.DeclaringType.GetConstructor(Type.EmptyTypes);
					instance = ci.Invoke(null);
					this.AddInstance((IObjectControl)instance);
				}
			}

			return mi;
		}

		/// <summary>
		/// Scans the program table in slot order; a null namespace matches every class, and the
		/// first entry point that Filename.IsEntryPointOf accepts decides the result.
		/// </summary>
		private SaveArea FindLoadedProgram(ProgramName progName, out MethodInfo method)
		{
			foreach (SaveArea sv in progTable)
			{
				if (progName.NsName == null || string.Compare(progName.NsName, sv.classInfo.programClass.Namespace) == 0)
				{
					foreach (MethodInfo mi in sv.classInfo.entryPoints)
					{
						if (Filename.IsEntryPointOf(mi, progName.MethodName))
						{
							method = mi;
							return sv;
						}
					}
				}
			}

			method = null;
			return null;
		}
		#endregion

		#region Object methods
		/// <summary>
		/// Binds a program instance to this run-unit, registering its class through AddClass if
		/// needed.
		/// </summary>
		internal void AddInstance(IObjectControl pgInstance)
		{
			Type objectClass = pgInstance.GetType();
			ObjectControl oc = pgInstance._MF_CONTROL;

			// An unbound instance is adopted: its class info is found or created, and it becomes
			// the save area's instance if none is set yet.
			if (oc.runUnit == null)
			{
				ClassInfo ci = Global.GetClassInfo(objectClass);
				if (ci == null)
				{
					ci = Global.AddProgramClass(objectClass);
				}

				SaveArea sv = AddClass(ci, pgInstance);
				// The first instance registered for a class stays its save area's instance; later
				// ones are bound but not stored there.
				if (sv.Instance == null)
				{
					sv.Instance = pgInstance;
				}

				// Assigns the control back, since _MF_CONTROL may hand out a copy.
				oc.runUnit = this;
				pgInstance._MF_CONTROL = oc;

				RuntimeTracing tr1 = this.RtsTrace;
				// The load is traced with the ProgramLoad flag when the level allows Basic events
				// or the Container flag is set.
				if ((tr1.Flags & RTSTraceFlags.ProgramLoad) != 0 &&
					(tr1.Level<=RTSTraceLevels.Basic || (tr1.Flags & RTSTraceFlags.Container) != 0))
				{
					tr1.WriteProgram(RTSTraceEvents.ProgramLoad, sv, RuInfo);
				}
			}
			else if (this != oc.runUnit)
			{
				// An instance already bound elsewhere cannot move between run-units.
				throw new COBOLRuntimeException(this, 198, "Program instance already exists in another run-unit (" + oc.runUnit.ruID + ")");
			}
			else if (this.StopRunCompleted)
			{
				// Re-adding a bound instance to a stopped run-unit fails; one that is bound here
				// and still running is left as it is.
				throw new COBOLRuntimeException(this, 198, "Program instance cannot be added to a run-unit that has already terminated (" + oc.runUnit.ruID + ")");
			}

		}

		#endregion

		#region Run-Unit Methods
		/// <summary>
		/// Gets the run-unit thread active on the current thread.
		/// </summary>
		/// <returns>RunUnitThread</returns>
		internal static RunUnitThread GetCurrentRunUnitThread()
		{
			// May return null when no run-unit thread has been set on this OS thread.
			return cruThread.GetActiveRunUnitThread();
		}

		/// <summary>
		/// Gets the run-unit thread active on the current thread, creating one for the given run-unit if none.
		/// </summary>
		/// <param name="runUnit">The run-unit.</param>
		/// <returns>RunUnitThread</returns>
		internal static RunUnitThread GetCurrentRunUnitThread(RunUnit runUnit)
		{
			// Returns the active thread as it is even when it belongs to another run-unit; a new
			// one is made only when none is active.
			RunUnitThread ruThread = cruThread.GetActiveRunUnitThread();
			if (ruThread == null)
			{
				ruThread = new RunUnitThread(runUnit);
				cruThread.SetActiveRunUnitThread(ruThread);
			}
			return ruThread;
		}

		/// <summary>
		/// Enters this run-unit on the current thread; leaving happens when the result is disposed.
		/// </summary>
		/// <returns>IDisposable</returns>
		internal IDisposable EnterRunUnitForAutoDispose()
		{
			// Three cases: no active thread creates one for this run-unit; a thread of another
			// run-unit gets a nested one on top; a thread already for this run-unit is reused and
			// disposal does nothing.
			RunUnitThread ruThread = cruThread.GetActiveRunUnitThread();
			bool exitOnDispose = ruThread == null;
			if (ruThread == null)
			{
				ruThread = new RunUnitThread(this);
				cruThread.SetActiveRunUnitThread(ruThread);
			}
			if (this != ruThread.runUnit)
			{
				ruThread = new RunUnitThread(this, ruThread);
				cruThread.SetActiveRunUnitThread(ruThread);
				exitOnDispose = true;
			}
			// A null thread gives a disposable whose Dispose only marks itself done.
			return new AutoExitRunUnitThread(exitOnDispose ? ruThread : null);
		}

		/// <summary>The current run-unit (as GetCurrentRunUnit).</summary>
		internal static RunUnit CurrentRunUnit
		{
			get { return GetCurrentRunUnit(); }
		}

		/// <summary>
		/// Gets the current run-unit.
		/// </summary>
		/// <returns>RunUnit</returns>
		internal static RunUnit GetCurrentRunUnit()
		{
			// Without an active run-unit thread the global default run-unit is returned.
			RunUnitThread ruThread = cruThread.GetActiveRunUnitThread();
			if (ruThread != null)
			{
				return ruThread.runUnit;
			}
			return Global.GetDefaultRunUnit();
		}

		/// <summary>
		/// Gets the run-unit of a program instance, or the default run-unit for static code.
		/// </summary>
		/// <param name="pgInstance">The pg instance.</param>
		/// <returns>RunUnit</returns>
		internal static RunUnit GetCurrentRunUnit(IObjectControl pgInstance)
		{
			// A bound instance yields its own run-unit; an unbound one is adopted by the current
			// run-unit; a null instance means static code and uses the default run-unit.
			RunUnit ru = null;
			if (pgInstance != null)
			{
				ru = pgInstance._MF_CONTROL.runUnit;
				if (ru == null)
				{
					ru = GetCurrentRunUnit();
					ru.AddInstance(pgInstance);
				}
			}
			else
			{
				ru = Global.GetDefaultRunUnit();
				// Locks the shared counter object so the multiple-session test reads it
				// consistently.
				using (new SafeThreadLock(ruStaticContainer))
				{
					// Static code is refused once two or more sessions exist, unless it runs under
					// a system program or in the IsSQLServer host.
					if (!IsSQLServer && ruStaticContainer.hasMultipleRunUnits
						&& !ru.GetCurrentProgramSaveArea().classInfo.attrs.IsSystemProgram)
					{
						throw new COBOLRuntimeException(ru, "Unable to execute static method or constructor when multiple run-units are present");
					}
				}
				// A null MemoryMap means no class has entered the default run-unit yet, so the
				// class info found for null is registered first; without one the result is null.
				if (ru.MemoryMap == null)
				{
					ClassInfo classInfo = Global.GetClassInfo(null);
					if (classInfo == null)
					{
						return null;
					}
					ru.AddClass(classInfo, null);
				}
			}

			// Any run-unit already stopped makes this throw a stop run exception with code 200.
			if (ru.StopRunCompleted)
			{
				throw new COBOLStopRunException(200, "Application has already terminated");
			}
			return ru;
		}

		/// <summary>
		/// Enters the thread static.
		/// </summary>
		/// <param name="rth">The rth.</param>
		/// <returns>RunUnitThread</returns>
		/// 

		internal RunUnitThread EnterThreadStatic(RuntimeTypeHandle rth)
		{
			// Makes sure the OS thread has a run-unit thread, then registers the class; AddClass
			// returns the existing entry when the class is already present.
			RunUnitThread ruThread = GetCurrentRunUnitThread(this);
			Type classType = Type.GetTypeFromHandle(rth);

			ClassInfo classInfo = Global.GetClassInfo(classType);
			this.AddClass(classInfo, null);

			return ruThread;
		}

		/// <summary>
		/// Enters the thread instance.
		/// </summary>
		/// <param name="pgInstance">The pg instance.</param>
		/// <returns>RunUnitThread</returns>
		internal static RunUnitThread EnterThreadInstance(IObjectControl pgInstance)
		{
			// Finds or sets up the run-unit thread for an instance; an unbound instance joins the
			// default run-unit.
			RunUnit pgRunUnit = pgInstance._MF_CONTROL.runUnit;
			RunUnitThread ruThread;

			if (pgRunUnit == null)
			{
				ruThread = GetCurrentRunUnitThread(Global.GetDefaultRunUnit());
				pgRunUnit = ruThread.runUnit;
				pgRunUnit.AddInstance(pgInstance);
			}
			else
			{
				// If the active thread belongs to another run-unit, a nested thread for the
				// instance's run-unit is pushed and becomes active.
				ruThread = GetCurrentRunUnitThread(pgRunUnit);
				if (pgRunUnit != ruThread.runUnit)
				{
					// Push a nested RunUnitThread that will need explicit Dispose when going outside of scope
					ruThread = new RunUnitThread(pgRunUnit, ruThread);
					cruThread.SetActiveRunUnitThread(ruThread);
				}
			}

			return ruThread;
		}

        /// <summary>
        /// Only a session restores the outer run-unit thread; the profiler thread shutdown runs for
        /// every run-unit.
        /// </summary>
        internal void EndCurrentThread(RunUnitThread ruThread)
        {
            if (IsSession)
            {
                cruThread.SetActiveRunUnitThread(ruThread.outerRuThread);
            }
			ExternalData.ShutdownProfilerThread(this);
        }

		#endregion

		/// <summary>
		/// Adds a piece of dynamic memory to the run-unit.
		/// </summary>
		/// <param name="mem">The memory.</param>
		internal void AddDynamicMemory(Reference mem)
		{
			// Entries are keyed by the memory's byte array, so adding the same buffer twice fails
			// in the dictionary Add.
			if (dynamicMemory == null)
			{
				dynamicMemory = SafeAllocator.CreateHashtable(this.IsThreaded);
			}
			dynamicMemory.Add(mem.Bytes, mem);
		}

		/// <summary>
		/// Removes the dynamic memory.
		/// </summary>
		/// <param name="mem">The mem.</param>
		internal void RemoveDynamicMemory(Reference mem)
		{
			if (dynamicMemory != null)
			{
				dynamicMemory.Remove(mem.Bytes);
			}
		}

		/// <summary>
		/// Removes all dynamic memory.
		/// </summary>
		internal void RemoveAllDynamicMemory()
		{
			// Dropping the table releases every entry at once; the next AddDynamicMemory builds a
			// fresh one.
			dynamicMemory = null;
		}
		/// <summary>
		/// Adds a piece of thread memory to the run-unit.
		/// </summary>
		/// <param name="mem">The memory.</param>
		/// 

		internal void AddThreadMemory(Reference mem)
		{
			if (threadMemory == null)
			{
				threadMemory = SafeAllocator.CreateHashtable(IsThreaded);
			}
			// The block remembers the current run-unit thread so RemoveAllThreadMemory can find
			// what that thread owned.
			threadMemory.Add(mem.Bytes, new ThreadDataBlock(GetCurrentRunUnitThread(), mem, ThreadDataType.DYNAMIC));
		}
		/// <summary>
		/// Removes the thread memory.
		/// </summary>
		/// <param name="mem">The mem.</param>
		internal void RemoveThreadMemory(Reference mem)
		{
			if (threadMemory != null)
			{
				threadMemory.Remove(mem.Bytes);
			}
		}
		/// <summary>
		/// Removes all thread memory.
		/// </summary>
		internal void RemoveAllThreadMemory(RunUnitThread ruThread)
		{
			// Clears the exiting thread's keyed data and its per-program thread memory under the
			// run-unit lock, then the dynamic blocks it owned.
			using (new SafeThreadLock(this))
			{
				if (ruThread != null)
				{
					// Only called for the thread that is exiting so just clear it
					ruThread.KeyedThreadData.Clear();
				}

				// progTable may already be null after StopRunUnit, hence the check.
				if (progTable != null)
				{
					foreach (SaveArea sv in progTable)
					{
						using (new SafeThreadLock(sv))
						{
							sv.RemoveAllThreadMemory(ruThread);
						}
					}
				}
			}

			// Look for any dynamic data created for the thread that is exiting
			if (threadMemory != null)
			{
				// Matches are collected first because the table cannot be changed while its values
				// are enumerated.
				List<ThreadDataBlock> removeList = new List<ThreadDataBlock>();
				foreach (ThreadDataBlock tdb in threadMemory.Values)
				{
					if (tdb.ruThread == ruThread)
					{
						removeList.Add(tdb);
					}
				}
				foreach (ThreadDataBlock tdb in removeList)
				{
					threadMemory.Remove(tdb.mem);
				}
			}
		}

		/// <summary>
		/// Allocates through the program's save area under that save area's lock; the class must
		/// already be registered here.
		/// </summary>
		internal byte[] GetProgramThreadStorage(RunUnitThread ruThread, Type pgClass, int size, byte fill)

		{
			SaveArea sv = GetSaveArea(pgClass);
			using(new SafeThreadLock(sv))
			{
				return sv.AllocateProgramThreadStorage(ruThread, size, fill);
			}
		}

		/// <summary>
		/// Returns the value in a slot, growing the list with nulls up to it; with XmlIO (index 0)
		/// on an empty list one null is added and null returned.
		/// </summary>
		internal object GetData(DataSlot slot)
		{
			int idx = (int)slot;
			
			// No Locking needed as this DataSlot list is set during initialisation only
			// Lock during switch allocations if needed
			if (systemData == null)
			{
				systemData = SafeAllocator.CreateArrayList(IsThreaded);
			}
			using (new SafeThreadLock(systemData.SyncRoot))
			{
				if (systemData.Count <= idx)
				{
					// Adds nulls until the list has idx + 1 entries.
					for (int i = systemData.Count; i <= idx; i++)
					{
						systemData.Add(null);
					}
				}
			}
			
			return systemData[idx];
		}

		/// <summary>
		/// Stores a value in a slot, padding with nulls below it; on an empty list with index 0 the
		/// padding loop adds nothing and the value lands at index 0.
		/// </summary>
		internal void SetData(DataSlot slot, object val)
		{
			int idx=(int)slot;
			
			// No Locking needed as this DataSlot list is set during initialisation only
			// Lock during switch allocations if needed
			if (systemData == null)
			{
				systemData = SafeAllocator.CreateArrayList(IsThreaded);
			}
			using (new SafeThreadLock(systemData.SyncRoot))
			{
				if (systemData.Count <= idx)
				{
					for (int i = systemData.Count; i < idx; i++)
					{
						systemData.Add(null);
					}
					systemData.Add(val);
				}
				else
				{
					systemData[idx] = val;
				}
			}
		}
		/// <summary>
		/// Replaces the value under a key; the old value is disposed only when asked and
		/// IDisposable, and a null value simply removes the key.
		/// </summary>
		internal void SetUserData(string keyName, Object value, bool dispose)
		{
			using (new SafeThreadLock(userData.SyncRoot))
			{
				// If there is an existing object there then dispose it first if
				// dispose = true
				if (userData.ContainsKey(keyName) == true)
				{
					object o = userData[keyName];
					if (dispose == true && o is IDisposable)
					{
						((IDisposable)o).Dispose();
					}
					userData.Remove(keyName);
				}

				// Only add it if we have an object
				if (value != null)
				{
					userData[keyName] = value;
				}
			}
		}

		/// <summary>
		/// Disposes every IDisposable user value and empties the table; called once from
		/// StopRunUnit.
		/// </summary>
		private void cleanupUserData()
		{
			using (new SafeThreadLock(userData.SyncRoot))
			{
				foreach (String keyName in userData.Keys)
				{
					Object o = userData[keyName];
					if (o is IDisposable)
					{
						// A failing Dispose is ignored so the remaining values are still disposed.
						try
						{
							((IDisposable)o).Dispose();
						}
						catch
						{
						}
					}
				}
				userData.Clear();
			}
		}

		/// <summary>
		/// Reads under the table's lock; a missing key gives false and a null value.
		/// </summary>
		internal bool TryGetUserData(string keyName, out object value)
		{
			using (new SafeThreadLock(userData.SyncRoot))
			{
				if (userData.ContainsKey(keyName) == true)
				{
					value = userData[keyName];
					return true;
				}
				else
				{
					value = null;
					return false;
				}
			}
		}

		internal bool ContainsUserData(string keyName)
		{
			using (new SafeThreadLock(userData.SyncRoot))
			{
				return userData.ContainsKey(keyName);
			}
		}

		#region Link Level Support Methods

		/// <summary>
		/// Starts a link level.
		/// </summary>
		internal void StartLinkLevel()
		{
			// Each link level gets its own context, so exit lists, error lists and procedure
			// pointer handles start fresh for it.
			LinkLevel++;

			contexts.Add();

			if (RTSTraceLevels.Basic >= RtsTrace.Level)
			{
				RtsTrace.WriteEvent(RTSTraceEvents.LinkLevelEntered, int.MaxValue, CTFTraceLevel.Info, LinkLevel);
			}
		}

		/// <summary>
		/// Ends the link level.
		/// </summary>
		internal void EndLinkLevel()
		{
			// Ends the current link level: runs user exit procedures, removes programs that can
			// drop this level's context, clears per-level handles and resets error and exit state.
			RunUnitAPI.InvokeAllUserExitProcs(this);

			using (new SafeThreadLock(this))
			{
				List<IObjectControl> removeObjects = new List<IObjectControl>();

				// The enumerator gives slot indexes, so the program ID for PhysicalCancel is Index
				// + 1.
				SparseArrayListEnumerator enumerator = (SparseArrayListEnumerator)this.progTable.GetEnumerator();
				while (enumerator.MoveNext())
				{
					SaveArea sv = (SaveArea)enumerator.Current;
					// Such programs are cancelled and lose their current context; their instances
					// are remembered so references to them can be cleared.
					if (sv.contexts.CanRemoveContext())
					{
						removeObjects.Add((IObjectControl)sv.Instance);

						RemoveProgram(sv, 1);
						sv.contexts.RemoveCurrent();

						// Leaving level 1 with no root context left also removes the program from
						// the table and the global caches.
						if (LinkLevel == 1 && sv.contexts.Root == null)
						{
							PhysicalCancel(enumerator.Index + 1);
						}
					}
				}

				// Clear out references to objects that have just been removed
				if (removeObjects.Count != 0)
				{
					// Second pass over the remaining programs: any non-public instance field
					// declared as IObjectControl that points at a removed instance is set to null.
					enumerator.Reset();

					while (enumerator.MoveNext())
					{
						SaveArea sv = (SaveArea)enumerator.Current;

						IObjectControl objectInstance = (IObjectControl)sv.Instance;
						if (objectInstance != null)
						{
							// v9.0.8.20 - scan over the fields for any that hold a reference to any objects that have 
							// been removed, and set the reference to null if so. 
							FieldInfo[] fieldInfoArray = sv.classInfo.programClass.GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
							foreach (FieldInfo f in fieldInfoArray)
							{
								// Only fields typed exactly IObjectControl are inspected; fields
								// of other declared types are left alone.
								if (f.FieldType == typeof(IObjectControl))
								{
									IObjectControl o = (IObjectControl)f.GetValue(objectInstance);
									if (o != null)
									{
										foreach (IObjectControl o2 in removeObjects)
										{
											if (o == o2)
											{
												f.SetValue(objectInstance, null);
												break;
											}
										}
									}
								}
							}
						}
					}
				}
			}

			// X4 and X2 handles are cleared for this level; WsDynamicLengthHandles stays until
			// StopRunUnit.
			X4Handles.ClearLinkLevel();
			X2Handles.ClearLinkLevel();

			// Clears the current context's handles before that context is removed.
			this.ProcedurePointerHandle.Clear();

			// Pops the context StartLinkLevel added and lowers LinkLevel to match.
			contexts.RemoveCurrent();
			LinkLevel--;
			StopRunInProgress = false;
			RUFlags = 0;
			ErrorCode = 0;
			ExitCode = (int)ExitValue.EXIT_RETVAL_OK;

			// Clear the LCP of PP for MNUs
			if (LinkLevel == 0)
			{
				// Shared procedure pointer handles are cleared only on leaving the outermost
				// level.
				SharedProcedurePointerHandles.Clear();
			}

			if (RTSTraceLevels.Basic >= RtsTrace.Level)
			{
				// LinkLevel has already been lowered, so adding one reports the level that was
				// left.
				RtsTrace.WriteEvent(RTSTraceEvents.LinkLevelExited, int.MaxValue, CTFTraceLevel.Info, LinkLevel + 1);
			}
		}
		#endregion

		#region Other methods

		/// <summary>
		/// Physically cancels the program.
		/// </summary>
		/// <param name="progid">The progid.</param>
		internal void PhysicalCancel(int progid)
		{
			// Removes a program for good: its slot becomes null, and the class is dropped from the
			// hash table and global registries; the whole method info cache is cleared.
			using (new SafeThreadLock(this))
			{
				int idx = progid - 1;
				// An out-of-range ID or an already empty slot leaves everything unchanged.
				if (idx < progTable.Count)
				{
					SaveArea sv;
					if((sv = (SaveArea)progTable[idx]) != null)
					{
						progTable[idx] = null;
						this.progHashTable.Remove(sv.classInfo.programClass);
						Global.RemoveProgramClass(sv.classInfo.programClass);
						Global.methodInfoCache.Clear();
						Global.DeregisterAssembly(sv.classInfo.programClass.Assembly);
					}
				}
			}
		}

		// Quick accessors
		internal PrioritizedList UserExitList
		{
			// These accessors always work on the current link level's context, so values change as
			// levels are entered and left.
			get
			{
				return contexts.Current.userExitList;
			}
			set
			{
				contexts.Current.userExitList = value;
			}
		}

		internal PrioritizedList ErrorList
		{
			get
			{
				return contexts.Current.errorList;
			}
			set
			{
				contexts.Current.errorList = value;
			}
		}
		#endregion

		internal IDictionary ProcedurePointerHandle
		{
			get
			{
				return contexts.Current.procedurePointerHandle;
			}
			set
			{
				contexts.Current.procedurePointerHandle = value;
			}
		}

		/// <summary>
		/// Acquires the lock on the threading APIs object.
		/// </summary>
		/// <value>
		/// The threading APIs.
		/// </value>
		/// <returns>void</returns>
		internal void LockThreadingAPIs(ref bool threadingAPIExclusionMonitorTaken)
		{
			// The caller's flag is passed by reference to the platform monitor call on the shared
			// exclusion object.
			RuntimePlatform.MonitorEnter(this.threadingAPIExclusion, ref threadingAPIExclusionMonitorTaken);
		}

		internal void UnlockThreadingAPIs()
		{
			RuntimePlatform.MonitorExit(this.threadingAPIExclusion);
		}

		/// <summary>
		/// Creates the mainframe memory map on first use under the run-unit lock.
		/// </summary>
		internal MainframeMemoryMap MainframeMemory
		{
			get
			{
				using(new SafeThreadLock(this))
				{
					if (this.MFMemoryMap == null)
					{
						this.MFMemoryMap = new MainframeMemoryMap(this);
					}
					return this.MFMemoryMap;
				}
			}
		}

		internal ProcedurePointer CodeSet
		{
			get
			{
				// A found pointer is returned from the cache; a failed lookup is remembered
				// through triedCodeSet and gives null on every later call.
				if (this.codeSet == null)
				{
					if (this.triedCodeSet)
					{
						return null;
					}

					// If the name is not resolvable yet, the file handler module (the Safe one for
					// a verifiable run-unit) is loaded and the name is looked up once more.
					this.codeSet = ProcedurePointer.GetProcedurePointer(this, "_CODESET");
					if (this.codeSet == null)
					{
						// FileHandler needs to be loaded as it is a late bound call
						if (ProcedurePointer.GetProcedurePointer(this,
							this.IsVerifiable ? "QuabeVex.COBOL.FileHandler.Safe" : "QuabeVex.COBOL.FileHandler") != null)
						{
							this.codeSet = ProcedurePointer.GetProcedurePointer(this, "_CODESET");
						}
					}
					this.triedCodeSet = true;
				}

				return this.codeSet;
			}
		}

		/// <summary>
		/// Same lookup scheme as CodeSet, for the CODESET_SET_MAPPING name with its own tried flag.
		/// </summary>
		internal ProcedurePointer CodeSetSetMapping
		{
			get
			{
				if (this.codeSetSetMapping == null)
				{
					if (this.triedCodeSetSetMapping)
					{
						return null;
					}

					this.codeSetSetMapping = ProcedurePointer.GetProcedurePointer(this, "CODESET_SET_MAPPING");
					if (this.codeSetSetMapping == null)
					{
						// FileHandler needs to be loaded as it is a late bound call
						if (ProcedurePointer.GetProcedurePointer(this,
							this.IsVerifiable ? "QuabeVex.COBOL.FileHandler.Safe" : "QuabeVex.COBOL.FileHandler") != null)
						{
							this.codeSetSetMapping = ProcedurePointer.GetProcedurePointer(this, "CODESET_SET_MAPPING");
						}
					}

					this.triedCodeSetSetMapping = true;
				}

				return this.codeSetSetMapping;
			}
		}

		/// <summary>
		/// Runs before any instance: creates the shared counter, reads the host flag and picks the
		/// run-unit thread lookup by the platform's thread safety.
		/// </summary>
		static RunUnit()
		{
			ruStaticContainer = new RunUnit.runtimeStaticContainer();
            IsSQLServer = HostedGlobal.IsSQLServer;

			if (RuntimePlatform.IsRTSThreadSafe())
			{
				cruThread = new MTGetRunUnitThread();
			}
			else
			{
				cruThread = new STGetRunUnitThread();
			}
		}

        /// <summary>
        /// Skipped once StopRunUnit has set the window to null; passes on whether the process is
        /// exiting.
        /// </summary>
        internal void ShutdownConsole()
        {
            if (currentWindow != null)
            {
                currentWindow.ShutdownConsole(this.processExitOccurring);
            }
        }

		/// <summary>
		/// Reads key=value pairs from the Printer_Defaults tuneable, split on commas and
		/// semicolons, such as "font=Arial;size=12;title=Report".
		/// </summary>
		private void initalisePrinterDefaults()
		{
			String defaultPrinterFlags = RuntimePlatformTuneables.Printer_Defaults;
			if (!string.IsNullOrEmpty(defaultPrinterFlags))
			{
				foreach (string defaultPrinterresume in defaultPrinterFlags.Split(',', ';'))
				{
					// Keys match by case-insensitive prefix and the value is everything after the
					// first '='; a pair with no '=' is ignored.
					int pos = defaultPrinterresume.IndexOf('=');
					if (defaultPrinterresume.StartsWith("font", StringComparison.CurrentCultureIgnoreCase)
						&& pos != -1)
					{
						this.DefaultPrinterFont = defaultPrinterresume.Substring(1 + pos);
					}
					else if (defaultPrinterresume.StartsWith("size", StringComparison.CurrentCultureIgnoreCase)
						&& pos != -1)
					{
						// int.TryParse sets the size to 0 when the text is not a number, so
						// "size=big" leaves DefaultPrinterFontSize at 0.
						if (!int.TryParse(defaultPrinterresume.Substring(1 + pos), out this.DefaultPrinterFontSize))
						{
						}
					}
					else if (defaultPrinterresume.StartsWith("title", StringComparison.CurrentCultureIgnoreCase)
						&& pos != -1)
					{
						this.DefaultPrinterTitle = defaultPrinterresume.Substring(1 + pos);
					}
					else if (defaultPrinterresume.StartsWith("printer.name", StringComparison.CurrentCultureIgnoreCase)
						&& pos != -1)
					{
						this.DefaultPrinterName = defaultPrinterresume.Substring(1 + pos);
					}
				}
			}
		}

		/// <summary>
		/// Disposable from EnterRunUnitForAutoDispose that ends the run-unit thread it entered, and
		/// only on the OS thread that entered it.
		/// </summary>
		internal class AutoExitRunUnitThread : System.IDisposable
		{
			readonly private RunUnitThread ruThread;
			/// <summary>
			/// Zero when there is no thread to end, in which case the thread check is never made.
			/// </summary>
			readonly private int disposeOnlyOnThreadId;
			private bool disposedCompleted;

			internal AutoExitRunUnitThread(RunUnitThread ruThread)
			{
				this.ruThread = ruThread;
				if (ruThread != null)
				{
					this.disposeOnlyOnThreadId = Thread.CurrentThread.ManagedThreadId;
				}
				else
				{
					this.disposeOnlyOnThreadId = 0;
				}
			}

			/// <summary>
			/// Runs at most once: a second call returns at once, and a call from another OS thread
			/// throws before anything changes.
			/// </summary>
			public void Dispose(bool disposing)
			{
				if (disposedCompleted)
				{ return; }

				if (ruThread != null)
				{
					if (disposeOnlyOnThreadId != Thread.CurrentThread.ManagedThreadId)
					{
						throw new System.ArgumentException(String.Format("Current thread is different to the original thread that RunUnit.Enter was used on (Enter on {0}, Attempted Leave on {1})", disposeOnlyOnThreadId, Thread.CurrentThread.ManagedThreadId));
					}
					// Ends the thread through its run-unit, which restores the outer run-unit
					// thread only for a session.
					ruThread.runUnit.EndCurrentThread(ruThread);

					if (disposing)
					{
						System.GC.SuppressFinalize(this);
					}
				}
				// Set only after the work succeeds, so a call from the wrong thread leaves the
				// object still to be disposed.
				disposedCompleted = true;
			}

			public void Dispose()
			{
				Dispose(true);
			}

			/// <summary>
			/// Reports "inactive" for the no-op case, else the run-unit ID.
			/// </summary>
			public override string ToString()
			{
				if (ruThread == null)
				{
					return "inactive";
				}
				else
				{
					return "AutoExitRunUnitThread for " + ruThread.runUnit.ruID;
				}
			}
		}
	}
}
