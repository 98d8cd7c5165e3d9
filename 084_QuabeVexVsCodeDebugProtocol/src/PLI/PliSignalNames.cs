/*
 * Maps signal names to their numbers and checks whether a signal, written either as a name or as a
 * number, is in the table.
 */
using System;
using System.Linq;

namespace QuabeVex.VsCodeDebugProtocol.PLI
{
    public class PliSignalNames
    {
        public const string IgnoredFilterId = "ignored";
        public const string CaughtFilterId = "caught";

        /// <summary>
        /// Each entry pairs a name with its number. IsKnownSignal scans this array in order and
        /// takes the first match.
        /// </summary>
        public static Tuple<string, int>[] AllSignals = new Tuple<string, int>[]
        {
            new Tuple<string,int>("SIGHUP", 1),
            new Tuple<string,int>("SIGINT", 2),
            new Tuple<string,int>("SIGQUIT", 3),
            new Tuple<string,int>("SIGTRAP", 5),
            new Tuple<string,int>("SIGABRT", 6),
            new Tuple<string,int>("SIGBUS", 7),
            new Tuple<string,int>("SIGFPE", 8),
            new Tuple<string,int>("SIGKILL", 9),
            new Tuple<string,int>("SIGUSR1", 10),
            new Tuple<string,int>("SIGSEGV", 11),
            new Tuple<string,int>("SIGUSR2", 12),
            new Tuple<string,int>("SIGPIPE", 13),
            new Tuple<string,int>("SIGALRM", 14),
            new Tuple<string,int>("SIGTERM", 15),
            new Tuple<string,int>("SIGSTKFLT", 16),
            new Tuple<string,int>("SIGCHLD", 17),
            new Tuple<string,int>("SIGCONT", 18),
            new Tuple<string,int>("SIGSTOP", 19),
            new Tuple<string,int>("SIGTSTP", 20),
            new Tuple<string,int>("SIGBREAK", 21),
            new Tuple<string,int>("SIGTTIN", 21),
            new Tuple<string,int>("SIGTTOU", 22),
        };

        public static bool IsKnownSignal(string signal, out int id)
        {
            // Is it an integer?
            if (Int32.TryParse(signal, out var signalId))
            {
                // Numeric input sets id to the parsed value even when that value is not in the
                // table: "11" gives id 11 and true, while "99" gives id 99 and false.
                id = signalId;
                return AllSignals.FirstOrDefault(x => x.Item2 == signalId) != null;
            }

            // Name matching is exact and case-sensitive, so "sigsegv" is not found. Null input
            // also falls through to here and returns false with id 0.
            var sigId = AllSignals.FirstOrDefault(x => x.Item1 == signal);
            if (sigId == null)
            {
                id = 0;
                return false;
            }

            id = sigId.Item2;
            return true;
        }
    }
}
