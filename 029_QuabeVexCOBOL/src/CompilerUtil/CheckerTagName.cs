/*
 * Names every element tag of the checker's output, and each member pairs a number with the text
 * given by its TagName. Members 0 to 71 mostly use lowercase texts starting cobol_. They cover the
 * compiler version, errors, file maps, program and class elements, divisions and sections,
 * using-options, operands, operators and statements. From 100 on, each text equals the member
 * name. Values 72 to 99 have no name. One member, named_parameter, reuses the number of
 * TAG_NAMED_PARAM instead of taking a new one.
 */
namespace QuabeVex.COBOL.CompilerUtil
{
    public enum CheckerTagName : int
    {
        /// <summary>
        /// Zero is the unknown tag, which is the value a default-initialized CheckerTagName holds.
        /// </summary>
        [TagName("unknown_tag")]
        TAG_UNKNOWN = 0,
        [TagName("compiler_version")]
        TAG_VERSION = 1,
        /// <summary>
        /// TAG_ERRORS and TAG_ERROR have texts that differ only by a trailing s, so matching on a
        /// prefix of the text would take one for the other.
        /// </summary>
        [TagName("cobol_errors")]
        TAG_ERRORS = 2,
        [TagName("cobol_error")]
        TAG_ERROR = 3,
        /// <summary>
        /// The logical file map and physical file entries use system_ texts rather than cobol_
        /// ones.
        /// </summary>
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
        /// <summary>
        /// The cobol_element_ texts name the kinds of unit: program, class, factory and object,
        /// method, and further on valuetype, enum, interface and delegate.
        /// </summary>
        [TagName("cobol_element_program")]
        TAG_PROGRAM_NAME = 9,
        [TagName("cobol_element_class")]
        TAG_CLASS_NAME = 10,
        [TagName("cobol_inherits")]
        TAG_INHERITS = 11,
        [TagName("cobol_repositry")]
        TAG_REPOSITORY_ENTRY = 12,
        [TagName("cobol_repository_paragraph")]
        TAG_REPOSITORY_PARAGRAPH = 13,
        [TagName("cobol_class_attributes_paragraph")]
        TAG_CLASS_ATTRIBUTES = 14,
        /// <summary>
        /// Division and section texts keep the hyphens of COBOL section names, as in
        /// cobol_section_object-storage, while most other texts join words with underscores.
        /// </summary>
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
        /// <summary>
        /// The using-option tags cover by value, by reference, unspecified and returning items.
        /// TAG_RETURNING at 39, with text cobol_option_returning, is a separate tag from
        /// TAG_RETURN_ITEM.
        /// </summary>
        [TagName("cobol_option_using_by_value")]
        TAG_BY_VALUE = 29,
        [TagName("cobol_option_using_by_ref")]
        TAG_BY_REF = 30,
        [TagName("cobol_option_using_unspecified")]
        TAG_UNSPECIFIED = 31,
        [TagName("cobol_option_using_returning")]
        TAG_RETURN_ITEM = 32,
        /// <summary>
        /// Operand tags mostly use cobol_op_ texts. Cast, type-of and class-name operands use opd_
        /// texts instead, and the unhandled operand uses cobol_unhandled_operand.
        /// </summary>
        [TagName("cobol_op_invoke")]
        TAG_OP_INVOKE = 33,
        /// <summary>
        /// The cobol_usage_ tags are spread over 34 to 36 and 66 to 67, so anything that handles
        /// them all must include both runs.
        /// </summary>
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
        /// <summary>
        /// This text joins enum and expr with a hyphen (cobol_op_enum-expr), unlike the underscores
        /// of its neighbours.
        /// </summary>
        [TagName("cobol_op_enum-expr")]
        TAG_OP_ENUM_EXPR = 49,
        /// <summary>
        /// The three logical operators sit together at 50 to 52 under cobol_arith_ texts.
        /// </summary>
        [TagName("cobol_arith_or")]
        TAG_OP_OR = 50,
        [TagName("cobol_arith_and")]
        TAG_OP_AND = 51,
        [TagName("cobol_arith_not")]
        TAG_OP_NOT = 52,
        /// <summary>
        /// Statement tags use cobol_state_ texts: invoke at 53, set at 54 and entry at 70.
        /// </summary>
        [TagName("cobol_state_invoke")]
        TAG_STATE_INVOKE = 53,
        [TagName("cobol_state_set")]
        TAG_SET = 54,
        /// <summary>
        /// The two parameter tags drop the cobol_ prefix.
        /// </summary>
        [TagName("method_parameter")]
        TAG_METHOD_PARAM = 55,
        [TagName("named_parameter")]
        TAG_NAMED_PARAM = 56,
        [TagName("cobol_element_valuetype")]
        TAG_VALUE_TYPE = 57,
        [TagName("cobol_op_field")]
        TAG_OP_FIELD = 58,
        /// <summary>
        /// The internal error tag also has no cobol_ prefix.
        /// </summary>
        [TagName("internal_error")]
        TAG_INTERNAL_ERROR = 59,
        [TagName("cobol_element_enum")]
        TAG_ENUM_NAME = 60,
        [TagName("cobol_element_interface")]
        TAG_INTERFACE_NAME = 61,
        /// <summary>
        /// The text for the 78-level constant tag is cobol_constant_l78, with the letter l before
        /// 78.
        /// </summary>
        [TagName("cobol_constant_l78")]
        TAG_78_LEVEL = 62,
        [TagName("cobol_element_delegate")]
        TAG_DELEGATE_NAME = 63,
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
        /// <summary>
        /// TAG_TABLE at 71 ends the low range, so a new low-range tag can take 72 to 99 without
        /// meeting the high range.
        /// </summary>
        [TagName("cobol_table")]
        TAG_TABLE = 71,

