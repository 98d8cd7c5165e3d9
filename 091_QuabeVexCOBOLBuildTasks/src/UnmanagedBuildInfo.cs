/*
 * Build settings for native COBOL compilation on top of the shared BuildInfo. It writes a
 * directives file from three directive sets, and it can judge whether the native target item is
 * stale against its COBOL source item. SourceItem and TargetItem must be assigned before that
 * staleness check runs.
 */
using System;
using System.IO;
using Microsoft.Build.Framework;

namespace QuabeVex.COBOL.BuildTasks
{
    public class UnmanagedBuildInfo : BuildInfo
    {
        private ITaskItem _targetItem; //  The Native target for this project
        private ITaskItem _sourceItem; // The COBOL source item for this project
        /// <summary>
        /// Null reads back as an empty string through OutputDirectives.
        /// </summary>
        private String _outputDirectives;  

        public UnmanagedBuildInfo( String directives, String iloutput, String cobcpy,
            String additionalDirectives, string assemblyName, OutputType outputType)
            :  base(directives, iloutput, cobcpy, additionalDirectives, assemblyName, outputType)
        {}

        public override void BuildDirectivesFile()
        {
            // The file gets three lines in a fixed order: formatted, output and additional
            // directives.
            StreamWriter sw = new StreamWriter(DirectivesFilename);
            sw.WriteLine( FormattedDirectives );
            sw.WriteLine( OutputDirectives );
            sw.WriteLine( AdditionalDirectives );
            sw.Close();
        }


        /// <summary>
        /// The target counts as out of date when it is missing, when it is older than the source,
        /// or when its .idy file is absent; each check returns early.
        /// </summary>
        private bool IsNativeItemOutOfDate()
        {
            /* If the Native output doesn't exist, needs building */
            String target = TargetItem.ItemSpec;
            if( !File.Exists( target ) )
            {
                return true;
            }
            DateTime nativeWriteTime = File.GetLastWriteTime( target );
            // The source time comes from the item's ModifiedTime metadata, and DateTime.Parse
            // throws if that text is empty or not a date.
            if( DateTime.Compare( DateTime.Parse( SourceItem.GetMetadata( "ModifiedTime" ) ), 
                nativeWriteTime) > 0 )
            {
                return true;
            }
            if( !DebugSymbols )
            {
                return true;
            }
            // For a target "bin\prog.dll", the check looks for "prog.idy" under the path held in
            // _assemblyName.
            String idyFile = Path.GetFileNameWithoutExtension( target ) + ".idy";
            idyFile = Path.Combine( _assemblyName, idyFile );
            if( !File.Exists( idyFile ) )
            {
                return true;
            }
            return false;
        }

        public String OutputDirectives
        {
            get
            {
                // Replacing null here means the getter never returns null.
                if( _outputDirectives == null )
                {
                    _outputDirectives = string.Empty;
                }
                return _outputDirectives;               
            }
            set { _outputDirectives = value; }
        }

        internal ITaskItem SourceItem
        {
            get { return _sourceItem; }
            set { _sourceItem = value; }
        }

        internal ITaskItem TargetItem
        {
            get { return _targetItem; }
            set { _targetItem = value; }
        }
    }
}
