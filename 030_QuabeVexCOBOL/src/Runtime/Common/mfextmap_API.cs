/*
 * Loads extra environment settings from mfextmap.dat in the directory named by MFEXTMAP. Each
 * non-comment line is split into a name and a value by a small character state machine and stored
 * in the supplied EnvVar set. A missing variable, directory or file is silently ignored, as are
 * security exceptions.
 */
using System;
using System.IO;
using System.Text;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.Runtime.Common
{
    internal class mfextmap_API
    {
        static readonly string MFEXTMAP = "mfextmap.dat";

        internal static void Init(RunUnit runUnit, QuabeVex.COBOL.Program.EnvVar EnvVars)
        {
            try
            {
                // $MFEXTMAP defines the directory path for mfextmap.dat file. 
                string envvalue = COBOL.Program.EnvVar.getValue(runUnit, "MFEXTMAP");
                // An unset or empty MFEXTMAP means there is no map file, so nothing is read.
                if (envvalue == null || envvalue.Length == 0)
                {
                    return;
                }
                DirectoryInfo dirinfo = new DirectoryInfo(envvalue);
                if (!dirinfo.Exists)
                {
                    return;
                }
                string dirname = dirinfo.FullName;

                // The directory's full path is joined to the fixed file name with the platform
                // separator.
                FileInfo file = new FileInfo(dirname + Path.DirectorySeparatorChar + MFEXTMAP);
                if (file.Exists)
                {
                    // Opened read-only with FileShare.Read, so other readers are not blocked; the
                    // using block closes the stream even when parsing throws.
                    using (StreamReader sr = new StreamReader(RuntimePlatform.OpenFileStream(file.ToString(), FileMode.Open, FileAccess.Read, FileShare.Read), EncodingMF.Default))
                    {
                        // Comment (if line starts with #)
                        // Derictory=c:\mflocal\settings  (If path has space it must be surrounded by double quotes)
  
                        while (!sr.EndOfStream)
                        {
                            String line = sr.ReadLine();
                            // Lines starting with "#" and empty lines are skipped; any other line,
                            // even one of only spaces, is parsed.
                            if (!line.StartsWith( "#" ) && line.Length != 0 ) {
                                StringBuilder part1 = new StringBuilder();
                                StringBuilder part2 = new StringBuilder();    
                                LSTATE state = LSTATE.IN_VAR1;
                                bool dblquoted = false;
                                // For example, Dir="c:\my dir" x gives name "Dir" and value "c:\my
                                // dir" with both quote marks kept; after the closing quote the
                                // state is SKIP, so " x" is dropped.
                                foreach ( char c in line.ToCharArray() ) {
                                    switch( state ) {
                                        case LSTATE.SKIP:   
                                            break;
                                        case LSTATE.IN_VAR1:        
                                            // Whitespace or "=" ends the name; further whitespace
                                            // after it is consumed in IN_WS.
                                            if ( (Char.IsWhiteSpace(c) ) || c=='=') {
                                                state = LSTATE.IN_WS;
                                            }
                                            else {
                                                part1.Append(c);
                                                state = LSTATE.IN_VAR1;
                                            }
                                            break;

                                        case LSTATE.IN_WS:
                                            if (!Char.IsWhiteSpace(c)) {
                                                state = LSTATE.IN_VAR2;
                                                if (c == '\"') {
                                                    dblquoted = true;
                                                }
                                                part2.Append(c);
                                            }
                                            break;                                            
                                        case LSTATE.IN_VAR2:    
                                            // The closing quote moves to SKIP but has no break, so
                                            // the quote itself is still appended to the value.
                                            if ( dblquoted && c == '\"' ) {
                                                state = LSTATE.SKIP;
                                            }
                                            // An unquoted value ends at its first space character;
                                            // tabs do not end it.
                                            if (  !dblquoted && (c == ' ') ) {
                                                state = LSTATE.SKIP;
                                                break;
                                            }
                                            part2.Append(c);
                                            break;
                                    }
                                }
                            // Called once per parsed line, so a repeated name in the file is set
                            // again, and the last occurrence is passed last.
                            EnvVars.SetVar(part1.ToString(), part2.ToString()); 
                            }
                        }
                    }
                }
            }
            catch (System.Security.SecurityException)
            {

            }

        }
        /// <summary>
        /// Parser states: IN_VAR1 collects the name, IN_WS skips the separator, IN_VAR2 collects
        /// the value and SKIP ignores the rest of the line.
        /// </summary>
        private enum LSTATE
        {
            IN_VAR1,
            IN_WS,

            IN_VAR2,    // double quoted var 2
            SKIP,

        }



    }

}
