using System.IO;
using System.Security;

namespace QuabeVex.COBOL.Runtime.Common
{
	internal class LMFData
	{
		/// <summary>
		/// Directory holding mfasdb, semfile, noacstats and activelog, without a trailing
		/// backslash.
		/// </summary>
		internal string aslmfhome;		//ASLMF home directory
		internal bool using_ASLMFNET; //using a remote activelog
		internal byte acstartremote;		//remote or not remote
		internal long acstartstartdate;	//date/time start applic and denoting record.
		internal bool semfslocked;  //Whether ASLMF semaphore is locked.
		/// <summary>
		/// Cached licence data is reused for five minutes after cacheddbfiletime.
		/// </summary>
		internal int cacheddbdata;  //0 is no data cached, nz is data present.
		internal long cacheddbfiletime; //time last file cached.
		internal System.IO.FileStream semfs; //ASLMF dir semfile block
		internal bool noacstats;  //activelog statistics disabled
		internal bool devsystem;  //running on a development system

		public LMFData() { }
	};
}
