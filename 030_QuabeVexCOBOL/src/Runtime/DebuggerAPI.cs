using System.Diagnostics;
using System.Security;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime
{
   [Callable]
   public class DebuggerAPI
   {
      private const string debugJITDebugMessage =
          "The COBOL RTS has detected a call to CBL_DEBUGBREAK\n\n" +
          "Would you like to invoke the debugger?\n\n" +
          "(When the Microsoft Visual Studio Debugger is active, Press F10 to see source code)";

      static readonly object debugSync = new object();

      /// <summary>
      /// Check whether running in a debug session
      /// </summary>
      /// <returns>Zero, no. One, yes</returns>
      [DebuggerNonUserCode]
      [Callable]
      public static int CBL_DBG_ISDEBUGGED()
      {
         // This shares the lock with CBL_DEBUGBREAK, so the check never overlaps a launch in
         // progress.
         lock (debugSync)
         {
            return Debugger.IsAttached ? 1 : 0;
         }
      }

      /// <summary>
      /// Invoke a program debugger
      /// </summary>
      /// <returns>
      /// Zero, succes.
      /// One, could not launch the debugger.
      /// Two, security exception launching the debugger.
      /// Three, debugger is not attached and launch attempt has not been allowed.
      /// Four, API call failed.
      /// </returns>
      [DebuggerNonUserCode]
      [Callable]
      public static int CBL_DEBUGBREAK()
      {
         lock (debugSync)
         {
            int rtn = 0;
            try
            {
               if (!Debugger.IsAttached)
               {
                  // Each step sets the code it would report if a SecurityException stopped it
                  // there. Example: a throw from the dialog returns 2.
                  rtn = 3;
                  if (InquirePermission.CanUseUnmanagedCode(null))
                  {
                     rtn = 2;
                     RunTimeMessageBox.DialogResult answer = RunTimeMessageBox.Show(debugJITDebugMessage, "COBOL RTS", RunTimeMessageBox.MessageBoxButtons.YesNo, RunTimeMessageBox.MessageBoxIcon.Error);
                     if (answer != RunTimeMessageBox.DialogResult.SecurityFailure)
                     {
                        // A zero answer is treated as Yes, so the launch goes ahead.
                        if (answer == 0)
                           answer = RunTimeMessageBox.DialogResult.Yes;
                        if (answer == RunTimeMessageBox.DialogResult.Yes)
                           if (!Debugger.Launch())
                              return 1;
                        // A No answer also returns 0.
                        rtn = 0;
                     }
                  }
               }
               else
               {
                  // This stays 4 if Debugger.Break throws a SecurityException.
                  rtn = 4;
                  Debugger.Break();
                  rtn = 0;
               }
            }
            catch (SecurityException)
            {
            }
 
            return rtn;
         }
      }
   }
}
