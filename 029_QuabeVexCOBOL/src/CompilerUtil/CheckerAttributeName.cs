/*
 * Names every attribute the checker's output can carry, and each member pairs a number with the
 * text given by its TagName. Members 0 to 41 mostly use lowercase texts, many starting str_ or
 * attr_. From 100 on, each text equals the member name. Values 42 to 99 have no name.
 */
namespace QuabeVex.COBOL.CompilerUtil
{
    public enum CheckerAttributeName : int
    {
        /// <summary>
        /// Zero is the unknown attribute, so a default-initialized value reads as unknown rather
        /// than as a real attribute.
        /// </summary>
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
        /// <summary>
        /// The start location's text is just loc, which pairs with loc_end for the end.
        /// </summary>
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
        /// <summary>
        /// These three record a first, a last and a copy line under attr_copy_ texts.
        /// </summary>
        [TagName("attr_copy_firstline")]
        ATTR_COPY_FIRSTLINE = 22,
        [TagName("attr_copy_lastline")]
        ATTR_COPY_LASTLINE = 23,
        [TagName("attr_copy_copyline")]
        ATTR_COPY_COPYLINE = 24,
        /// <summary>
        /// The file-name attribute is written as str_path, not under a text built from its member
        /// name.
        /// </summary>
        [TagName("str_path")]
        ATTR_FILE_NAME = 25,
        [TagName("attr_cobol_occurs_max")]
        ATTR_OCCURS_MAX = 26,
        [TagName("attr_cobol_occurs_min")]
        ATTR_OCCURS_MIN = 27,
        [TagName("str_clause")]
        ATTR_CLAUSE = 28,
        /// <summary>
        /// These four take uppercase visibility keywords as their text, unlike the lowercase texts
        /// around them.
        /// </summary>
        [TagName("PUBLIC")]
        ATTR_PUBLIC = 29,
        [TagName("PRIVATE")]
        ATTR_PRIVATE = 30,
        [TagName("INTERNAL")]
        ATTR_INTERNAL = 31,
        [TagName("PROTECTED")]
        ATTR_PROTECTED = 32,
        /// <summary>
        /// Product, major and minor use bare texts with no str_ or attr_ prefix.
        /// </summary>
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

        // The tags and attributes of the checker's source-model output that the CodeDOM parser (040) reads.
        // Their text is their name.
        [TagName("ARRAYMAX")]
        ARRAYMAX = 100,
        /// <summary>
        /// Members 100 to 146 are numbered without gaps in ordinal order of their texts, with
        /// uppercase letters before lowercase. That order is why Boolean follows BOOLEAN_VALUE and
        /// Data follows DOUBLE_VALUE.
        /// </summary>
        [TagName("ARRAYMIN")]
        ARRAYMIN = 101,
        [TagName("ATTRIBUTES")]
        ATTRIBUTES = 102,
        [TagName("BASETYPE")]
        BASETYPE = 103,
        [TagName("BOOLEAN_VALUE")]
        BOOLEAN_VALUE = 104,
        [TagName("Boolean")]
        Boolean = 105,
        [TagName("CLASSCOMPLETENESS")]
        CLASSCOMPLETENESS = 106,
        [TagName("DOUBLE_VALUE")]
        DOUBLE_VALUE = 107,
        [TagName("Data")]
        Data = 108,
        [TagName("END")]
        END = 109,
        /// <summary>
        /// ERROR_CODE and ERROR_TEXT are distinct from ATTR_ERROR_CODE and ATTR_ERROR_TEXT, whose
        /// texts are attr_cobol_error_code and str_cobol_error_text.
        /// </summary>
        [TagName("ERROR_CODE")]
        ERROR_CODE = 110,
        [TagName("ERROR_TEXT")]
        ERROR_TEXT = 111,
        [TagName("EXTERNALNAME")]
        EXTERNALNAME = 112,
        [TagName("EXT_OPTIONS")]
        EXT_OPTIONS = 113,
        /// <summary>
        /// The text ID here and the text id of ATTR_ID differ only in case.
        /// </summary>
        [TagName("ID")]
        ID = 114,
        [TagName("INTEGER_VALUE")]
        INTEGER_VALUE = 115,
        [TagName("INTERNALNAME")]
        INTERNALNAME = 116,
        [TagName("Int")]
        Int = 117,
        [TagName("LINE_BEGIN")]
        LINE_BEGIN = 118,
        [TagName("LINE_END")]
        LINE_END = 119,
        [TagName("LocationValue")]
        LocationValue = 120,
        [TagName("METATYPE")]
        METATYPE = 121,
        /// <summary>
        /// NAME, Name and name (122, 124 and 145) have texts that differ only in case, so any
        /// lookup by text must compare case-sensitively to tell them apart.
        /// </summary>
        [TagName("NAME")]
        NAME = 122,
        [TagName("NOTHING_VALUE")]
        NOTHING_VALUE = 123,
        [TagName("Name")]
        Name = 124,
        [TagName("NameType")]
        NameType = 125,
        [TagName("PICTURE")]
        PICTURE = 126,
        [TagName("START")]
        START = 127,
        [TagName("STRING_VALUE")]
        STRING_VALUE = 128,
        [TagName("Suffix")]
        Suffix = 129,
        [TagName("TYPEDEF_ID")]
        TYPEDEF_ID = 130,
        [TagName("TYPE_ID")]
        TYPE_ID = 131,
        [TagName("TYPE_NAME")]
        TYPE_NAME = 132,
        [TagName("Tag")]
        Tag = 133,
        [TagName("Text")]
        Text = 134,
        [TagName("bvalue")]
        bvalue = 135,
        [TagName("character")]
        character = 136,
        /// <summary>
        /// The checker's own major, minor and revision numbers use these texts, which are separate
        /// from the major and minor texts of ATTR_MAJOR and ATTR_MINOR.
        /// </summary>
        [TagName("checkermajor")]
        checkermajor = 137,
        [TagName("checkerminor")]
        checkerminor = 138,
        [TagName("checkerrevision")]
        checkerrevision = 139,
        [TagName("enumname")]
        enumname = 140,
        [TagName("filename")]
        filename = 141,
        [TagName("firstline")]
        firstline = 142,
        [TagName("integer")]
        integer = 143,
        [TagName("lastline")]
        lastline = 144,
        [TagName("name")]
        name = 145,
        [TagName("value")]
        value = 146,
    }
}
