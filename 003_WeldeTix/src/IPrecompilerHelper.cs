/*
 * Defines a COM-visible interface for passing operation codes, strings and parameter details.
 */
using System;
using System.Runtime.InteropServices;

namespace WeldeTix
{
    /// <summary>
    /// COM clients bind to this fixed GUID, so changing it breaks existing clients.
    /// </summary>
    [Guid("DCD5AA75-E297-449D-ACFA-FB5141C9851D"),
    ComVisibleAttribute(true)
    ]
    public interface IPrecompilerHelper
    {
        int preCompHelp(int opInt, string opString, string sourcecode);
        string preCompGetString(string key);
        void preCompParamDetails(Int16 i, Int16 sqltype, int sqllen);
    }
}
