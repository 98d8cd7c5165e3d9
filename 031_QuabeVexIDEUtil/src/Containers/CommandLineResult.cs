/*
 * Holds the outcome of one command-line run: the parameters passed, the exit code, and the
 * captured standard output and error lines. The properties are get-only, but the lists are the
 * caller's own objects and stay changeable.
 */
using System;
using System.Collections.Generic;

namespace QuabeVex.IDE.Util.Containers
{
    public class CommandLineResult
    {
        public CommandLineResult(
            string commandLineParameters,
            Int32 exitCode,
            List<String> standardOutputLines,
            List<String> standardErrorLines)
        {
            CommandLineParameters = commandLineParameters;
            ExitCode = exitCode;
            StandardOutputLines = standardOutputLines;
            StandardErrorLines = standardErrorLines;
        }

        public string CommandLineParameters { get; }
        public Int32 ExitCode { get; }
        public List<String> StandardOutputLines { get; }
        public List<String> StandardErrorLines { get; }
    }
}
