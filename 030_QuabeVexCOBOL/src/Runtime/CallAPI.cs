/*
 * Lets COBOL programs make dynamic calls, load native libraries and look up native procedures.
 * CBL_CALL resolves a program name to a ProcedurePointer and converts each entry of a COBOL
 * argument vector into a .NET value of the type the target's ParameterInfo asks for. It then
 * invokes the target and writes any by-reference results back into COBOL memory. The argument
 * vector holds one pointer slot per parameter, each the current program's pointer size, followed
 * by 8 more bytes (length, then type/scale) when TYPE_EXPARMLIST is set. MarshalCBL_CALLParameters
 * and the write-back loop in CBL_CALL must walk that layout with identical offsets, linked by the
 * postMarshalRequired flag. The native-library methods register libraries and procedures in the
 * run unit's platform data.
 */
namespace QuabeVex.COBOL.Runtime
{
  using System;
  using System.Collections.Specialized;
  using System.Reflection;
  using System.Runtime.InteropServices;

  using QuabeVex.COBOL.Info;
  using QuabeVex.COBOL.Program;
  using QuabeVex.COBOL.Runtime.Common;

  /// <summary>
  /// Stateless holder of static entry points; every method fetches what it needs from the current
  /// RunUnit.
  /// </summary>
  [CLSCompliant(false)]
  [Callable()]
  public class CallAPI
  {
    // Flags defined for x2DCALL
    private const uint TYPE_NONCOBOL = 0x00000000;
    private const uint TYPE_COBOL = 0x00000001;
    private const uint TYPE_KNOWN = 0x00000002;
    private const uint TYPE_PROCPOINTER = 0x00000004;
    /// <summary>
    /// CBL_CALL rejects TYPE_PARM1ISRETCODE and TYPE_PROCPOINTER with an ArgumentException, while
    /// TYPE_EXPARMLIST switches the argument vector to the 8-bytes-longer entry layout.
    /// </summary>
    private const uint TYPE_PARM1ISRETCODE = 0x00000008;
    private const uint TYPE_EXPARMLIST = 0x00000010;
    private const uint TYPE_PLI = 0x80000000;

