/*
 * Holds the runtime's switch tables and the parsing that fills them. rts_switch has one byte per
 * letter A to Z, and each bit of that byte is a runtime option; cobol_switch has 64 numbered
 * program switches stored as 0 or 1. StandardRuntimeSwitches allocates the arrays, so the base
 * methods need its constructor to have run first. It then layers settings in order: fixed
 * defaults, the COBSW environment string, the runtime-switches config section, then a per-user
 * section, with later steps overwriting numbered switches set by earlier ones. Readers and writers
 * lock the array they touch, and exchanges with program memory go through Reference copies.
 */
using System;
using System.Text;

namespace QuabeVex.COBOL.Runtime.Common
{
    internal abstract class RuntimeSwitches
    {
        public const string ENV_SWITCHES = "COBSW";
        // cobol runtime and program switches
        public const int SWITCHES = 64;
        /// <summary>
        /// Count of leading COBOL switches exchanged by the ANSI methods; the byte just after them
        /// in program memory carries the D debug flag.
        /// </summary>
        public const int ANSISWITCHES = 8;

        // Runtime switches
        public const int NRUNSWITCH = 26;
        /// <summary>
        /// Each SW_ value is a bit position inside the byte of the letter in its name, so
        /// SW_A_FULLANIM means mask 2 in rts_switch[0] and SW_I_USESTDERR means mask 4 in
        /// rts_switch[8].
        /// </summary>
        public const int SW_A_ANIM = 0;
        public const int SW_A_FULLANIM = 1;
        public const int SW_A_BASEANIM = 2;
        public const int SW_B_RETRYLOCK = 0;
        public const int SW_B_SKIPLOCK = 1;
        public const int SW_D_DEBUGFLAG = 0;
        public const int SW_E_ERRORFLAG = 0;
        public const int SW_F_TESTNUM = 0;
        public const int SW_I_USESTDERR = 2;
        public const int SW_J_JPNFH = 0;
        public const int SW_K_SEQCHECK = 0;
        public const int SW_L2_LSCOMPAT = 2;
        public const int SW_M_MAPNAMES = 0;
        public const int SW_N_NULLS = 0;
        public const int SW_O_DIV0ERR = 0;
        public const int SW_Q_RMSTAT = 0;
        public const int SW_S_STABLESORT = 0;
        public const int SW_T_TABS = 0;
        public const int SW_Z_DBSPACE = 0;

        // Common switches
        protected byte[] rts_switch = null;
        /// <summary>
        /// StandardRuntimeSwitches allocates this with NRUNSWITCH bytes and sets each one to 1.
        /// </summary>
        protected byte[] rts_lower_switch = null;
        protected byte[] cobol_switch = null;        

        public byte[] RTS_Switch
        {
            get
            {
                return rts_switch;
            }
        }
        public byte[] RTS_Lower_Switch
        {
            get
            {
                return rts_lower_switch;
            }
        }
        public byte[] COBOL_Switch
        {
            get
            {
                return cobol_switch;
            }
        }

        /// <summary>
        /// Copies all three tables using this object's array lengths, so each target array must be
        /// at least that long or Array.Copy throws; no lock is taken here.
        /// </summary>
        public void TransferSwitchesTo(IRuntimeSwitches toSwitches)
        {
            Array.Copy(rts_switch, toSwitches.RTS_Switch, rts_switch.Length);
            Array.Copy(rts_lower_switch, toSwitches.RTS_Lower_Switch, rts_lower_switch.Length);
            Array.Copy(cobol_switch, toSwitches.COBOL_Switch, cobol_switch.Length);
        }

        /// <summary>
        /// Copies the NRUNSWITCH runtime switch bytes out to ptr under the rts_switch lock, the
        /// same lock the single-bit methods use.
        /// </summary>
        public void Read(QuabeVex.COBOL.Program.Reference ptr)
        {
            using (new SafeThreadLock(rts_switch))
            {
                ptr.PutBytes(rts_switch, NRUNSWITCH);
            }
        }

        /// <summary>
        /// Replaces every runtime switch byte with NRUNSWITCH bytes taken from ptr, holding the
        /// rts_switch lock so a locked bit test sees either the old table or the new one.
        /// </summary>
        public void Write(QuabeVex.COBOL.Program.Reference ptr)
        {

            using (new SafeThreadLock(rts_switch))
            {
                ptr.GetBytes(NRUNSWITCH, rts_switch, 0);
            }
        }

        /// <summary>
        /// Both overloads only resolve a configuration section, by id or by name, and pass it to
        /// the private overload below.
        /// </summary>
        protected void ProcessConfigSettings(ConfigSectionId section)
        {
            ProcessConfigSettings(RuntimePlatform.GetConfigurationSection(section));
        }
        protected void ProcessConfigSettings(string section)
        {
            ProcessConfigSettings(RuntimePlatform.GetConfigurationSection(section));
        }

