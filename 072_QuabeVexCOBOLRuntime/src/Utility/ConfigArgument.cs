using System;

namespace QuabeVex.COBOL.Runtime.Utility
{
    /// <summary>
    /// One command-line switch: its long and short name (used as -name or -name:modifier) and the
    /// help text shown in the usage.
    /// </summary>
    public class ConfigArgument
    {
        public string Name { get; private set; }
        public string ShortName { get; private set; }
        public string Description { get; private set; }

        public ConfigArgument(string name, string shortName) : this(name, shortName, null)
        {
        }

        public ConfigArgument(string name, string shortName, string description)
        {
            Name = name;
            ShortName = shortName;
            Description = description;
        }

        /// <summary>
        /// True when arg is a switch ("-name" or "-name:modifier") of one of the arguments.
        /// </summary>
        public static bool IsValidArgument(ConfigArgument[] arguments, string arg)
        {
            string name = Arguments.SwitchName(arg);
            if (name == null)
            {
                return false;
            }
            foreach (ConfigArgument ca in arguments)
            {
                if (string.Compare(ca.Name, name, true) == 0 || (ca.ShortName.Length != 0 && string.Compare(ca.ShortName, name, true) == 0))
                {
                    return true;
                }
            }
            return false;
        }

        public override string ToString()
        {
            string names = ShortName.Length != 0 ? String.Format("-{0} | -{1}", Name, ShortName) : "-" + Name;
            return String.Format("{0,-30} {1}", names, Description);
        }
    }
}
