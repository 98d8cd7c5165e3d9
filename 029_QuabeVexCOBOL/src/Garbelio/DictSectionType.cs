/*
 * Byte codes for where a dictionary entry sits: class and instance parts take 1 to 5, and sections
 * take 240 and above.
 */
namespace QuabeVex.COBOL.Garbelio
{
    public enum DictSectionType : byte
    {
        class_id = 1,
        class_object = 2,
        class_method = 3,
        instance_object = 4,
        instance_method = 5,
        section_parameter = 243,
        declare_local = 244,
        screen_storage = 245,
        external_storage = 246,
        object_storage = 247,
        thread_storage = 249,
        file_section = 250,
        working_storage = 251,
        special_register = 252,
        local_storage = 253,
        linkage_section = 254,
        /// <summary>
        /// It is the lowest of the high codes though listed last; 241, 242 and 248 have no name.
        /// </summary>
        null_storage = 240,
    }
}