    [System.Diagnostics.DebuggerNonUserCode]
    [Callable()]
    public static int CBL_CALL(Reference callname, uint flags, uint argcnt, uint arginfo, Reference argvec)
    {
      if (arginfo != 0)
      {
        throw new System.ArgumentException("Bad argument given to CBL_CALL", "arginfo");
      }
      return (CBL_CALL(callname, flags, argcnt, Reference.getNull(), argvec));
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [Callable()]
    public static int CBL_CALL(Reference callname, uint flags, uint argcnt, Reference arginfo, Reference argvec)
    {
      RunUnit ru = RunUnit.GetCurrentRunUnit();
      RuntimeTracing rtsTrace = ru.RtsTrace;
      // Evaluated once so the entry and exit traces are either both written or both skipped.
      bool apiTracing = (rtsTrace.Flags & RTSTraceFlags.API) != 0 && rtsTrace.Level <= 1;
      string programName = callname.GetNullOrSpaceyString(ru);
      if (apiTracing)
      {
        rtsTrace.APIEntry(APIEvents.CBL_CALL, new Object[] { programName, flags, argcnt, arginfo, argvec });
      }
      if (!arginfo.IsNull)
      {
        // argument info is not supported.
        throw new System.ArgumentException("Bad argument given to CBL_CALL", "arginfo");
      }

      if ((flags & TYPE_PARM1ISRETCODE) != 0)
      {
        // no support for the first parameter holding the return code
        throw new System.ArgumentException("Bad argument given to CBL_CALL", "flags");
      }
      if ((flags & TYPE_PROCPOINTER) != 0)
      {
        // assuming caller is CALLed with PROCEDURE-POINTER so no support for this case Note that we support TYPE_KNOWN
        // flag which is PICX to call by name of program
        throw new System.ArgumentException("Bad argument given to CBL_CALL", "flags");
      }

      // Lookup by name; an unknown name raises runtime error 173 carrying the name, before any
      // argument is touched.
      ProcedurePointer pp = ProcedurePointer.GetProcedurePointer(ru, programName);
      if (pp == null)
      {
        throw new COBOLRuntimeException(ru, 173, programName);
      }

      Object retVal = null;
      bool postMarshalRequired = false;
      Object[] parameters;
      bool extendedParameters = (flags & CallAPI.TYPE_EXPARMLIST) != 0;
      // postMarshalRequired starts false and is turned on by MarshalCobolParameter as soon as any
      // target parameter is by-reference.
      parameters = MarshalCBL_CALLParameters(ru, argvec, pp.Parameters, extendedParameters, ref postMarshalRequired);

      retVal = pp.call(0, parameters);

      // Post Process the parameters to put back any returned arguments.
      if (postMarshalRequired)
      {
        // Walks the vector exactly as MarshalCBL_CALLParameters did, e.g. pointer size 4 with the
        // extended list gives slots at offsets 0, 12, 24; without it, pointer size 8 gives 0, 8,
        // 16.
        int index = 0;
        int offset = 0;
        int ptrsize = ru.GetCurrentProgramPointerSize;
        foreach (ParameterInfo p in pp.Parameters)
        {
          if (extendedParameters)
          {
            argvec.Get4Comp5(offset + ptrsize);	// length
            argvec.Get4Comp5(offset + ptrsize + 4);	// type/scale
          }
          // Each value is read back from the same parameters array that was passed to the call and
          // written into the memory that slot points to.
          PostMarshalCobolParameter(parameters[index++], argvec.GetPointer(offset, ru), p, ru);
          offset += ptrsize;
          if (extendedParameters)
          {
            offset += 8;
          }
        }
      }

      if (apiTracing)
      {
        rtsTrace.APIExit(APIEvents.CBL_CALL, new Object[] { retVal != null ? (int)retVal : 0 });
      }

      // A null return becomes 0; a non-null result is unboxed to int, which throws if the callee
      // returned a different value type.
      return retVal != null ? (int)retVal : 0;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [Callable()]
    public static int CBL_DOTNET_LOAD_NATIVEDLL(Reference dllNameRef)
    {
      // returns 0 on succes, 13 if the file could not be found
      RunUnit ru = RunUnit.GetCurrentRunUnit();
      string dllName = dllNameRef.GetNullOrSpaceyString(ru);

      // A zero handle from the platform means the library could not be registered.
      if (RuntimePlatform.RegisterUnmanagedLibrary(ru.PlatformData, dllName) != IntPtr.Zero)
        return 0; // success
      else
        return 13; //failure
    }

    [Callable()]
    public static int CBL_DOTNET_GET_NATIVEPROC(Reference programRef, Reference handleRef)
    {
      INativeProcedurePointer np;

      RunUnit ru = RunUnit.GetCurrentRunUnit();

      string name = programRef.GetNullOrSpaceyString(ru);

      // Tries the name exactly as given, then retries once upper-cased; the upper-cased name is
      // then the one stored and used below.
      np = RuntimePlatform.GetNativeProcedurePointer(ru.PlatformData, name);
      if (np == null)
      {
        name = name.ToUpper();
        np = RuntimePlatform.GetNativeProcedurePointer(ru.PlatformData, name);
      }

      if (np != null)
      {
        ProcedurePointer pp = new ProcedurePointer(ru, np, name);

        // Keyed by name, so a second lookup of the same name replaces the entry; the WeakReference
        // lets the ProcedurePointer be collected once nothing else holds it.
        ru.ProcedurePointerHandle[name] = new WeakReference(pp);

        handleRef.PutHandleAsPointer(pp.Handle, ru);
        return 0;
      }
      else
      {
        // On failure the caller's pointer is cleared to zero so it never keeps a stale handle.
        handleRef.PutHandleAsPointer(0, ru);
        return 173; //From SOLBENOR
      }
    }

    /// <summary>
    /// Chooses a conversion from the target type's name. Pointer types get the raw 64-bit value,
    /// Reference targets receive the source as is, and names ending in '&amp;' are by-reference and
    /// flag postMarshalRequired. Fixed-size scalars are read as COMP-5 of matching width. An
    /// unknown by-reference type throws error 181, while an unknown by-value type falls through and
    /// is passed the Reference unchanged.
    /// </summary>
    static internal Object MarshalCobolParameter(RunUnit runUnit, Reference sourceParameter, ParameterInfo targetParameter, uint length, ref bool postMarshalRequired)
    {
      Object marshaledValue = null;
      // Checked first so pointer types never reach the name comparisons below.
      if (targetParameter.ParameterType.IsPointer)
      {
        // Assuming here that we can't pass a pararmeter as pointer by reference.
        marshaledValue = sourceParameter.Value64(runUnit);
      }
      else
      {
        string paramType;
        // For a ref int parameter this yields "System.Int32&", which is why a trailing '&' marks
        // pass-by-reference.
        paramType = targetParameter.ParameterType.UnderlyingSystemType.ToString();
        if (paramType.Equals("QuabeVex.COBOL.Program.Reference"))
        {
          marshaledValue = sourceParameter;
        }
        else if (paramType[paramType.Length - 1] == '&')
        {
          // Pass by reference
          postMarshalRequired = true;
          if (paramType.Equals("System.SByte&"))
          {
            // Only the first byte is used; the SByte cast reinterprets it, e.g. 0xFF becomes -1.
            marshaledValue = (SByte)sourceParameter[0];
          }
          else if (paramType.Equals("System.Byte&"))
          {
            marshaledValue = sourceParameter[0];
          }
          else if (paramType.Equals("System.Boolean&"))
          {
            // Any non-zero byte becomes true.
            marshaledValue = Convert.ToBoolean(sourceParameter[0]);
          }
          else if (paramType.Equals("System.Int16&"))
          {
            // Signed variants cast the COMP-5 value read from storage, so the bit pattern is kept:
            // 0xFFFF read as 16 bits becomes -1.
            marshaledValue = (Int16)sourceParameter.Get2Comp5();
          }
          else if (paramType.Equals("System.UInt16&"))
          {
            marshaledValue = sourceParameter.Get2Comp5();
          }
          else if (paramType.Equals("System.Int32&"))
          {
            marshaledValue = (Int32)sourceParameter.Get4Comp5();
          }
          else if (paramType.Equals("System.UInt32&"))
          {
            marshaledValue = sourceParameter.Get4Comp5();
          }
          else if (paramType.Equals("System.Int64&"))
          {
            marshaledValue = (Int64)sourceParameter.Get8Comp5();
          }
          else if (paramType.Equals("System.UInt64&"))
          {
            marshaledValue = sourceParameter.Get8Comp5();
          }
          else if (paramType.Equals("System.Single&"))
          {
            marshaledValue = sourceParameter.GetSingle();
          }
          else if (paramType.Equals("System.Double&"))
          {
            marshaledValue = sourceParameter.GetDouble();
          }
          else if (paramType.Equals("System.IntPtr&"))
          {
            // IntPtr and byte-pointer references both start from the handle stored in the COBOL
            // pointer item.
            marshaledValue = (IntPtr)sourceParameter.GetHandleAsPointer(runUnit);
          }
          else if (paramType.Equals("System.Byte*&"))
          {
            marshaledValue = (IntPtr)sourceParameter.GetHandleAsPointer(runUnit);
          }
          else
          {
            throw new COBOLRuntimeException(runUnit, 181, "Unable to marshal " + paramType);
          }
        }
        else if (paramType.Equals("System.IntPtr"))
        {
          marshaledValue = (IntPtr)sourceParameter.GetHandleAsPointer(runUnit);
        }
        else if (paramType.Equals("System.SByte"))
        {
          marshaledValue = (SByte)sourceParameter[0];
        }
        else if (paramType.Equals("System.Byte"))
        {
          marshaledValue = sourceParameter[0];
        }
        else if (paramType.Equals("System.Int16"))
        {
          marshaledValue = (Int16)sourceParameter.Get2Comp5();
        }
        else if (paramType.Equals("System.UInt16"))
        {
          marshaledValue = sourceParameter.Get2Comp5();
        }
        else if (paramType.Equals("System.UInt32"))
        {
          marshaledValue = sourceParameter.Get4Comp5();
        }
        else if (paramType.Equals("System.Int32"))
        {
          marshaledValue = (Int32)sourceParameter.Get4Comp5();
        }
        else if (paramType.Equals("System.UInt64"))
        {
          marshaledValue = sourceParameter.Get8Comp5();
        }
        else if (paramType.Equals("System.Int64"))
        {
          marshaledValue = (Int64)sourceParameter.Get8Comp5();
        }
        else if (paramType.Equals("System.Single"))
        {
          marshaledValue = sourceParameter.GetSingle();
        }
        else if (paramType.Equals("System.Double"))
        {
          marshaledValue = sourceParameter.GetDouble();
        }
        else if (paramType.Equals("System.String"))
        {
          // A string has to have a length parameter.
          if (length < 0)
          {
            throw new COBOLRuntimeException(runUnit, 181, "Unable to marshal " + paramType + " no length specified");
          }
          // The length comes from the extended argument list; without TYPE_EXPARMLIST it stays 0.
          marshaledValue = sourceParameter.GetString((int)length, runUnit);
        }
        else
        {
          marshaledValue = sourceParameter;
        }
      }
      return marshaledValue;
    }

    /// <summary>
    /// Inverse of MarshalCobolParameter for by-reference types only; pointer and by-value
    /// parameters are left untouched, and an unmatched by-reference type throws error 181.
    /// </summary>
    static internal void PostMarshalCobolParameter(Object updatedObject, Reference targetParameter, ParameterInfo targetParameterInfo, RunUnit runUnit)
    {
      if (!targetParameterInfo.ParameterType.IsPointer)
      {
        string paramType;
        paramType = targetParameterInfo.ParameterType.UnderlyingSystemType.ToString();
        if (paramType[paramType.Length - 1] == '&')
        {
          // Pass by reference
          if (paramType.Equals("System.SByte&"))
          {
            SByte val = (SByte)updatedObject;
            // Reinterprets the signed value as a byte, e.g. -1 is stored as 0xFF.
            targetParameter[0] = (Byte)val;
          }
          else if (paramType.Equals("System.Byte&"))
          {
            Byte val = (Byte)updatedObject;
            targetParameter[0] = val;
          }
          else if (paramType.Equals("System.Boolean&"))
          {
            // true is stored as 1 and false as 0.
            targetParameter[0] = Convert.ToByte(updatedObject);
          }
          else if (paramType.Equals("System.Int16&"))
          {
            // The unsigned cast keeps the bit pattern, e.g. -2 is written as 0xFFFE.
            targetParameter.Put2Comp5((UInt16)Convert.ToInt16(updatedObject));
          }
          else if (paramType.Equals("System.UInt16&"))
          {
            targetParameter.Put2Comp5(Convert.ToUInt16(updatedObject));
          }
          else if (paramType.Equals("System.Int32&"))
          {
            targetParameter.Put4Comp5((UInt32)Convert.ToInt32(updatedObject));
		  }
		  else if (paramType.Equals("System.UInt32&"))
		  {
			targetParameter.Put4Comp5(Convert.ToUInt32(updatedObject));
		  }
          else if (paramType.Equals("System.Int64&"))
          {
            targetParameter.Put8Comp5((UInt64)Convert.ToInt64(updatedObject));
          }
          else if (paramType.Equals("System.UInt64&"))
          {
            targetParameter.Put8Comp5(Convert.ToUInt64(updatedObject));
          }
          else if (paramType.Equals("System.Single&"))
          {
            targetParameter.PutSingle((Single)updatedObject);
          }
          else if (paramType.Equals("System.Double&"))
          {
            targetParameter.PutDouble((Double)updatedObject);
          }
          else if (paramType.Equals("System.IntPtr&"))
          {
            // 64-bit programs receive the full 8-byte value; otherwise the value is narrowed to 32
            // bits and stored as a pointer handle.
            if (runUnit.GetCurrentProgramPointerSize == 8)
              targetParameter.Put8Comp5((UInt64)((IntPtr)updatedObject).ToInt64());
            else
              targetParameter.PutHandleAsPointer(((IntPtr)updatedObject).ToInt32(), runUnit);
          }
          else if (paramType.Equals("System.Byte*&"))
          {
            if (runUnit.GetCurrentProgramPointerSize == 8)
              targetParameter.Put8Comp5((UInt64)((IntPtr)updatedObject).ToInt64());
            else
              targetParameter.PutHandleAsPointer(((IntPtr)updatedObject).ToInt32(), runUnit);
          }
          else
          {
            throw new COBOLRuntimeException(runUnit, 181, "Unable to post marshal " + paramType);
          }
        }
      }
    }

    static private Object[] MarshalCBL_CALLParameters(RunUnit runUnit, Reference parms, ParameterInfo[] parameters, bool extendedParameters, ref bool postMarshalRequired)
    {
      // One marshalled value per target parameter, in declaration order, so the count follows the
      // callee's signature.
      Object[] args = new Object[parameters.Length];

      int index = 0;
      int offset = 0;
      foreach (ParameterInfo p in parameters)
      {
        uint paramLength = 0;
        int ptrsize = runUnit.GetCurrentProgramPointerSize;
        if (extendedParameters)
        {
          // In the extended layout the length sits right after the pointer slot and the type/scale
          // word 4 bytes further on.
          paramLength = parms.Get4Comp5(offset + ptrsize);
          parms.Get4Comp5(offset + ptrsize + 4);	// type/scale
        }
        //Marshal Here
        args[index++] = MarshalCobolParameter(runUnit, parms.GetPointer(offset, runUnit), p, paramLength, ref postMarshalRequired);
        offset += ptrsize;	// next offset...
        if (extendedParameters)
        {
          offset += 8;
        }
      }

      return (args);
    }

    // This function is called when the first COBOL program in the run unit is executed.
    static internal void InitInteropConfigurationSettings(RunUnit runUnit)
    {
      // Check to see if there is a Preload section in the config file
      NameValueCollection loadList;
      // Each key is a library name and its value says how to load it; the values "managed" and
      // "unmanaged" are matched ignoring case, and any other value is skipped.
      loadList = RuntimePlatform.GetConfigurationSection(ConfigSectionId.INTEROP_PRELOAD);
      if (loadList != null)
      {
        // There is.
        LoadAndSearchAssembly dynamicLoad = new LoadAndSearchAssembly();

        foreach (string key in loadList.Keys)
        {
          string name = key;
          string type = loadList[key];
          if (String.Compare(type, "managed", true) == 0)
          {
            // The last argument is true only when the name contains a comma.
            dynamicLoad.LoadAssembly(runUnit, name, (name.IndexOf(',') != -1));
          }
          else if (String.Compare(type, "unmanaged", true) == 0)
          {
            RuntimePlatform.RegisterUnmanagedLibrary(runUnit.PlatformData, name);
          }
        }
      }
    }
  }
}
