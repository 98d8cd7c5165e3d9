/*
 * MSBuild task that runs the external "imtkmake" tool for one source file and service name, asking
 * it to generate, map and deploy a web service. The two write-only properties are set before
 * Execute, and Execute reports success only when the launched process returns zero.
 */
using System;
using System.Text;
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;
using System.Xml.XPath;
using Microsoft.Win32;

namespace QuabeVex.COBOL.BuildTasks
{
    public class IMTKMake : BaseTask
    {
        private String _sourcefile;
        private String _serviceName;

        public String ServiceName
        {
            set { _serviceName = value; }
        }

        public String SourceFile
        {
            set { _sourcefile = value; }
        }

        public override bool Execute()
        {
            StringBuilder builder = new StringBuilder();
            // Values are inserted verbatim, so a null property leaves the part after "=" empty.
            builder.AppendFormat("src={0}", _sourcefile);
            builder.AppendFormat(" service={0}", _serviceName);
            // The fixed flags are separated by tabs rather than spaces.
            builder.Append(" -generate\t-defmap\t-deploy\t-type=WebService");

            Int32 res = LaunchProcess("imtkmake", builder.ToString());
            return res == 0;

        }
    }
}
