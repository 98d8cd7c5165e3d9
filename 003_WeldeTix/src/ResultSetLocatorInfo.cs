/*
 * Groups one result set locator's data in mutable fields: a lookup key, statement and cursor
 * handles, cursor options and a consumed flag.
 */
using System.Runtime.InteropServices;
using WeldeTix;
using System;

namespace  WeldeTix
{
    [ComVisible(false)]
	internal class ResultSetLocatorInfo
	{
		internal int rslLookupKey;   // a unique key for each locator
		internal Int32 statementHandle;
		internal Int32 cursorHandle;

		internal bool holdable;
		internal StatementScrolloption cursorType;
		internal StatementConcurrency concurrency;

        internal bool consumed;

		public ResultSetLocatorInfo() {}
	}
}