        // The tags and attributes of the checker's source-model output that the CodeDOM parser (040) reads.
        // Their text is their name.
        [TagName("ARGUMENTS")]
        ARGUMENTS = 100,
        /// <summary>
        /// High-range members are numbered in ordinal order of their texts: uppercase letters, then
        /// underscore, then lowercase letters. That is why ARGUMENTS precedes Arg_Bit_And and
        /// Arguments follows Arg_Value.
        /// </summary>
        [TagName("Arg_Bit_And")]
        Arg_Bit_And = 101,
        [TagName("Arg_Bit_Or")]
        Arg_Bit_Or = 102,
        [TagName("Arg_By_Ref")]
        Arg_By_Ref = 103,
        [TagName("Arg_By_Val")]
        Arg_By_Val = 104,
        [TagName("Arg_Types")]
        Arg_Types = 105,
        [TagName("Arg_Value")]
        Arg_Value = 106,
        /// <summary>
        /// ARGUMENTS and Arguments are distinct tags whose texts differ only in case, so lookups by
        /// text must compare case-sensitively.
        /// </summary>
        [TagName("Arguments")]
        Arguments = 107,
        [TagName("Array_Parameter")]
        Array_Parameter = 108,
        [TagName("Assignment")]
        Assignment = 109,
        /// <summary>
        /// By-reference, by-value and out arguments each have an _ARG and a _QUALIFIER tag: BYREF
        /// at 110 and 111, BYVAL at 112 and 113, and OUT at 164 and 165.
        /// </summary>
        [TagName("BYREF_ARG")]
        BYREF_ARG = 110,
        [TagName("BYREF_QUALIFIER")]
        BYREF_QUALIFIER = 111,
        [TagName("BYVAL_ARG")]
        BYVAL_ARG = 112,
        [TagName("BYVAL_QUALIFIER")]
        BYVAL_QUALIFIER = 113,
        [TagName("CLASS_DEFINITION_ENTRY")]
        CLASS_DEFINITION_ENTRY = 114,
        [TagName("CLASS_NAME")]
        CLASS_NAME = 115,
        /// <summary>
        /// CUSTOM_ATTRIBUTE and the CUST_ tags (116 to 119) are separate from TAG_CUSTOM_ATTRIB,
        /// whose text is cobol_custom_attribute.
        /// </summary>
        [TagName("CUSTOM_ATTRIBUTE")]
        CUSTOM_ATTRIBUTE = 116,
        [TagName("CUST_ATTR")]
        CUST_ATTR = 117,
        [TagName("CUST_ATTRLIST")]
        CUST_ATTRLIST = 118,
        [TagName("CUST_ITEMLIST")]
        CUST_ITEMLIST = 119,
        [TagName("Cast")]
        Cast = 120,
        [TagName("Cast_Suffix")]
        Cast_Suffix = 121,
        [TagName("Const_Reference")]
        Const_Reference = 122,
        [TagName("Conv_Arg_Data")]
        Conv_Arg_Data = 123,
        [TagName("DATAITEM_LIST")]
        DATAITEM_LIST = 124,
        /// <summary>
        /// DATA_DIVISION, LINKAGE, LS, OS and WS are high-range tags, distinct from low-range
        /// division and section tags such as TAG_DATA_DIVISION and TAG_LINKAGE.
        /// </summary>
        [TagName("DATA_DIVISION")]
        DATA_DIVISION = 125,
        [TagName("DATA_ITEM")]
        DATA_ITEM = 126,
        [TagName("DEFINITION")]
        DEFINITION = 127,
        [TagName("Data_Ref")]
        Data_Ref = 128,
        [TagName("Data_Reference")]
        Data_Reference = 129,
        [TagName("Data_Source")]
        Data_Source = 130,
        [TagName("Data_Target")]
        Data_Target = 131,
        [TagName("Declaration")]
        Declaration = 132,
        [TagName("Delegate_Cr")]
        Delegate_Cr = 133,
        [TagName("Dummy_Object")]
        Dummy_Object = 134,
        /// <summary>
        /// ERROR at 135 is not TAG_ERROR at 3; their texts are ERROR and cobol_error.
        /// </summary>
        [TagName("ERROR")]
        ERROR = 135,
        [TagName("ERROR_DESCRIPTION")]
        ERROR_DESCRIPTION = 136,
        [TagName("ERROR_LIST")]
        ERROR_LIST = 137,
        [TagName("Enum")]
        Enum = 138,
        [TagName("FACTORY")]
        FACTORY = 139,
        [TagName("Field_Id")]
        Field_Id = 140,
        [TagName("Field_Ref")]
        Field_Ref = 141,
        [TagName("Func_Id")]
        Func_Id = 142,
        [TagName("IMPLEMENTS")]
        IMPLEMENTS = 143,
        [TagName("INHERITS")]
        INHERITS = 144,
        [TagName("Ind_By_Ref")]
        Ind_By_Ref = 145,
        [TagName("Ind_By_Val")]
        Ind_By_Val = 146,
        [TagName("Indexer")]
        Indexer = 147,
        [TagName("Indexer_Position")]
        Indexer_Position = 148,
        [TagName("Indirect_Ref")]
        Indirect_Ref = 149,
        [TagName("Indirect_Rule")]
        Indirect_Rule = 150,
        [TagName("Invoke")]
        Invoke = 151,
        [TagName("Invoke_Stmt_Options")]
        Invoke_Stmt_Options = 152,
        [TagName("LINKAGE")]
        LINKAGE = 153,
        [TagName("LS")]
        LS = 154,
        [TagName("Literal_Ref")]
        Literal_Ref = 155,
        [TagName("Local_Const")]
        Local_Const = 156,
        /// <summary>
        /// METHOD, METHOD_DEFINITION, Method_Id and Mth_Id are distinct tags with distinct numbers
        /// and texts.
        /// </summary>
        [TagName("METHOD")]
        METHOD = 157,
        [TagName("METHOD_DEFINITION")]
        METHOD_DEFINITION = 158,
        [TagName("Member_Invoke")]
        Member_Invoke = 159,
        [TagName("Method_Id")]
        Method_Id = 160,
        [TagName("Mth_Id")]
        Mth_Id = 161,
        [TagName("OBJECT")]
        OBJECT = 162,
        [TagName("OS")]
        OS = 163,
        [TagName("OUT_ARG")]
        OUT_ARG = 164,
        [TagName("OUT_QUALIFIER")]
        OUT_QUALIFIER = 165,
        [TagName("Obj_Self_Ref")]
        Obj_Self_Ref = 166,
        [TagName("Org_Data_Ref")]
        Org_Data_Ref = 167,
        [TagName("PROCEDURE_BODY")]
        PROCEDURE_BODY = 168,
        [TagName("Param_Arg_Data")]
        Param_Arg_Data = 169,
        [TagName("Param_Id")]
        Param_Id = 170,
        [TagName("Parse_Addr_For_Qm")]
        Parse_Addr_For_Qm = 171,
        [TagName("PropertyId")]
        PropertyId = 172,
        [TagName("Property_Ref")]
        Property_Ref = 173,
        [TagName("REPOSITORY")]
        REPOSITORY = 174,
        [TagName("RETURNIN_ARG")]
        RETURNIN_ARG = 175,
        [TagName("Required_List")]
        Required_List = 176,
        [TagName("Ret_Data_Desc")]
        Ret_Data_Desc = 177,
        [TagName("Returning")]
        Returning = 178,
        [TagName("Rqd_Data_Ref")]
        Rqd_Data_Ref = 179,
        [TagName("Rqd_Ref_List")]
        Rqd_Ref_List = 180,
        [TagName("Self_Reference")]
        Self_Reference = 181,
        [TagName("Sentence")]
        Sentence = 182,
        [TagName("Set_Array_Data")]
        Set_Array_Data = 183,
        [TagName("Sup_Self_Ref")]
        Sup_Self_Ref = 184,
        [TagName("Super_Reference")]
        Super_Reference = 185,
        [TagName("Tgt_Last_Size_Of")]
        Tgt_Last_Size_Of = 186,
        [TagName("Type_Of")]
        Type_Of = 187,
        [TagName("Type_Of_Suffix")]
        Type_Of_Suffix = 188,
        [TagName("USING_ARG")]
        USING_ARG = 189,
        [TagName("Union_Id")]
        Union_Id = 190,
        [TagName("VALUE")]
        VALUE = 191,
        [TagName("WS")]
        WS = 192,
        [TagName("attribute")]
        attribute = 193,
        [TagName("attribute_tag")]
        attribute_tag = 194,
        [TagName("cbl_file")]
        cbl_file = 195,
        /// <summary>
        /// The tags from 193 on have lowercase texts, so they sort, and are numbered, after every
        /// text that starts with an uppercase letter.
        /// </summary>
        [TagName("checker")]
        checker = 196,
        [TagName("classtag")]
        classtag = 197,
        [TagName("cobolsource")]
        cobolsource = 198,
        [TagName("end_cbl_file")]
        end_cbl_file = 199,
        [TagName("enum_value_list")]
        enum_value_list = 200,
        [TagName("errors")]
        errors = 201,
        [TagName("fieldformat")]
        fieldformat = 202,
        /// <summary>
        /// This member has TAG_NAMED_PARAM's value 56 and the same text. Because both names share
        /// one value, Enum.ToString on 56 may return either name.
        /// </summary>
        [TagName("named_parameter")]
        named_parameter = TAG_NAMED_PARAM,
        /// <summary>
        /// Numbering resumes at 203 after the alias, so named_parameter_value directly follows
        /// fieldformat at 202.
        /// </summary>
        [TagName("named_parameter_value")]
        named_parameter_value = 203,
        [TagName("named_value")]
        named_value = 204,
        /// <summary>
        /// 205 is the highest value. A new high-range tag placed by text order would mean
        /// renumbering the members after it, unless it takes a number above 205.
        /// </summary>
        [TagName("parameter")]
        parameter = 205,
    }
}
