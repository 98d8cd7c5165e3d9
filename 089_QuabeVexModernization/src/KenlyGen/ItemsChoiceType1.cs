namespace QuabeVex.Modernization.KenlyGen {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen", IncludeInSchema=false)]
    public enum ItemsChoiceType1 {
        
        [System.Xml.Serialization.XmlEnumAttribute(":AdjustableColumns")]
        AdjustableColumns,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Alternate")]
        Alternate,
        
        [System.Xml.Serialization.XmlEnumAttribute(":AutoSel")]
        AutoSel,
        
        [System.Xml.Serialization.XmlEnumAttribute(":AutoSpin")]
        AutoSpin,
        
        [System.Xml.Serialization.XmlEnumAttribute(":AutoTerminate")]
        AutoTerminate,
        
        [System.Xml.Serialization.XmlEnumAttribute(":BitMap")]
        BitMap,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Bottom")]
        Bottom,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Boxed")]
        Boxed,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Buttons")]
        Buttons,
        
        [System.Xml.Serialization.XmlEnumAttribute(":CancelButton")]
        CancelButton,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Center")]
        Center,
        
        [System.Xml.Serialization.XmlEnumAttribute(":CenteredHeadings")]
        CenteredHeadings,
        
        [System.Xml.Serialization.XmlEnumAttribute(":CenturyDate")]
        CenturyDate,
        
        [System.Xml.Serialization.XmlEnumAttribute(":ColumnHeadings")]
        ColumnHeadings,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Dashed")]
        Dashed,
        
        [System.Xml.Serialization.XmlEnumAttribute(":DefaultButton")]
        DefaultButton,
        
        [System.Xml.Serialization.XmlEnumAttribute(":DotDash")]
        DotDash,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Dotted")]
        Dotted,
        
        [System.Xml.Serialization.XmlEnumAttribute(":DropDown")]
        DropDown,
        
        [System.Xml.Serialization.XmlEnumAttribute(":DropList")]
        DropList,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Engraved")]
        Engraved,
        
        [System.Xml.Serialization.XmlEnumAttribute(":EscapeButton")]
        EscapeButton,
        
        [System.Xml.Serialization.XmlEnumAttribute(":FixedWidth")]
        FixedWidth,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Flat")]
        Flat,
        
        [System.Xml.Serialization.XmlEnumAttribute(":FlatButtons")]
        FlatButtons,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Framed")]
        Framed,
        
        [System.Xml.Serialization.XmlEnumAttribute(":FullHeight")]
        FullHeight,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Grip")]
        Grip,
        
        [System.Xml.Serialization.XmlEnumAttribute(":HScroll")]
        HScroll,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Heavy")]
        Heavy,
        
        [System.Xml.Serialization.XmlEnumAttribute(":HeightInCells")]
        HeightInCells,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Horizontal")]
        Horizontal,
        
        [System.Xml.Serialization.XmlEnumAttribute(":HotTrack")]
        HotTrack,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Left")]
        Left,
        
        [System.Xml.Serialization.XmlEnumAttribute(":LeftText")]
        LeftText,
        
        [System.Xml.Serialization.XmlEnumAttribute(":LinesAtRoot")]
        LinesAtRoot,
        
        [System.Xml.Serialization.XmlEnumAttribute(":LongDate")]
        LongDate,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Lower")]
        Lower,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Lowered")]
        Lowered,
        
        [System.Xml.Serialization.XmlEnumAttribute(":MultiLine")]
        MultiLine,
        
        [System.Xml.Serialization.XmlEnumAttribute(":NoAutoDefault")]
        NoAutoDefault,
        
        [System.Xml.Serialization.XmlEnumAttribute(":NoAutoSel")]
        NoAutoSel,
        
        [System.Xml.Serialization.XmlEnumAttribute(":NoBox")]
        NoBox,
        
        [System.Xml.Serialization.XmlEnumAttribute(":NoCellDrag")]
        NoCellDrag,
        
        [System.Xml.Serialization.XmlEnumAttribute(":NoDividers")]
        NoDividers,
        
        [System.Xml.Serialization.XmlEnumAttribute(":NoF4")]
        NoF4,
        
        [System.Xml.Serialization.XmlEnumAttribute(":NoFocus")]
        NoFocus,
        
        [System.Xml.Serialization.XmlEnumAttribute(":NoGroupTab")]
        NoGroupTab,
        
        [System.Xml.Serialization.XmlEnumAttribute(":NoKeyLetter")]
        NoKeyLetter,
        
        [System.Xml.Serialization.XmlEnumAttribute(":NoSearch")]
        NoSearch,
        
        [System.Xml.Serialization.XmlEnumAttribute(":NoTab")]
        NoTab,
        
        [System.Xml.Serialization.XmlEnumAttribute(":NoUpDown")]
        NoUpDown,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Notify")]
        Notify,
        
        [System.Xml.Serialization.XmlEnumAttribute(":NotifyChange")]
        NotifyChange,
        
        [System.Xml.Serialization.XmlEnumAttribute(":NotifyDblclick")]
        NotifyDblclick,
        
        [System.Xml.Serialization.XmlEnumAttribute(":NotifySelChange")]
        NotifySelChange,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Numeric")]
        Numeric,
        
        [System.Xml.Serialization.XmlEnumAttribute(":OkButton")]
        OkButton,
        
        [System.Xml.Serialization.XmlEnumAttribute(":OverlapLeft")]
        OverlapLeft,
        
        [System.Xml.Serialization.XmlEnumAttribute(":OverlapTop")]
        OverlapTop,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Paged")]
        Paged,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Permanent")]
        Permanent,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Raised")]
        Raised,
        
        [System.Xml.Serialization.XmlEnumAttribute(":ReadOnly")]
        ReadOnly,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Right")]
        Right,
        
        [System.Xml.Serialization.XmlEnumAttribute(":RightAlign")]
        RightAlign,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Rimmed")]
        Rimmed,
        
        [System.Xml.Serialization.XmlEnumAttribute(":RowHeadings")]
        RowHeadings,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Secure")]
        Secure,
        
        [System.Xml.Serialization.XmlEnumAttribute(":SelfAct")]
        SelfAct,
        
        [System.Xml.Serialization.XmlEnumAttribute(":ShortDate")]
        ShortDate,
        
        [System.Xml.Serialization.XmlEnumAttribute(":ShowLines")]
        ShowLines,
        
        [System.Xml.Serialization.XmlEnumAttribute(":ShowNone")]
        ShowNone,
        
        [System.Xml.Serialization.XmlEnumAttribute(":ShowSelAlways")]
        ShowSelAlways,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Spinner")]
        Spinner,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Square")]
        Square,
        
        [System.Xml.Serialization.XmlEnumAttribute(":StaticList")]
        StaticList,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Temporary")]
        Temporary,
        
        [System.Xml.Serialization.XmlEnumAttribute(":ThreeD")]
        ThreeD,
        
        [System.Xml.Serialization.XmlEnumAttribute(":TiledHeadings")]
        TiledHeadings,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Time")]
        Time,
        
        [System.Xml.Serialization.XmlEnumAttribute(":TrackThumb")]
        TrackThumb,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Transparent")]
        Transparent,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Unframed")]
        Unframed,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Unsorted")]
        Unsorted,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Upper")]
        Upper,
        
        [System.Xml.Serialization.XmlEnumAttribute(":UseAlt")]
        UseAlt,
        
        [System.Xml.Serialization.XmlEnumAttribute(":UseReturn")]
        UseReturn,
        
        [System.Xml.Serialization.XmlEnumAttribute(":UseTab")]
        UseTab,
        
        [System.Xml.Serialization.XmlEnumAttribute(":VScroll")]
        VScroll,
        
        [System.Xml.Serialization.XmlEnumAttribute(":VScrollBar")]
        VScrollBar,
        
        [System.Xml.Serialization.XmlEnumAttribute(":VTop")]
        VTop,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Vertical")]
        Vertical,
        
        [System.Xml.Serialization.XmlEnumAttribute(":VeryHeavy")]
        VeryHeavy,
        
        [System.Xml.Serialization.XmlEnumAttribute(":WidthInCells")]
        WidthInCells,
    }
}
