/*
 * Fills the caller's buffer with the bytes of a new GUID when flags is 0. Any other flags value
 * leaves the buffer untouched and returns 181. Entry and exit are reported to the run unit's trace
 * when API tracing is enabled.
 */
using System;

using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime
{
	[CLSCompliant(false)]
	[Callable]
	public class UUIDAPI
	{
		[Callable]
		public static int CBL_CREATE_UUID (int flags, Reference buffer)
		{
			int retcode = 0;
			RunUnit ru = RunUnit.GetCurrentRunUnit ();

			RuntimeTracing trace = ru.RtsTrace;
			bool perform_trace = ((trace.Flags & RTSTraceFlags.API) != 0) && (trace.Level <= TraceLevels.Standard);
			if (perform_trace)
				trace.APIEntry (APIEvents.CBL_CREATE_UUID, flags);

			if (flags == 0)
			{
				Guid guid = Guid.NewGuid ();
				byte [] ba = guid.ToByteArray ();
				buffer.PutBytes (ba, ba.Length);
			}
			else
				retcode = 181;

			if (perform_trace)
				trace.APIExit (APIEvents.CBL_CREATE_UUID, retcode, buffer);

			return retcode;
		}
	}
}
