// Stand-in for the Windows Script Host Object Model (wshom.ocx, COM interop IWshRuntimeLibrary), which only
// Windows has. It holds the members that 071_Shortcut calls: WshShell.SpecialFolders.Item, CreateShortcut and
// IWshShortcut, whose Save writes a shell link (.lnk) file in the MS-SHLLINK layout (header, LinkInfo with
// the local target path, name, working folder and icon strings).
using System;
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    public class IWshCollection
    {
        public object Item(ref object Index)
        {
            switch (Convert.ToString(Index))
            {
                case "Desktop": return Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                case "Programs": return Environment.GetFolderPath(Environment.SpecialFolder.Programs);
                case "StartMenu": return Environment.GetFolderPath(Environment.SpecialFolder.StartMenu);
                case "Startup": return Environment.GetFolderPath(Environment.SpecialFolder.Startup);
                case "MyDocuments": return Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                default: return "";
            }
        }
    }

    public interface IWshShortcut
    {
        string Description { get; set; }
        string Hotkey { get; set; }
        string TargetPath { get; set; }
        string IconLocation { get; set; }
        string WorkingDirectory { get; set; }
        void Save();
    }

    public class WshShell
    {
        public IWshCollection SpecialFolders { get; } = new IWshCollection();

        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    internal class WshShortcut : IWshShortcut
    {
        private readonly string fullName;

        public WshShortcut(string pathLink)
        {
            fullName = pathLink;
        }

        public string Description { get; set; } = "";
        public string Hotkey { get; set; } = "";
        public string TargetPath { get; set; } = "";
        public string IconLocation { get; set; } = "";
        public string WorkingDirectory { get; set; } = "";

        public void Save()
        {
            // As Windows Script Host does, a shortcut name must end in .lnk.
            if (!fullName.EndsWith(".lnk", StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("The shortcut pathname must end with .lnk.");

            using (var w = new BinaryWriter(File.Create(fullName)))
            {
                // ShellLinkHeader: HasLinkInfo | HasName | HasWorkingDir | HasIconLocation | IsUnicode
                w.Write(0x4C);
                w.Write(new Guid("00021401-0000-0000-C000-000000000046").ToByteArray());
                w.Write(0x02 | 0x04 | 0x10 | 0x40 | 0x80);
                w.Write(0x20);
                long now = DateTime.Now.ToFileTime();
                w.Write(now); w.Write(now); w.Write(now);
                w.Write(0);
                w.Write(0);
                w.Write(1);
                w.Write((short)0);
                w.Write((short)0); w.Write(0); w.Write(0);

                // LinkInfo: VolumeID of a fixed drive, then the local base path.
                byte[] basePath = Encoding.Default.GetBytes(TargetPath + "\0");
                const int headerSize = 0x1C, volumeIdSize = 0x11;
                int size = headerSize + volumeIdSize + basePath.Length + 1;
                w.Write(size); w.Write(headerSize); w.Write(1);
                w.Write(headerSize);
                w.Write(headerSize + volumeIdSize);
                w.Write(0);
                w.Write(size - 1);
                w.Write(volumeIdSize); w.Write(3); w.Write(0); w.Write(0x10); w.Write((byte)0);
                w.Write(basePath);
                w.Write((byte)0);

                // StringData in the order the format fixes.
                foreach (string s in new[] { Description, WorkingDirectory, IconLocation })
                {
                    w.Write((ushort)s.Length);
                    w.Write(Encoding.Unicode.GetBytes(s));
                }
                w.Write(0);
            }
        }
    }
}