        /// <summary>
        /// Applies the numeric keys of a configuration section to cobol_switch: key "5" with value
        /// "true" sets cobol_switch[5] to 1, and keys of 64 or more are ignored. A null section
        /// changes nothing.
        /// </summary>
        private void ProcessConfigSettings(System.Collections.Specialized.NameValueCollection switchSettings)
        {
            if (switchSettings != null)
            {
                foreach (String key in switchSettings)
                {
                    try
                    {
                        int bitNo = Convert.ToInt32(key);
                        if (bitNo < SWITCHES)
                        {
                            // A value Convert.ToBoolean cannot read, such as "yes", also throws
                            // FormatException, so that entry is skipped by the same catch.
                            bool enabled = Convert.ToBoolean(switchSettings[key]);
                            cobol_switch[bitNo] = (byte)(enabled ? 1 : 0);
                        }
                    }
                    catch (System.FormatException)
                    {
                        // ignore key if it is not numeric
                    }
                }
            }
        }

        /// <summary>
        /// Parses the string left to right: a run of digits is a COBOL switch number, an uppercase
        /// letter with an optional digit names a runtime switch bit, and '+' or '-' sets whether
        /// later tokens turn switches on or off. Other characters are skipped. For "+A1-D 3" it
        /// sets bit 1 of A, clears bit 0 of D, then sets cobol_switch[3] to 0, because the '-' mode
        /// persists.
        /// </summary>
        public void ProcessSwitchString(String p)
        {
            int index = 0;
            char[] c = p.ToCharArray();
            char sw;
            bool enabled = true;
            while (index < c.Length)
            {
                sw = c[index++];
                if (Char.IsDigit(sw))
                {
                    int bitNo = sw - '0';
                    while (index < c.Length && Char.IsDigit(c[index]))
                    {
                        bitNo = bitNo * 10 + (c[index++] - '0');
                    }
                    // Numbers of 64 or more are consumed but change nothing.
                    if (bitNo < SWITCHES)
                    {
                        cobol_switch[bitNo] = (byte)(enabled ? 1 : 0);
                    }
                }
                else
                {
                    // Unless case sensitivity is on, lowercase letters are treated as uppercase;
                    // when it is on, they fall through every test below and are ignored.
                    if (!RuntimePlatformTuneables.Case_Sensitivity)
                    {
                        sw = Char.ToUpper(sw);
                    }
                    if (Char.IsUpper(sw))
                    {
                        int bitNo = 0;
                        // At the end of the string '\0' is used, which is not a digit, so a
                        // trailing letter acts on bit 0.
                        char bit = index < c.Length ? c[index] : '\0';
                        if (Char.IsDigit(bit))
                        {
                            // Only the first digit counts, and only 0 to 7 name a bit of the byte:
                            // "A9" acts on bit 0 and "A12" on bit 1, with the remaining digits
                            // skipped.
                            if (bit >= '0' && bit <= '7')
                            {
                                bitNo = bit - '0';
                            }
                            while (++index < c.Length && Char.IsDigit(c[index]))
                            {
                                // loop to skip over remaining digits
                            }
                        }
                        if (enabled)
                        {
                            SetRuntimeSwitch(sw, bitNo);
                        }
                        else
                        {
                            ClearRuntimeSwitch(sw, bitNo);
                        }
                    }
                    else if (sw == '+')
                    {
                        enabled = true;
                    }
                    else if (sw == '-')
                    {
                        enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the masked bit, not 0 or 1: with bit 2 of 'A' set, GetRuntimeSwitch('A', 2)
        /// returns 4, so a caller tests for nonzero.
        /// </summary>
        public int GetRuntimeSwitch(char sw, int bit)
        {
            int val;
            using (new SafeThreadLock(rts_switch))
            {
                int index = sw - 'A';
                val = (rts_switch[index] & (1 << bit));
            }
            return (val);
        }
        public  void SetRuntimeSwitch(char sw, int bit)
        {
            using (new SafeThreadLock(rts_switch))
            {
                int index = sw - 'A';
                // Letter 'A' maps to index 0 and 'Z' to 25.
                rts_switch[index] |= (byte)(1 << bit);
            }
        }

        public void ClearRuntimeSwitch(char sw, int bit)
        {
            using (new SafeThreadLock(rts_switch))
            {
                int index = sw - 'A';
                // The complement mask keeps every other bit; for bit 2 it is 0xFB.
                rts_switch[index] &= (byte)~(1 << bit);
            }
        }

        /// <summary>
        /// Any nonzero value sets the bit; only 0 clears it.
        /// </summary>
        public void PutRuntimeSwitch(char sw, int bit, byte value)
        {
            if (value != 0)
            {
                SetRuntimeSwitch(sw, bit);
            }
            else
            {
                ClearRuntimeSwitch(sw, bit);
            }
        }
        /// <summary>
        /// Copies the first ANSISWITCHES bytes from ptr into cobol_switch as given, without the 0/1
        /// normalisation of SetCobolSwitch, then uses the byte after them to set or clear the D
        /// debug flag. The cobol_switch lock is released before the flag update takes the
        /// rts_switch lock.
        /// </summary>
        public void SetANSICobolSwitches(QuabeVex.COBOL.Program.Reference ptr)
        {
            using (new SafeThreadLock(cobol_switch))
            {
                ptr.GetBytes(ANSISWITCHES, cobol_switch, 0);
            }
            PutRuntimeSwitch('D', SW_D_DEBUGFLAG, ptr[ANSISWITCHES]);
        }

        public void ReadANSICobolSwitches(QuabeVex.COBOL.Program.Reference ptr)
        {
            using (new SafeThreadLock(cobol_switch))
            {
                ptr.PutBytes(cobol_switch, ANSISWITCHES);
            }
            // D's flag is bit 0, so the masked value is 0 or 1 and fits the byte.
            ptr[ANSISWITCHES] = (byte)GetRuntimeSwitch('D', SW_D_DEBUGFLAG);
        }
        /// <summary>
        /// Stores 1 for any nonzero swval. Only the upper bound is checked here; a negative number
        /// reaches the array access, which throws the same exception type.
        /// </summary>
        public void SetCobolSwitch(int swno, int swval)
        {
            if (swno >= SWITCHES)
            {
                throw new IndexOutOfRangeException();
            }

            using (new SafeThreadLock(cobol_switch))
            {
                cobol_switch[swno] = (byte)(swval == 0 ? 0 : 1);
            }
        }
        /// <summary>
        /// Returns the stored byte, which is 0 or 1 unless SetANSICobolSwitches copied another
        /// value in.
        /// </summary>
        public byte GetCobolSwitch(int swno)
        {
            if (swno >= SWITCHES)
            {
                throw new IndexOutOfRangeException();
            }
            using (new SafeThreadLock(cobol_switch))
            {
                return cobol_switch[swno];
            }
        }



    }

    /// <summary>
    /// class for ordinary user on Standard Runtime
    /// </summary>
    internal class StandardRuntimeSwitches : RuntimeSwitches, IRuntimeSwitches
    {
        internal StandardRuntimeSwitches(RunUnit runUnit, string userName)
        {
            InitialiseSwitches(runUnit, userName);
        }

        /// <summary>
        /// Allocates fresh tables, so calling it again drops all earlier settings. Runtime letter
        /// switches are final after COBSW, because the configuration steps below only touch
        /// numbered COBOL switches.
        /// </summary>
        public void InitialiseSwitches(RunUnit runUnit, string userName)
        {
            rts_switch = new byte[NRUNSWITCH];
            rts_lower_switch = new byte[NRUNSWITCH];
            cobol_switch = new byte[SWITCHES];

            // initialise run-time switches
            for (int i = 0; i < NRUNSWITCH; i++) rts_switch[i] = 0;

            for (int i = 0; i < NRUNSWITCH; i++) rts_lower_switch[i] = 1;

            SetRuntimeSwitch('M', SW_M_MAPNAMES);
            SetRuntimeSwitch('F', SW_F_TESTNUM);
            SetRuntimeSwitch('O', SW_O_DIV0ERR);
            SetRuntimeSwitch('I', SW_I_USESTDERR);
            SetRuntimeSwitch('K', SW_K_SEQCHECK);
            SetRuntimeSwitch('N', SW_N_NULLS);

            /* parse environment COBSW string, setting run-time switches */
            
            String env = QuabeVex.COBOL.Program.EnvVar.getValue(runUnit, ENV_SWITCHES);
            // Without a COBSW variable the defaults stand until the configuration sections are
            // read.
            if (env != null)
            {
                ProcessSwitchString(env);
            }

            // possibly override switches by settings in COBOL.config
            ProcessConfigSettings(ConfigSectionId.RUNTIME_SWITCHES);

            // possibly override switches by settings in Application.config or Cobol.config
            if (userName == null)
            {
                // A passed-in userName wins; USERNAME from the run unit's environment is used only
                // when it is null, and with neither no per-user section is read.
                userName = QuabeVex.COBOL.Program.EnvVar.getValue(runUnit, "USERNAME");
            }
            if (userName != null)
            {
                // For user u the section read is QuabeVex.COBOL.Application/u/Switches.
                StringBuilder section = new StringBuilder("QuabeVex.COBOL.Application/");
                section.Append(userName);
                section.Append("/Switches");
                ProcessConfigSettings(section.ToString());
            }

        }

    }
}
