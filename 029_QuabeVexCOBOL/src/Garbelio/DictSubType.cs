/*
 * Byte sub-kinds for dictionary entries, in groups split by blank lines, and each group restarts
 * its numbering. As a result one number has several names: 1 is class_name, sequential, paragraph,
 * comp, numeric78, call_by_number, invoked_function and repository_type_class. Because members
 * share values, Enum.ToString or Enum.GetName on a value may return a name from any group holding
 * it, so a value must be read within its own group.
 */
namespace QuabeVex.COBOL.Garbelio
{
    public enum DictSubType : byte
    {
        class_name = 1,
        interface_name = 2,
        program_name = 3,
        property_name = 4,
        user_func_name = 5,
        intrisic_func_name = 6,
        intrisic_func_all = 7,

        line_seq = 0,
        sequential = 1,
        indexed = 2,
        relative = 3,

        section = 0,
        paragraph = 1,
        undeclared = 2,

        /// <summary>
        /// The data group runs without gaps from 0 to 44.
        /// </summary>
        numeric_display = 0,
        comp = 1,
        comp_5 = 2,
        comp_x = 3,
        pointer = 4,
        BLL_cell = 5,
        procedure_pointer = 6,
        index = 7,
        alphanumeric = 8,
        alphanumeric_just = 9,
        alphabetic = 10,
        alphabetic_just = 11,
        edited_numeric = 12,
        edited_alphabetic = 13,
        edited_alphanumeric = 14,
        edited_just_alphanumeric = 15,
        comp_1 = 16,
        comp_2 = 17,
        comp_3 = 18,
        _float = 19,
        group = 20,
        comp_6 = 21,
        object_reference = 22,
        dbcs = 23,
        dbcs_edited = 24,
        comp_sni = 25,
        national = 26,
        national_edited = 27,
        condition_value = 28,
        thread_pointer = 29,
        mutex_pointer = 30,
        semaphore_pointer = 31,
        monitor_pointer = 32,
        event_pointer = 33,
        function_pointer = 34,
        boolean_display = 35,
        boolean_bit = 36,
        group_bit = 37,
        handle_pointer = 38,
        national_edited_numeric = 39,
        national_edited_alphabetic = 40,
        national_edited_alphanumeric = 41,
        national_numeric = 42,
        utf8 = 43,
        utf8_byte_len = 44,

        /// <summary>
        /// In this group the value 1 has no name.
        /// </summary>
        _switch = 0,
        level88 = 2,
        _class = 3,

        alphanumeric78 = 0,
        numeric78 = 1,
        figurative78 = 2,

        call_by_number = 1,
        call_by_name = 2,
        call_dataname = 3,
        call_entrypoint = 4,
        call_invoke = 5,

        invoked_verb = 0,
        invoked_function = 1,
        call_verb = 2,
        call_function = 3,

        /// <summary>
        /// Repository types are sparse: 1, 4, 9 and 12.
        /// </summary>
        repository_type_class = 1,
        repository_type_property = 4,
        repository_type_enum = 9,
        repository_type_delegate = 12,
    }
}
