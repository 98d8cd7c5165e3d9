namespace QuabeVex.COBOL.CompilerUtil
{
    /// <summary>
    /// Each tag is written under its TagName, so renaming a member leaves output unchanged while
    /// editing a TagName changes the output.
    /// </summary>
    public enum CheckerTagName : int
    {
        [TagName("unknown_tag")]
        TAG_UNKNOWN = 0,
        [TagName("compiler_version")]
        TAG_VERSION = 1,
        [TagName("cobol_errors")]
        TAG_ERRORS = 2,
        [TagName("cobol_error")]
        TAG_ERROR = 3,
        [TagName("system_logical_file_map")]
        TAG_LOGICAL_FILES = 4,
        [TagName("system_physical_file")]
        TAG_PHYSICAL_FILE = 5,
        [TagName("cobol_data_source")]
        TAG_DATA_SOURCE = 6,
        [TagName("cobol_data_target")]
        TAG_DATA_TARGET = 7,
        [TagName("system_component_cobol")]
        TAG_COBOL_COMPONENT = 8,
        [TagName("cobol_element_program")]
        TAG_PROGRAM_NAME = 9,
        [TagName("cobol_element_class")]
        TAG_CLASS_NAME = 10,
        [TagName("cobol_inherits")]
        TAG_INHERITS = 11,
        /// <summary>
        /// The TagName spelling here is what gets written, so matching output must use the same
        /// text.
        /// </summary>
        [TagName("cobol_repositry")]
        TAG_REPOSITORY_ENTRY = 12,
        [TagName("cobol_repository_paragraph")]
        TAG_REPOSITORY_PARAGRAPH = 13,
        [TagName("cobol_class_attributes_paragraph")]
        TAG_CLASS_ATTRIBUTES = 14,
        [TagName("cobol_division_data")]
        TAG_DATA_DIVISION = 15,
        [TagName("cobol_section_object-storage")]
        TAG_OBJECT_STORAGE = 16,
        [TagName("cobol_section_linkage")]
        TAG_LINKAGE = 17,
        [TagName("cobol_section_local-storage")]
        TAG_LOCAL_STORAGE = 18,
        [TagName("cobol_element_factory")]
        TAG_FACTORY = 19,
        [TagName("cobol_division_procedure")]
        TAG_PROCEDURE = 20,
        [TagName("cobol_implements")]
        TAG_IMPLEMENTS = 21,
        [TagName("cobol_element_object")]
        TAG_OBJECT = 22,
        [TagName("cobol_section_working-storage")]
        TAG_WORKING_STORAGE = 23,
        [TagName("cobol_element_method")]
        TAG_METHOD = 24,
        [TagName("cobol_label_section")]
        TAG_LABEL = 25,
        [TagName("cobol_division_environment")]
        TAG_ENVIRONMENT = 26,
        [TagName("cobol_var")]
        TAG_VAR = 27,
        [TagName("cobol_custom_attribute")]
        TAG_CUSTOM_ATTRIB = 28,
        [TagName("cobol_option_using_by_value")]
        TAG_BY_VALUE = 29,
        [TagName("cobol_option_using_by_ref")]
        TAG_BY_REF = 30,
        [TagName("cobol_option_using_unspecified")]
        TAG_UNSPECIFIED = 31,
        [TagName("cobol_option_using_returning")]
        TAG_RETURN_ITEM = 32,
        [TagName("cobol_op_invoke")]
        TAG_OP_INVOKE = 33,
        [TagName("cobol_usage_ref_var")]
        TAG_REF_VAR = 34,
        [TagName("cobol_usage_ref_value")]
        TAG_REF_VALUE = 35,
        [TagName("cobol_usage_mod_var")]
        TAG_REF_MOD_VAR = 36,
        [TagName("cobol_op_property")]
        TAG_OP_PROPERTY = 37,
        [TagName("cobol_option_usingx")]
        TAG_USINGX = 38,
        [TagName("cobol_option_returning")]
        TAG_RETURNING = 39,
        [TagName("cobol_unhandled_operand")]
        TAG_UNHANDLED_OPD = 40,
        [TagName("cobol_op_delegate")]
        TAG_OP_DELEGATE = 41,
        [TagName("opd_cast_as")]
        TAG_OP_CAST = 42,
        [TagName("opd_type_of")]
        TAG_OP_TYPEOF = 43,
        [TagName("cobol_subscript")]
        TAG_INDEXER = 44,
        [TagName("cobol_size_target")]
        TAG_SIZE_TARGET = 45,
        [TagName("cobol_option_param_array")]
        TAG_PARAM_ARRAY = 46,
        [TagName("cobol_content_target")]
        TAG_CONTENT = 47,
        [TagName("cobol_op_enum")]
        TAG_OP_ENUM = 48,
        [TagName("cobol_op_enum-expr")]
        TAG_OP_ENUM_EXPR = 49,
        [TagName("cobol_arith_or")]
        TAG_OP_OR = 50,
        [TagName("cobol_arith_and")]
        TAG_OP_AND = 51,
        [TagName("cobol_arith_not")]
        TAG_OP_NOT = 52,
        [TagName("cobol_state_invoke")]
        TAG_STATE_INVOKE = 53,
        [TagName("cobol_state_set")]
        TAG_SET = 54,
        [TagName("method_parameter")]
        TAG_METHOD_PARAM = 55,
        [TagName("named_parameter")]
        TAG_NAMED_PARAM = 56,
        [TagName("cobol_element_valuetype")]
        TAG_VALUE_TYPE = 57,
        [TagName("cobol_op_field")]
        TAG_OP_FIELD = 58,
        [TagName("internal_error")]
        TAG_INTERNAL_ERROR = 59,
        [TagName("cobol_element_enum")]
        TAG_ENUM_NAME = 60,
        [TagName("cobol_element_interface")]
        TAG_INTERFACE_NAME = 61,
        [TagName("cobol_constant_l78")]
        TAG_78_LEVEL = 62,
        [TagName("cobol_element_delegate")]
        TAG_DELEGATE_NAME = 63,
        /// <summary>
        /// The TagName text includes trailing spaces, and they are part of the output name.
        /// </summary>
        [TagName("opd_classname   ")]
        TAG_OP_CLASSNAME = 64,
        [TagName("cobol_label_para")]
        TAG_PARAGRAPH = 65,
        [TagName("cobol_usage_ref_self")]
        TAG_REF_SELF = 66,
        [TagName("cobol_usage_ref_super")]
        TAG_REF_SUPER = 67,
        [TagName("cobol_occurs")]
        TAG_OCCURS = 68,
        [TagName("occurs_dimension")]
        TAG_OCCURS_DIMENSION = 69,
        [TagName("cobol_state_entry")]
        TAG_ENTRY = 70,
        [TagName("cobol_table")]
        TAG_TABLE = 71,
    }
}
