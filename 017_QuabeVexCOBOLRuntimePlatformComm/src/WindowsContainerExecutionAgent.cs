/*
 * Decides once, in the static constructor, whether a Windows service named CExecSvc exists, and
 * IsRunning returns that cached answer. The flag is true whenever the service status can be read,
 * whatever that status is. A lookup that throws InvalidOperationException or Win32Exception leaves
 * it false, and on other platforms it is never set.
 */
using System;
using System.Runtime.InteropServices; 
using System.ServiceProcess;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.Runtime.Platform.Common;

public sealed class WindowsContainerExecutionAgent {
    
    private static readonly bool isRunning;

    public static bool IsRunning()
    {
	return (isRunning);
    }
    
    static WindowsContainerExecutionAgent()
    {
	isRunning = false;
        if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows)) {
            try {
                ServiceController svc = new ServiceController("CExecSvc");
                _ = svc.Status;
                isRunning = true;
            } catch (InvalidOperationException) {
            } catch (System.ComponentModel.Win32Exception) {
            }
        }
    }
}
