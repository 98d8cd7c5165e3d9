using System;

using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime
{
	using System;

	[CLSCompliant(false)]
	[Callable]
	public class SessionAPI
	{
		[Callable]
		public static long CBL_MANAGED_SESSION_ID ()
		{
			RunUnit ru = RunUnit.GetCurrentRunUnit ();
			// The session id is the run unit id, so it is the same id that console capture uses as
			// its key.
			return ru.ruID;
		}

		/* Deprecated API - CBL_MANAGED_SESSION_ID replaces it */
		[Callable]
		public static long CBL_DOTNET_SESSION_ID ()
		{
			return CBL_MANAGED_SESSION_ID ();
		}

		[Callable]
		public static Boolean MF_DOTNET_GET_SESSION_TYPE ()
		{
			RunUnit ru = RunUnit.GetCurrentRunUnit ();
			return ru.IsSession;
		}

		[Callable]
		public static int CBL_DOTNET_SESSION_GUID (ref byte format, Reference guidBuffer)
		{
			RunUnit ru = RunUnit.GetCurrentRunUnit ();
			byte [] bytes;

			// Only format 0 is supported, which writes the 16 raw Guid bytes; any other value
			// throws RTS107.
			if (format == 0)
			{
				bytes = ru.GUID.ToByteArray ();
				guidBuffer.PutBytes (bytes, bytes.Length);
			}
			else
			{
				// All other formats not supported, yet
				String message = "CBL_DOTNET_SESSION_GUID format " + ((int)format).ToString () + " not yet implemented";
				throw new COBOLRuntimeException (ru, ErrorCode.RTS107_LIBRARY_ROUTINE_NOT_FOUND,
						new ArgumentException (message));
			}
			return 0;
		}

		[Callable]
		public static object CBL_MANAGED_SESSION_GET_USERDATA (String keyName)
		{
			Object rv = null;
			RunUnit ru = RunUnit.GetCurrentRunUnit ();

			// A missing key gives null, the same as a stored null value.
			if (ru.TryGetUserData (keyName, out rv))
			{
				return rv;
			}
			return null;
		}

		/// <summary>
		/// Saves the given value to the current threads user data store
		/// </summary>
		/// <param name="keyName">The unique key name for the saved data</param>
		/// <param name="value">The value to be saved</param>

		public static void SetUserData (IObjectControl pgInstance, String keyName, Object value)
		{
			RunUnit ru = RunUnit.GetCurrentRunUnit (pgInstance);
			ru.SetUserData (keyName, value, true);
		}

		/// <summary>
		/// Remove the given value from the current threads user data store, optionally disposing it
		/// </summary>
		/// <param name="keyName">The unique key name for the saved data</param>

		public static void RemoveUserData (IObjectControl pgInstance, String keyName, Boolean useDispose)
		{
			RunUnit ru = RunUnit.GetCurrentRunUnit (pgInstance);
			// Setting null removes the entry; useDispose decides whether the old value is
			// disposed.
			ru.SetUserData (keyName, null, useDispose);
		}

		[Callable]
		public static void CBL_MANAGED_SESSION_SET_USERDATA (String keyName, Object value)
		{
			RunUnit ru = RunUnit.GetCurrentRunUnit ();
			// Always requests dispose of a value that is overwritten.
			ru.SetUserData (keyName, value, true);
		}

		[Callable]
		public static void CBL_MANAGED_SESSION_REMOVE_USERDATA (String keyName, bool dispose)
		{
			RunUnit ru = RunUnit.GetCurrentRunUnit ();
			// Storing null removes the entry; the dispose argument controls disposal of the old
			// value.
			ru.SetUserData (keyName, null, dispose);
		}

	}
}
