/*
 * Byte-sized kinds of dictionary entry, such as file, procedure, data, program or typedef names.
 * Values 7 and 11 have no name, and special takes 255.
 */
namespace QuabeVex.COBOL.Garbelio
{
    public enum DictClassType : byte
    {
        /// <summary>
        /// A zero value reads as all.
        /// </summary>
        all = 0,
        @file = 1,
        procedure = 2,
        data = 3,
        condition = 4,
        level78 = 5,
        reserved = 6,
        switch_name = 8,
        program = 9,
        file_key = 10,
        mnemonic_name = 12,
        call_convention = 13,
        alphabet_name = 14,
        subprogram = 15,
        communication = 16,
        report = 17,
        screen = 18,
        reserved_word = 19,
        typedef_name = 20,
        typedef_component = 21,
        typedef_condition = 22,
        prototype_name = 23,
        skeleton_name = 24,
        entry_point = 25,
        repository_entry = 26,
        special = 255,
    }
}
