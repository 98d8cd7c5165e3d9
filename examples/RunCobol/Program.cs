using System;
using System.Text;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.RuntimeServices;
using Alphanumeric = QuabeVex.COBOL.RuntimeServices.DataTypes.Alphanumeric;
using CompX = QuabeVex.COBOL.RuntimeServices.DataTypes.CompX;

namespace RunCobol
{
    /// <summary>
    /// Hosts a COBOL run unit from the command line: CALLs a program or entry point by name
    /// through RunUnit.Call and prints the return code and each argument's bytes after the call.
    ///   RunCobol NAME [ARG...]
    /// An ARG "u:N" is passed as an unsigned 4-byte number, "b:N" as a 1-byte one, "xL:N" BY
    /// REFERENCE as an L-byte COMP-X item holding N, any other ARG BY REFERENCE as an
    /// alphanumeric item holding its text; "d:N" is passed as a double (COMP-2), "v:TEXT" BY REFERENCE as
    /// a host VSTRING (2-byte big-endian length, then TEXT in EBCDIC, code page 37). The ARGs are
    /// also the run unit's command line (ACCEPT FROM COMMAND-LINE), as a launched program reads them.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: RunCobol NAME [ARG...]   (ARG: text | u:N | b:N | xL:N | d:N | v:TEXT)");
                return 2;
            }

            object[] parameters = new object[args.Length - 1];
            for (int i = 1; i < args.Length; i++)
                parameters[i - 1] = MakeParameter(args[i]);

            using (RunUnit runUnit = new RunUnit())
            {
                runUnit.CommandLine = string.Join(" ", Array.ConvertAll(args, a => a.Contains(" ") ? "\"" + a + "\"" : a), 1, args.Length - 1);
                int returnCode;
                try
                {
                    using (runUnit.Enter())
                        returnCode = runUnit.Call(args[0], parameters);
                }
                catch (COBOLStopRunException stop)
                {
                    returnCode = stop.ReturnCode;
                }
                catch (COBOLException e)
                {
                    Console.Error.WriteLine(e.Message);
                    return 1;
                }

                Console.WriteLine("RETURN-CODE " + returnCode);
                for (int i = 0; i < parameters.Length; i++)
                {
                    Reference r = parameters[i] as Reference;
                    if (parameters[i] is double)
                        Console.WriteLine("ARG" + (i + 1) + " " + parameters[i]);
                    if (r != null)
                        Console.WriteLine("ARG" + (i + 1) + " " + BitConverter.ToString(r.Bytes, r.Index, r.Length) + " \"" + Printable(r) + "\"");
                }
                return 0;
            }
        }

        private static string Printable(Reference r)
        {
            StringBuilder text = new StringBuilder(r.Length);
            for (int i = 0; i < r.Length; i++)
            {
                byte b = r.Bytes[r.Index + i];
                text.Append(b >= 0x20 && b < 0x7F ? (char)b : '.');
            }
            return text.ToString();
        }

        private static object MakeParameter(string arg)
        {
            if (arg.StartsWith("u:"))
                return uint.Parse(arg.Substring(2));
            if (arg.StartsWith("b:"))
                return byte.Parse(arg.Substring(2));
            if (arg.StartsWith("d:"))
                return double.Parse(arg.Substring(2), System.Globalization.CultureInfo.InvariantCulture);
            if (arg.StartsWith("v:"))
            {
                byte[] ebcdicBytes = Encoding.GetEncoding(37).GetBytes(arg.Substring(2));
                byte[] vstring = new byte[ebcdicBytes.Length + 2];
                vstring[0] = (byte)(ebcdicBytes.Length >> 8);
                vstring[1] = (byte)ebcdicBytes.Length;
                ebcdicBytes.CopyTo(vstring, 2);
                return new Reference(vstring, 0);
            }

            int colon = arg.IndexOf(':');
            int length;
            if (arg.StartsWith("x") && colon > 1 && int.TryParse(arg.Substring(1, colon - 1), out length))
                return new CompX(length, arg.Substring(colon + 1)).Reference;

            return new Alphanumeric(Math.Max(arg.Length, 1), arg).Reference;
        }
    }
}
