using System;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.Info
{
    /// <summary>
    /// Used by the compiler to specify the target charset for codepage/encoding utilitlies
    /// </summary>
    internal enum CharsetSetting
    {
        /// <summary>
        /// Acts as a flag for the Compiler
        /// </summary>
        Default = 0,
        /// <summary>
        /// Map the Cobol literals to the Marshal File codepage measure. 
        /// </summary>
        OEM = 1,

        /// <summary>
        /// Map the Cobol liteals to the ANSI codepage.
        /// </summary>
        ANSI = 2,

        /// <summary>
        /// Map the cobol literals to a utf-8 unicode codepage.
        /// </summary>
        UTF8 = 3,
        /// <summary>
        /// 7-bit ASCII
        /// </summary>
        ASCII = 4
    }

    /// <summary>
    /// Specifies the types of OEM signs. 
    /// </summary>
    public enum OemSigns
    {
        /// <summary>
        /// QuabeVex
        /// </summary>
        MF = 0,

        /// <summary>
        /// IBM
        /// </summary>
        IBM = 1,

        /// <summary>
        /// SOLBENOR 
        /// </summary>
        SOLBENOR = 2,

        /// <summary>
        /// MBP
        /// </summary>
        MBP = 3,

        /// <summary>
        /// NCR
        /// </summary>
        NCR = 4,

        /// <summary>
        /// Realiz
        /// </summary>
        REALIA = 5,

        /// <summary>
        /// Vax
        /// </summary>
        VAX = 6,

        // The names 023's expression evaluator switches on.
        LHcsNSScs = MF,
        LH = IBM,
        LIMbp = MBP,
        LHX = REALIA
    }
  

    /// <summary>
    /// As part of the .NET CLR InteropAssemblyServices, the compiler needs to be able 
    /// to tell the runtime what the original settings were. 
    /// 
    /// The information is transferred through to the managed assemblies with these two different values.
    /// Defined in CBAM
    /// </summary>
    [Serializable]
    [FlagsAttribute]
    public enum SettingsAttribute1
    {
        /// <summary>
        /// 
        /// </summary>
        NoCancel = 0x1,
        /// <summary>
        /// 
        /// </summary>
        NoSubSystem = 0x2,

        /// <summary>
        /// 
        /// </summary>
        DuplEnts = 0x4,

        /// <summary>
        /// 
        /// </summary>
        CrossLinkLevel = 0x1000,

        /// <summary>
        /// 
        /// </summary>
        AppCtl = 0x2000,

        /// <summary>
        /// 
        /// </summary>
        SystemProgram = 0x4000,

        /// <summary>
        /// This method executable can be run with a community edition runtime
        /// </summary>
        CommunityEditionRunnable = 0x8000
    }

    /// <summary>
    /// The attributes as represented by the compiler options
    /// </summary>
    [Serializable]
    [FlagsAttribute]
    public enum SettingsAttribute2
    {
        /// <summary>
        /// 
        /// </summary>
        OSVS = 0x1,
        /// <summary>
        /// 
        /// </summary>
        VSC2 = 0x2, 
        /// <summary>
        /// 
        /// </summary>
        ANS85 = 0x4,

        /// <summary>
        /// 
        /// </summary>
		SignEBCDIC = 0x20, 

        /// <summary>
        /// 
        /// </summary>
        AS400NumProc = 0x40, // deprecated, replaced with "oemsigntype=IBM"
        
        /// <summary>
        /// 
        /// </summary>
        CharsetEBCDIC = 0x80, // deprecated, replaced with "oemsigntype=IBM"
        
        /// <summary>
        /// Bit8 and Bit9 = both zero or both 1 = STEAM = single thread neat and easy. 
        /// Bit8 == 1 means reentrancy
        /// Bit9 == 0 means thread safe rts.
        /// </summary>
        Serial = 0x100,

        /// <summary>
        /// Means program is reentrant, as opposed to STEAM
        /// </summary>
        ReEntrant1 = 0x200,

        /// <summary>
        /// used for displaying the mode setting in cccntr dialog
        /// </summary>
        ReEntrant2 = (0x200|0x100),

        /// <summary>
        /// 
        /// </summary>
        Verifiable = 0x400,

        /// <summary>
        /// Some programs are fast because they don't support objectified syntax.
        /// In particular, factory instantiation doesn't work with them.
        /// They don't have this attribute set. All other programs compiled for
        /// .NET have it.
        /// </summary>
        Objectified = 0x800,

        /// <summary>
        /// Indicates that the program is to be ran under 64 Bit Pointer compiler operation mode. 
        /// 
        /// </summary>
        Pointer64 = 0x1000, // Provides accomodation for 64 bit Pointer fields

        /// <summary>
        /// 
        /// </summary>
        PersonalEdition = 0x2000, 
                
        /// <summary>
        /// The OEM VField Usage Sign Type. Kept in a 3 bit array
        /// up upper reaches of the settings attribute VFu
        /// See oemsigntype in GenFile.cs in CBAM
        /// Default is 0
        /// Actual 0 = MF
        ///        1 = IBM
        ///        2 = SOLBENOR
        ///        3 = MBP
        ///        4 = NCR
        ///        5 = RealIA
        ///        6 = VAX
        /// </summary>
        OEMSignType = 0x1C000,

        // bits 8 and 9 are the usual thread mode settings
        /// <summary>
        /// 
        /// </summary>
        Bit8 = 0x100, 
        /// <summary>
        /// 
        /// </summary>
        Bit9 = 0x200,
        
        /// <summary>
        /// Used to control addressing in program.
        /// </summary>
        Amode24 = 0x20000,
        /// <summary>
        /// 
        /// </summary>
        Amode31 = 0x40000,
        
        /// <summary>
        /// Data24 overrides  bit 0x40
        /// </summary>
        Data24 = 0x80000,

        /// <summary>
        /// Unicode Portable. No "dependently limited" items arte considered differently by the compiler
        /// For example, grp and disp now become UTF-8 and grp-16 and nat-16 and disp-16 display-unicode
        /// </summary>
        UnicodePortable = 0x00100000,

        /// <summary>
        /// ODOSLIDE = ODOSLIDE not at the end of the 01 level record
        /// </summary>
        OdoSlide = 0x00200000,


        /// <summary>
        /// Use sequential overall allocation
        /// </summary>
        SeqOverall = 0x00400000,

        /// <summary>
        /// Amode64
        /// </summary>
        Amode64 = 0x00800000,

        /// <summary>
        ///  
        /// </summary>
        Data31 = 0x01000000,
    };
}
