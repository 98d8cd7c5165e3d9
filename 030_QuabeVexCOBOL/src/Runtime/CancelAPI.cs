/*
 * Lets COBOL programs register and manage user cancel procedures, and cancel a program by name.
 * CBL_CANCEL_PROC reads a parameter block whose context, data-block and reason offsets depend on
 * the current pointer size. Functions 0 and 1 attach a procedure to a program's save area, then
 * store a handle to that pair in the run unit's X4Handles. That handle is written back into the
 * block's context field, and functions 2 to 4 need it to find the procedure again, so registration
 * must come first. CBL_CANCEL forwards a bare program name to ProgramCancel.
 */
using System;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;


namespace QuabeVex.COBOL.Runtime
{

  [CLSCompliant(false)]
  [Callable()]
  public class CancelAPI
  {

    //  Please see the "Interoperability" chapter in the
    //  COBOL manuals for information on the CBL_CANCEL_PROC .


    // offset of CANCEL_PROC_PARAMS fields
    private const int pVersion = 0;
    /// <summary>
    /// Offsets that do not vary with pointer size; a non-zero version word at offset 0 makes
    /// CBL_CANCEL_PROC return 1 without doing anything.
    /// </summary>
    private const int pFlags = 4;
    private const int pRoutine = 8;

    [Callable()]
    public static int CBL_CANCEL_PROC(UInt32 function, Reference pBlock, UInt32 uDataLen)
    {
      // 32/64 min
      int pContext, pDataBlock, wlen;
      RunUnit ru = RunUnit.GetCurrentRunUnit();
      int rc = 0;

      // With 8-byte pointers the context is at 16, the data block at 24 and the reason at 32; with
      // 4-byte pointers these are 12, 16 and 20.
      if (ru.GetCurrentProgramPointerSize == 8)
      {
        pContext = 16;
        pDataBlock = 24;
        wlen = 32;
      }
      else
      {
        pContext = 12;
        pDataBlock = 16;
        wlen = 20;
      }

      UInt32 @reason = pBlock.Get4Comp5(wlen);
      if (function == 0)
      {
        // Function 0 still adds a cancel procedure, but always under reason 64, the CBLDeinstall
        // value.
        reason = 64;
      }
      int pContextVal = pBlock.GetHandleAsPointer(pContext, ru); // points to getContext desc block
      int pRoutineVal = pBlock.GetHandleAsPointer(pRoutine, ru);
      uint flags = pBlock.Get4CompX(pFlags);
      int pDataBlockVal = pBlock.GetHandleAsPointer(pDataBlock, ru);

      RuntimeTracing rtsTrace = ru.RtsTrace;
      Boolean apiTracing = (rtsTrace.Flags & RTSTraceFlags.API) != 0 && rtsTrace.Level <= 1;
      if (apiTracing)
      {
        rtsTrace.APIEntry(APIEvents.CBL_CANCEL_PROC, new Object[] { function, pRoutineVal, reason, pContextVal, uDataLen, pDataBlockVal });
      }

      if (pBlock.Get4Comp5(0) != 0)
      {
        rc = 1;
      }
      else
      {
        switch (function)
        {
            case 0: // DEREGISTER
            case 1: // REGISTER
                if (pContextVal == 0)
                {
                    // A zero context means the procedure is attached to the currently running
                    // program.
                    pContextVal = ru.GetCurrentProgram();
                }
                SaveArea program = ru.GetSaveArea(pContextVal);

                ProcedurePointer pp = ProcedurePointer.GetProcedurePointer(ru, pRoutineVal);
                Reference dataBlock = pBlock.GetPointer(pDataBlock, ru);
                IPrioritizable proc = ProgramCancel.AddUserCancelProc(program, pp, reason, dataBlock, uDataLen, flags);
                CancelProcHandle cph;

                cph.pSaveArea = program;
                cph.pItem = proc;

                // The new handle replaces the input context, so the exit trace and the block both
                // report it.
                pContextVal = ru.X4Handles.AllocateHandle(cph);

                pBlock.PutHandleAsPointer(pContext, pContextVal, ru);
                break;
            case 2: // UPDATE
                cph = (CancelProcHandle)ru.X4Handles[pContextVal];
                ProgramCancel.ChangeCancelProc(cph.pSaveArea, cph.pItem, reason);
                break;
            case 3: // CANCEL
                cph = (CancelProcHandle)ru.X4Handles[pContextVal];
                ProgramCancel.RemoveCancelProc(cph.pSaveArea, cph.pItem);
                break;
            case 4: // INVOKE
                cph = (CancelProcHandle)ru.X4Handles[pContextVal];
                // INVOKE runs the procedure once and then removes it, so it cannot fire again.
                ProgramCancel.ActionCancelProc(ru, cph.pSaveArea, cph.pItem);
                ProgramCancel.RemoveCancelProc(cph.pSaveArea, cph.pItem);
                break;
            // Unknown function codes change nothing and return 0.
            default:
                break;
        }
      }

      if (apiTracing)
      {
        rtsTrace.APIExit(APIEvents.CBL_CANCEL_PROC, new Object[] { rc, pContextVal });
      }

      return (rc);
    }

    [Callable()]
    public static int CBL_CANCEL(UInt32 flags, Reference program)
    {
      int rtn = 0;
      RunUnit ru = RunUnit.GetCurrentRunUnit();
      RuntimeTracing rtsTrace = ru.RtsTrace;
      Boolean apiTracing = (rtsTrace.Flags & RTSTraceFlags.API) != 0 && rtsTrace.Level <= 1;
      // Directory and extension are dropped, so "lib/PROG.dll" cancels "PROG"; flags are only
      // traced.
      string progName = System.IO.Path.GetFileNameWithoutExtension(program.GetNullOrSpaceyString(ru));

      if (apiTracing)
      {
        rtsTrace.APIEntry(APIEvents.CBL_CANCEL, new Object[] { flags, progName });
      }

      ProgramCancel.Cancel(ru, progName, (int)CancelAPI.Reason.CBLCancel);

      if (apiTracing)
      {
        rtsTrace.APIExit(APIEvents.CBL_CANCEL, new Object[] { rtn });
      }
      return rtn;
    }

    /// <summary>
    /// Pairs the save area with its registered item so one handle can later locate both.
    /// </summary>
    struct CancelProcHandle
    {
      public IPrioritizable pItem;
      public SaveArea pSaveArea;
    }

    /// <summary>
    /// Single-bit values, allowing reasons to be combined as flags.
    /// </summary>
    enum Reason
    {
      StopRun = 1,
      CancelVerb = 2,
      CBLCancel = 4,
      CBLSubsystem = 8,
      Chain = 16,
      MemoryPanic = 32,
      CBLDeinstall = 64
    };

  }
}
