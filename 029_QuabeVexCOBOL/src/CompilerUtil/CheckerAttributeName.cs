namespace QuabeVex.COBOL.CompilerUtil
{
    /// <summary>
    /// Each member maps to an output name through TagName; the number and the name must stay in
    /// step.
    /// </summary>
    public enum CheckerAttributeName : int
    {
        [TagName("unknown_attribute")]
        ATTR_UNKNOWN = 0,
        [TagName("str_name")]
        ATTR_NAME = 1,
        [TagName("str_value")]
        ATTR_STR_VAL = 2,
        [TagName("attr_real")]
        ATTR_REAL = 3,
        [TagName("condition_value")]
        ATTR_COND_VAL = 4,
        [TagName("attr_integer")]
        ATTR_INT_VAL = 5,
        [TagName("attr_condition")]
        ATTR_CONDITION = 6,
        [TagName("str_external")]
        ATTR_EXT = 7,
        [TagName("loc")]
        ATTR_LOC_START = 8,
        [TagName("loc_end")]
        ATTR_LOC_END = 9,
        [TagName("attr_size")]
        ATTR_SIZE = 10,
        [TagName("attr_cobol_level")]
        ATTR_LEVEL = 11,
        [TagName("id")]
        ATTR_ID = 12,
        [TagName("str_cobol_pic")]
        ATTR_PIC = 13,
        [TagName("str_visibility")]
        ATTR_VISIBILITY = 14,
        [TagName("str_type")]
        ATTR_TYPE = 15,
        [TagName("object_type")]
        ATTR_OBJECT_TYPE = 16,
        [TagName("str_usage")]
        ATTR_USAGE = 17,
        [TagName("r_of")]
        ATTR_R_OF = 18,
        [TagName("opd_tag")]
        ATTR_OPD_TAG = 19,
        [TagName("attr_cobol_error_code")]
        ATTR_ERROR_CODE = 20,
        [TagName("str_cobol_error_text")]
        ATTR_ERROR_TEXT = 21,
        [TagName("attr_copy_firstline")]
        ATTR_COPY_FIRSTLINE = 22,
        [TagName("attr_copy_lastline")]
        ATTR_COPY_LASTLINE = 23,
        [TagName("attr_copy_copyline")]
        ATTR_COPY_COPYLINE = 24,
        [TagName("str_path")]
        ATTR_FILE_NAME = 25,
        [TagName("attr_cobol_occurs_max")]
        ATTR_OCCURS_MAX = 26,
        [TagName("attr_cobol_occurs_min")]
        ATTR_OCCURS_MIN = 27,
        [TagName("str_clause")]
        ATTR_CLAUSE = 28,
        /// <summary>
        /// These four names are upper case, unlike the rest of the attribute names.
        /// </summary>
        [TagName("PUBLIC")]
        ATTR_PUBLIC = 29,
        [TagName("PRIVATE")]
        ATTR_PRIVATE = 30,
        [TagName("INTERNAL")]
        ATTR_INTERNAL = 31,
        [TagName("PROTECTED")]
        ATTR_PROTECTED = 32,
        [TagName("product")]
        ATTR_PRODUCT = 33,
        [TagName("major")]
        ATTR_MAJOR = 34,
        [TagName("minor")]
        ATTR_MINOR = 35,
        [TagName("attr_fig")]
        ATTR_FIG = 36,
        [TagName("str_as")]
        ATTR_AS = 37,
        [TagName("type_name")]
        ATTR_TYPE_NAME = 38,
        [TagName("attr_dimension")]
        ATTR_DIMENSION = 39,
        [TagName("attr_cobol_occurs_jagged")]
        ATTR_OCCURS_JAGGED = 40,
        [TagName("property")]
        ATTR_PROPERTY = 41,
    }
}
