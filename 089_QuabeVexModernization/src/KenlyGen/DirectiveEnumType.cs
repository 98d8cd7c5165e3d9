namespace QuabeVex.Modernization.KenlyGen {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum DirectiveEnumType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("01SHUFFLE")]
        Item01SHUFFLE,
        
        /// <remarks/>
        ACCEPTREFRESH,
        
        /// <remarks/>
        ACTUALPARAMS,
        
        /// <remarks/>
        SOLBENOR,
        
        /// <remarks/>
        ACUCOMMENT,
        
        /// <remarks/>
        ACUOPT,
        
        /// <remarks/>
        ACUSYNC,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SOLBENOR-UNDERSCORE")]
        ACUUNDERSCORE,
        
        /// <remarks/>
        ADDRSV,
        
        /// <remarks/>
        ADDSYN,
        
        /// <remarks/>
        ADV,
        
        /// <remarks/>
        ALIGN,
        
        /// <remarks/>
        ALIGNDATA,
        
        /// <remarks/>
        ALLOWCHAR,
        
        /// <remarks/>
        ALPHASTART,
        
        /// <remarks/>
        ALTER,
        
        /// <remarks/>
        AMODE,
        
        /// <remarks/>
        ANIM,
        
        /// <remarks/>
        ANIMPREP,
        
        /// <remarks/>
        ANMLIST,
        
        /// <remarks/>
        ANS74,
        
        /// <remarks/>
        ANS85,
        
        /// <remarks/>
        APOST,
        
        /// <remarks/>
        AREACHECK,
        
        /// <remarks/>
        ARITHMETIC,
        
        /// <remarks/>
        ASSIGN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ASSIGN-PRINTER")]
        ASSIGNPRINTER,
        
        /// <remarks/>
        AUTOLOCK,
        
        /// <remarks/>
        BANNER,
        
        /// <remarks/>
        BCGEN,
        
        /// <remarks/>
        BELL,
        
        /// <remarks/>
        BIGFLOAT,
        
        /// <remarks/>
        BINLIT,
        
        /// <remarks/>
        BOUND,
        
        /// <remarks/>
        BRIEF,
        
        /// <remarks/>
        BS2000,
        
        /// <remarks/>
        BWZSTAR,
        
        /// <remarks/>
        BYTEMODEMOVE,
        
        /// <remarks/>
        CALLADIS,
        
        /// <remarks/>
        CALLFH,
        
        /// <remarks/>
        CALLMCS,
        
        /// <remarks/>
        CALLRECOVERY,
        
        /// <remarks/>
        CALLSORT,
        
        /// <remarks/>
        CANCEL,
        
        /// <remarks/>
        CANCELLBR,
        
        /// <remarks/>
        CHANGEMESSAGE,
        
        /// <remarks/>
        CHARSET,
        
        /// <remarks/>
        CHECK,
        
        /// <remarks/>
        CHECKDIV,
        
        /// <remarks/>
        CHECKNUM,
        
        /// <remarks/>
        CHECKREFMOD,
        
        /// <remarks/>
        CHIP,
        
        /// <remarks/>
        CICS,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CICS-CPY")]
        CICSCPY,
        
        /// <remarks/>
        CICSOPT,
        
        /// <remarks/>
        CMPR2,
        
        /// <remarks/>
        COBFSTATCONV,
        
        /// <remarks/>
        COBIDY,
        
        /// <remarks/>
        COBOL370,
        
        /// <remarks/>
        COBOLDIR,
        
        /// <remarks/>
        COMMIT,
        
        /// <remarks/>
        COMP,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("COMP-5")]
        COMP5,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("COMP-6")]
        COMP6,
        
        /// <remarks/>
        COMP1,
        
        /// <remarks/>
        COMP2,
        
        /// <remarks/>
        COMP5BYTEORDER,
        
        /// <remarks/>
        COMPSUBSET,
        
        /// <remarks/>
        COMS85,
        
        /// <remarks/>
        CONFIRM,
        
        /// <remarks/>
        CONSTANT,
        
        /// <remarks/>
        CONVERTBLL,
        
        /// <remarks/>
        CONVERTPTR,
        
        /// <remarks/>
        CONVERTRET,
        
        /// <remarks/>
        CONVSPACE,
        
        /// <remarks/>
        COPYEXT,
        
        /// <remarks/>
        COPYLBR,
        
        /// <remarks/>
        COPYLIST,
        
        /// <remarks/>
        COPYLISTCOMMENT,
        
        /// <remarks/>
        COPYPATH,
        
        /// <remarks/>
        COPYRCSV,
        
        /// <remarks/>
        COPYSEARCH,
        
        /// <remarks/>
        COUNTLINES,
        
        /// <remarks/>
        CRASHTOKENS,
        
        /// <remarks/>
        CREATEXFD,
        
        /// <remarks/>
        CSI,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CURRENCY-SIGN")]
        CURRENCYSIGN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CURRENT-DATE")]
        CURRENTDATE,
        
        /// <remarks/>
        DATA,
        
        /// <remarks/>
        DATACONTEXT,
        
        /// <remarks/>
        DATACOMPRESS,
        
        /// <remarks/>
        DATACOMPRESSV,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DATA-CONTEXT")]
        DATACONTEXT1,
        
        /// <remarks/>
        DATAMAP,
        
        /// <remarks/>
        DATE,
        
        /// <remarks/>
        DBCHECK,
        
        /// <remarks/>
        DBCS,
        
        /// <remarks/>
        DBCSSOSI,
        
        /// <remarks/>
        DBSPACE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DE-EDIT")]
        DEEDIT,
        
        /// <remarks/>
        DEBUGBREAK,
        
        /// <remarks/>
        DEFAULTBYTE,
        
        /// <remarks/>
        DEFAULTCALLS,
        
        /// <remarks/>
        DELIMIT,
        
        /// <remarks/>
        DERESTRICT,
        
        /// <remarks/>
        DETECTLOCK,
        
        /// <remarks/>
        DG,
        
        /// <remarks/>
        DIALECT,
        
        /// <remarks/>
        DIC,
        
        /// <remarks/>
        DIR,
        
        /// <remarks/>
        DIRCMT,
        
        /// <remarks/>
        DIRECT,
        
        /// <remarks/>
        DIRECTIVES,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DIRECTIVES-IN-COMMENTS")]
        DIRECTIVESINCOMMENTS,
        
        /// <remarks/>
        DISPLAY,
        
        /// <remarks/>
        DOSVS,
        
        /// <remarks/>
        DOTNET,
        
        /// <remarks/>
        DPCINSUBSCRIPT,
        
        /// <remarks/>
        DYNAM,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("EARLY-RELEASE")]
        EARLYRELEASE,
        
        /// <remarks/>
        ECHO,
        
        /// <remarks/>
        ECHOALL,
        
        /// <remarks/>
        ECHOEVERY,
        
        /// <remarks/>
        ECMLIST,
        
        /// <remarks/>
        ENCODING,
        
        /// <remarks/>
        END,
        
        /// <remarks/>
        ENDP,
        
        /// <remarks/>
        ENTCOBOL,
        
        /// <remarks/>
        EOF1A,
        
        /// <remarks/>
        ERRFORMAT,
        
        /// <remarks/>
        ERRLIST,
        
        /// <remarks/>
        ERRORPROC,
        
        /// <remarks/>
        ERRQ,
        
        /// <remarks/>
        EXITPROGRAM,
        
        /// <remarks/>
        FASTINIT,
        
        /// <remarks/>
        FASTSORT,
        
        /// <remarks/>
        FAULTFIND,
        
        /// <remarks/>
        FCD3,
        
        /// <remarks/>
        FCDALIGN,
        
        /// <remarks/>
        FCDCAT,
        
        /// <remarks/>
        FCDREG,
        
        /// <remarks/>
        FDCLEAR,
        
        /// <remarks/>
        FILESHARE,
        
        /// <remarks/>
        FILETYPE,
        
        /// <remarks/>
        FLAG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("FLAG-CHIP")]
        FLAGCHIP,
        
        /// <remarks/>
        FLAGAS,
        
        /// <remarks/>
        FLAGEUC,
        
        /// <remarks/>
        FLAGMIG,
        
        /// <remarks/>
        FLAGNAME,
        
        /// <remarks/>
        FLAGQ,
        
        /// <remarks/>
        FLAGSINEDIT,
        
        /// <remarks/>
        FLAGSTD,
        
        /// <remarks/>
        FLAGSTDALL,
        
        /// <remarks/>
        FLAGSYNC,
        
        /// <remarks/>
        FLATPFMOPT,
        
        /// <remarks/>
        FOLDCALLNAME,
        
        /// <remarks/>
        FOLDCOPYNAME,
        
        /// <remarks/>
        FORM,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("FP-ROUNDING")]
        FPROUNDING,
        
        /// <remarks/>
        GNT,
        
        /// <remarks/>
        GNTANLZ,
        
        /// <remarks/>
        GOBACK,
        
        /// <remarks/>
        HEADING,
        
        /// <remarks/>
        HIDEMESSAGE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("HOST-NUMCOMPARE")]
        HOSTNUMCOMPARE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("HOST-NUMMOVE")]
        HOSTNUMMOVE,
        
        /// <remarks/>
        HOSTARITHMETIC,
        
        /// <remarks/>
        HOSTCONTZERO,
        
        /// <remarks/>
        HOSTFD,
        
        /// <remarks/>
        HOSTRW,
        
        /// <remarks/>
        HYHELP,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("IBM-MS")]
        IBMMS,
        
        /// <remarks/>
        IBMCOMP,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("IBMMS")]
        IBMMS1,
        
        /// <remarks/>
        IDENTIFIERLEN,
        
        /// <remarks/>
        IDXFORMAT,
        
        /// <remarks/>
        IDYSRCPATH,
        
        /// <remarks/>
        IFILE,
        
        /// <remarks/>
        IGNOREEXEC,
        
        /// <remarks/>
        IGNOREFHCFG,
        
        /// <remarks/>
        IL,
        
        /// <remarks/>
        ILARRAYPROPERTY,
        
        /// <remarks/>
        ILASSEMBLY,
        
        /// <remarks/>
        ILCLASSNAMEFILE,
        
        /// <remarks/>
        ILCLR,
        
        /// <remarks/>
        ILCOMPANY,
        
        /// <remarks/>
        ILCOPYRIGHT,
        
        /// <remarks/>
        ILCULTURE,
        
        /// <remarks/>
        ILCUTPREFIX,
        
        /// <remarks/>
        ILDEBUG,
        
        /// <remarks/>
        ILDELAYSIGN,
        
        /// <remarks/>
        ILDESCRIPTION,
        
        /// <remarks/>
        ILDOC,
        
        /// <remarks/>
        ILDYNCALL,
        
        /// <remarks/>
        ILECHO,
        
        /// <remarks/>
        ILEXPONENTIATION,
        
        /// <remarks/>
        ILFILEVERSION,
        
        /// <remarks/>
        ILGEN,
        
        /// <remarks/>
        ILICON,
        
        /// <remarks/>
        ILKEEP,
        
        /// <remarks/>
        ILKEYFILE,
        
        /// <remarks/>
        ILKEYNAME,
        
        /// <remarks/>
        ILMAIN,
        
        /// <remarks/>
        ILMANIFEST,
        
        /// <remarks/>
        ILMONO,
        
        /// <remarks/>
        ILNAMESPACE,
        
        /// <remarks/>
        ILNATIVE,
        
        /// <remarks/>
        ILNATIVERESOURCE,
        
        /// <remarks/>
        ILNORMALIZENAMES,
        
        /// <remarks/>
        ILOBJECTCONTROL,
        
        /// <remarks/>
        ILOBJECTIFY,
        
        /// <remarks/>
        ILOPTIMIZEDATA,
        
        /// <remarks/>
        ILOUTPUT,
        
        /// <remarks/>
        ILPINVOKE,
        
        /// <remarks/>
        ILPRODUCT,
        
        /// <remarks/>
        ILPRODUCTVERSION,
        
        /// <remarks/>
        ILREF,
        
        /// <remarks/>
        ILREFPARAMS,
        
        /// <remarks/>
        ILRESOURCE,
        
        /// <remarks/>
        ILSHOWPERFORMOVERLAP,
        
        /// <remarks/>
        ILSMARTLINKAGE,
        
        /// <remarks/>
        ILSMARTNEST,
        
        /// <remarks/>
        ILSMARTRESTRICT,
        
        /// <remarks/>
        ILSMARTSERIAL,
        
        /// <remarks/>
        ILSOURCE,
        
        /// <remarks/>
        ILSTACK,
        
        /// <remarks/>
        ILSTACKSIZE,
        
        /// <remarks/>
        ILSTATIC,
        
        /// <remarks/>
        ILSTOREDPROC,
        
        /// <remarks/>
        ILSUBSYSTEM,
        
        /// <remarks/>
        ILSYS,
        
        /// <remarks/>
        ILTARGET,
        
        /// <remarks/>
        ILTITLE,
        
        /// <remarks/>
        ILTRADEMARK,
        
        /// <remarks/>
        ILUSING,
        
        /// <remarks/>
        ILVERBOSE,
        
        /// <remarks/>
        ILVERIFY,
        
        /// <remarks/>
        ILVERSION,
        
        /// <remarks/>
        ILWEBSERVICE,
        
        /// <remarks/>
        IMPLICITSCOPE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("INCLUDE-FILLER")]
        INCLUDEFILLER,
        
        /// <remarks/>
        INDD,
        
        /// <remarks/>
        INFORETURN,
        
        /// <remarks/>
        INITCALL,
        
        /// <remarks/>
        INITPTR,
        
        /// <remarks/>
        INLINEODO,
        
        /// <remarks/>
        INT,
        
        /// <remarks/>
        INTDATE,
        
        /// <remarks/>
        INTLEVEL,
        
        /// <remarks/>
        INTLIST,
        
        /// <remarks/>
        IOCONV,
        
        /// <remarks/>
        ISAPI,
        
        /// <remarks/>
        ISO2002,
        
        /// <remarks/>
        IXALTLIM,
        
        /// <remarks/>
        IXKEYLEN,
        
        /// <remarks/>
        IXNLSKEY,
        
        /// <remarks/>
        IXNUMKEY,
        
        /// <remarks/>
        JAPANESE,
        
        /// <remarks/>
        JVMCLASSPATH,
        
        /// <remarks/>
        JVMGEN,
        
        /// <remarks/>
        KENLYGEN,
        
        /// <remarks/>
        KENLYGENXML,
        
        /// <remarks/>
        KEYCHECK,
        
        /// <remarks/>
        KEYCOMPRESS,
        
        /// <remarks/>
        LIBRARIAN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("LINE-COUNT")]
        LINECOUNT,
        
        /// <remarks/>
        LINERESPONSE,
        
        /// <remarks/>
        LINKCOUNT,
        
        /// <remarks/>
        LIST,
        
        /// <remarks/>
        LISTPATH,
        
        /// <remarks/>
        LISTWIDTH,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("LITVAL-SIZE")]
        LITVALSIZE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("LITVALSIZE")]
        LITVALSIZE1,
        
        /// <remarks/>
        LOCALCOUNT,
        
        /// <remarks/>
        LOCALSOURCEFORMAT,
        
        /// <remarks/>
        LOCALTEMPS,
        
        /// <remarks/>
        LOCKTYPE,
        
        /// <remarks/>
        LW,
        
        /// <remarks/>
        MAKESYN,
        
        /// <remarks/>
        MAINFRAMEFLOATINGPOINT,
        
        /// <remarks/>
        MAPNAME,
        
        /// <remarks/>
        MAXERROR,
        
        /// <remarks/>
        MAXVALSIZE,
        
        /// <remarks/>
        METHODDEFAULT,
        
        /// <remarks/>
        METHODSIZE,
        
        /// <remarks/>
        MF,
        
        /// <remarks/>
        MFCOMMENT,
        
        /// <remarks/>
        MFLEVEL,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MF-OO")]
        MFOO,
        
        /// <remarks/>
        MFSYNC,
        
        /// <remarks/>
        MOVELENCHECK,
        
        /// <remarks/>
        MS,
        
        /// <remarks/>
        MVS,
        
        /// <remarks/>
        NATIVE,
        
        /// <remarks/>
        NATIVEFLOATINGPOINT,
        
        /// <remarks/>
        NCHAR,
        
        /// <remarks/>
        NESTCALL,
        
        /// <remarks/>
        NLS,
        
        /// <remarks/>
        NSYMBOL,
        
        /// <remarks/>
        NULLESCAPE,
        
        /// <remarks/>
        NUMPROC,
        
        /// <remarks/>
        OBJ,
        
        /// <remarks/>
        ODOOSVS,
        
        /// <remarks/>
        ODOSLIDE,
        
        /// <remarks/>
        OLDBLANKLINE,
        
        /// <remarks/>
        OLDCOPY,
        
        /// <remarks/>
        OLDINDEX,
        
        /// <remarks/>
        OLDNEXTSENTENCE,
        
        /// <remarks/>
        OLDREADINTO,
        
        /// <remarks/>
        OLDSTRMIX,
        
        /// <remarks/>
        OLDVSC2,
        
        /// <remarks/>
        OOCTRL,
        
        /// <remarks/>
        OOPSPREFIX,
        
        /// <remarks/>
        OOSTACKFRAME,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("OPTIONAL-FILE")]
        OPTIONALFILE,
        
        /// <remarks/>
        OS390,
        
        /// <remarks/>
        OSEXT,
        
        /// <remarks/>
        OSNAMESIZE,
        
        /// <remarks/>
        OSVS,
        
        /// <remarks/>
        OUTDD,
        
        /// <remarks/>
        OVERRIDE,
        
        /// <remarks/>
        P,
        
        /// <remarks/>
        P64,
        
        /// <remarks/>
        PANVALET,
        
        /// <remarks/>
        PARAMCOUNTCHECK,
        
        /// <remarks/>
        PC1,
        
        /// <remarks/>
        PDIR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PERFORM-TYPE")]
        PERFORMTYPE,
        
        /// <remarks/>
        PEXTRA,
        
        /// <remarks/>
        PRECOMPILE,
        
        /// <remarks/>
        PREPLIST,
        
        /// <remarks/>
        PREPROCESS,
        
        /// <remarks/>
        PRESERVECASE,
        
        /// <remarks/>
        PRINT,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PRINT-EXT")]
        PRINTEXT,
        
        /// <remarks/>
        PROFILE,
        
        /// <remarks/>
        PROGATTR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PROGID-COMMENT")]
        PROGIDCOMMENT,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PROGID-INT-NAME")]
        PROGIDINTNAME,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PROTECT-LINKAGE")]
        PROTECTLINKAGE,
        
        /// <remarks/>
        PROTECTION,
        
        /// <remarks/>
        PROTOTYPE,
        
        /// <remarks/>
        PWD,
        
        /// <remarks/>
        QUAL,
        
        /// <remarks/>
        QUALPROC,
        
        /// <remarks/>
        QUERY,
        
        /// <remarks/>
        QUOTE,
        
        /// <remarks/>
        RAWLIST,
        
        /// <remarks/>
        RDEFPTR,
        
        /// <remarks/>
        RDFPATH,
        
        /// <remarks/>
        RDW,
        
        /// <remarks/>
        RECMODE,
        
        /// <remarks/>
        REENTRANT,
        
        /// <remarks/>
        REF,
        
        /// <remarks/>
        REFNO,
        
        /// <remarks/>
        REMAINDER,
        
        /// <remarks/>
        REMOVE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("REPORT-LINE")]
        REPORTLINE,
        
        /// <remarks/>
        REPOSITORY,
        
        /// <remarks/>
        RESEQ,
        
        /// <remarks/>
        RESTRICT,
        
        /// <remarks/>
        RESTRICTGOTO,
        
        /// <remarks/>
        RETRYLOCK,
        
        /// <remarks/>
        REV,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("REWRITE-LS")]
        REWRITELS,
        
        /// <remarks/>
        RM,
        
        /// <remarks/>
        RTDATA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("RTNCODE-SIZE")]
        RTNCODESIZE,
        
        /// <remarks/>
        RUNTIMEENCODING,
        
        /// <remarks/>
        RVECHO,
        
        /// <remarks/>
        RVGEN,
        
        /// <remarks/>
        RW,
        
        /// <remarks/>
        RWHARDPAGE,
        
        /// <remarks/>
        SAA,
        
        /// <remarks/>
        SAAVERBOSE,
        
        /// <remarks/>
        SAVETREE,
        
        /// <remarks/>
        SEG,
        
        /// <remarks/>
        SEGMENT,
        
        /// <remarks/>
        SEQCHK,
        
        /// <remarks/>
        SEQUENTIAL,
        
        /// <remarks/>
        SERIAL,
        
        /// <remarks/>
        SETTING,
        
        /// <remarks/>
        SETTINGS,
        
        /// <remarks/>
        SHAREOUTDD,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SHOW-DIR")]
        SHOWDIR,
        
        /// <remarks/>
        SHOWSHUFFLE,
        
        /// <remarks/>
        SIGN,
        
        /// <remarks/>
        SIGNDISCARD,
        
        /// <remarks/>
        SIGNFIXUP,
        
        /// <remarks/>
        SLICESIZE,
        
        /// <remarks/>
        SOMNOANIM,
        
        /// <remarks/>
        SORTKEYLEN,
        
        /// <remarks/>
        SORTTYPE,
        
        /// <remarks/>
        SOURCEASM,
        
        /// <remarks/>
        SOURCEENCODING,
        
        /// <remarks/>
        SOURCEFORMAT,
        
        /// <remarks/>
        SOURCETABSTOP,
        
        /// <remarks/>
        SPZERO,
        
        /// <remarks/>
        SQL,
        
        /// <remarks/>
        SSRANGE,
        
        /// <remarks/>
        STDERR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("STICKY-LINKAGE")]
        STICKYLINKAGE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("STICKY-PERFORM")]
        STICKYPERFORM,
        
        /// <remarks/>
        SUPERSET,
        
        /// <remarks/>
        SUPFF,
        
        /// <remarks/>
        SWITCHTYPE,
        
        /// <remarks/>
        SYMBSTART,
        
        /// <remarks/>
        SYSPUNCH,
        
        /// <remarks/>
        TAG,
        
        /// <remarks/>
        TERMPAGE,
        
        /// <remarks/>
        TESTCOVER,
        
        /// <remarks/>
        TIME,
        
        /// <remarks/>
        TIMING,
        
        /// <remarks/>
        TRACE,
        
        /// <remarks/>
        TRUNC,
        
        /// <remarks/>
        TRUNCCALLNAME,
        
        /// <remarks/>
        TRUNCCOPY,
        
        /// <remarks/>
        TRUNCINC,
        
        /// <remarks/>
        TYPECHECK,
        
        /// <remarks/>
        UNICODE,
        
        /// <remarks/>
        UPDATEPRT,
        
        /// <remarks/>
        USE,
        
        /// <remarks/>
        VERBOSE,

        /// <remarks/>
        VERSION,

        /// <remarks/>
        VISUALSTUDIO,

        /// <remarks/>
        VSC2,

        /// <remarks/>
        WARNING,

        /// <remarks/>
        WARNINGS,

        /// <remarks/>
        WEBSERVER,

        /// <remarks/>
        WRITELOCK,

        /// <remarks/>
        WRITETHROUGH,

        /// <remarks/>
        WRITETHRU,

        /// <remarks/>
        XMLGEN,

        /// <remarks/>
        XMLGENERATE,

        /// <remarks/>
        XMLPARSE,

        /// <remarks/>
        XOPEN,

        /// <remarks/>
        XREF,

        /// <remarks/>
        ZEROLENGTHFALSE,

        /// <remarks/>
        ZEROSEQ,

        /// <remarks/>
        ZWB,
    }

}
