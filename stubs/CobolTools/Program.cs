// Stand-in for the COBOL product's command-line tools (the cob/cobol/dncobol compilers, cbllink,
// run and imtkmake), which cannot be had here. It is copied under each tool's name into the bin
// folder that the build tasks look in. It does not compile or link: it writes the name it was
// started by and its command line to standard output, where the tasks log it, and ends with 0.
// Started as a compiler it also reads what a compiler reads first: a source that does not exist
// is reported in the canonical error form with the severe exit code 12, and the directives file
// named by use(...) is written out line by line.
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace CobolTools
{
    public static class Program
    {
        private static readonly string[] Compilers = { "cob", "cobol", "cobol.exe", "dncobol", "dncobol.exe" };

        public static int Main(string[] args)
        {
            string tool = Path.GetFileName(Environment.GetCommandLineArgs()[0]);
            Console.WriteLine("{0} {1}", tool, string.Join(" ", args.Select(arg => arg.Contains(" ") ? "\"" + arg + "\"" : arg)));
            if (!Compilers.Contains(tool.ToLowerInvariant()) || args.Length == 0)
            {
                return 0;
            }

            if (!File.Exists(args[0]))
            {
                Console.WriteLine("{0} : error : Source file not found.", args[0]);
                return 12;
            }
            foreach (Match use in args.Select(arg => Regex.Match(arg, @"^use\((.*)\)$")).Where(m => m.Success))
            {
                foreach (string directive in File.ReadAllLines(use.Groups[1].Value))
                {
                    Console.WriteLine("directive: {0}", directive);
                }
            }
            return 0;
        }
    }
}
