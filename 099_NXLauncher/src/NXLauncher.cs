/*
 * Starts the program registered to open a file's type, passing any extra arguments followed by the
 * quoted file path, and waits for it to exit. Main takes the first argument as the file, asks
 * GetDefaultOpenCommand for the executable found through HKEY_CLASSES_ROOT (extension, then
 * program id, then Shell\Open\command), and builds the argument string. If the lookup fails, the
 * empty result means no process is started.
 */
using System;
using System.Text;
using System.IO;
using Microsoft.Win32;
using System.Diagnostics;

namespace NXLauncher
{
    class NXLauncher
    {
        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("No file to open supplied");
                return;
            }

            System.Diagnostics.ProcessStartInfo startInfo = new ProcessStartInfo();
            int currentArg = 0;
            StringBuilder argsString = new StringBuilder();
            string mainFile = string.Empty;

            foreach (string s in args)
            {
                if (currentArg == 0)
                {
                    startInfo.FileName = GetDefaultOpenCommand(s);
                    // The path is quoted so embedded spaces survive, and it is appended after all
                    // remaining arguments, so "a.txt -x" runs the program with -x "a.txt".
                    mainFile = "\"" + s + "\"";
                }
                else
                {
                    argsString.Append(s);
                    argsString.Append(" ");
                }
                currentArg++;
            }

            argsString.Append(mainFile);

            if (!string.IsNullOrEmpty(startInfo.FileName))
            {
                // An inherited COBREG_PARSED value is set to empty rather than removed, so the
                // child still sees the variable.
                if (startInfo.EnvironmentVariables.ContainsKey("COBREG_PARSED"))
                {
                    startInfo.EnvironmentVariables["COBREG_PARSED"] = string.Empty;
                }
                // EnvironmentVariables only reach the child when UseShellExecute is false.
                startInfo.UseShellExecute = false;
                startInfo.Arguments = argsString.ToString();
                Process.Start(startInfo).WaitForExit();
            }
        }

        private static string GetDefaultOpenCommand(string arg)
        {
            try
            {
                Microsoft.Win32.RegistryKey classesRoot = Microsoft.Win32.Registry.ClassesRoot;
                string extension = Path.GetExtension(arg);
                RegistryKey programFile = classesRoot.OpenSubKey(extension);
                string programName = (string) programFile.GetValue(string.Empty);

                // A missing extension key, program key or command key leaves a null reference,
                // which the catch below turns into an empty string.
                RegistryKey fileOpenCommand = classesRoot.OpenSubKey(programName).OpenSubKey(@"Shell\Open\command");
                string openCommand = (string) fileOpenCommand.GetValue(string.Empty);

                // trim off quotes
                openCommand = openCommand.TrimStart(' ');
                // For "\"C:\\App\\app.exe\" \"%1\"", splitting on quotes gives C:\App\app.exe at
                // index 1.
                if (openCommand.StartsWith("\""))
                    return openCommand.Split('"')[1];
                else
                {
                    // An unquoted command is cut after the shortest leading run of words that names
                    // an existing file; failing that, at the first space.
                    string[] parts = openCommand.Split(' ');
                    string candidate = parts[0];
                    // For C:\Program Files\App\app.exe %1, C:\Program is tried first; C:\Program
                    // Files\App\app.exe is then tested on the next pass and returned if it exists.
                    for (int i = 1; i < parts.Length; i++)
                    {
                        if (File.Exists(candidate))
                            return candidate;
                        candidate += " " + parts[i];
                    }
                    return File.Exists(candidate) ? candidate : parts[0];
                }
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
