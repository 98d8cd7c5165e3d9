using Microsoft.Office.Interop.Excel;

using System;
using System.Runtime.InteropServices;

namespace SelnoNix.Processes
{
    class MSOffice
    {
        /// <summary>
        /// Starts a hidden Excel COM instance and returns "version|path". On any failure it returns
        /// "|", so splitting on '|' still gives two fields.
        /// </summary>
        public static string GetOfficeVersion()
        {
            try
            {
                // Mono has no COM activation: the class of CLSID 00024500-0000-0000-C000-000000000046
                // (Excel.Application) is served by the interop stand-in.
                Type type = Type.GetType("Microsoft.Office.Interop.Excel.Application, Microsoft.Office.Interop.Excel");
                Microsoft.Office.Interop.Excel.Application cur = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(type);
                cur.Visible = false;
                return (cur.Version.ToString()) + "|" + (cur.Path.ToString());
               
            }
            catch
            {
                return "|";
            }


        }

    }
}
