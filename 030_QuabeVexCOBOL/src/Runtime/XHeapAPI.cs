/*
 * Maps legacy virtual-file calls onto HeapAPI: CBL_XC9 opens, closes or loads a virtual file
 * chosen by a flag byte, CBL_LOAD_VFILE opens one and fills it from a byte stream, and the read
 * and write entries pass a two-byte handle and four-byte address and length through. The x'BF' and
 * x'BE' variants first move the buffer by a one-based offset.
 */
namespace QuabeVex.COBOL.Runtime {
	using System;
	using QuabeVex.COBOL.Program;
	using QuabeVex.COBOL.Info;
	using QuabeVex.COBOL.Runtime.Common;

#pragma warning disable 1591 // missing XML comment for publicly visible type or member

	[CLSCompliant(false)]
	[Callable]
	public class XHeapAPI {

		[Callable]
		[Obsolete("Use CBL_.._VFILE instead")]
		public static void CBL_XC9(
			Reference stream,
			ref byte flag,
			Reference status
		) {
			RunUnit runUnit = RunUnit.GetCurrentRunUnit();
			// Flag 1 opens a file and writes its handle into stream; 2 closes the handle held
			// there; 3 loads from the four-byte stream handle in it and overwrites it with the new
			// handle; 4 raises error 200, others 106.
			switch(flag)
			{
			case 1:
				{
					ushort handle = 0;
					HeapAPI.CBL_OPEN_VFILE(ref handle, status);
					stream.Put2CompX(handle);
				}
				break;
			case 2:
				HeapAPI.CBL_CLOSE_VFILE(stream.Get2CompX());
				break;
			case 3:
				{
					ushort handle = 0;
					CBL_LOAD_VFILE(stream, ref handle, status);
					stream.Put2CompX(handle);
				}
				break;
			case 4:
				throw new COBOLRuntimeException(
					runUnit,
					200,
					new NotSupportedException(
						"x'C9' function " + flag
					)
				);
			default:
				throw new COBOLRuntimeException(
					runUnit,
					106
				);
			}
		}


		[Callable]
		public static int CBL_LOAD_VFILE(
			Reference handle,
			ref ushort vfile_id,
			Reference vfile_status
		) {
			int returnCode = 0;
			vfile_id = 0;
			RunUnit runUnit = RunUnit.GetCurrentRunUnit();
			RuntimeTracing tracing = runUnit.RtsTrace;
			// Tracing needs API tracing on and a level below 2; one flag guards both entry and
			// exit so they pair up.
			bool traceablePass = ((tracing.Flags & RTSTraceFlags.API) != 0) && !(tracing.Level >= 2);
			if (traceablePass) {
				tracing.APIEntry(
					APIEvents.CBL_LOAD_VFILE,
					handle,
					vfile_status
				);
			}
			// The load runs only if the open succeeded; on load failure a supplied status becomes
			// 0x39 then 201, and vfile_id still holds the opened id.
			if (HeapAPI.CBL_OPEN_VFILE(ref vfile_id, vfile_status) == 0) {
				returnCode = ByteStreamAPI.loadFileToHeap(runUnit, handle.Get4CompX(), vfile_id);
				if (returnCode != 0 && !vfile_status.IsNull) {
					vfile_status[0] = 0x39;
					vfile_status[1] = 201;
				}
			}
			if (traceablePass) {
				tracing.APIExit(
					APIEvents.CBL_LOAD_VFILE,
					returnCode,
					vfile_id,
					new TraceBinaryData(vfile_status, 2)
				);
			}
			return returnCode;
		}


		[Callable]
		[Obsolete("Use CBL_READ_VFILE instead")]
		public static void CBL_XCF(
			Reference stream,
			Reference store,
			Reference addr,
			Reference len
		) {
			HeapAPI.CBL_READ_VFILE(stream.Get2CompX(), addr.Get4CompX(), len.Get4CompX(), store);
		}


		[Callable]
		[Obsolete("Use CBL_WRITE_VFILE instead")]
		public static void CBL_XCE(
			Reference stream,
			Reference store,
			Reference addr,
			Reference len
		) {
			HeapAPI.CBL_WRITE_VFILE(stream.Get2CompX(), addr.Get4CompX(), len.Get4CompX(), store);
		}


		[Callable]
		[Obsolete("Use CBL_READ_VFILE instead")]
		public static void CBL_XBF(
			Reference stream,
			Reference store,
			Reference offset,
			Reference addr,
			Reference len
		) {
			// Offset is one-based, so 1 reads into the buffer's first byte.
			CBL_XCF(stream, store.Add(offset.Get2CompX() - 1), addr, len);
		}


		[Callable]
		[Obsolete("Use CBL_WRITE_VFILE instead")]
		public static void CBL_XBE(
			Reference stream,
			Reference store,
			Reference offset,
			Reference addr,
			Reference len
		) {
			// As in CBL_XBF, offset 1 means the start of the buffer.
			CBL_XCE(
				stream,
				store.Add(offset.Get2CompX() - 1),
				addr,
				len);
		}
	}
}
