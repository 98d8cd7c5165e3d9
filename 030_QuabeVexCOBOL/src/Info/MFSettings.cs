/*
 * Declares class-level attributes that carry settings. SettingsAttribute keeps three integer
 * settings words, taken as signed or reinterpreted from unsigned, and its boolean and enum
 * properties decode single bits or bit fields of these words; most read attrib2, a few read
 * attrib1, and attrib3 is only exposed raw. A parameterless form instead takes charset, symbol and
 * source-format values through named arguments. CharsetAttribute turns a charset name into a
 * CharsetSetting, and DebugPartialSegmentsAttribute stores a highest segment number.
 */
using System;

namespace QuabeVex.COBOL.Info
{
    //*******************************************
    //Public Classes
    //The Settings attribute class
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = true)]
    public sealed class SettingsAttribute : Attribute
    {
        //private flag values
        private int attrib1;
        private int attrib2;
        private int attrib3;

        //Constructor
        public SettingsAttribute(Int32 attrib1, Int32 attrib2, Int32 attrib3)
        {
            this.attrib1 = attrib1;
            this.attrib2 = attrib2;
            this.attrib3 = attrib3;
        }

        // The words as the compiler writes them for some programs, as unsigned literals.
        public SettingsAttribute(UInt32 attrib1, UInt32 attrib2, UInt32 attrib3)
            : this(unchecked((Int32)attrib1), unchecked((Int32)attrib2), unchecked((Int32)attrib3))
        {
        }

        // The named-argument form ([Settings(CurrentCharset = ..., Symbol = ..., SourceFormat = ...)]):
        // directive values of a class written in the source; the settings words stay 0.
        public SettingsAttribute()
        {
        }

        /// <summary>
        /// Set only through named arguments; the constructors taking settings words leave these at
        /// their enum defaults.
        /// </summary>
        public settingsCurrentCharset CurrentCharset { get; set; }
        public QuabeVex.COBOL.Symbol.settingsSymbol Symbol { get; set; }
        public settingsSourceFormat SourceFormat { get; set; }

        //Exposed properties for the attribute variables
        public Int32 Attrib1 { get { return attrib1; } }
        public Int32 Attrib2 { get { return attrib2; } }
        public Int32 Attrib3 { get { return attrib3; } }

        public bool IsAns85
        {
            get { return ((attrib2 & 0x4) != 0); }
        }

        public bool IsVSC2
        {
            get { return ((attrib2 & 0x2) != 0); }
        }

        public bool IsOSVS
        {
            get { return ((attrib2 & 0x1) != 0); }
        }

        /// <summary>
        /// Bits 0x100 and 0x200 form one two-bit field: 0x100 alone gives serial, 0x200 alone gives
        /// IsReEntrant1, and both give IsReEntrant2, so at most one of the three is true; with
        /// neither bit set all three are false.
        /// </summary>
        public bool IsSerial
        {

            get { return ((attrib2 & 0x100) != 0 && !((attrib2 & 0x200) != 0)); }
        }

        public bool IsReEntrant1
        {
            get { return (attrib2 & 0x100) == 0 && (attrib2 & 0x200) != 0; }
        }

        public bool IsReEntrant2
        {
            get { return (attrib2 & 0x100) != 0 && (attrib2 & 0x200) != 0; }
        }

        public bool IsAS400NumProc
        {
            get { return ((attrib2 & 0x40) != 0); }
        }

        public bool IsSignEBCDIC
        {
            get { return ((attrib2 & 0x20) != 0); }
        }

        public bool IsEbcdic
        {
            get { return ((attrib2 & 0x80) != 0); }
        }

        /// <summary>
        /// The mask 0x1C000 covers bits 14 to 16, so shifting by OemSignShift yields 0 to 7; for
        /// example attrib2 = 0x8000 gives 0x8000 &gt;&gt; 14 = 2.
        /// </summary>
        public OemSigns OemSign
        {
            get { return (OemSigns)((attrib2 & 0x1C000) >> OemSignShift); }
        }

        public bool IsVerifiable
        {
            get { return ((attrib2 & 0x400) != 0); }
        }

        public bool IsObjectified
        {
            get { return ((attrib2 & 0x800) != 0); }
        }

        public bool IsPointer64
        {
            get { return ((attrib2 & 0x1000) != 0); }
        }

        public bool IsPersonalEdition
        {
            get { return ((attrib2 & 0x2000) != 0); }
        }

        /// <summary>
        /// The addressing-mode bits 0x20000, 0x40000 and 0x800000 are tested independently, so more
        /// than one of these properties can be true at once.
        /// </summary>
        public bool IsAmode24
        {
            get { return ((attrib2 & 0x20000) != 0); }
        }

        public bool IsAmode31
        {
            get { return ((attrib2 & 0x40000) != 0); }
        }

        public bool IsAmode64
        {
            get { return ((attrib2 & 0x800000) != 0); }
        }

        /// <summary>
        /// This property reads attrib1, not attrib2, as do IsSystemProgram and IsNoCancel.
        /// </summary>
        public bool IsCrossLinkLevel
        {
            get { return ((attrib1 & 0x1000) != 0); }
        }

        /// <summary>
        /// Data24 uses 0x80000, between the Amode31 and Amode64 bits, and Data31 uses 0x1000000;
        /// neither is checked against the other.
        /// </summary>
        public bool IsData24
        {
            get { return ((attrib2 & 0x80000) != 0); }
        }

        public bool IsData31
        {
            get { return ((attrib2 & 0x1000000) != 0); }
        }

        public bool IsSystemProgram
        {
            get { return ((attrib1 & 0x4000) != 0); }
        }

        public bool IsNoCancel
        {
            get { return ((attrib1 & 0x1) != 0); }
        }

        //Ouput as human readable string for debug
        public override string ToString()
        {
            // Each word is cast to its own enum type and formatted separately, then the two
            // strings are joined with a comma; attrib3 is left out of the output.
            SettingsAttribute1 s1 = (SettingsAttribute1)attrib1;
            SettingsAttribute2 s2 = (SettingsAttribute2)attrib2;
            string str = s1.ToString() + "," + s2.ToString();
            return str;
        }

        //Private members and constants (not exposed)
        private const int OemSignShift = 14;
    }

    //The charset attribute
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public class CharsetAttribute : System.Attribute
    {
        private CharsetSetting charset;

        /// <summary>
        /// The name is upper-cased before the exact comparisons, so "utf8" gives UTF8 while "UTF-8"
        /// or any other unmatched text falls through to Default; a null argument throws
        /// NullReferenceException at ToUpper.
        /// </summary>
        public CharsetAttribute(string charsetstring)
        {
            string s = charsetstring.ToUpper();
            if (s.CompareTo("ANSI") == 0)
            charset = CharsetSetting.ANSI;
            else if (s.CompareTo("UTF8") == 0)
                charset = CharsetSetting.UTF8;
            else
            if (s.CompareTo("OEM") == 0)
                charset = CharsetSetting.OEM;
            else
            if (s.CompareTo("ASCII") == 0)
                charset = CharsetSetting.ASCII;
            else
                charset = CharsetSetting.Default;
        }

        /// <summary>
        /// Gives the same Default value as an unrecognized charset name.
        /// </summary>
        public CharsetAttribute()
        {
            charset = CharsetSetting.Default;
        }

        internal CharsetSetting Setting
        {
            get { return charset; }
        }
    }

    // This is used internally - and should not be used by external code
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DebugPartialSegmentsAttribute : Attribute
    {
        private int highestSegment;
        /// <summary>
        /// The value is stored as given, with no range check.
        /// </summary>
        public DebugPartialSegmentsAttribute(int highestSegment)
        {
            this.highestSegment = highestSegment;
        }

        //Exposed properties for the attribute variables
        internal int HighestSegment { get { return highestSegment; } }

    }
}
