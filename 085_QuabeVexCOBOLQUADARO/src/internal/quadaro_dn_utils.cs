/*
 * Static helpers for three jobs. The first formats an exception and its chain of inner exceptions
 * as indented text, which SaveExceptionToFile then writes to a file. The second loads key/value
 * environment entries from an XML configuration file into a run unit, and marks the run unit with
 * the file path so a second load returns early. The third is a P/Invoke declaration of the Win32
 * GetLongPathName call. The class keeps no state of its own beyond the run unit's user data.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;
using System.IO;
using QuabeVex.COBOL.RuntimeServices;
using CallableAttribute = QuabeVex.COBOL.Info.CallableAttribute;
using CharsetAttribute = QuabeVex.COBOL.Info.CharsetAttribute;
using QuabeVex.COBOL.Xmlgen;
using System.Xml;
using System.Data.SqlTypes;
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL;
using QuabeVex.IMRT;
using IMF=QuabeVex.COBOL;
using System.Security.Cryptography;





namespace QuabeVex.COBOL.QUADARO.@internal
{




	[Charset("ASCII")]
	[Settings(49155, 5124, 0)]
	public class quadaro_dn_utils
	{
	    /// <summary>
	    /// The converted path is written into the StringBuilder argument. The caller passes that
	    /// builder's capacity as the length.
	    /// </summary>
	    [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
	    public static extern void GetLongPathName(
	        [MarshalAs(UnmanagedType.LPTStr)] string path,
	        [MarshalAs(UnmanagedType.LPTStr)] System.Text.StringBuilder shortPath,
	        int shortPathLength);



	    /// <summary>
	    /// Starts the recursion with an empty indent, so the outermost exception gets no "Inner"
	    /// prefix.
	    /// </summary>
	    public static string CreateExceptionString(Exception e)
		{
			string ret;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			CreateExceptionString(sb, e, string.Empty);
			ret = sb.ToString();
			return ret;
		}

		/// <summary>
		/// Each level of InnerException recurses with two more spaces of indent. With one inner
		/// exception, the outer block begins " Exception: X". After a line break, the inner block
		/// begins "  Inner   Exception: Y", and its Message, Source and Stacktrace lines are
		/// indented by two spaces.
		/// </summary>
		private static void CreateExceptionString(System.Text.StringBuilder sb, Exception e, string indent)
		{
			if (indent == null) indent = string.Empty;
			if (indent.Length > 0)
			{
				sb.AppendFormat("{0}Inner ", indent);
			}
			sb.AppendLine(string.Format("{0} Exception: {1}",indent,e.GetType().FullName));
			sb.AppendLine(string.Format("{0}Message: {1}",indent,e.Message));
			// Source is omitted when it is null or whitespace.
			if (!string.IsNullOrWhiteSpace(e.Source))
			{
				sb.AppendLine(string.Format("{0}Source: {1}",indent,e.Source));
			}
			// The stack trace gets no trailing newline. One is added only when an inner exception
			// follows, so the text never ends with a line break. A never-thrown exception has a
			// null StackTrace, which renders as empty.
			sb.AppendFormat("{0}Stacktrace: {1}",indent,e.StackTrace);
			if (e.InnerException != null)
			{
				sb.AppendLine(); //Continuing exception
				CreateExceptionString(sb, e.InnerException, indent + "  ");
			}
		}




		/// <summary>
		/// Copies environment entries from an XML configuration file into the run unit. Returns
		/// false when the file does not exist. Returns true, without reading the file, when the run
		/// unit already holds "MF.CONFIG" user data. After a successful load it returns
		/// true.
		/// </summary>
		public static bool ApplyFromFile(string sfile, IRunUnit  runUnit)
		{
	        bool rc = false;

	        // first, early exits/QA with sensible responses
	        if (!File.Exists(sfile))
	        {
	            rc = false;
	        }
	        else
	        {
	            object userData;

	            // Any failure reading the user data is swallowed, and loading then goes ahead as
	            // if no marker were set.
	            try
	            {
	                userData = runUnit.GetUserData("MF.CONFIG");
	                if (userData != null)
	                {
	                    rc = true;
	                    return rc;
	                }
	            }
	            catch (System.Exception exc)
	            {
	                // ignore all exceptions.
	            }


	            // Load environment

	            XmlDocument xmlconfiguration = new XmlDocument();
	            // With no resolver, external DTDs and entities are not fetched while loading. A
	            // malformed file makes Load throw to the caller, and the marker is then not set.
	            xmlconfiguration.XmlResolver = null;
	            xmlconfiguration.Load(sfile);

	            string xpath = "/configuration/QuabeVex.COBOL.Application/Environment";
	            XmlNodeList environmentVars = xmlconfiguration.DocumentElement.SelectNodes(xpath);

	            XmlNode parent;
	            XmlElement environmentVar = null;

	            // Every node that matches the XPath is a parent whose child nodes are all taken as
	            // entries.
	            foreach (object tempLoopVar_parent in environmentVars)
	            {
	                parent = (XmlNode)tempLoopVar_parent;
	                foreach (object tempLoopVar_environmentVar in parent.ChildNodes)
	                {
	                    // Each child must be an element with both "key" and "value" attributes. A
	                    // comment node fails the cast, and a missing attribute fails on .Value;
	                    // either exception leaves the entries applied so far in place.
	                    environmentVar = (XmlElement)tempLoopVar_environmentVar;
	                    string name = environmentVar.Attributes["key"].Value;
	                    string val = environmentVar.Attributes["value"].Value;
	                    if (name != null)
	                    {
	                        // Values containing '%' are expanded from the process environment. For
	                        // example, "%TEMP%\logs" becomes the temp directory path plus "\logs",
	                        // and unknown variables are left as written.
	                        if (val.Contains('%'))
	                        {
	                            val = System.Environment.ExpandEnvironmentVariables(environmentVar.Attributes["value"].Value);
	                        }

	                        runUnit.SetEnvironmentVariable(name, val);
	                    }
	                }
	            }

	            // Records the file path under "MF.CONFIG". That is the marker the check near the
	            // top reads, so later calls return true without reloading.
	            runUnit.SetUserData("MF.CONFIG", sfile);
	            rc = true;
	        }

	        return rc;
	    }



	    /// <summary>
	    /// WriteAllText creates the file or overwrites an existing one with the formatted exception
	    /// chain.
	    /// </summary>
	    public static void SaveExceptionToFile(Exception cause, string fileName)
	    {
	        string text = CreateExceptionString(cause);
	        File.WriteAllText(fileName, text);
	    }


	    static quadaro_dn_utils()
	    {
	        // Hands this type's handle to Program.Control.Init once, before the type is first
	        // used.
	        Program.Control.Init(typeof(quadaro_dn_utils).TypeHandle);
	    }
    }
}
