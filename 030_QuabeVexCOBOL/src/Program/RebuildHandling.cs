using System;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.Program
{
	/// <summary>
	/// This class implements the method to invoke RM/COBOL's rebuild operation.
	/// </summary>
	[CLSCompliant(false)]
	[Callable]
	public class RebuildHandling
	{
		/// <summary>
		/// This function is used to invoke RM/COBOL support routine to rebuild files.  While
		///	this method can be invoked directly from within a COBOL program, it is generally
		///	expected to be called dynamically, i.e. CALL "CALLRB"...
		/// <br/>
		///	"CALLRB" must be invoked with two Reference parameter arguments.  A Reference argument
		///	does NOT call ByVal; the two arguments will be modified by the statement CALL "CALLRB".
		/// </summary>
		/// <param name="cmd">
		///		The paramater 'arg0' is a reference to a QuabeVex.COBOL.Runtime.ReferenceBytes
		///		array element.
		///		<ul>
		///		<li>
		///		If the supplied length is > 0, then the referenced array element is assumed to contain
		///		a "rebuild string" and this string (of the supplied length) is used for the handling
		///		of the operation.  If the rebuild string is any other value than the ones below, runtime
		///		error 9/158 will result.</li>
		///		<li>
		///		If a length = 0 is supplied, then the routine will simply return, always with a '4' in
		///		the consequent status field.</li>
		///		<li>
		///		If a length = <= -1 is supplied, then the referenced array element is assumed to point
		///		to a byte array in which the 4+1 bytes debugged rebuild-area to be used as the runtime
		///		rebuild string is kept.  This is the default.</li>
		///		</ul></param>
		/// <param name="status">
		///		The parameter 'arg1' is the address of a 2-byte field where the result of the invocation
		///		will be returned.  The domain of values to be expected in this field are:
		///		<ul>
		///		<li>04 -- Routine was NOT honored (because of a zero-length rebuild string).</li>
		///		<li>08 -- Error return -- no application descriptor file and none given by
		///		rebuild string.</li>
		///		<li>12 -- Error return -- no renaming paths and no xfdreplace paths.</li>
		///		<li>16 -- Error return -- need to re-negotiate with server.</li>
		///		</ul></param>
		/// <returns>
		/// A call to this method will never return any value to the COBOL caller.  The only way to 
		/// ensure the invocation succeeded is to specify the correct rebuild-area via the <i>cmd</i>
		/// argument described above and, consequently in a complimentary manner, checking the returned
		/// value for 4, 8 or 12 in the <i>cmd</i>
		/// parameter above.  See comments on the <i>status</i> parameter for a description of the
		/// return value domain.
		///
		/// The value is returned with the execution RETURN-CODE, whose COBOL type is BINARY(2).
		/// </returns>
		[Callable]
		public static int CALLRB(
			Reference cmd,
			Reference status)
		{
			// All work, including writing the status field, happens in RuntimePlatform.NativeRB.
			// The array and index of each Reference are passed so the native routine reads the
			// command and writes the status in place. Its integer result is returned unchanged as
			// the RETURN-CODE.
			return (RuntimePlatform.NativeRB (cmd.Bytes, cmd.Index, status.Bytes, status.Index));
			}

		/// <summary>
		/// This function is used to invoke RM/COBOL support routine to rebuild files.  While
		///	this method can be invoked directly from within a COBOL program, it is generally
		///	expected to be called dynamically, i.e. CALL "CALLRB"...  This variation of the
		/// "CALLRB" name is provided for COBOL OO support.
		/// <br/>
		///	"CALLRB" must be invoked with two Reference parameter arguments.  A Reference argument
		///	does NOT call ByVal; the two arguments will be modified by the statement CALL "CALLRB".
		/// </summary>
		/// <param name="cmd">
		///		The paramater 'arg0' is a reference to a QuabeVex.COBOL.Runtime.ReferenceBytes
		///		array element.
		///		<ul>
		///		<li>
		///		If the supplied length is > 0, then the referenced array element is assumed to contain
		///		a "rebuild string" and this string (of the supplied length) is used for the handling
		///		of the operation.  If the rebuild string is any other value than the ones below, runtime
		///		error 9/158 will result.</li>
		///		<li>
		///		If a length = 0 is supplied, then the routine will simply return, always with a '4' in
		///		the consequent status field.</li>
		///		<li>
		///		If a length = <= -1 is supplied, then the referenced array element is assumed to point
		///		to a byte array in which the 4+1 bytes debugged rebuild-area to be used as the runtime
		///		rebuild string is kept.  This is the default.</li>
		///		</ul></param>
		/// <param name="status">
		///		The parameter 'arg1' is the address of a 2-byte field where the result of the invocation
		///		will be returned.  The domain of values to be expected in this field are:
		///		<ul>
		///		<li>04 -- Routine was NOT honored (because of a zero-length rebuild string).</li>
		///		<li>08 -- Error return -- no application descriptor file and none given by
		///		rebuild string.</li>
		///		<li>12 -- Error return -- no renaming paths and no xfdreplace paths.</li>
		///		<li>16 -- Error return -- need to re-negotiate with server.</li>
		///		</ul></param>
		/// <returns>
		/// A call to this method will never return any value to the COBOL caller.  The only way to 
		/// ensure the invocation succeeded is to specify the correct rebuild-area via the <i>cmd</i>
		/// argument described above and, consequently in a complimentary manner, checking the returned
		/// value for 4, 8 or 12 in the <i>cmd</i>
		/// parameter above.  See comments on the <i>status</i> parameter for a description of the
		/// return value domain.
		///
		/// The value is returned with the execution RETURN-CODE, whose COBOL type is BINARY(2).
		/// </returns>
		[Callable]
		public static int callrb(
			Reference cmd,
			Reference status)
		{
			// This lowercase entry point has the same behaviour as CALLRB. It passes the same four
			// values to RuntimePlatform.NativeRB and returns its result unchanged, so callers get
			// the same result whichever case of the name they use. Any change to argument handling
			// must be made in both methods to keep them identical.
			return (RuntimePlatform.NativeRB (cmd.Bytes, cmd.Index, status.Bytes, status.Index));
			}
		}
	}
