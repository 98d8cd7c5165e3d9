/*
 * Declares assembly-level attributes that only store settings: one gives an embedded resource's
 * name plus how its on-disk copy is named, overwritten and deleted, and can be applied several
 * times; the other holds a single console I/O redirection flag.
 */
using System;

namespace QuabeVex.COBOL.Info
{
    //*******************************************
    //Public Classes
    //The assembly attribute class (can be multiple)

    [Serializable]
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class CachedFileResourceAttribute : Attribute
    {
        private string resourceName;
        private bool overwriteFile;
        private bool deleteBeforeTermination;
        private string onDiskName;

        /// <summary>
        /// The file on disk takes the resource name unless OnDiskName is set, and both overwrite
        /// and delete flags start true, so [CachedFileResource("x")] alone means file x,
        /// overwritten, deleted.
        /// </summary>
        public CachedFileResourceAttribute(string resourceName)
        {
            this.resourceName = resourceName;
            this.deleteBeforeTermination = true;
            this.onDiskName = resourceName;
            this.overwriteFile = true;
        }

        public string ResourceName
        {
            get { return resourceName; }
        }

        public string OnDiskName
        {
            get { return onDiskName; }
            set { onDiskName = value; }
        }

        public bool DeleteBeforeTermination
        {
            get { return deleteBeforeTermination; }
            set { deleteBeforeTermination = value; }
        }

        public bool OverwriteFile
        {
            get { return overwriteFile; }
            set { overwriteFile = value; }
        }
    }

    //*******************************************
    //Public Classes
    //The Accept From Display Attribute
    [AttributeUsage(AttributeTargets.Assembly)]
    public class AcceptDisplayAttribute : Attribute
    {
        /// <summary>
        /// Both the initializer and the constructor give true, so redirection stays on unless the
        /// named argument RedirectConsoleIO = false is supplied.
        /// </summary>
        private bool redirectConsoleIO =true;
        public AcceptDisplayAttribute()
        {
            redirectConsoleIO = true;
        }

        public bool RedirectConsoleIO
        {
            get { return redirectConsoleIO;}
            set { redirectConsoleIO = value; }
        }
    }
}
