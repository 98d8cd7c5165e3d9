// The enumerations of the program model's schema. Their members are the values the code names;
// where no code names one, the COBOL words of the clause (the serializer needs at least one).
namespace QuabeVex.Modernization.KenlyGen {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum AcceptDisplayUnitsEnumType {
        CELLS,
        PIXELS,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum AcceptDisplayWithEnumType {
        Font,
        ControlFont,
        CellSize,
        CellWidth,
        CellHeight,
        Upon,
        Title,
        Handle,
        REVERSE,
        Color,
        OutputLeft,
        OutputCentered,
        OutputRight,
        UNDERLINE,
        BackgroundColor,
        ForegroundColor,
        UPPER,
        LOWER,
        CONVERT,
        UPDATE,
        ScrollDown,
        ScrollUp,
        Exception,
        Cursor,
        BackgroundLoLite,
        BackgroundHiLite,
        SAME,
        NoAdvancing,
        Value,
        ERASESCREEN,
        ERASEEOL,
        ERASEEOS,
        BELL,
        HILITE,
        LOLITE,
        STANDARDOBJECT,
        SECURE,
        BLINK,
        TAB,
        PROMPT,
        ECHO,
        Graphical,
        Lines,
        SIZE,
        GRID,
        LEFTLINE,
        OVERLINE,
        TRAILINGSIGN,
        AUTO,
        FULL,
        REQUIRED,
        Protect,
        LINENUMBER,
        COLUMNNUMBER,
        MaxHeight,
        MaxWidth,
        MinHeight,
        MinWidth,
        PopUp,
        Visible,
        Enabled,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum AcceptFromEnumType {
        STANDARDOBJECT,
        DATE,
        DAY,
        TIME,
        ESCAPE,
        EXCEPTION,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum AccessTypeEnumType {
        SOURCE,
        TARGET,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum AlphabetValueEnumType {
        [System.Xml.Serialization.XmlEnumAttribute("STANDARD-1")]
        STANDARD1,
        EBCDIC,
        Native,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum BeforeAfterEnumType {
        BEFORE,
        AFTER,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum BinaryExpressionEnumType {
        PLUS,
        MINUS,
        MULTIPLY,
        DIVIDE,
        EXPONENT,
        AND,
        OR,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum BlockContainsEnumType {
        RECORDS,
        CHARACTERS,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum CDForEnumType {
        INPUT,
        OUTPUT,
        [System.Xml.Serialization.XmlEnumAttribute("I-O")]
        IO,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum CallTypeEnumType {
        Normal,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum CancelTypeEnumType {
        Normal,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum ClassConditionEnumType {
        UserDefined,
        NUMERIC,
        ALPHABETIC,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum CloseTypeEnum {
        Files,
        Normal,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum CobolCharSets {
        ASCII,
        UniCode,
        EBCDIC,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum CobolDataCategoryEnum {
        Pointer,
        NotMovable,
        Alphanumeric,
        Numeric,
        Boolean,
        Index,
        National,
        NumericEdited,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum CobolDataClassEnum {
        Alphanumeric,
        Pointer,
        Numeric,
        NotMovable,
        Boolean,
        Index,
        National,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum CobolDialects {
        undefined,
        MF,
        RM,
        solbenor,
        Ansi2002,
        CidVs1,
        CidVs2,
        cidVs3a,
        cidVs4,
        unisys2200,
        unisysMcp,
        vsMvs2014,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum CobolFileAllowingEnumType {
        ALL,
        NO,
        READERS,
        WRITERS,
        UPDATERS,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum CobolFileSharingEnumType {
        ALL,
        NO,
        READ,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum CobolSelectLockModeEnumType {
        MANUAL,
        AUTOMATIC,
        EXCLUSIVE,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum CobolSelectModeEnumType {
        SEQUENTIAL,
        RANDOM,
        DYNAMIC,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum CobolSelectTypeEnumType {
        Printer,
        LabeledPrinter,
        Disk,
        Report,
        Tape,
        Terminal,
        DynamicTerminal,
        Pipe,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum CompoundConditionEnumType {
        OR,
        AND,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum ControlTypeEnumType {
        unknown,
        entryfield,
        statusbar,
        activex,
        bar,
        bitmap,
        checkbox,
        combobox,
        dateentry,
        frame,
        grid,
        label,
        listbox,
        net,
        pushbutton,
        radiobutton,
        scrollbar,
        tabcontrol,
        treeview,
        webbrowser,
        window,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum DataItemTypeEnumType {
        Elementary,
        Group,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum DecimalPointEnumType {
        [System.Xml.Serialization.XmlEnumAttribute(".")]
        Item,
        [System.Xml.Serialization.XmlEnumAttribute(",")]
        Item1,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum DelimitEnumType {
        SIZE,
        DELIMITER,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum MonitorTypeEnumType {
        READING,
        WRITING,
        BROWSING,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum MoveTypeEnumType {
        Normal,
        Corresponding,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum NamedLiteralTypeEnumType {
        Constant,
        Level78,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum OccursKeyOrderedEnumType {
        ASCENDING,
        DESCENDING,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum OnOffEnumType {
        ON,
        OFF,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum OutputAlignEnumType {
        LEFT,
        CENTERED,
        RIGHT,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum ParameterTypeType {
        REFERENCE,
        VALUE,
        CONTENT,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum PerformTypeEnumType {
        Simple,
        Times,
        Until,
        Varying,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum PredefinedEnumType {
        Normal,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum PropertyEnumType {
        GET,
        SET,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum ReadTypeEnumType {
        NEXT,
        PREVIOUS,
        KEY,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum RecModeDirectiveEnum {
        F,
        V,
        OSVS,
        ANSI,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum ReceiveWaitTypeEnumType {
        WAIT,
        NOWAIT,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum RecordPhraseEnumType {
        RECORD,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum RecordingModeEnumType {
        F,
        V,
        U,
        S,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum RelationEnumType {
        EQUAL,
        GREATER,
        GREATEROREQUAL,
        LESS,
        LESSOREQUAL,
        UNEQUAL,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum RepositoryTypeEnumType {
        CLASS,
        INTERFACE,
        PROPERTY,
        FUNCTION,
        PROGRAM,
        DELEGATE,
        ENUM,
        VALUETYPE,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum ScreenTypeEnumType {
        detailed,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum SendTypeEnumType {
        Normal,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum ServiceTypeEnumType {
        Normal,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum SignConditionEnumType {
        POSITIVE,
        NEGATIVE,
        ZERO,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum SignDigitFormatEnumType {
        ebcdic,
        asciiMixed,
        asciiNegativeEndDigitAsUpperAlpha,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum SignPositionEnumType {
        LEADING,
        TRAILING,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum SourceFormatEnumType {
        NotSet,
        Terminal,
        Free,
        Fixed,
        Variable,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum SpecialNamesEnum {
        None,
        ChartStatus,
        CrtStatus,
        Cursor,
        EventStatus,
        ScreenControl,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum SuppressCategoryEnumType {
        ZERO,
        SPACE,
        LOWVALUE,
        HIGHVALUE,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum TrueFalseEnumType {
        @true,
        @false,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum UnaryExpressionEnumType {
        PLUS,
        MINUS,
        NOT,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum UpDownEnumType {
        UP,
        DOWN,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum UsageEnumType {
        DISPLAY,
        BINARY,
        [System.Xml.Serialization.XmlEnumAttribute("COMP-1")]
        COMP_1,
        [System.Xml.Serialization.XmlEnumAttribute("COMP-2")]
        COMP_2,
        INDEX,
        POINTER,
        [System.Xml.Serialization.XmlEnumAttribute("PACKED-DECIMAL")]
        PACKEDDECIMAL,
        BinaryChar,
        NATIONAL,
        DisplayMf,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum UseDebugTypeEnumType {
        ALLPROCEDURES,
        PROCEDURE,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum UseModeEnumType {
        INPUT,
        OUTPUT,
        [System.Xml.Serialization.XmlEnumAttribute("I-O")]
        IO,
        EXTEND,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum UseTypeEnumType {
        EXCEPTION,
        DEBUGGING,
        REPORTING,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum VisibilityEnumType {
        Public,
        Private,
        Protected,
        Internal,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum WriteAdvancingTypeEnumType {
        BEFORE,
        AFTER,
    }

    /// <summary>
    /// The operation codes of the menu API, as a CALL passes them in its first parameter, numbered
    /// in the order CallStatementType.MenuOperation tests them.
    /// </summary>
    public enum WMenuOpEnum {
        WMENU_NEW = 1,
        WMENU_DESTROY = 2,
        WMENU_ADD = 3,
        WMENU_CHANGE = 4,
        WMENU_DELETE = 5,
        WMENU_CHECK = 6,
        WMENU_UNCHECK = 7,
        WMENU_ENABLE = 8,
        WMENU_DISABLE = 9,
        WMENU_SHOW = 10,
        WMENU_GET_MENU = 11,
        WMENU_BLOCK = 12,
        WMENU_UNBLOCK = 13,
        WMENU_GET_BLOCK = 14,
        WMENU_SET_BLOCK = 15,
        WMENU_RELEASE = 16,
        WMENU_GET_CONFIGURATION = 17,
        WMENU_SET_CONFIGURATION = 18,
        WMENU_REFRESH = 19,
        WMENU_DESTROY_DELAYED = 20,
        WMENU_NEW_POPUP = 21,
        WMENU_POPUP = 22,
    }
}
