using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;
using System;
using static QuabeVex.COBOL.Runtime.Common.RTSTraceFlags;

namespace QuabeVex.COBOL.Runtime
{
    /// <summary>
    /// Runtime API CBL_SUBSYSTEM. Defines applications running on UNIX or Windows environments to control subsystems.
    /// </summary>
    /// <remarks>
    /// This API is specific to Visual COBOL and does not form part of any Standard.
    /// </remarks>
    [CLSCompliant(false)]
    [Callable]
    public class SubSystemAPI
    {
        /// <summary>
        /// These are byte offsets in the parameter block: the handle is 2 bytes at offset 0, the
        /// name length is 2 bytes at offset 2, and the name text starts at offset 4.
        /// </summary>
        private const int iHandle = 0;
        private const int iNameLen = 2;
        private const int iName = 4;

        /// <summary>
        /// The CBL_SUBSYSTEM API controls subsystems. Only function 2 is supported; any other function raises a runtime error.
        /// </summary>
        /// <param name="func">The type of operation or function that CBL_SUBSYSTEM is to carry out.</param>
        /// <param name="pparam">A generic pointer to a temporary buffer that you can use to pass additional parameters as required, as defined in ParmBlock</param>
        /// <returns>RETURN-CODE of value:
        /// 0 - SUCCESS
        /// </returns>
        /// <remarks>
        /// This API is specific to Visual COBOL and does not form part of any Standard.
        /// </remarks>
        [Callable]
        public static int CBL_SUBSYSTEM(ref byte func, Reference pparam)
        {
            int returnCode = 0;
            RunUnit ru = RunUnit.GetCurrentRunUnit();
            Common.RuntimeTracing rts = ru.RtsTrace;
            // Tracing happens only when program or API tracing is enabled and the trace level is 0
            // or 1.
            bool doRtsTrace = ((rts.Flags & (Programs | API)) != 0)
                             && (rts.Level <= 1);
            string subsystem = null;

            if (func == 0)
            {
                // The subsystem name is read only for function 0, and only so it can be traced
                // before that function is rejected below.
                subsystem = pparam.GetString(iName, pparam.Get2CompX(iNameLen), ru).Trim();
            }
            if (doRtsTrace)
            {
                rts.APIEntry(Common.APIEvents.CBL_SUBSYSTEM, func, subsystem, pparam.Get2CompX(iHandle));
            }
            // Entry is traced before this check, so unsupported calls still appear in the trace
            // before error 107 is raised.
            if (func != 2)
            {
                throw new COBOLRuntimeException(ru, 107, "CBL_SUBSYSTEM");
            }

            if (doRtsTrace)
            {
                rts.APIExit(Common.APIEvents.CBL_SUBSYSTEM, returnCode, pparam.Get2CompX(iHandle));
            }
            return returnCode;
        }
    }
}
