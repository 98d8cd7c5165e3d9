/*
 * Creates a Windows desktop shortcut from one semicolon-separated argument string. Main rejoins
 * the arguments, splits out name, target and icon path, and takes the target's first two backslash
 * segments as the working directory. It then hands all four values to CreateShortCut, which writes
 * the file through the WSH COM library.
 */
using System;

namespace Shortcut
{
    class program
    {
        public static string[] parameters = null;
        public static string[] parameters1 = null;
        public static string sFullArgs = "";
        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("Función no trae argumentos.");
                return;
            }
            sFullArgs = "";
            // Rejoining with single spaces restores paths that the shell split at spaces, before
            // the ';' split.
            for (int i = 0; i < args.Length; i++)
            {
                sFullArgs += args[i] + ' '; ;
            }
            sFullArgs = sFullArgs.Trim();


            // Fewer than three ';' parts throws IndexOutOfRangeException in the lines below.
            string[] parameters = sFullArgs.Split(';');
            string Nombre = parameters[0].ToString();
            string Ejecutable = parameters[1].ToString();
            string Rutaicono = parameters[2].ToString();

            string[] parameters1 = Ejecutable.Split('\\');
            // Example: C:\Apps\Tool\run.exe gives C:\Apps, while a target with no backslash throws
            // here.
            string Rutainicio = parameters1[0].ToString() + @"\" + parameters1[1].ToString();

            CreateShortCut(Nombre, Ejecutable, Rutaicono, Rutainicio);
        }


        public static void CreateShortCut(string Nombre, string Ejecutable, string Rutaicono, string Rutainicio)
        {
            object desktop = "Desktop";
            var shell = new IWshRuntimeLibrary.WshShell();
            // Nombre is appended with no separator, so it must itself begin with a backslash and
            // end in .lnk.
            string shortcutLocation = (string)shell.SpecialFolders.Item(ref desktop) + Nombre;
            
            IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(shortcutLocation);

            shortcut.Description = Ejecutable;
            shortcut.Hotkey = "";
            shortcut.TargetPath = Ejecutable;
            shortcut.IconLocation = Rutaicono;
            shortcut.WorkingDirectory = Rutainicio;
            

            shortcut.Save();

        }
    }
}
