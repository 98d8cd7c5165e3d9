namespace QuabeVex.Modernization.KenlyGen {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public enum HandleTypeEnumType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("active-x")]
        activex,
        
        /// <remarks/>
        bar,
        
        /// <remarks/>
        bitmap,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("check-box")]
        checkbox,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("combo-box")]
        combobox,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("date-entry")]
        dateentry,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("entry-field")]
        entryfield,
        
        /// <remarks/>
        font,
        
        /// <remarks/>
        frame,
        
        /// <remarks/>
        generic,
        
        /// <remarks/>
        grid,
        
        /// <remarks/>
        label,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("layout-manager")]
        layoutmanager,
        
        /// <remarks/>
        menu,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("list-box")]
        listbox,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("push-button")]
        pushbutton,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("radio-button")]
        radiobutton,
        
        /// <remarks/>
        resource,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("scroll-bar")]
        scrollbar,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("status-bar")]
        statusbar,
        
        /// <remarks/>
        subwindow,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("tab-control")]
        tabcontrol,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("tree-view")]
        treeview,
        
        /// <remarks/>
        thread,
        
        /// <remarks/>
        variant,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("web-browser")]
        webbrowser,

        /// <remarks/>
        window,
    }

}
