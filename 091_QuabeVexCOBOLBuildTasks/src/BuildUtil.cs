/*
 * Static helpers for build steps: finding the earliest last-write time across a set of files, and
 * wrapping a path in double quotes when it contains a space.
 */
using System;

namespace QuabeVex.COBOL.BuildTasks
{
    public class BuildUtil
    {
        public static DateTime GetOldestFile( String[] files )
        {
            DateTime lastModified = DateTime.MaxValue;
            foreach( String f in files )
            {
                if( !System.IO.File.Exists( f ) )
                {
                    // A missing file ends the scan at once with DateTime.MinValue, which compares
                    // earlier than any real timestamp; an empty array returns DateTime.MaxValue.
                    return DateTime.MinValue;
                }
                DateTime thisFile = System.IO.File.GetLastWriteTime( f );
                if( thisFile.CompareTo( lastModified ) < 0 )
                {
                    lastModified = thisFile;
                }
            }
            return lastModified;
        }
        public static string EnquoteFileName( string s )
        {
           if ( s.IndexOf( ' ' ) >= 0 )
           {
              return "\"" + s + "\"";
           }
           return s;
        }
    }
}
