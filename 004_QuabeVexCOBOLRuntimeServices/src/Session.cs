/*
 * Obsolete alias for RunUnit: each constructor forwards its arguments to the matching RunUnit
 * constructor and adds no state of its own.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace QuabeVex.COBOL.RuntimeServices
{
	/// <summary>
	/// Summary description for Session.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Obsolete("Please use RunUnit class instead")]
	public class Session : RunUnit
	{
		public Session() : base()
		{
		}
		
		[Obsolete("Please use RunUnit class instead")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Session(string name) : base(name)
		{
		}
		
		/// <summary>
		/// The enum cast keeps the numeric value, so SessionStartupOptions flags must match
		/// RunUnitStartupOptions values.
		/// </summary>
		[Obsolete("Please use RunUnit class instead")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Session(string sessionName, SessionStartupOptions startupOptions) :
		    base(sessionName, (RunUnitStartupOptions) startupOptions)
		{
		}
	}
}
