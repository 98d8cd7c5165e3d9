using System;
using System.Collections;

namespace QuabeVex.OpenESQL
{
	/// <summary>
	/// Server-side cursor handles of a connection, one for each cursor name of a program. A handle
	/// is handed out at the first request and kept until RemoveHandle.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class Cursor
	{
		private Hashtable handles = new Hashtable();
		private int lastHandle = 0;

		public int GetHandle(string cursorNm, string pgmNm)
		{
			string key = pgmNm + "." + cursorNm;
			object handle = handles[key];
			if (handle == null)
			{
				handle = ++lastHandle;
				handles[key] = handle;
			}
			return (int)handle;
		}

		public int GetHandle(string cursorNm, string pgmNm, string serverVer)
		{
			return GetHandle(cursorNm, pgmNm);
		}

		public void RemoveHandle(string cursorNm, string pgmNm)
		{
			handles.Remove(pgmNm + "." + cursorNm);
		}
	}
}
