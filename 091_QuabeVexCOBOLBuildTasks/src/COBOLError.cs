/*
 * MSBuild task that logs the error stored under ResourceName in the assembly's Resource table,
 * formatted with MessageArgs, and always returns false so the build fails; if that lookup throws,
 * the exception message is logged instead.
 */
using System;
using System.Resources;
using System.Reflection;

using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;

namespace QuabeVex.COBOL.BuildTasks
{
    public class COBOLError : Task
    {
        public string ResourceName { get; set; }

        public string[] MessageArgs { get; set; }

        public COBOLError() 
            : base(new ResourceManager("QuabeVex.COBOL.BuildTasks.Resource", Assembly.GetExecutingAssembly()), "MFMSBuild")
        {
        }

        public override bool Execute()
        {
            try
            {
                Log.LogErrorFromResources(ResourceName, MessageArgs);
            }
            catch (Exception ex)
            {
                Log.LogError(ex.Message);
            }
            return false;
        }
    }
}
