using System;
using System.Threading;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime {
	/*
	** ThreadingAPI.cs: V2 Managed COBOL Threading API Class
	**
	*/
	/***
	CBL_THREAD_SELF is a procedure callable by V2 COBOL programs that returns the thread's 
	identifying value in threadId.
		CALL "CBL_THREAD_SELF " USING BY REFERENCE threadId
		ON EXCEPTION statement
		NOT ON EXCEPTION statement
		END-CALL	

	It returns two possible values in RETURN-CODE.

	Value   Reason
	-------------------
	     0   Success
	  1008   THREADING NOT SUPPORTED

	If no threading operations have been performed in this run unit prior to the a call to CBL_THREAD_SELF 
	then RETURN-CODE (1008) indicates that threading is not supported for this run unit.
	***/

	/***
	CBL_THREAD_CREATE is a procedure callable by V2 COBOL programs that creates 
	a managed thread that calls the provided entry-name. Its arguments are:
		CALL "CBL_THREAD_CREATE", USING [BY REFERENCE] ThreadEntryName,
		[BY REFERENCE ThreadParam,]
		[BY VALUE	ParamSize,]
		[BY VALUE	Flags,]
		[BY VALUE	Priority,]
		[BY VALUE	StackSize,]
		[BY REFERENCE ThreadId]
		ON EXCEPTION statement
		NOT ON EXCEPTION statement
		END-CALL

	The ThreadEntryName is the name of the managed entry point to call. (i.e. the entry point is 
	called directly, not inside this CBL_THREAD_CREATE function) The entry point name has to be the 
	name of a COBOL entry point available to this thread at the time of the call.

	ThreadParam holds:
		(default)  The address of to the Thread Parameter (ptr); or
		ParamSize != 0  A copy of the Thread Parameter

	ParamSize is one of:
		(default)   is the size of the ThreadParam being
		+ve value  The number of bytes of ThreadParam to be copied
		0          A pointer to the ThreadParam is sent to the program

	Flags is a field of optional flags:
		For bit 0 (set means:)
		(default)   non-background thread A non-background thread keeps the process alive 
			      until it and all other non-background threads complete. 
			      i.e. if the entry point thread exits while a non-background thread continues to run, 
				  the process does not shutdown until the child has exited.
		Bit-0 set   background thread A background thread uses the original parent's thread IDDATA. 
					In other words an new IDDATA is not created.
		Bit-0 clear non-background thread A non-background thread receives a copy of the original parent's thread IDDATA not the original.

		For bit 1 (set means:)
		Bit-1 clear (default)  The relative priority value is to be considered absolute. A value of 0 sets the actual thread priority 
			       to 0 (which is not the highest priority).
		Bit-1 set Priority has a relative value in the range 0 â€“ 100 where 0 is the lowest and 100 the highest priority.

	Priority is an actual OS dependant absolute thread priority at present. 
	Default should be 0 when the bit 1 flag is clear and the default is 100 when the bit 1 flag is set. If this value is 
	used for an absolute priority, it should be relative to the priority of the thread creating this new thread.

	The value 0 should be used for the Priority argument if the Flags bit-0 flag is clear (absolute priority).
	The value 100 should be used for the Priority argument if the Flags bit-0 flag is set (relative priority).

	StackSize is an unsigned int that defines the required stack size for the new thread. A value of zero 
	indicates the default . No attempt is made to ensure this requested value is within any range.

	ThreadId is the output parameter that will hold the newly created thread's identifier. Should not return the internal 
	CLR thread object as per above.

	Return values:

	Value   Reason
	-------------------
		0   Success
	  1009   INVALID PARAMETER, ParamSize != 0 and ThreadParam not null, or, invalid 
		     priority value provided
	  1008   THREADING NOT SUPPORTED
	***/
	/***
	C2J procedure to execute managed COBOL programs on new managed COBOL threads.

	CBL_THREAD_CREATE Parameters,
		(entry_name
		[,thread_param [,param_size [,flags [,prio [,stack_size [,thread_id]]]]]])
	***/
	/***
	Check if threading is supported on this valid thread.
	If not OK (error) otherwise get name, parameter and size;
	Create a CobolThread and start the thread.
	***/
	/***
	CBL_THREAD_EXIT is a thread level procedure, invoked from a V2 COBOL client program, that exits
	the callers thread.

	Arguments:
	-- ThreadExitInfo   A pointer to an 8 byte data item that acts as an arbitrary and optional 
		thread exit status.

	The syntax for calling to the CBL_THREAD_EXIT thread from a V2 COBOL client program:
	
		CALL "CBL_THREAD_EXIT" USING ThreadExitInfo,
		ON EXCEPTION statement
		NOT ON EXCEPTION statement
		END-CALL	

	***/

	/***
	CBL_THREAD_WAIT is a COBOL procedure callable by V2 COBOL programs.  It waits for the thread 
	identified in ptr4threadId to exit. ThreadReturn is a pointer to an 8 byte data item that receives 
	an object that was returned by CBL_THREAD_EXIT. If this waited on thread is detached, the waiting thread
	returns the thread status EC-THREAD-SERVICE-INVALID.
		CALL "CBL_THREAD_WAIT " USING BY VAL ptr4threadId
									  BY REF ThreadReturn
		ON EXCEPTION statement
		NOT ON EXCEPTION statement
		END-CALL	

	It returns two possible values in RETURN-CODE.

	Value   Reason
	-------------------
	     0   Success
	  1000   MEMORY ALLOCATION ERROR
	  1001   BAD HANDLE
	  1008   THREADING NOT SUPPORTED
	  1009   INVALID PARAMETER
	***/
	/***
	Check on valid thread.
	Access the cobol thread that corresponds to the thread to wait on.
	Wait by invoking join on this thread.
	Return status.
	***/
	/***
	CBL_THREAD_KILL is a thread level procedure, invoked from a V2 COBOL client 
	program, that provokes a hard thread abort i.e. the COBOL program running 
	in this thread will terminate immediately.

	Arguments:
	-- ptr4threadId  The  id value of the target thread

	The syntax for calling to the CBL_THREAD_KILL thread from a V2 COBOL client 
	program:
	
		value VOID
		pic S9(9) COMP-5
		ptr4threadId.
		...
		CALL "CBL_THREAD_KILL" USING BY VALUE ptr4threadId,
		ON EXCEPTION statement
		NOT ON EXCEPTION statement
		END-CALL	

	***/
	/***
	[Obsolete("CBL_THREAD_RESUME has been deprecated due to the underlying V2.0 API Thread.Resume also being deprecated")]
	CBL_THREAD_RESUME is a COBOL procedure callable by V2 COBOL programs.  As per above.
	***/
	/***
	CBL_THREAD_RESUME is a thread level procedure, invoked from a V2 COBOL client 
	program, that resumes a COBOL thread that is currently suspended.

	Arguments:
	-- ptr4threadId R/W  The  id value of the target thread 

	The syntax for calling to the CBL_THREAD_RESUME thread from a V2 COBOL client 
	program:
	
		value VOID
		pic S9(9) COMP-5
		ptr4threadId.
		...
		CALL "CBL_THREAD_RESUME" USING BY VALUE ptr4threadId,
		ON EXCEPTION statement
		NOT ON EXCEPTION statement
		END-CALL	

	It returns three possible values in RETURN-CODE.

	Value     Reason
	-------------------
		  0   Success resumed.
		  1t  invalid thread Id
		  2t  detached

	***/
	/***
	Check for valid thread.
	Find CobolThread associated with the thread id supplied.
	if not self then resume thread.
	otherwise return error.
	***/
	/***
	[Obsolete("CBL_THREAD_SUSPEND has been deprecated due to the underlying V2.0 API Thread.Suspend also being deprecated")]
	CBL_THREAD_SUSPEND is a COBOL procedure callable by V2 COBOL programs.  As per CBL_THREAD_RESUME above.
	***/
	/***
	CBL_THREAD_DETACH is an SPI procedure used by V2 COBOL programs.
	This SPI is called on a target thread (so it can mark that thread as detached) and as a result the thread can no longer 
	be waited on or be acknowledged by the client process.
	***/
	/***
	CBL_THREAD_IDDATA_GET is a COBOL procedure callable by V2 COBOL programs.
	ptr4threadId is an input parameter that holds the threadId as returned by a previous call to 
	CBL_THREAD_CREATE. data is set to the target thread's COBOL IDDATA address.

		CALL "CBL_THREAD_IDDATA_GET" USING BY VALUE	ptr4threadId,
					 BY REFERENCE data
					 RETURNING threadReturn
		ON EXCEPTION statement
		NOT ON EXCEPTION statement
		END-CALL

	It returns two possible values in RETURN-CODE.

	Value   Reason
	-------------------
	     0   Success
	  1000   MEMORY ALLOCATION ERROR
	  1001   BAD HANDLE
	  1008   THREADING NOT SUPPORTED
	***/
	/***
	Check for valid thread.
	Use threadId to find CobolThread.
	Set data to thread's iddata.
	***/
	/***
	CBL_THREAD_LIST_START is a COBOL procedure callable by V2 COBOL programs.  If threading is
	valid in this run unit create a snapshot of this process's threads and set pos to zero.
	thread_handlep is set to a threadHandle. status is set to the target thread's status and iddatap to the
	thread's IDDATA pointer.

		CALL "CBL_THREAD_LIST_START" USING BY REFERENCE thread_handlep,
					  BY REFERENCE statep,
					  BY REFERENCE iddatap,
		ON EXCEPTION statement
		NOT ON EXCEPTION statement
		END-CALL

	It returns two possible values in RETURN-CODE.

	Value   Reason
	-------------------
		 0   Success
       1008   THREADING NOT SUPPORTED
	***/
	/***
	CBL_THREAD_LIST_NEXT is a COBOL procedure callable by V2 COBOL programs.  
	If threading is enabled in this runit and the pos is within the threadSnapshot, 
	or, a \"returned null\" message has not been sent already then return the next threadId (null in the case of finished), next status 
	and thread IDDATA pointer (null in case of finished).

		CALL "CBL_THREAD_LIST_NEXT" USING BY REFERENCE thread_handlep,
					  BY REFERENCE statep,
					  BY REFERENCE iddatap,
		ON EXCEPTION statement
		NOT ON EXCEPTION statement
		END-CALL

	It returns two possible values in RETURN-CODE.

	Value   Reason
	-------------------
		 0   Success
       1008   THREADING NOT SUPPORTED
	***/
	/***
	CBL_THREAD_LIST_END is a COBOL procedure callable by V2 COBOL programs. Dispose of the thread snapshot object and ennsure a subsequent call to CBL_THREAD_LIST_START rebuilds a new snapshot.

		CALL "CBL_THREAD_LIST_END"
		ON EXCEPTION statement
		NOT ON EXCEPTION statement
		END-CALL

	It returns two possible values in RETURN-CODE.

	Value   Reason
	-------------------
		 0   Success
       1008   THREADING NOT SUPPORTED
	***/
	/* ** TStore (g)callable interface **/
	/* ** Thread Sleep ** */
	/* ** V2 Thread Program Lock ** */
	/***
	CBL_THREAD_YIELD is a thread level procedure, invoked from a V2 COBOL client program.  Sleeps for fifty milliseconds.

	***/
	/***
	CBL_THREAD_UNLOCK is a thread level procedure, invoked from a V2 COBOL client program.  If this thread has called 
	CBL_THREAD_LOCK and not called CBL_THREAD_UNLOCK i.e. is holding the threading API lock, this unlocks the threading API's so that 
	other threads can call the threading API's.
	***/
	[CLSCompliant(false)]
	[CallableAttribute]
	public class ThreadingAPI {
	internal const int ErrorMemoryAllocation = 1000;
	internal const int ErrorBadHandle = 1001;
	internal const int ErrorDeadHandle = 1002;
	internal const int ErrorThreadDetached = 1003;
	internal const int ErrorThreadMax = 1004;
	internal const int ErrorThreadStackInvalid = 1005;
	internal const int ErrorInvalid = 1006;
	internal const int ErrorSys = 1007;
	internal const int ErrorThreadingNotSupported = 1008;
	internal const int ErrorInvalidParameter = 1009;
	internal const int ErrorBusy = 1010;
	internal const int ErrorProgramNotFound = 1011;
	internal const int ErrorExists = 1012;
	internal const int ErrorNotSupported = 1013;
	internal const int ErrorDeadLock = 1014;

	/** 
	CBL_THREAD_SELF is a procedure callable by V2 COBOL programs that 
	returns the thread's identifying value in threadId.
	***/
	/// <summary>
	/// A %threading procedure.
	/// </summary>
	/// <param name="threadId">
	/// Receives the thread id, a 4 byte binary value that both identifies the thread and
	/// acts as a handle on the thread.
	/// </param>
	/// <returns>
	/// Returns one of the following:
	/// None
	/// </returns>
	[CallableAttribute]
	public static int CBL_THREAD_SELF(Reference threadId) {
		RunUnit runUnit = RunUnit.GetCurrentRunUnit();
		RuntimeTracing trace = runUnit.RtsTrace;
		// Tracing happens only when the API or Thread flag is set and the trace level is at most
		// 1. The same test is repeated in every entry point.
		bool traceThisCall = (((trace.Flags & (RTSTraceFlags.API|RTSTraceFlags.Thread)) != 0) 
			&& (trace.Level <= 1));
		if (traceThisCall) {
			trace.APIEntry(APIEvents.CBL_THREAD_SELF);
		}
		int status;
		// Every entry point returns 1008 when the run unit is not threaded, before touching any
		// thread state.
		if(!runUnit.IsThreaded) {
			status = ErrorThreadingNotSupported; /* Cannot find a valid thread - threading is not supported */
		}
		else {
			// The current thread's id is stored as a 4-byte COMP-5 value.
			threadId.Put4Comp5((uint)CobolThread.CurrentThread);
			status = 0;
		}
		if (traceThisCall) {
			trace.APIExit(APIEvents.CBL_THREAD_SELF, status, threadId.Get4Comp5());
		}   
		return status;
	}

	/***
	CBL_THREAD_CREATE is a procedure callable by V2 COBOL programs that creates 
	a managed thread that calls the provided entry-name. Its arguments are:
	***/
	/// <summary>
	/// A %threading procedure.
	/// </summary>
	/// <param name="EntryName">
	/// A Cobol Pictured Entry Name for a calling program - e.g. PIC X(6) "cobxxx". 
	/// </param>
	/// <param name="threadParm">
	/// Specifies some thread parameter to be passed to the calling program
	/// (can be NULL if no parameter is to be passed).
	/// </param>
	/// <param name="parmSize">
	/// This is the way that the callers want to pass the thread parameter - 
	/// as a, by value, copy (any positive value); as is (0) without copying; or, 
	/// as a pointer to the threadParm (1). See above.
	/// </param>
	/// <param name="threadFlags">
	/// This is a bit field of modifiers used to define the creation of this thread - 
	/// the thread is started suspended; the thread is a background thread; the thread priority 
	/// setting is considered to be relative to the currently invoking thread; and the thread is to 
	/// run on a security thread, i.e. an STA thread. (See above for values for individual options).
	/// </param>
	/// <param name="priority">
	/// One of two things - this may specify an absolute priority value (if bit(1) is not set) in 
	/// the range (-101 to 101 which should map to thell acceptable values -20 to 19 for unix, 
	/// or -15 to 15 for NT); if priority is intended to be relative (bit(1) is set) then values 
	/// should be in the range 0 to 100 with 0 being the lowest and 100 being the highest priority.
	/// </param>
	/// <param name="stackSize">
	/// An unsigned 4 byte value that specifies the preferred stack size for this new thread (whether 
	/// it will be honoured or not depends on the system).
	/// </param>
	/// <param name="threadId">
	/// Receives the thread id, a 4 byte binary value that both identifies the thread and
	/// acts as a handle on the thread.
	/// </param>
	/// <returns>
	/// Returns one of the following:
	/// None
	/// </returns>
	[CallableAttribute]
	public static int CBL_THREAD_CREATE(Reference EntryName, uint ThreadParam, uint ParamSize, uint Flags,
		Int32 Priority, uint StackSize, Reference threadId) {
		// This overload takes the thread parameter as a plain number. Only 0, meaning no
		// parameter, is accepted. It is then forwarded as a null Reference.
		if (RunUnit.GetCurrentRunUnit().IsThreaded == false) {
			return ErrorThreadingNotSupported;
		}
		if (ThreadParam != 0) {
	    	return ErrorInvalidParameter;
        }
		return CBL_THREAD_CREATE(EntryName, Reference.getNull(), ParamSize, Flags,
									Priority, StackSize, threadId);
	}

	/***
	CBL_THREAD_CREATE is a procedure callable by V2 COBOL programs that creates 
	a managed thread that calls the provided entry-name. Its arguments are:
		CALL "CBL_THREAD_CREATE", USING [BY REFERENCE] ThreadEntryName,
		[BY REFERENCE ThreadParam,]
		[BY VALUE	ParamSize,]
		[BY VALUE	Flags,]
		[BY VALUE	Priority,]
		[BY VALUE	StackSize,]
		[BY REFERENCE ThreadId]
		ON EXCEPTION statement
		NOT ON EXCEPTION statement
		END-CALL

	The ThreadEntryName is the name of the managed entry point to call. (i.e. the entry point is 
	called directly, not inside this CBL_THREAD_CREATE function) The entry point name has to be the 
	name of a COBOL entry point available to this thread at the time of the call.

	ThreadParam holds:
		(default)  The address of to the Thread Parameter (ptr); or
		ParamSize != 0  A copy of the Thread Parameter

	ParamSize is one of:
		(default)   is the size of the ThreadParam being
		+ve value  The number of bytes of ThreadParam to be copied
		0          A pointer to the ThreadParam is sent to the program

	Flags is a field of optional flags:
		For bit 0 (set means:)
		(default)   non-background thread A non-background thread keeps the process alive 
			      until it and all other non-background threads complete. 
			      i.e. if the entry point thread exits while a non-background thread continues to run, 
				  the process does not shutdown until the child has exited.
		Bit-0 set   background thread A background thread uses the original parent's thread IDDATA. 
					In other words an new IDDATA is not created.
		Bit-0 clear non-background thread A non-background thread receives a copy of the original parent's thread IDDATA not the original.

		For bit 1 (set means:)
		Bit-1 clear (default)  The relative priority value is to be considered absolute. A value of 0 sets the actual thread priority 
			       to 0 (which is not the highest priority).
		Bit-1 set Priority has a relative value in the range 0 â€“ 100 where 0 is the lowest and 100 the highest priority.

	Priority is an actual OS dependant absolute thread priority at present. 
	Default should be 0 when the bit 1 flag is clear and the default is 100 when the bit 1 flag is set. If this value is 
	used for an absolute priority, it should be relative to the priority of the thread creating this new thread.

	The value 0 should be used for the Priority argument if the Flags bit-0 flag is clear (absolute priority).
	The value 100 should be used for the Priority argument if the Flags bit-0 flag is set (relative priority).

	StackSize is an unsigned int that defines the required stack size for the new thread. A value of zero 
	indicates the default . No attempt is made to ensure this requested value is within any range.

	ThreadId is the output parameter that will hold the newly created thread's identifier. Should not return the internal 
	CLR thread object as per above.

	Return values:

	Value   Reason
	-------------------
		0   Success
	  1009   INVALID PARAMETER, ParamSize != 0 and ThreadParam not null, or, invalid 
		     priority value provided
	  1008   THREADING NOT SUPPORTED
	***/
	/// <summary>
	/// A %threading procedure.
	/// </summary>
	/// <param name="EntryName">
	/// A Cobol Pictured Entry Name for a calling program - e.g. PIC X(6) "cobxxx". 
	/// </param>
	/// <param name="threadParm">
	/// Specifies some thread parameter to be passed to the calling program
	/// (can be NULL if no parameter is to be passed).
	/// </param>
	/// <param name="parmSize">
	/// This is the way that the callers want to pass the thread parameter - 
	/// as a, by value, copy (any positive value); as is (0) without copying; or, 
	/// as a pointer to the threadParm (1). See above.
	/// </param>
	/// <param name="threadFlags">
	/// This is a bit field of modifiers used to define the creation of this thread - 
	/// the thread is started suspended; the thread is a background thread; the thread priority 
	/// setting is considered to be relative to the currently invoking thread; and the thread is to 
	/// run on a security thread, i.e. an STA thread. (See above for values for individual options).
	/// </param>
	/// <param name="priority">
	/// One of two things - this may specify an absolute priority value (if bit(1) is not set) in 
	/// the range (-101 to 101 which should map to thell acceptable values -20 to 19 for unix, 
	/// or -15 to 15 for NT); if priority is intended to be relative (bit(1) is set) then values 
	/// should be in the range 0 to 100 with 0 being the lowest and 100 being the highest priority.
	/// </param>
	/// <param name="stackSize">
	/// An unsigned 4 byte value that specifies the preferred stack size for this new thread (whether 
	/// it will be honoured or not depends on the system).
	/// </param>
	/// <param name="threadId">
	/// Receives the thread id, a 4 byte binary value that both identifies the thread and
	/// acts as a handle on the thread.
	/// </param>
	/// <returns>
	/// Returns one of the following:
	/// None
	/// </returns>
	/***
	C2J procedure to execute managed COBOL programs on new managed COBOL threads.

	CBL_THREAD_CREATE Parameters,
		(entry_name
		[,thread_param [,param_size [,flags [,prio [,stack_size [,thread_id]]]]]])
	***/
	[CallableAttribute]
	public static int CBL_THREAD_CREATE(Reference EntryName, Reference ThreadParam, uint ParamSize, uint Flags, 
		Int32 Priority, uint StackSize, Reference threadId) {
		RunUnit runUnit = RunUnit.GetCurrentRunUnit();
		RuntimeTracing trace = runUnit.RtsTrace;
		bool traceThisCall = (((trace.Flags & (RTSTraceFlags.API|RTSTraceFlags.Thread)) != 0) 
			&& (trace.Level <= 1));
		// The program name is resolved before the threading check so that it can appear in the
		// entry trace.
		string progName = new Filename(EntryName,runUnit).Name;
		if (traceThisCall) {
			trace.APIEntry(APIEvents.CBL_THREAD_CREATE, progName, ThreadParam, ParamSize, Flags, Priority, StackSize);
		}
		if (runUnit.IsThreaded == false) {
			if (traceThisCall) {
				trace.APIExit(APIEvents.CBL_THREAD_CREATE, ErrorThreadingNotSupported, 0);
			}
			return ErrorThreadingNotSupported;
		}
		// An entry name that cannot be resolved to a procedure pointer returns
		// ErrorProgramNotFound. In that case no thread is created.
		ProcedurePointer program = ProcedurePointer.GetProcedurePointer(runUnit, progName);
		int status;
		if (program == null) {
			status = ErrorProgramNotFound;
		}
		else {
			status = CblThreadCreate(runUnit,program,ThreadParam, ParamSize, Flags, Priority,
				StackSize, threadId);
		}
		if (traceThisCall) {
			trace.APIExit(APIEvents.CBL_THREAD_CREATE, status, threadId);
		}
		return status;
	}

	/***
	Check if threading is supported on this valid thread.
	If not OK (error) otherwise get name, parameter and size;
	Create a CobolThread and start the thread.
	***/
	[CallableAttribute]
	public static int CBL_THREAD_CREATE_P(Int32 procPointer, Reference ThreadParam, uint ParamSize,
		uint Flags, Int32 Priority, uint StackSize, Reference threadId) {
		RunUnit runUnit = RunUnit.GetCurrentRunUnit();
		RuntimeTracing trace = runUnit.RtsTrace;
		bool traceThisCall = (((trace.Flags & (RTSTraceFlags.API|RTSTraceFlags.Thread)) != 0) 
			&& (trace.Level <= 1));
		if (traceThisCall) {
			trace.APIEntry(APIEvents.CBL_THREAD_CREATE_P, procPointer, ThreadParam, ParamSize, Flags, Priority, StackSize);
		}
		if (runUnit.IsThreaded == false) {
			if (traceThisCall) {
				trace.APIExit(APIEvents.CBL_THREAD_CREATE_P, ErrorThreadingNotSupported, 0);
			}
			return ErrorThreadingNotSupported;
		}
		// The procedure pointer is looked up as a handle in the run unit's handle table.
		ProcedurePointer program = (ProcedurePointer)runUnit.X4Handles[procPointer];
		int status;
		if (program == null) {
			status = ErrorProgramNotFound;
		}
		else {
			status = CblThreadCreate(runUnit,program,ThreadParam, ParamSize, Flags, Priority,
				StackSize, threadId);
		}
		if (traceThisCall) {
			trace.APIExit(APIEvents.CBL_THREAD_CREATE_P, status, threadId);
		}
		return status;
	}

	[CallableAttribute]
	public static int CBL_THREAD_CREATE_P(Int64 procPointer, Reference ThreadParam, uint ParamSize,
		uint Flags, Int32 Priority, uint StackSize, Reference threadId) {
		// The 64-bit form passes on only the low 32 bits of the handle.
		return CBL_THREAD_CREATE_P((Int32)procPointer,ThreadParam, ParamSize, Flags, Priority, StackSize, threadId);
	}

	internal static int CblThreadCreate(RunUnit runUnit, ProcedurePointer pointer, Reference ThreadParam, uint ParamSize,
		uint Flags, int Priority, uint StackSize, Reference threadId) {
		bool throwExceptionIfThreadDirty = true;
		bool isSTAThread = false;
		// A create request made while a STOP RUN is in progress is refused with ErrorInvalid
		// before any lock is taken.
		if (runUnit.StopRunInProgress) {
			return ErrorInvalid;
		}
		// Flags bit 2 (value 4) clears ThrowExceptionIfThreadDirtyOnTermination for the child
		// thread. The flag defaults to true.
		if ((Flags & 4) != 0) {
			throwExceptionIfThreadDirty = false;
		}
		// Flags bit 4 (value 16) requests an STA apartment. It is honoured only on Windows. On any
		// other platform the request returns ErrorNotSupported.
		if ((Flags & 16) != 0) {
			isSTAThread = true;
		}
		bool runUnitLocked = false;
		try {
			// runUnitLocked is passed by ref so that the finally block releases the lock only if
			// it was actually acquired. Every early return below goes through that finally.
			runUnit.LockThreadingAPIs(ref runUnitLocked);
			if (pointer == null) {
				return ErrorProgramNotFound;
			}
			CobolThread childThread = new CobolThread(runUnit ,pointer);
			// The entry point may take at most one parameter, because only a single thread
			// parameter is ever passed to it.
			if (childThread.ParametersToProgram.Length > 1) {
				return ErrorInvalidParameter;
			}
			Object parameter = null;
			try {
				if (ThreadParam.IsNull == false) {
					// When ParamSize is 0, the child receives the caller's own Reference and
					// shares its storage. When ParamSize is positive, the child gets a new
					// Reference over ParamSize bytes, for example 12 bytes for ParamSize 12. Any
					// failure while reading the parameter returns ErrorSys.
					if (ParamSize == 0) {
						parameter = ThreadParam;
					}
					else {
						parameter = new Reference(ThreadParam.GetBytes((int)ParamSize),0);
					}
				}
			}
			catch (Exception) {
				return ErrorSys;
			}
			// The thread id is written to the caller before the thread is started. This means it
			// is already set even when a later check returns an error.
			threadId.PutHandleAsPointer(childThread.CobolThreadId, runUnit);
			// The apartment state and priority are applied to the Thread object that StartThread
			// returns. The child is not run until childThread.Start below.
			Thread thrdChild = childThread.StartThread(parameter,(int)StackSize);
			/* Chex for STA threads - this only exists on windows platforms */
			if (RuntimePlatform.IsWindows) {
				if (isSTAThread) {
					thrdChild.SetApartmentState(ApartmentState.STA);
				}
				else {
					thrdChild.SetApartmentState(ApartmentState.MTA);
				}
			}
			else { /* tell the caller that it asked for something we cannot do. */
				if (isSTAThread) {
					return ErrorNotSupported;
				}
			}

			// Flags bit 1 (value 2) selects relative priority, which must be in 0..100. For
			// example, 85 maps to Highest, 70 to AboveNormal, 50 to Normal, 25 to BelowNormal and
			// 10 to Lowest. The value 60 is not above 60, so it maps to Normal.
			if ((Flags & 2) != 0) {
				if (Priority<0 || Priority>100) {
					childThread.Dispose();
					return ErrorInvalidParameter;
				}
				/* Set the priority - this is suggested to the local run-time, no
					* clear indication of the effect this has */
				if (Priority>=80) {
					thrdChild.Priority=ThreadPriority.Highest;
				}
				else if (Priority> 60) {
					thrdChild.Priority=ThreadPriority.AboveNormal;
				}
				else if (Priority>=40) {
					thrdChild.Priority=ThreadPriority.Normal;
				}
				else if (Priority>=20) {
					thrdChild.Priority=ThreadPriority.BelowNormal;
				}
				else {
					thrdChild.Priority=ThreadPriority.Lowest;
				}
			}
			else {
				// Without bit 1, the priority is treated as absolute and must be in -100..100. For
				// example, 60 maps to Highest, 30 to AboveNormal, 0 to Normal, -30 to BelowNormal
				// and -50 to Lowest. The value 20 maps to Normal, because the AboveNormal test is
				// strictly greater than 20.
				if (Priority<-100 || Priority>100) {
					childThread.Dispose();
					return ErrorInvalidParameter;
				}
				/* Set the priority - this is suggested to the local run-time, no
					* clear indication of the effect this has */
				if (Priority>=60) {
					thrdChild.Priority=ThreadPriority.Highest;
				}
				else if (Priority> 20) {
					thrdChild.Priority=ThreadPriority.AboveNormal;
				}
				else if (Priority>=-20) {
					thrdChild.Priority=ThreadPriority.Normal;
				}
				else if (Priority>=-40) {
					thrdChild.Priority=ThreadPriority.BelowNormal;
				}
				else {
					thrdChild.Priority=ThreadPriority.Lowest;
				}
			}
			/* Set the thread's foreground/background status */
			if ((Flags & 1)==0) {
				childThread.IsBackground = true;
			}
			else {
				childThread.IsBackground = false;
			}
			childThread.ThrowExceptionIfThreadDirtyOnTermination = throwExceptionIfThreadDirty;
			childThread.Start();

			/* Is this new thread to suspend itself */
			if ((Flags & 8) != 0) {
				childThread.Suspend();
			}
		}
		finally {
			if (runUnitLocked) {
				runUnit.UnlockThreadingAPIs();
			}
		}
		return 0;
	}

	/***
	CBL_THREAD_EXIT is a thread level procedure, invoked from a V2 COBOL client program, that exits 
	the callers thread.

	Arguments:
	-- ThreadExitInfo   A pointer to an 8 byte data item that acts as an arbitrary and optional 
		thread exit status.

	The syntax for calling to the CBL_THREAD_EXIT thread from a V2 COBOL client program:
	
		CALL "CBL_THREAD_EXIT" USING ThreadExitInfo,
		ON EXCEPTION statement
		NOT ON EXCEPTION statement
		END-CALL	

	***/
	/// <summary>
	/// A %threading procedure.
	/// </summary>
	/// <param name="threadExitInfo">
	/// This is the 100 byte result area to be populated with the exit status information.
	/// </param> 
	/// <returns>
	/// Returns one of the following:
	/// No return value
	/// </returns>
	[CallableAttribute]
	public static int CBL_THREAD_EXIT(Reference ThreadExitInfo) {
		RunUnit runUnit = RunUnit.GetCurrentRunUnit();
		RuntimeTracing trace = runUnit.RtsTrace;
		bool traceThisCall = (((trace.Flags & (RTSTraceFlags.API|RTSTraceFlags.Thread)) != 0) 
			&& (trace.Level <= 1));
		if (traceThisCall) {
			trace.APIEntry(APIEvents.CBL_THREAD_EXIT, ThreadExitInfo);
		}
		if (runUnit.IsThreaded == false) {
			if (traceThisCall) {
				trace.APIExit(APIEvents.CBL_THREAD_EXIT, ErrorThreadingNotSupported);
			}
			return ErrorThreadingNotSupported;
		}
		bool runUnitLocked = false;
		try {
			runUnit.LockThreadingAPIs(ref runUnitLocked);
			CobolThread thisThr = CobolThread.CurrentThread;
			// The exit info buffer and offset are stored on the thread before the abort.
			// CBL_THREAD_WAIT later returns this information to a waiter through Join.
			thisThr.ThreadAbortInfo = ThreadExitInfo.Bytes;
			thisThr.ThreadAbortInfoOffset = ThreadExitInfo.Index;
			// If the permission check fails, the thread is not aborted and the call returns
			// ErrorNotSupported. A PlatformNotSupportedException from Abort gives the same status.
			if (InquirePermission.CanControlThread()) {
				thisThr.Abort();
			}
			else {
				if (traceThisCall) {
					trace.APIExit(APIEvents.CBL_THREAD_EXIT, ErrorNotSupported);
				}
				return ErrorNotSupported;
			}
		}
		catch (PlatformNotSupportedException) {
			if (traceThisCall) {
				trace.APIExit(APIEvents.CBL_THREAD_EXIT, ErrorNotSupported);
			}
			return ErrorNotSupported;
		}
		finally {
			if (runUnitLocked) {
				runUnit.UnlockThreadingAPIs();
			}
		}
		if (traceThisCall) {
			trace.APIExit(APIEvents.CBL_THREAD_EXIT, 0);
		}   
		return 0;
	}

	/***
	CBL_THREAD_WAIT is a COBOL procedure callable by V2 COBOL programs.  It waits for the thread identified in ptr4threadId to exit.
	ThreadReturn is a pointer to an 8 byte data item that receives an object that was returned by CBL_THREAD_EXIT (or a return from the thread's main program - z/OS behaviour).
	If this waited on thread is detached, the waiting thread returns the thread status EC-THREAD-SERVICE-INVALID.
		CALL \"CBL_THREAD_WAIT \" USING BY VAL ptr4threadId
									  BY REF ThreadReturn
        /// <summary>
        /// A %threading procedure.
        /// </summary>
        /// <param name="ptr4threadId">
        /// This is the 4 byte binary thread id of the thread to wait on.
        /// </param>
        /// <param name="threadReturn">
        /// This is the address of an 8 byte  item that receives the object returned by the thread to wait on.
        /// </param>
        /// <returns>
        /// Returns one of the following:
		/// 0       success
		/// 1000    memory allocation error
		/// 1001    bad handle
		/// 1008    threading not supported
		/// 1009    invalid parameter
        /// </returns>
	***/
	[CallableAttribute]
	public static int CBL_THREAD_WAIT(IntPtr ptr4threadId, Reference ThreadReturn) {
		RunUnit runUnit = RunUnit.GetCurrentRunUnit();
		RuntimeTracing trace = runUnit.RtsTrace;
		bool traceThisCall = (((trace.Flags & (RTSTraceFlags.API|RTSTraceFlags.Thread)) != 0) 
			&& (trace.Level <= 1));
		UInt32 threadId= (uint)ptr4threadId.ToInt32();
		if (traceThisCall) {
			trace.APIEntry(APIEvents.CBL_THREAD_WAIT, threadId);
		}
		if (runUnit.IsThreaded == false) {
			if (traceThisCall) {
				trace.APIExit(APIEvents.CBL_THREAD_WAIT, ErrorThreadingNotSupported, 0);
			}
			return ErrorThreadingNotSupported;
		}
		// Thread id 0 is rejected as an invalid parameter before any lookup.
		if (threadId == 0) {
			if (traceThisCall) {
				trace.APIExit(APIEvents.CBL_THREAD_WAIT, ErrorInvalidParameter, 0);
			}
			return ErrorInvalidParameter;
		}
		CobolThread CT = null;
		// Any failure to find the thread is reported as ErrorDeadHandle. No lock is taken here, so
		// the wait in Join cannot block other threading calls.
		try {
			CT = CobolThread.GetCobolThread(runUnit,threadId);
		}
		catch (Exception) {
			if (traceThisCall) {
				trace.APIExit(APIEvents.CBL_THREAD_WAIT, ErrorDeadHandle, 0);
			}
			return ErrorDeadHandle;
		}
		// Join blocks until the target thread ends and then yields its return object.
		Object threadReturn;
		threadReturn = CT.Join();
		if (threadReturn != null) {
			// A Reference result is stored as a pointer. An Int32 result is stored as a 4-byte
			// COMP-5 value. An Int64 result is stored as an 8-byte value with only its low 32 bits
			// kept, so 0x100000005 is stored as 5. Any other result type leaves ThreadReturn
			// unchanged.
			if (threadReturn is Reference) {
				Reference threadReference = (Reference)threadReturn;
				// A null ThreadReturn skips the pointer store, because the caller did not ask for
				// a result.
				if (!ThreadReturn.IsNull) {
					ThreadReturn.PutPointer(threadReference, runUnit);
				}
			}
			else if (threadReturn is Int32) {
				ThreadReturn.Put4Comp5((uint)(Int32)threadReturn);
			}
			else if (threadReturn is Int64) {
				ThreadReturn.Put8Comp5((UInt64)(UInt32)(Int64)threadReturn);
			}
		}
		else if (!ThreadReturn.IsNull) {
			ThreadReturn.PutPointer(Reference.getNull(), runUnit);
		}
		if (traceThisCall) {
			trace.APIExit(APIEvents.CBL_THREAD_WAIT, 0, ThreadReturn);
		}
		return 0;
	}

	/***
	CBL_THREAD_KILL is a thread level procedure, invoked from a V2 COBOL client 
	program, that provokes a hard thread abort i.e. the COBOL program running 
	in this thread will terminate immediately.

	Arguments:
	-- ptr4threadId  The  id value of the target thread

	The syntax for calling to the CBL_THREAD_KILL thread from a V2 COBOL client 
	program:
	
		value VOID
		pic S9(9) COMP-5
		ptr4threadId.
		...
		CALL "CBL_THREAD_KILL" USING BY VALUE ptr4threadId,
		ON EXCEPTION statement
		NOT ON EXCEPTION statement
		END-CALL	

	***/
    /// <summary>
    /// A %threading procedure.
    /// </summary>
    /// <param name="ptr4threadId">
    /// This is the 4 byte binary id of the thread that is to be 
    /// hard aborted.
    /// </param>
	/// <returns>
	/// Returns one of the following:
	/// None
	/// </returns>
	[CallableAttribute]
	public static int CBL_THREAD_KILL(IntPtr ptr4threadId) {
		RunUnit runUnit = RunUnit.GetCurrentRunUnit();
		RuntimeTracing trace = runUnit.RtsTrace;
		bool traceThisCall = (((trace.Flags & (RTSTraceFlags.API|RTSTraceFlags.Thread)) != 0) 
			&& (trace.Level <= 1));
		UInt32 threadId = (uint)ptr4threadId.ToInt32();
		if (traceThisCall) {
			trace.APIEntry(APIEvents.CBL_THREAD_KILL, threadId);
		}
		if (runUnit.IsThreaded == false) {
			if (traceThisCall) {
				trace.APIExit(APIEvents.CBL_THREAD_KILL, ErrorThreadingNotSupported);				
			}	
			return ErrorThreadingNotSupported;
		}
		bool runUnitLocked = false;
		try {
			runUnit.LockThreadingAPIs(ref runUnitLocked);
			// An unknown id raises COBOLHandleException, which is reported as
			// ErrorInvalidParameter.
			CobolThread CT = CobolThread.GetCobolThread(runUnit, threadId);
			CT.Abort();
		}
		catch (COBOLHandleException) {
			if (traceThisCall) {
				trace.APIExit(APIEvents.CBL_THREAD_KILL, ErrorInvalidParameter);
			}
			return ErrorInvalidParameter;
		}
		catch (PlatformNotSupportedException) {
			if (traceThisCall) {
				trace.APIExit(APIEvents.CBL_THREAD_KILL, ErrorNotSupported);
			}
			return ErrorNotSupported;
		}
		finally {
			if (runUnitLocked) {
				runUnit.UnlockThreadingAPIs();
			}
		}
		if (traceThisCall) {
			trace.APIExit(APIEvents.CBL_THREAD_KILL, 0);
		}
		return 0;
	}

	/***
	[Obsolete("CBL_THREAD_RESUME has been deprecated due to the underlying V2.0 API Thread.Resume also being deprecated")]
	CBL_THREAD_RESUME is a COBOL procedure callable by V2 COBOL programs.  As per above.
	***/
	/***
	CBL_THREAD_RESUME is a thread level procedure, invoked from a V2 COBOL client 
	program, that resumes a COBOL thread that is currently suspended.

	Arguments:
	-- ptr4threadId R/W  The  id value of the target thread 

	The syntax for calling to the CBL_THREAD_RESUME thread from a V2 COBOL client 
	program:
	
		value VOID
		pic S9(9) COMP-5
		ptr4threadId.
		...
		CALL "CBL_THREAD_RESUME" USING BY VALUE ptr4threadId,
		ON EXCEPTION statement
		NOT ON EXCEPTION statement
		END-CALL	

	It returns three possible values in RETURN-CODE.

	Value     Reason
	-------------------
		  0   Success resumed.
		  1t  invalid thread Id
		  2t  detached

	***/

    /// <summary>
    /// A %threading procedure.
    /// </summary>
    /// <param name="ptr4threadId">
    /// This is the 4 byte binary id of the thread that is to be 
    /// resumed.
    /// </param> 
	/// <returns>
	/// Returns one of the following:
	/// - 0   Success resumed.
	/// - 1t  invalid thread Id
	/// - 2t  detached
	/// </returns>
	[CallableAttribute]
	[Obsolete("CBL_THREAD_RESUME has been deprecated due to the underlying V2.0 API Thread.Resume also being deprecated")]
	public static int CBL_THREAD_RESUME(IntPtr ptr4threadId) {
		RunUnit runUnit = RunUnit.GetCurrentRunUnit();
		RuntimeTracing trace = runUnit.RtsTrace;
		bool traceThisCall = (((trace.Flags & (RTSTraceFlags.API|RTSTraceFlags.Thread)) != 0) 
			&& (trace.Level <= 1));
		UInt32 threadId = (uint)ptr4threadId.ToInt32();
		if (traceThisCall) {
			trace.APIEntry(APIEvents.CBL_THREAD_RESUME, threadId);
		}    
		if (runUnit.IsThreaded == false) {
			if (traceThisCall) {
				trace.APIExit(APIEvents.CBL_THREAD_RESUME, ErrorThreadingNotSupported);				
			}
			return ErrorThreadingNotSupported;
		}
		bool runUnitLocked = false;
		try {
			runUnit.LockThreadingAPIs(ref runUnitLocked);
			CobolThread CT = CobolThread.GetCobolThread(runUnit, threadId);
			// A thread cannot resume itself, so asking for the current thread returns
			// ErrorBadHandle before Resume is attempted.
			if (CT == CobolThread.CurrentThread) {
				if (traceThisCall) {
					trace.APIExit(APIEvents.CBL_THREAD_RESUME, ErrorBadHandle);				
				}
				return ErrorBadHandle;
			}
			CT.Resume();
		}
		catch (ThreadStateException e) {
			System.Console.WriteLine(e.Message);
			if (traceThisCall) {
				trace.APIExit(APIEvents.CBL_THREAD_RESUME, ErrorBusy);				
			}
			return ErrorBusy;
		}
		finally {
			if (runUnitLocked) {
				runUnit.UnlockThreadingAPIs();
			}
		}
		if (traceThisCall) {
			trace.APIExit(APIEvents.CBL_THREAD_RESUME, 0);				
		}
		return 0;
	}

	/***
	[Obsolete("CBL_THREAD_SUSPEND has been deprecated due to the underlying V2.0 API Thread.Suspend also being deprecated")]
	CBL_THREAD_SUSPEND is a COBOL procedure callable by V2 COBOL programs.  As per CBL_THREAD_RESUME above.
	***/
    /// <summary>
    /// A %threading procedure.
    /// </summary>
    /// <param name="ptr4threadId">
    /// This is the 4 byte binary id of the thread that is to be 
    /// Suspended.
    /// </param>
	/// <returns>
	/// Returns one of the following:
	/// - 0   Success resumed.
	/// - 1001  invalid thread Id
	/// - 1008  threading not supported
	/// </returns>
	[CallableAttribute]
    [Obsolete("CBL_THREAD_SUSPEND has been deprecated due to the underlying V2.0 API Thread.Suspend also being deprecated")]
	public static int CBL_THREAD_SUSPEND(IntPtr ptr4threadId) {
		RunUnit runUnit = RunUnit.GetCurrentRunUnit();
		RuntimeTracing trace = runUnit.RtsTrace;
		bool traceThisCall = (((trace.Flags & (RTSTraceFlags.API|RTSTraceFlags.Thread)) != 0) 
			&& (trace.Level <= 1));
		UInt32 threadId= (uint)ptr4threadId.ToInt32();
		if (traceThisCall) {
			trace.APIEntry(APIEvents.CBL_THREAD_SUSPEND, threadId);
		}    
		if (runUnit.IsThreaded == false) {
			if (traceThisCall) {
				trace.APIExit(APIEvents.CBL_THREAD_SUSPEND, ErrorThreadingNotSupported);				
			}
			return ErrorThreadingNotSupported;
		}
		bool runUnitLocked = false;
		try { 
			runUnit.LockThreadingAPIs(ref runUnitLocked);
			CobolThread CT = CobolThread.GetCobolThread(runUnit, threadId);
			// The lock is released before Suspend. Suspending the target while this thread still
			// holds the lock would leave the lock held for as long as the caller is stalled, and
			// every other threading call would block meanwhile. runUnitLocked is reset so the
			// finally block does not release the lock a second time.
			if (CT != CobolThread.CurrentThread) {
				runUnit.UnlockThreadingAPIs();
				runUnitLocked = false;
				CT.Suspend();
				if (traceThisCall) {
					trace.APIExit(APIEvents.CBL_THREAD_SUSPEND, 0);
				}
				return 0;
			}
		}
		finally {
			if (runUnitLocked) {
				runUnit.UnlockThreadingAPIs();
			}
		}
		// This point is reached only when the target is the calling thread. The trace records 0,
		// but the call returns ErrorBadHandle.
		if (traceThisCall) {
			trace.APIExit(APIEvents.CBL_THREAD_SUSPEND, 0);
		}   
		return ErrorBadHandle;
	}

	/***
	CBL_THREAD_DETACH is an SPI procedure used by V2 COBOL programs.
	This SPI is called on a target thread (so it can mark that thread as detached) and as a result the thread can no longer 
	be waited on or be acknowledged by the client process.
	***/
    /// <summary>
    /// A %threading procedure.
    /// </summary>
    /// <param name="ptr4threadId">
    /// This is the 4 byte binary id of the thread that is to be 
    /// detached.
    /// </param>
	/// <returns>
	/// Returns one of the following:
	/// 0   Success resumed.
	/// 1001  bad handle
	/// 1008  threading not supported
	/// </returns>
	[CallableAttribute]
	public static int CBL_THREAD_DETACH(IntPtr ptr4threadId) {
		RunUnit runUnit = RunUnit.GetCurrentRunUnit();
		RuntimeTracing trace = runUnit.RtsTrace;
		bool traceThisCall = (((trace.Flags & (RTSTraceFlags.API|RTSTraceFlags.Thread)) != 0) 
			&& (trace.Level <= 1));
		UInt32 threadId= (uint)ptr4threadId.ToInt32();
		if (traceThisCall) {
			trace.APIEntry(APIEvents.CBL_THREAD_DETACH, threadId);
		}    
		if (runUnit.IsThreaded == false) {
			if (traceThisCall) {
				trace.APIExit(APIEvents.CBL_THREAD_DETACH, ErrorThreadingNotSupported);				
			}
			return ErrorThreadingNotSupported;
		}
		bool runUnitLocked = false;
		try {
			runUnit.LockThreadingAPIs(ref runUnitLocked);
			CobolThread CT = CobolThread.GetCobolThread(runUnit, threadId);
			/*
			If the current thread is the target thread (being detached) then report error bad handle.
			*/
			if (CT == CobolThread.CurrentThread) {
				if (traceThisCall) {
					trace.APIExit(APIEvents.CBL_THREAD_DETACH, ErrorBadHandle);				
				}
				return ErrorBadHandle;
			}
			// This is the same property that CblThreadCreate sets from Flags bit 0.
			CT.IsBackground = true;
		}
		finally {
			if (runUnitLocked) {
				runUnit.UnlockThreadingAPIs();
			}
		}
		if (traceThisCall) {
			trace.APIExit(APIEvents.CBL_THREAD_DETACH, 0);
		}   
		return 0;
	}

	/***
	CBL_THREAD_IDDATA_GET is a COBOL procedure callable by V2 COBOL programs.
	ptr4threadId is an input parameter that holds the threadId as returned by a previous call to 
	CBL_THREAD_CREATE. data is set to the target thread's COBOL IDDATA address.

		CALL \"CBL_THREAD_IDDATA_GET\" USING BY VALUE	ptr4threadId,
					 BY REFERENCE data
					 RETURNING threadReturn
	***/
    /// <summary>
    /// A %threading procedure.
    /// </summary>
    /// <param name="ptr4threadId">
    /// This is the 4 byte binary id of the thread that receives the
    /// returned iddata word.
    /// </param>
    /// <param name="data">
    /// This is the address of where the iddata word is to be set.
    /// </param>
	/// <returns>
	/// Returns one of the following:
	/// 0       success
	/// 1001    invalid thread
	/// 1008    threading not supported
	/// </returns>
	[CallableAttribute]
	public static int CBL_THREAD_IDDATA_GET(Reference data, IntPtr ptr4threadId) {
		RunUnit runUnit = RunUnit.GetCurrentRunUnit();
		RuntimeTracing trace = runUnit.RtsTrace;
		bool traceThisCall = (((trace.Flags & (RTSTraceFlags.API|RTSTraceFlags.Thread)) != 0) 
			&& (trace.Level <= 1));
		UInt32 threadId = (uint)ptr4threadId.ToInt32();
		if (traceThisCall) {
			trace.APIEntry(APIEvents.CBL_THREAD_IDDATA_GET, threadId);
		}    
		if (runUnit.IsThreaded == false) {
			if (traceThisCall) {
				trace.APIExit(APIEvents.CBL_THREAD_IDDATA_GET, ErrorThreadingNotSupported, 0);				
			}
			return ErrorThreadingNotSupported;
		}
		bool runUnitLocked = false;
		try {
			runUnit.LockThreadingAPIs(ref runUnitLocked);
			CobolThread CT = CobolThread.GetCobolThread(runUnit, threadId);
			// The pointer is written against the target thread's own run unit rather than the
			// caller's run unit.
			data.PutPointer(CT.IDDataReference, CT.RunUnit);
		}
		finally {
			if (runUnitLocked) {
				runUnit.UnlockThreadingAPIs();
			}
		}
		if (traceThisCall) {
			trace.APIExit(APIEvents.CBL_THREAD_IDDATA_GET, ErrorThreadingNotSupported, data);				
		}
		return 0;
	}

	/***
	CBL_THREAD_IDDATA_ALLOC is a thread level procedure, invoked from a V2 COBOL client program, that allows the COBOL program to
	manage the thread id data for one or more programs being run on a single V2 COBOL thread.
	/// <summary>
	/// A %threading procedure.
	/// </summary>
	/// <param name="data">
	/// The address of the 8 byte data item.
	/// </param>
	/// <param name="size">
	/// The size of the data item.
	/// </param>
	/// <returns>
	/// Returns one of the following:
	/// 0       success
	/// 1008    threading not supported
	/// </returns>
	***/
	[CallableAttribute]
	public static int CBL_THREAD_IDDATA_ALLOC(Int32 data, UInt32 size) {
		// In the integer form, only a 0 address is accepted, meaning no initial data. Any other
		// integer throws ExpectedReference.
		if (data == 0) {
			return CBL_THREAD_IDDATA_ALLOC(Reference.getNull(), size);
		}
		throw new COBOLRuntimeException(RunUnit.GetCurrentRunUnit(), RuntimeError.ExpectedReference);
	}

	[CallableAttribute]
	public static int CBL_THREAD_IDDATA_ALLOC(Reference data, UInt32 size) {
		RunUnit runUnit = RunUnit.GetCurrentRunUnit();
		RuntimeTracing trace = runUnit.RtsTrace;
		bool traceThisCall = (((trace.Flags & (RTSTraceFlags.API|RTSTraceFlags.Thread)) != 0) 
			&& (trace.Level <= 1));
		if (traceThisCall) {
			trace.APIEntry(APIEvents.CBL_THREAD_IDDATA_ALLOC, data, size);
		}   
		if (runUnit.IsThreaded == false) {
			if (traceThisCall) {
				trace.APIExit(APIEvents.CBL_THREAD_IDDATA_ALLOC, ErrorThreadingNotSupported);				
			}
			return ErrorThreadingNotSupported;
		}
		bool runUnitLocked = false;
		try {
			runUnit.LockThreadingAPIs(ref runUnitLocked);
			CobolThread CT = CobolThread.CurrentThread;
		
			// A size of 0 frees the current thread's IDDATA instead of allocating it.
			if (size == 0) {
				CT.RemoveIDData();
				if (traceThisCall) {
					trace.APIExit(APIEvents.CBL_THREAD_IDDATA_ALLOC, 0);				
				}
				return 0;
			}

			// Allocation applies only to the calling thread. When data is supplied, exactly size
			// bytes are copied from it into the new area, so the source must hold at least size
			// bytes.
			CT.AllocIDData((int)size);
		
			if (!data.IsNull) {
				Reference tdRef = CT.IDDataReference;
				for (int lp=0;lp<size;lp++) {
					tdRef[lp] = data[lp];
				}
			}
		}
		finally {
			if (runUnitLocked) {
				runUnit.UnlockThreadingAPIs();
			}
		}
		if (traceThisCall) {
			trace.APIExit(APIEvents.CBL_THREAD_IDDATA_ALLOC, 0);				
		}
		return 0;
	}

	/***
	CBL_THREAD_LIST_START is a COBOL procedure callable by V2 COBOL programs.  If threading is
	valid in this run unit create a snapshot of this process's threads and set pos to zero.
	thread_handlep is set to a threadHandle. status is set to the target thread's status and iddatap to the
	thread's IDDATA pointer.

		CALL \"CBL_THREAD_LIST_START\" USING BY REFERENCE thread_handlep,
					  BY REFERENCE statep,
					  BY REFERENCE iddatap,

	It returns two possible values in RETURN-CODE.

	Value   Reason
	-------------------
		 0   Success
       1008   THREADING NOT SUPPORTED
	***/
    /// <summary>
    /// A %threading procedure.
    /// </summary>
    /// <param name="cbl_threadp">
    /// This is the address of an 4 byte binary variable to receive the thread id being reported.
    /// It is set to ZERO when we have run out of threads to record.
    /// </param>
    /// <param name="cbl_statep">
    /// This is the address of an 4 byte binary variable to receive the status of the thread being reported.
    /// </param>
    /// <param name="cbl_iddatap">
    /// This is the address of an 8 byte data item that receives a copy of the thread's iddata pointer.
    /// </param>
	/// <returns>
	/// Returns one of the following:
	/// 0       success
	/// 1008    threading not supported
	/// </returns>
	[CallableAttribute]
	public static int CBL_THREAD_LIST_START(Reference cbl_threadp, Reference cbl_statep,
		Reference cbl_iddatap) {
		RunUnit runUnit = RunUnit.GetCurrentRunUnit();
		RuntimeTracing trace = runUnit.RtsTrace;
		bool traceThisCall = (((trace.Flags & (RTSTraceFlags.API | RTSTraceFlags.Thread)) != 0)
			&& (trace.Level <= 1));
		if (traceThisCall) {
			trace.APIEntry(APIEvents.CBL_THREAD_LIST_START);
		}    
		if (runUnit.IsThreaded == false) { 
			if (traceThisCall) {
				trace.APIExit(APIEvents.CBL_THREAD_LIST_START, ErrorThreadingNotSupported);				
			}
			return ErrorThreadingNotSupported; 
		}
		// The threading API lock is taken here and is not released when this call returns. It is
		// held across every CBL_THREAD_LIST_NEXT call and is released only by CBL_THREAD_LIST_END
		// or CBL_THREAD_UNLOCK, through the per-thread threadingAPIExclusionMonitorTaken flag.
		// Other threads block in every locking call here until the listing thread ends the list.
		runUnit.LockThreadingAPIs(ref RunUnit.GetCurrentRunUnitThread().threadingAPIExclusionMonitorTaken);
		// The snapshot is taken once, so a thread created after this call is never reported by
		// this listing. A thread that stops being active is skipped by the Active test below.
		runUnit.threadListSnapshot = CobolThread.ActiveThreads;
		runUnit.threadListSnapshotPosition = 0;
		// Inactive entries are skipped, so the first entry reported is the first active one. When
		// none is active, the else branch reports a zero handle.
		while (runUnit.threadListSnapshotPosition < runUnit.threadListSnapshot.Length) {
			if (runUnit.threadListSnapshot[runUnit.threadListSnapshotPosition].Active) {
				break;
			}
			runUnit.threadListSnapshotPosition++;
		}
		if (runUnit.threadListSnapshotPosition < runUnit.threadListSnapshot.Length) {
			CobolThread CT = runUnit.threadListSnapshot[runUnit.threadListSnapshotPosition];
			cbl_threadp.PutHandleAsPointer(CT.CobolThreadId, runUnit);
			cbl_statep.Put4CompX (CT.ThreadStatus);
			cbl_iddatap.PutPointer (CT.IDDataReference,  CT.RunUnit);
			// The position is left one past the reported entry, so CBL_THREAD_LIST_NEXT resumes
			// with the following entry.
			runUnit.threadListSnapshotPosition++;
		}
		else {
			cbl_threadp.PutHandleAsPointer (0, runUnit);
			cbl_statep.Put4CompX (0);
			cbl_iddatap.PutPointer (Reference.getNull(), runUnit);
		}
		if (traceThisCall) {
			trace.APIExit(APIEvents.CBL_THREAD_LIST_START, 0, cbl_threadp, cbl_statep.Get4CompX(),
				cbl_iddatap);				
		}
		return 0;
	}

	/***
	CBL_THREAD_LIST_NEXT is a COBOL procedure callable by V2 COBOL programs.  If threading is enabled in this runit and the pos is within the threadSnapshot,
	or, a \"returned null\" message has not been sent already then return the next threadId (null in the case of finished), next status 
	and thread IDDATA pointer (null in case of finished).

		CALL \"CBL_THREAD_LIST_NEXT\" USING BY REFERENCE thread_handlep,
					  BY REFERENCE statep,
					  BY REFERENCE iddatap,

	It returns two possible values in RETURN-CODE.

	Value   Reason
	-------------------
		 0   Success
       1008   THREADING NOT SUPPORTED
	***/
    /// <summary>
    /// A %threading procedure.
    /// </summary>
    /// <param name="cbl_threadp">
    /// This is the address of an 4 byte binary variable to receive the thread id being reported.
    /// It is set to ZERO when we have run out of threads to record.
    /// </param>
    /// <param name="cbl_statep">
    /// This is the address of an 4 byte binary variable to receive the status of the thread being reported.
    /// </param>
    /// <param name="cbl_iddatap">
    /// This is the address of an 8 byte data item that receives a copy of the thread's iddata pointer.
    /// </param>
	/// <returns>
	/// Returns one of the following:
	/// 0       success
	/// 1008    threading not supported
	/// </returns>
	[CallableAttribute]
	public static int CBL_THREAD_LIST_NEXT(Reference cbl_threadp, Reference cbl_statep, Reference cbl_iddatap) {
		RunUnit runUnit = RunUnit.GetCurrentRunUnit();
		RuntimeTracing trace = runUnit.RtsTrace;
		bool traceThisCall = (((trace.Flags & (RTSTraceFlags.API | RTSTraceFlags.Thread)) != 0)
			&& (trace.Level <= 1));
		if (traceThisCall) {
			trace.APIEntry(APIEvents.CBL_THREAD_LIST_NEXT, cbl_threadp);
		}    
		if (runUnit.IsThreaded == false) {
			if (traceThisCall) {
				trace.APIExit(APIEvents.CBL_THREAD_LIST_NEXT, ErrorThreadingNotSupported);				
			}
			return ErrorThreadingNotSupported; 
		}
		// This uses the snapshot and position that CBL_THREAD_LIST_START stored on the run unit.
		// The snapshot is not rebuilt here, and this call does not take the lock itself.
		while (runUnit.threadListSnapshotPosition < runUnit.threadListSnapshot.Length) {
			if (runUnit.threadListSnapshot[runUnit.threadListSnapshotPosition].Active) {
				break;
			}
			runUnit.threadListSnapshotPosition++;
		}
		// When the list is exhausted, every further call reports a zero handle, a zero status and
		// a null IDDATA pointer, and still returns 0.
		if (runUnit.threadListSnapshotPosition >= runUnit.threadListSnapshot.Length) {
			cbl_threadp.PutHandleAsPointer (0, runUnit);
			cbl_statep.Put4CompX(0);
			cbl_iddatap.PutPointer (Reference.getNull(), runUnit);
		}
		else {
			CobolThread CT = runUnit.threadListSnapshot[runUnit.threadListSnapshotPosition];
			cbl_threadp.PutHandleAsPointer (CT.CobolThreadId, runUnit);
			cbl_statep.Put4CompX (CT.ThreadStatus);
			cbl_iddatap.PutPointer (CT.IDDataReference, CT.RunUnit);
			runUnit.threadListSnapshotPosition++;
		}
		if (traceThisCall) {
			trace.APIExit(APIEvents.CBL_THREAD_LIST_NEXT, 0, cbl_threadp, cbl_statep.Get4CompX(), cbl_iddatap);				
		}
		return 0;
	}

	/***
	CBL_THREAD_LIST_END is a COBOL procedure callable by V2 COBOL programs. Dispose of the thread snapshot object and ennsure a subsequent call to CBL_THREAD_LIST_START rebuilds a new snapshot.
	***/
    /// <summary>
    /// A %threading procedure.
    /// </summary>
	/// <returns>
	/// Returns one of the following:
	/// 0       success
	/// 1008    threading not supported
	/// </returns>
	[CallableAttribute]
	public static int CBL_THREAD_LIST_END() {
		RunUnit runUnit = RunUnit.GetCurrentRunUnit();
		RuntimeTracing trace = runUnit.RtsTrace;
		bool traceThisCall = (((trace.Flags & (RTSTraceFlags.API | RTSTraceFlags.Thread)) != 0)
			&& (trace.Level <= 1));
		if (traceThisCall) {
			trace.APIEntry(APIEvents.CBL_THREAD_LIST_END);
		}    
		if (runUnit.IsThreaded == false) {
			if (traceThisCall) {
				trace.APIExit(APIEvents.CBL_THREAD_LIST_END, ErrorThreadingNotSupported);				
			}
			return ErrorThreadingNotSupported;
		}
		// The snapshot is set to null here, so a later CBL_THREAD_LIST_START must run before any
		// CBL_THREAD_LIST_NEXT.
		runUnit.threadListSnapshot = null;
		runUnit.threadListSnapshotPosition = 0;
		// The lock is released only if this thread took it through CBL_THREAD_LIST_START or
		// CBL_THREAD_LOCK. Calling this without a prior start still clears the snapshot and
		// returns 0.
		if (RunUnit.GetCurrentRunUnitThread().threadingAPIExclusionMonitorTaken) {
			RunUnit.GetCurrentRunUnitThread().threadingAPIExclusionMonitorTaken = false;
			runUnit.UnlockThreadingAPIs();
		}
		if (traceThisCall) {
			trace.APIExit(APIEvents.CBL_THREAD_LIST_END, 0);
		}
		return 0;
	}
	/* ** TStore (g)callable interface **/
	/***
	CBL_TSTORE_CREATE is a \"Thread level\" procedure invoked from a V2 COBOL client program. 
		CALL \"CBL_TSTORE_CREATE\" USING handle, size, flags RETURNING RETURN-CODE.
		handle is an output parameter that receives a valid tstore handle.
		size is an input parameter that defines the size of the tstore. This can be zero as the tstore is expandable 
			(ignoring size). However if it is greater than zero than a size equal to this will be allocated.
		flags is an input parameter that is a bitfield of flags - at the present there is only bit 1 defined. If bit 0 is
			set then the new thread is dependent on the parent threads iddata, i.e. threads that have wings!
		Returned values -

		Value   Reason
		-------------------
			 0   Success
	   1000   MEMORY ALLOCATION ERROR
	   1008   THREADING NOT SUPPORTED
	***/
	// CLSCompliant(false) - because this is unsigned. Client programs wont notice this.
	[CallableAttribute]
	public static int CBL_TSTORE_CREATE(Reference handle, UInt32 size, UInt32 flags) {
		int status = ErrorThreadingNotSupported;
		uint ourHandle = 0;
		RunUnit runUnit = RunUnit.GetCurrentRunUnit();
		RuntimeTracing trace = runUnit.RtsTrace;
		bool traceThisCall = (((trace.Flags & (RTSTraceFlags.API|RTSTraceFlags.Thread)) != 0) 
			&& (trace.Level <= 1));
		if (traceThisCall) {
			trace.APIEntry(APIEvents.CBL_TSTORE_CREATE, size,flags);
		}    
		if (runUnit.IsThreaded) {
			bool isDependent = true;
			// Stores are dependent by default. Only flag value 4 makes a store independent. Values
			// 1 and 2 are reserved and have no effect here.
			if ((flags & (UInt32)TStoreFlags.IndependantTStore) != 0) {
				isDependent = false;
			}
			TStoreHandle theTStoreHandle = new TStoreHandle(runUnit, size, isDependent);
			// The handle returned to the caller is the numeric key of the store in the run unit's
			// handle table.
			ourHandle = theTStoreHandle.Handle;
			handle.Put4Comp5(ourHandle);
			status = 0;
		}
		if (traceThisCall) {
			trace.APIExit(APIEvents.CBL_TSTORE_CREATE, status, ourHandle);
		}
		return status;
	}
	[Flags]
	enum TStoreFlags : int {
		reserved1 = 1,
		reserved2 = 2,
		IndependantTStore = 4
	}
	/***
	CBL_TSTORE_GET is a \"Thread level\" procedure , invoked from a V2 COBOL client program. Takes the tstore handle created in
	a call to CBL_TSTORE_CREATE and sets retptr to a reference to the buffered data area (returned as a pointer).
	The tstore handle returned by CBL_TSTORE_CREATE is used to identify the thread storage.

		CALL \"CBL_TSTORE_GET\" USING ptr4handle, retptr RETURNING RETURN-CODE.

	It returns two possible values in RETURN-CODE.

	Returned values -
		Value   Reason
		-------------------
			 0   Success
	  1001   BAD HANDLE
	   1008   THREADING NOT SUPPORTED
	***/
	[CallableAttribute]
	public static int CBL_TSTORE_GET(IntPtr ptr4handle, Reference retptr) {
		int status = ErrorThreadingNotSupported;
		Reference pointertotstore = Reference.getNull();
		int tstorehandle = ptr4handle.ToInt32();
		RunUnit runUnit = RunUnit.GetCurrentRunUnit();
		RuntimeTracing trace = runUnit.RtsTrace;
		bool traceThisCall = (((trace.Flags & (RTSTraceFlags.API|RTSTraceFlags.Thread)) != 0) 
			&& (trace.Level <= 1));
		if (traceThisCall) {
			trace.APIEntry(APIEvents.CBL_TSTORE_GET, tstorehandle);
		}    
		if (runUnit.IsThreaded) {
			bool runUnitLocked = false;
			try {
				runUnit.LockThreadingAPIs(ref runUnitLocked);
				// The lookup checks the object's type, so a handle that names some other kind of
				// object raises COBOLHandleException and gives ErrorBadHandle.
				TStoreHandle handle = (TStoreHandle)runUnit.X4Handles.GetObject(tstorehandle,typeof(TStoreHandle));
				pointertotstore = handle.Pointer2TStore;
				retptr.PutPointer (pointertotstore, runUnit);
				status = 0;
			}
			catch (COBOLHandleException) {
				status = ErrorBadHandle;
			}
			finally {
				if (runUnitLocked) {
					runUnit.UnlockThreadingAPIs();
				}
			}
		}
		if (traceThisCall) {
			trace.APIExit(APIEvents.CBL_TSTORE_GET, status, pointertotstore);
		}
		return status;
	}
	/***
	CBL_TSTORE_CLOSE is a \"Thread level\" procedure invoked from a V2 COBOL client program. 
		Takes the tstore handle created in a call to CBL_TSTORE_CREATE and closes the tstore deleting all local storage items.
		CALL \"CBL_TSTORE_CLOSE\" USING ptr4handle RETURNING RETURN-CODE.

	Returned values -

		Value   Reason
		-------------------
			 0   Success
           1008   THREADING NOT SUPPORTED

	***/
	[CallableAttribute]
	public static int CBL_TSTORE_CLOSE(IntPtr ptr4handle) {
		int status = ErrorThreadingNotSupported;
		int tstorehandle = ptr4handle.ToInt32();
		RunUnit runUnit = RunUnit.GetCurrentRunUnit();
		RuntimeTracing trace = runUnit.RtsTrace;
		bool traceThisCall = (((trace.Flags & (RTSTraceFlags.API|RTSTraceFlags.Thread)) != 0) 
			&& (trace.Level <= 1));
		if (traceThisCall) {
			trace.APIEntry(APIEvents.CBL_TSTORE_CLOSE, tstorehandle);
		}    
		if (runUnit.IsThreaded) {
			// The lookup here is not type-checked, and this call takes no lock.
			TStoreHandle handle = (TStoreHandle)runUnit.X4Handles[tstorehandle];
			handle.RemoveAllTStores();
			status = 0;
		}
		if (traceThisCall) {
			trace.APIExit(APIEvents.CBL_TSTORE_CLOSE, status);
		}
		return status;
	}
	/***
	CBL_THREAD_SLEEP is a thread level procedure, invoked from a V2 COBOL client program.  Allows threads to sleep for a certain specified timeout.

	Arguments:
	-- milliseconds      The length of sleep in milliseconds

	The syntax for calling to the CBL_THREAD_SLEEP \"thread level\" procedure from a V2 COBOL client program:
	
		value VOID
		pic S9(9) COMP-5
		milliseconds.
		...
		CALL \"CBL_THREAD_SLEEP\" USING BY VALUE milliseconds,
		ON EXCEPTION statement
		NOT ON EXCEPTION statement
		END-CALL	

	It returns two possible values in RETURN-CODE.

	Value   Reason
	-------------------
		0   Success
	1009    INVALID PARAMETER
	***/

    /// <summary>
    /// A %threading procedure.
    /// </summary>
    /// <param name="milliseconds">
    /// This is the sleep time in milliseconds.
    /// </param>
	/// <returns>
	/// Returns one of the following:
	/// 0     Success
	/// 1009  INVALID PARAMETER
	/// </returns>
	// CLSCompliant(false) - because this is unsigned. Client programs wont notice this.
	[CallableAttribute]
	public static int CBL_THREAD_SLEEP(UInt32 milliseconds) {
		RuntimeTracing trace = RunUnit.GetCurrentRunUnit().RtsTrace;
		bool traceThisCall = (((trace.Flags & (RTSTraceFlags.API | RTSTraceFlags.Thread)) != 0)
			&& (trace.Level <= 1));
		if (traceThisCall) {
			trace.APIEntry(APIEvents.CBL_THREAD_SLEEP, milliseconds);
		}
		try {
			/* Try to flush out any pending dirty reads etc. */
			Thread.MemoryBarrier();
			// Milliseconds values above int.MaxValue become negative after the cast. Thread.Sleep
			// rejects every negative value except -1 with ArgumentOutOfRangeException, so
			// 4294967295 becomes -1 and sleeps forever.
			Thread.Sleep((int)milliseconds);
		}
		catch (ArgumentOutOfRangeException) {
			if (traceThisCall) {
				trace.APIExit(APIEvents.CBL_THREAD_SLEEP, ErrorInvalidParameter);
			}
			return ErrorInvalidParameter; 
		}
		if (traceThisCall) {
			trace.APIExit(APIEvents.CBL_THREAD_SLEEP, 0);
		}
		return 0;
	}

	/***
	CBL_THREAD_PROG_LOCK is a thread level procedure, invoked from a V2 COBOL client program.  This locks the object referenced by the RunUnit.startCOBOLProgram.
	***/
	/// <summary>
	/// A %threading procedure.
	/// </summary>
	/// <returns>
	/// Returns one of the following:
	/// 0	Success
	/// 1008  THREADING NOT SUPPORTED
	/// </returns>
	[CallableAttribute]
	public static int CBL_THREAD_PROG_LOCK() {
		RunUnit runUnit = RunUnit.GetCurrentRunUnit();
		RuntimeTracing trace = runUnit.RtsTrace;
		bool traceThisCall = (((trace.Flags & (RTSTraceFlags.API | RTSTraceFlags.Thread)) != 0)
			&& (trace.Level <= 1));
		if (traceThisCall) {
			trace.APIEntry(APIEvents.CBL_THREAD_PROG_LOCK);
		}    
		if (runUnit.IsThreaded == false) {
			if (traceThisCall) {
				trace.APIExit(APIEvents.CBL_THREAD_PROG_LOCK, ErrorThreadingNotSupported);				
			}
			return ErrorThreadingNotSupported;
		}
		// The program lock is held by the current run-unit thread and must be released by
		// CBL_THREAD_PROG_UNLOCK on that thread.
		RunUnit.GetCurrentRunUnitThread().ProgramLock();
		if (traceThisCall) {
			trace.APIExit(APIEvents.CBL_THREAD_PROG_LOCK, 0);
		}
		return 0;
	}

	/***
	CBL_THREAD_PROG_UNLOCK is a thread level procedure, invoked from a V2 COBOL client program.  This unlocks the object referenced by the RunUnit.startCOBOLProgram.
	***/
	/// <summary>
	/// A %threading procedure.
	/// </summary>
	/// <returns>
	/// Returns one of the following:
	/// 0	Success
	/// 1008  THREADING NOT SUPPORTED
	/// </returns>
	[CallableAttribute]
	public static int CBL_THREAD_PROG_UNLOCK() {
		RunUnit runUnit = RunUnit.GetCurrentRunUnit();
		RuntimeTracing trace = runUnit.RtsTrace;
		bool traceThisCall = (((trace.Flags & (RTSTraceFlags.API | RTSTraceFlags.Thread)) != 0)
			&& (trace.Level <= 1));
		if (traceThisCall) {
			trace.APIEntry(APIEvents.CBL_THREAD_PROG_UNLOCK);
		}    
		if (runUnit.IsThreaded == false) {
			if (traceThisCall) {
				trace.APIExit(APIEvents.CBL_THREAD_PROG_UNLOCK, ErrorThreadingNotSupported);				
			}
			return ErrorThreadingNotSupported;
		}
		RunUnit.GetCurrentRunUnitThread().ProgramUnlock();
		if (traceThisCall) {
			trace.APIExit(APIEvents.CBL_THREAD_PROG_UNLOCK, 0);
		}
		return 0;
	}

	/***
	CBL_THREAD_YIELD is a thread level procedure, invoked from a V2 COBOL client program.  Sleeps for fifty milliseconds.

	***/
	/// <summary>
	/// A %threading procedure.
	/// </summary>
	/// <returns>
	/// Returns one of the following:
	/// 0	Success
	/// 1008  THREADING NOT SUPPORTED
	/// </returns>
	[CallableAttribute]
	public static int CBL_THREAD_YIELD() {
		RunUnit runUnit = RunUnit.GetCurrentRunUnit();
		RuntimeTracing trace = runUnit.RtsTrace;
		bool traceThisCall = (((trace.Flags & (RTSTraceFlags.API | RTSTraceFlags.Thread)) != 0)
			&& (trace.Level <= 1));
		if (traceThisCall) {
			trace.APIEntry(APIEvents.CBL_THREAD_YIELD);
		}    
		if (runUnit.IsThreaded == false) {
			if (traceThisCall) {
				trace.APIExit(APIEvents.CBL_THREAD_YIELD, ErrorThreadingNotSupported);				
			}
			return ErrorThreadingNotSupported;
		}
		/* Try to flush out any pending dirty reads etc. */
		Thread.MemoryBarrier();
		// The yield is a fixed 50 millisecond sleep.
		Thread.Sleep(50);
		if (traceThisCall) {
			trace.APIExit(APIEvents.CBL_THREAD_YIELD, 0);
		}
		return 0;
	}

	/***
	CBL_THREAD_LOCK is a thread level procedure, invoked from a V2 COBOL client program.  It takes the threading API lock for 
	this thread, so that other threads cannot call the threading API's until this thread calls CBL_THREAD_UNLOCK.
	***/
	/// <summary>
	/// A %threading procedure.
	/// </summary>
	/// <returns>
	/// Returns one of the following:
	/// 0	Success
	/// 1008  THREADING NOT SUPPORTED
	/// </returns>
	[CallableAttribute]
	public static int CBL_THREAD_LOCK() {
		RunUnit runUnit = RunUnit.GetCurrentRunUnit();
		RuntimeTracing trace = runUnit.RtsTrace;
		bool traceThisCall = (((trace.Flags & (RTSTraceFlags.API | RTSTraceFlags.Thread)) != 0)
			 && (trace.Level <= 1));
		if (traceThisCall) {
			trace.APIEntry(APIEvents.CBL_THREAD_LOCK);
		}    
		if (runUnit.IsThreaded == false) {
			if (traceThisCall) {
				trace.APIExit(APIEvents.CBL_THREAD_LOCK, ErrorThreadingNotSupported);				
			}
			return ErrorThreadingNotSupported;
		}
		// The flag is stored per thread rather than in a local variable, so the lock outlives this
		// call. It stays held until CBL_THREAD_UNLOCK or CBL_THREAD_LIST_END clears the flag.
		runUnit.LockThreadingAPIs(ref RunUnit.GetCurrentRunUnitThread().threadingAPIExclusionMonitorTaken);
		if (traceThisCall) {
			trace.APIExit(APIEvents.CBL_THREAD_LOCK, 0);
		}
		return 0;
	}

	/***
	CBL_THREAD_UNLOCK is a thread level procedure, invoked from a V2 COBOL client program.  If this thread has called 
	CBL_THREAD_LOCK and not called CBL_THREAD_UNLOCK i.e. is holding the threading API lock, this unlocks the threading API's so that 
	other threads can call the threading API's.
	***/
	/// <summary>
	/// A %threading procedure.
	/// </summary>
	/// <returns>
	/// Returns one of the following:
	/// 0	Success
	/// 1008  THREADING NOT SUPPORTED
	/// </returns>
	[CallableAttribute]
	public static int CBL_THREAD_UNLOCK() {
		RunUnit runUnit = RunUnit.GetCurrentRunUnit();
		RuntimeTracing trace = runUnit.RtsTrace;
		bool traceThisCall = (((trace.Flags & (RTSTraceFlags.API | RTSTraceFlags.Thread)) != 0)
			 && (trace.Level <= 1));
		if (traceThisCall) {
			trace.APIEntry(APIEvents.CBL_THREAD_UNLOCK);
		}    
		if (runUnit.IsThreaded == false) {
			if (traceThisCall) {
				trace.APIExit(APIEvents.CBL_THREAD_UNLOCK, ErrorThreadingNotSupported);				
			}
			return ErrorThreadingNotSupported;
		}
		// The flag is cleared before the lock is released. An unlock from a thread that never
		// locked does nothing and still returns 0.
		if (RunUnit.GetCurrentRunUnitThread().threadingAPIExclusionMonitorTaken) {
			RunUnit.GetCurrentRunUnitThread().threadingAPIExclusionMonitorTaken = false;
			runUnit.UnlockThreadingAPIs();
		}
		if (traceThisCall) {
			trace.APIExit(APIEvents.CBL_THREAD_UNLOCK, 0);
		}
		return 0;
	}
}
}
