/*
 * Exposes COBOL-callable routines that create, change into, delete and read directories. Each
 * routine turns the caller's reference into a path through FilenamePart or StoreFilename with the
 * current run unit, calls RuntimePlatform, and turns any SystemException into a nonzero status.
 * The first four trace their entry and exit when API tracing is enabled at API level or finer;
 * CBL_READ_DIR does not trace. Zero means success.
 */
using System;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.Runtime
{
   /// <summary>
   /// The class DirectoryAPI is used to define callable COBOL subroutines, it is not used for instantiating objects in C#.
   /// </summary>
   /// <remarks>
   /// Meaning of return codes:
   ///   RTN_CODE == 0 -> Successfull operation
   ///   RTN_CODE != 0 -> Error status of the failed operation
   /// </remarks>

   [CLSCompliant(false)]
   [Callable]
   public class DirectoryAPI
   {
      /// <summary>Callable API for creating a directory</summary>
      [Callable]
      public static int CBL_CREATE_DIR(Reference pathname)
      {
         // setup
         int rtn_code = 0;
         RunUnit ru = RunUnit.GetCurrentRunUnit();

         RuntimeTracing rtsTrace = ru.RtsTrace;
         // The trace decision is made once, so the entry and exit records are either both written
         // or both skipped.
         bool trace = (rtsTrace.Flags & RTSTraceFlags.API) != 0 && (rtsTrace.Level <= RTSTraceFlags_Level.API);
         // The path is converted before tracing, so the trace shows the converted name rather than
         // the raw COBOL field.
         FilenamePart fpart = new FilenamePart(pathname, ru);

         if (trace)
            rtsTrace.APIEntry(APIEvents.CBL_CREATE_DIR, fpart.Name);

         // An existing directory is reported as status 36 without calling CreateDirectory at all.
         if (RuntimePlatform.DirectoryExists(fpart.Name))
         {
            rtn_code = RuntimeErrors.ErrorStatus(36);
         }
         else
         {
            try
            {
               RuntimePlatform.CreateDirectory(fpart.Name);
            }
            catch (SystemException exc)
            {
               // Only SystemException and its subclasses are caught; any other exception leaves
               // the method without the exit trace.
               rtn_code = RuntimeErrors.ErrorStatus(exc);
            }
         }

         if (trace)
            rtsTrace.APIExit(APIEvents.CBL_CREATE_DIR, rtn_code);

         // done
         return rtn_code;
      }

      /// <summary>Callable API for changing the directory</summary>
      [Callable]
      public static int CBL_CHANGE_DIR(Reference pathname)
      {
         // setup
         int rtn_code = 0;
         RunUnit ru = RunUnit.GetCurrentRunUnit();

         RuntimeTracing rtsTrace = ru.RtsTrace;
         bool trace = (rtsTrace.Flags & RTSTraceFlags.API) != 0 && (rtsTrace.Level <= RTSTraceFlags_Level.API);
         FilenamePart fpart = new FilenamePart(pathname, ru);

         if (trace)
            rtsTrace.APIEntry(APIEvents.CBL_CHANGE_DIR, fpart.Name);

         try
         {
            // On failure the exception is mapped to a status and rtn_code keeps that value; on
            // success it stays zero.
            RuntimePlatform.SetCurrentDirectory(fpart.Name);
         }
         catch (SystemException exc)
         {
            rtn_code = RuntimeErrors.ErrorStatus(exc);
         }

         if (trace)
            rtsTrace.APIExit(APIEvents.CBL_CHANGE_DIR, rtn_code);

         // done
         return rtn_code;
      }

      /// <summary>Callable API for deleting a directory</summary>
      [Callable]
      public static int CBL_DELETE_DIR(Reference pathname)
      {
         // setup
         int rtn_code = 0;
         RunUnit ru = RunUnit.GetCurrentRunUnit();

         RuntimeTracing rtsTrace = ru.RtsTrace;
         bool trace = (rtsTrace.Flags & RTSTraceFlags.API) != 0 && (rtsTrace.Level <= RTSTraceFlags_Level.API);
         FilenamePart fpart = new FilenamePart(pathname, ru);

         if (trace)
            rtsTrace.APIEntry(APIEvents.CBL_DELETE_DIR, fpart.Name);

         try
         {
            // Delete failures reach the caller only as the mapped status, never as an exception.
            RuntimePlatform.DeleteDirectory(fpart.Name);
         }
         catch (SystemException exc)
         {
            rtn_code = RuntimeErrors.ErrorStatus(exc);
         }

         if (trace)
            rtsTrace.APIExit(APIEvents.CBL_DELETE_DIR, rtn_code);

         // done
         return rtn_code;
      }

      /// <summary> API to get the current directory 
      /// </summary>
      /// <param name="flags">Flags, only traced</param>
      /// <param name="pathLength">Length of the pathname buffer given by the user</param>
      /// <param name="pathname">Where to put the name</param>
      /// <returns>0 if sucessful, 128 if the name does not fit</returns>
      [Callable]
      public static int CBL_GET_CURRENT_DIR(uint flags, uint pathLength, Reference pathname)
      {
         // setup
         string cwd = "";
         // cwd starts empty, so if GetCurrentDirectory throws, the exit trace records an empty
         // name.
         int rtn_code = 0;
         RunUnit ru = RunUnit.GetCurrentRunUnit();

         RuntimeTracing rtsTrace = ru.RtsTrace;
         bool trace = (rtsTrace.Flags & RTSTraceFlags.API) != 0 && (rtsTrace.Level <= RTSTraceFlags_Level.API);

         if (trace)
            rtsTrace.APIEntry(APIEvents.CBL_GET_CURRENT_DIR, flags, pathLength);

         try
         {
            cwd = RuntimePlatform.GetCurrentDirectory();
            // A zero result from StoreFilename is taken to mean the name did not fit in pathLength
            // bytes, which gives 128.
            if (FilenamePart.StoreFilename(cwd, pathname, 0, (int)pathLength, false, false, ru) == 0)
               rtn_code = 128;
         }
         catch (System.SystemException exc)
         {
            // Failures here are mapped through FileIOError, not ErrorStatus.
            rtn_code = RuntimeErrors.FileIOError(exc);
         }

         if (trace)
            rtsTrace.APIExit(APIEvents.CBL_GET_CURRENT_DIR, rtn_code, cwd);

         // done
         return rtn_code;
      }

      /// <summary>
      /// Returns the current directory without any drive prefix. pathLength is passed by reference
      /// but only read, so the limit is at most 255.
      /// </summary>
      [Callable]
      public static int CBL_READ_DIR(Reference pathname, ref byte pathLength)
      {
         string oldworkingdirectory;
         RunUnit ru = RunUnit.GetCurrentRunUnit();

         try
         {
            oldworkingdirectory = RuntimePlatform.GetCurrentDirectory();
            // Stripping needs more than two characters, so "C:\data" becomes "data" because
            // Remove(0, 3) drops "C:\", while a bare "C:" is left unchanged.
            if (oldworkingdirectory.Length > 2)
            {
               char[] dir = oldworkingdirectory.ToCharArray();
               if (dir[1] == ':' && Char.IsLetter(dir[0]))
                  oldworkingdirectory = oldworkingdirectory.Remove(0, 3);
            }
            // A name that does not fit is reported as status 188, not as 128.
            if (FilenamePart.StoreFilename(oldworkingdirectory, pathname, 0, pathLength, false, false, ru) == 0)
               return RuntimeErrors.ErrorStatus(188);
         }
         catch (System.SystemException exc)
         {
            // No tracing happens here, so errors are seen only through the returned status.
            return RuntimeErrors.ErrorStatus(exc);
         }

         return 0;
      }
   }
}
