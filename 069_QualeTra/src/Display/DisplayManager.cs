using System;
using System.IO;
using System.IO.Ports;
using System.Linq;

namespace QualeTra.Display
{
    /// <summary>
    /// Customer (pole) display on a serial port: keeps its parameters in Display.cfg beside the
    /// program, one value a line in the order of DisplayConfig, and writes a line to it.
    /// </summary>
    public static class DisplayManager
    {
        public static string ConfigPath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Display.cfg");

        public static DisplayConfig Load()
        {
            if (!File.Exists(ConfigPath))
                return DisplayConfig.Default();

            string[] l = File.ReadAllLines(ConfigPath);
            return new DisplayConfig
            {
                Inicializa = l[0].Trim(),
                CaracterLimpia = int.Parse(l[1]),
                Puerto = l[2].Trim(),
                CantidadLineas = int.Parse(l[3]),
                Longitud = int.Parse(l[4])
            };
        }

        public static void Save(DisplayConfig cfg)
        {
            File.WriteAllLines(ConfigPath, new[]
            {
                cfg.Inicializa, cfg.CaracterLimpia.ToString(), cfg.Puerto, cfg.CantidadLineas.ToString(), cfg.Longitud.ToString()
            });
        }

        /// <summary>
        /// vParam: "inicializa;caracterLimpia;puerto;lineas;longitud", e.g. "9600,N,8,1;12;1;2;20".
        /// </summary>
        public static void SaveFromCommand(string vParam)
        {
            string[] p = vParam.Split(';').Select(s => s.Trim()).ToArray();
            if (p.Length < 5)
                throw new ArgumentException("Display: se esperan 5 valores separados por ';' (inicializa;caracterLimpia;puerto;lineas;longitud).");

            Save(new DisplayConfig
            {
                Inicializa = p[0],
                CaracterLimpia = int.Parse(p[1]),
                Puerto = p[2],
                CantidadLineas = int.Parse(p[3]),
                Longitud = int.Parse(p[4])
            });
        }

        /// <summary>
        /// Clears the display and writes the text, cut to the display's size. False when the
        /// port cannot be opened or written.
        /// </summary>
        public static bool PrintLine(string texto)
        {
            DisplayConfig cfg = Load();
            try
            {
                // "9600,N,8,1": baud rate, parity, data bits, stop bits
                string[] ini = cfg.Inicializa.Split(',');
                Parity parity = ini[1].Trim().ToUpperInvariant() == "E" ? Parity.Even : ini[1].Trim().ToUpperInvariant() == "O" ? Parity.Odd : Parity.None;
                string port = cfg.Puerto.All(char.IsDigit) ? "COM" + cfg.Puerto : cfg.Puerto;

                using (var sp = new SerialPort(port, int.Parse(ini[0]), parity, int.Parse(ini[2]), (StopBits)int.Parse(ini[3])))
                {
                    sp.Open();
                    int max = cfg.Longitud * cfg.CantidadLineas;
                    string linea = texto.Length > max ? texto.Substring(0, max) : texto.PadRight(max);
                    sp.Write(((char)cfg.CaracterLimpia).ToString() + linea);
                }
                return true;
            }
            catch (Exception ex)
            {
                QualeTra.Utilities.Utils.ShowMsg("Display: " + ex.Message, QualeTra.Enums.ConnectorEnum.MessageType.Debug, "");
                return false;
            }
        }
    }
}
