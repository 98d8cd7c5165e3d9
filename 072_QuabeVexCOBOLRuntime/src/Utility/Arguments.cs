using System;
using System.Collections.Generic;

namespace QuabeVex.COBOL.Runtime.Utility
{
    /// <summary>
    /// One group of the command line: switches ("-name" or "-name:modifier") and the operands that
    /// follow a switch up to the next switch.
    /// </summary>
    public class Arguments
    {
        private readonly string[] args;

        public Arguments(string[] args)
        {
            this.args = args;
        }

        /// <summary>The name of a switch without its dash and modifier, or null for an operand.</summary>
        internal static string SwitchName(string arg)
        {
            if (arg == null || arg.Length < 2 || arg[0] != '-')
            {
                return null;
            }
            int colon = arg.IndexOf(':');
            return colon < 0 ? arg.Substring(1) : arg.Substring(1, colon - 1);
        }

        private int IndexOf(string[] names)
        {
            for (int i = 0; i < args.Length; i++)
            {
                string name = SwitchName(args[i]);
                if (name != null && Array.Exists(names, n => string.Compare(n, name, true) == 0))
                {
                    return i;
                }
            }
            return -1;
        }

        public bool ExistArgument(string[] names)
        {
            return IndexOf(names) >= 0;
        }

        /// <summary>The text after the colon of the switch; null when the switch or its modifier is absent.</summary>
        public string GetModifier(string[] names)
        {
            int i = IndexOf(names);
            if (i < 0)
            {
                return null;
            }
            int colon = args[i].IndexOf(':');
            if (colon < 0)
            {
                return null;
            }
            string modifier = args[i].Substring(colon + 1);
            if (modifier.Length > 1 && modifier.StartsWith("\"") && modifier.EndsWith("\""))
            {
                modifier = modifier.Substring(1, modifier.Length - 2);
            }
            return modifier;
        }

        /// <summary>
        /// notPresent when the switch is absent, noModifier when it is given without a modifier,
        /// else the modifier read as true/false (yes/no, on/off, +/-).
        /// </summary>
        public bool GetBooleanModifier(bool notPresent, bool noModifier, string[] names)
        {
            if (!ExistArgument(names))
            {
                return notPresent;
            }
            string modifier = GetModifier(names);
            if (String.IsNullOrEmpty(modifier))
            {
                return noModifier;
            }
            switch (modifier.ToLowerInvariant())
            {
                case "true": case "yes": case "on": case "+": case "1":
                    return true;
                case "false": case "no": case "off": case "-": case "0":
                    return false;
            }
            return noModifier;
        }

        /// <summary>The operands that follow the switch, up to the next switch.</summary>
        public string[] GetArguments(string[] names)
        {
            List<string> operands = new List<string>();
            int i = IndexOf(names);
            if (i >= 0)
            {
                for (i++; i < args.Length && SwitchName(args[i]) == null; i++)
                {
                    operands.Add(args[i]);
                }
            }
            return operands.ToArray();
        }
    }
}
