using System;

namespace QuabeVex.COBOL.Garbelio.Types
{
    /// <summary>
    /// Numbers the class kinds of dictionary entries. The values are fixed by the byte format,
    /// which is why 0x07, 0x0B and others are skipped.
    /// </summary>
    public enum DictClassType : byte
    {
        all = 0x00,
        file = 0x01,
        procedure = 0x02,
        data = 0x03,
        condition = 0x04,
        level78 = 0x05,
        reserved = 0x06,
        switch_name = 0x08,
        program = 0x09,
        file_key = 0x0A,
        mnemonic_name = 0x0C,
        call_convention = 0x0D,
        alphabet_name = 0x0E,
        subprogram = 0x0F,
        communication = 0x10,
        report = 0x11,
        screen = 0x12,
        reserved_word = 0x13,
        typedef_name = 0x14,
        typedef_component = 0x15,
        typedef_condition = 0x16, // typedef continuation
        prototype_name = 0x17, // prototype
        skeleton_name = 0x18, // skeleton
        entry_point = 0x19,
        repository_entry = 0x1A,
        special = 255
    };

    /// <summary>
    /// Flags may be combined, so 0x03 means both Ref and Mod.
    /// </summary>
    [Flags]
    public enum DictInfoFlags : int
    {
        Ref = 0x01,
        Mod = 0x02
    }

    /// <summary>
    /// Storage section codes are read from data as bytes. The class kinds use low values, and the
    /// storage sections use 240 and above.
    /// </summary>
    public enum DictSectionType : byte
    {
        class_id = 1,
		class_object = 2,
		class_method = 3,
		instance_object = 4,
		instance_method = 5,
        section_parameter = 243,	// section internal storage
        declare_local = 244,	// declarative local storage
        screen_storage = 245,	// screen global record
        external_storage = 246, // external storage
        object_storage = 247, // object global record
        thread_storage = 249, // thread global record
        file_section = 250,	// file description record
        working_storage = 251,	// working storage section
        special_register = 252,	// special storage section
        local_storage = 253,	// local storage record
        linkage_section = 254,	// linkage storage section
        null_storage = 240,	// no storage 
    };

    /// <summary>
    /// The meaning of a value depends on the entry's class type, as the prefix letters in the
    /// comments show, so the same number repeats across groups. For example, comp and paragraph are
    /// both 1. Casts and switches on this enum therefore pick the first name declared for a value,
    /// and a comparison against one name also matches its aliases.
    /// </summary>
    public enum DictSubType : byte
    {
        class_name = 1, //C - class name type
        interface_name = 2, //C – interface type
        program_name = 3, //C – program name type
        property_name = 4, //C – property type
        user_func_name = 5, //C – user-defined function type
        intrisic_func_name = 6, //C – intrinsic function type
        intrisic_func_all = 7, //C – intrinsic function providing all resources
        line_seq = 0, //F – line sequential
        sequential = 1, //F – sequential organization
        indexed = 2, //F – indexed organization
        relative = 3, //F – relative organization
        section = 0, //P – section
        paragraph = 1, //P – paragraph
        undeclared = 2, //P – undeclared procedure label
        numeric_display = 0, //D – numeric display
        comp = 1, //D – “comp” binary
        comp_5 = 2, //D – “comp-5” binary
        comp_x = 3, //D – “comp-x/comp-n” binary
        pointer = 4, //D – address of data
        BLL_cell = 5, //D – control record address
        procedure_pointer = 6, //D – address of procedure
        index = 7, //D – index
        alphanumeric = 8, //D – alpha/numeric
        alphanumeric_just = 9, //D – alphanumeric justified attribute
        alphabetic = 10, //D – alphabetic
        alphabetic_just = 11, //D – alphabetic justified attribute
        edited_numeric = 12, //D – numeric edited
        edited_alphabetic = 13, //D – alphabetic edited
        edited_alphanumeric = 14, //D – alpha/numeric edited
        edited_just_alphanumeric = 15, //D – justified alpha/numeric edited
        comp_1 = 16, //D – “comp-1” floating point single
        comp_2 = 17, //D – “comp-2” floating point double
        comp_3 = 18, //D – “comp-3” packed decimal
        _float = 19, //D – floating point
        /// <summary>
        /// Group and object_reference drive how the result provider handles expansion and object
        /// ids. The charset viewer relies on dbcs, national and utf8.
        /// </summary>
        group = 20, //D – group
        comp_6 = 21, //D - “comp-6” packed unsigned decimal
        object_reference = 22, //D – object reference
        dbcs = 23, //D – “national”
        dbcs_edited = 24, //D – “national edited”
        comp_sni = 25, //D – unicode “nfh” (little-endian)
        national = 26, //D – unicode “national” (native)
        national_edited = 27, //D – unicode “national edited” (native)
        condition_value = 28, //D – the value of a condition data item
        thread_pointer = 29, //D – a pointer to a thread
        mutex_pointer = 30, //D – a pointer to a mutex
        semaphore_pointer = 31, //D – a pointer to a semaphore
        monitor_pointer = 32, //D – a pointer to a monitor
        event_pointer = 33, //D – a pointer to an event
        function_pointer = 34, //D – function description pointer
        boolean_display = 35, //D – “comp-x /v bool” (display)
        boolean_bit = 36, //D – “comp-x /v 9(16)” (bit)
        group_bit = 37, //D – “comp-x group bit”
        handle_pointer = 38, //D – Object handle pointer( ithandle )
        national_edited_numeric = 39, //D – “numeric national edited”
        national_edited_alphabetic = 40,//D – “alphabetic national edited”
        national_edited_alphanumeric = 41, //D – “alphanumeric national edited”
        national_numeric = 42, //D – “national edited” (numeric display)
        // character data in current session encoding
        utf8 = 43, //D – “utf-8” characters
        utf8_byte_len = 44, //D – length in bytes of “utf-8” characters
        _switch = 0, //PN – switch
        level88 = 2, //PN – level 88
        _class = 3, //PN – class
        alphanumeric78 = 0, //L – alphanumeric
        numeric78 = 1, //L – numeric
        figurative78 = 2, //L – figurative constant
        call_by_number = 1, //F – call by literal number (static)
        call_by_name = 2, //F – call by literal name (static)
        call_dataname = 3, //F – call by data-name (dynamic)
        call_entrypoint = 4, //F – call by literal entry-point (static)
        call_invoke = 5, //F – call by variable entry-point (dynamic)
        invoked_verb = 0, //F – invoked method (verb)
        invoked_function = 1, //F – invoked method (function)
        call_verb = 2, //F – other verb
        call_function = 3, //F – intrinsic/user-defined function
        repository_type_class = 1, //RE – repository class
        repository_type_property = 4, //RE – repository property
        repository_type_enum = 9, //RE – repository enum
        repository_type_delegate = 12 //RE – repository delegator
    };


    /// <summary>
    /// Bit values that can be combined, although the enum has no Flags attribute.
    /// </summary>
    public enum ExpressionTypeFlags
    {
        NA = 0,
        None = NA,
        MODIFIABLE = 0x00000001,
        Lvalue = MODIFIABLE,
        BOOL = 0x00000002,
        Address = BOOL,
        SIDEEFFECTS = 0x00000004
    }

}
