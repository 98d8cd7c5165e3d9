/*
 * Gives integer codes to COBOL reserved words, verbs, special registers, character tokens and name
 * classes, and adds byte-sized VB__ verb codes. Most TK__ codes split into two bytes: the high
 * byte, picked out with TK__GROUP_MASK, names a group, and the low byte numbers an entry within
 * it. In the verb group 0x0A and the terminator group 0x15 the low byte equals the VB__ code of
 * the same verb. For example, TK__PERFORM 0xA0E and TK__END_PERFORM 0x150E both end in VB__PERFORM
 * 0x0E. FIRST and LAST members bound ranges, members that share a value are aliases, and
 * UnknownToken, -1, is the only negative member.
 */
using System.Runtime.InteropServices;

namespace QuabeVex.COBOL.ReservedWord
{
    #pragma warning disable CS3016

    /// <summary>
    /// COBOL Token class
    /// </summary>
    [ComVisible(false)]
    public enum CobolToken
    {
        /// <summary>
        /// Mask bits for different classes of keywords.
        /// </summary>
        TK__GROUP_MASK    = 0xff00,

        /* SNI-dummy itself */
        TK__SNI_DUMMY        = 0x0000,
        /// <summary>
        /// Group 0x01 holds COPY and REPLACE, and both mask to 0x0100, so a group test alone cannot
        /// tell them apart. TK__SNI_DUMMY above is 0, the same number as VB__ANON. When
        /// Enum.ToString meets a value that several members share, it returns one of their names
        /// without a fixed choice, so a zero may print under either name.
        /// </summary>
        TK__COPY            = 0x0101,
        TK__REPLACE            = 0x0102,

        /* Language directives. */
        TK__ALL                = 0x0200,
        /* This provides the basic set of figurative contants, the lowest ones. */
        TK__FIRST_FIG_CON = 0x0301,
        /// <summary>
        /// Each figurative constant owns one group, and its spellings are numbered from 1 upward,
        /// so masking merges singular and plural. LOW_VALUE 0x0301 and LOW_VALUES 0x0302 both give
        /// 0x0300, and SPACE 0x0401 and SPACES 0x0402 both give 0x0400. TK__FIRST_FIG_CON above has
        /// the same value as LOW_VALUE, so it is the inclusive lower end of the range.
        /// </summary>
        TK__LOW_VALUE        = 0x0301,    /* figurative constants are each n..(n+1) */
        TK__LOW_VALUES        = 0x0302,
        TK__SPACE            = 0x0401,
        TK__SPACES            = 0x0402,
        TK__QUOTE            = 0x0501,
        TK__QUOTES            = 0x0502,
        /// <summary>
        /// The zero constant is the only group here with three spellings, 0x0601 to 0x0603. All
        /// three mask to 0x0600, so a group comparison treats ZERO, ZEROES and ZEROS alike, while
        /// an exact-value comparison must name all three.
        /// </summary>
        TK__ZERO            = 0x0601,
        TK__ZEROES            = 0x0602,
        TK__ZEROS            = 0x0603,
        TK__HIGH_VALUE        = 0x0701,
        TK__HIGH_VALUES        = 0x0702,
        /// <summary>
        /// TK__MAX_FIG_CON has the same value as TK__HIGH_VALUES, so a range check against it must
        /// include its upper end, or HIGH-VALUES drops out. The span from 0x0301 to 0x0702 also
        /// holds numbers that no member carries, such as 0x0303 or 0x0500. A plain range test
        /// accepts those too, so it is exact only for values that came from real members.
        /// </summary>
        TK__MAX_FIG_CON = 0x0702,    /* end of the range of figurative constants */

        /* End of Language directives group. */

        TK__OF                = 0x0801,
        /// <summary>
        /// OF and IN share group 0x08 and both mask to 0x0800, so code that looks only at the group
        /// byte handles the two qualifier words the same way.
        /// </summary>
        TK__IN                = 0x0802,
        /* SNI section */
        TK__COMMUNICATION    = 0x0901,
        /// <summary>
        /// The SNI communication words fill group 0x09 from 0x0901 to 0x091c. The numbers are not
        /// contiguous: 0x090c, 0x090f and 0x0915 carry no member. Stepping through the range one by
        /// one therefore meets values for which Enum.IsDefined returns false.
        /// </summary>
        TK__CD                = 0x0902,
        TK__SYMBOLIC        = 0x0903,
        TK__QUEUE            = 0x0904,
        TK__SUB_QUEUE_1        = 0x0905,
        TK__SUB_QUEUE_2        = 0x0906,
        TK__SUB_QUEUE_3        = 0x0907,
        TK__MESSAGE            = 0x0908,
        TK__SOURCE            = 0x0909,
        TK__TEXT            = 0x090a,
        TK__LENGTH            = 0x090b,

        TK__DESTINATION        = 0x090d,
        TK__TERMINAL        = 0x090e,

        /// <summary>
        /// ESI, EMI and EGI take three consecutive codes, 0x0910 to 0x0912, so adding 1 or 2 to
        /// TK__ESI reaches the other two.
        /// </summary>
        TK__ESI                = 0x0910,
        TK__EMI                = 0x0911,
        TK__EGI                = 0x0912,

        TK__EXCLUSIVE        = 0x0913,
        TK__AUTOMATIC        = 0x0914,
        TK__KEPT            = 0x0916,

        TK__REFERENCES        = 0x0917,
        TK__SEGMENT_LIMIT    = 0x0918,

        TK__REVERSED        = 0x0919,
        TK__REWIND            = 0x091a,
        TK__REMOVAL            = 0x091b,

        TK__SORT_MERGE        = 0x091c,


        /*
         * VERBS
         * Compiler uses the low byte of VB__ constants, they never overlap with verb
         * tokens.
         */

        VB__ANON             = 0x00, /* non-verb */
        /// <summary>
        /// Every VB__ code stays below 0x100, so it fits the single low byte that the verb and
        /// terminator groups reuse. Building a verb token as (TK_VERB &lt;&lt; 8) | code gives, for
        /// VB__WHEN, 0x0A01. That value is TK__VERB_FIRST, a range marker and not a word token,
        /// because the WHEN keyword is TK__WHEN 0x6200. VB__ANON at 0 lines up with the zero low
        /// byte of TK_VERB_IND and TK_END_VERB_IND.
        /// </summary>
        VB__WHEN             = 0x01,
        VB__SEARCH           = 0x02,
        VB__COMPUTE          = 0x03,
        VB__STRING           = 0x04,
        VB__UNSTRING         = 0x05,
        VB__MOVE             = 0x06,
        VB__SET              = 0x07,
        VB__ADD              = 0x08,
        VB__SUBTRACT         = 0x09,
        VB__MULTIPLY         = 0x0A,
        VB__DIVIDE           = 0x0B,
        VB__IF               = 0x0C,
        VB__GO               = 0x0D,
        VB__PERFORM          = 0x0E,
        VB__ALTER            = 0x0F,
        /// <summary>
        /// VB__EXIT 0x10 is the plain exit code, and TK__EXIT 0xA10 carries it. The more specific
        /// exit codes VB__EXIT_PROGRAM through VB__EXIT_PFM_CYCLE sit among the pseudo verbs at
        /// 0x87 to 0x8c. The verb group tops out at 0xA71, so none of them has a verb-group token.
        /// </summary>
        VB__EXIT             = 0x10,
        VB__STOP             = 0x11,
        VB__CALL             = 0x12,
        VB__CANCEL           = 0x13,
        VB__ENTER            = 0x14,
        VB__INSPECT          = 0x15,
        VB__OPEN             = 0x16,
        VB__CLOSE            = 0x17,
        VB__READ             = 0x18,
        VB__WRITE            = 0x19,
        VB__REWRITE          = 0x1a,
        VB__DELETE           = 0x1b,
        VB__START            = 0x1c,
        /// <summary>
        /// (TK_VERB &lt;&lt; 8) | VB__END gives 0xA1D, a value no member carries, so converting
        /// this code into a verb token produces an undefined enum value. The same happens for other
        /// VB__ codes that have no verb-group member.
        /// </summary>
        VB__END              = 0x1d,
        VB__ACCEPT           = 0x1e,
        VB__DISPLAY          = 0x1f,
        VB__NEXT             = 0x20,
        /// <summary>
        /// VB__ELSE 0x21 does not map by low byte: the ELSE keyword token is TK__ELSE 0x1601 in
        /// group 0x16, and 0xA21 is not a member.
        /// </summary>
        VB__ELSE             = 0x21,
        /// <summary>
        /// DISABLE, ENABLE, RECEIVE and SEND take 0x22 to 0x25. Their verb tokens TK__DISABLE 0xA22
        /// through TK__SEND 0xA25 keep these low bytes, and only RECEIVE also has a terminator,
        /// TK__END_RECEIVE 0x1524.
        /// </summary>
        VB__DISABLE          = 0x22,
        VB__ENABLE           = 0x23,
        VB__RECEIVE          = 0x24,
        VB__SEND             = 0x25,
        VB__RELEASE          = 0x26,
        VB__RETURN           = 0x27,
        VB__SORT             = 0x28,
        VB__MERGE            = 0x29,
        VB__COMMIT           = 0x2a,
        VB__ROLLBACK         = 0x2b,
        VB__UNLOCK           = 0x2c,
        VB__DELETE_FILE      = 0x2d,
        /// <summary>
        /// VB__EXC_PHRASE 0x2e has no verb-group twin. The same-named TK__EXC_PHRASE is 0x1702 with
        /// low byte 0x02, so masking that token with 0xff gives VB__SEARCH's number, not this code.
        /// The low-byte rule only holds inside groups 0x0A and 0x15.
        /// </summary>
        VB__EXC_PHRASE       = 0x2e,
        VB__INVOKE           = 0x2f,
        VB__CONTINUE         = 0x30,
        /// <summary>
        /// VB__ALLOCATE resumes at 0x32 after VB__CONTINUE 0x30. ALLOCATE, FREE and RAISE then map
        /// to TK__ALLOCATE 0xA32 through TK__RAISE 0xA34.
        /// </summary>
        VB__ALLOCATE         = 0x32,
        VB__FREE             = 0x33,
        VB__RAISE            = 0x34,
        /* non-verbs that might be exported to the XRF */
        VB__EVALUATE         = 0x48,
        /// <summary>
        /// From 0x48 to 0x4f the VB__ numbering resumes after the pseudo verbs at 0x36 to 0x3a. The
        /// matching tokens keep the low byte, for example TK__EVALUATE 0xA48 and TK__END_EVALUATE
        /// 0x1548. VB__OTHERWISE 0x4f is the exception: its keyword token is TK__OTHERWISE 0x1602.
        /// </summary>
        VB__INITIALIZE       = 0x49,
        VB__PURGE            = 0x4a,
        VB__GOBACK           = 0x4b,
        VB__ENTRY            = 0x4c,
        VB__EXAMINE          = 0x4d,
        VB__TRANSFORM        = 0x4e,
        VB__OTHERWISE        = 0x4f,

        /// <summary>
        /// ON, READY, RESET and EXHIBIT take 0x50 to 0x53 and map to TK__ON 0xA50 through
        /// TK__EXHIBIT 0xA53. So the word ON has a verb-group token, unlike TK__OFF 0x8d00, whose
        /// low byte is zero.
        /// </summary>
        VB__ON               = 0x50,
        VB__READY            = 0x51,
        VB__RESET            = 0x52,
        VB__EXHIBIT          = 0x53,

        /// <summary>
        /// Of EXEC, EXECUTE and SERVICE (0x54 to 0x56), only EXEC also has a terminator,
        /// TK__END_EXEC 0x1554. All three have verb tokens at 0xA54 to 0xA56.
        /// </summary>
        VB__EXEC             = 0x54,
        VB__EXECUTE          = 0x55,
        VB__SERVICE          = 0x56,

        /// <summary>
        /// GENERATE, INITIATE, SUPPRESS and TERMINATE take 0x57 to 0x5a, and their verb tokens
        /// TK__GENERATE 0xA57 through TK__TERMINATE 0xA5A follow the same low bytes.
        /// </summary>
        VB__GENERATE         = 0x57,
        VB__INITIATE         = 0x58,
        VB__SUPPRESS         = 0x59,
        VB__TERMINATE        = 0x5a,

        VB__NOTE             = 0x5b,
        VB__CHAIN            = 0x5c,

        /// <summary>
        /// The codes 0x5e to 0x61 remain taken by their own VB__ members and by TK__RECOVER 0xA5e
        /// through TK__USER_VERB 0xA61, and WAIT also keeps TK__END_WAIT 0x1560. Giving one of
        /// these numbers to another verb would make it an alias of these members.
        /// </summary>
        VB__RECOVER          = 0x5e, /* deprecated since V2.3 */
        VB__VALIDATE         = 0x5f, /* deprecated since V2.3 */
        VB__WAIT             = 0x60, /* deprecated */
        VB__USER_VERB        = 0x61, /* deprecated */

        /// <summary>
        /// TRY through JSON continue from 0x62 to 0x71. FUNCTION, PROPERTY and INLINE_METHOD (0x64
        /// to 0x66) give 0xA64 to 0xA66 when shifted into the verb group, and no member carries
        /// those values. The same-named TK__FUNCTION 0xB1B and TK__PROPERTY 0xB35 live in group
        /// 0x0B.
        /// </summary>
        VB__TRY              = 0x62,
        VB__XML              = 0x63,
        VB__FUNCTION         = 0x64,
        VB__PROPERTY         = 0x65,
        VB__INLINE_METHOD    = 0x66,
        VB__PROFILE          = 0x67,
        VB__MODIFY           = 0x68,
        VB__DESTROY          = 0x69,
        VB__INQUIRE          = 0x6a,
        VB__SYNC             = 0x6b,
        VB__DECLARE          = 0x6c,
        VB__CREATE           = 0x6d,
        VB__LOCK             = 0x6e,
        VB__ATTACH           = 0x6f,
        VB__DETACH           = 0x70,
        /// <summary>
        /// VB__JSON 0x71 is the highest statement code; its tokens TK__JSON 0xA71 and TK__END_JSON
        /// 0x1571 are the last entries of their groups.
        /// </summary>
        VB__JSON             = 0x71, /* Optional */

        /* pseudo verbs */

        VB__END_EVALUATE     = 0x036,
        /// <summary>
        /// The pseudo verbs 0x36 to 0x3a fill the gap between VB__RAISE 0x34 and VB__EVALUATE 0x48.
        /// VB__END_EVALUATE 0x36 is not the low byte of TK__END_EVALUATE 0x1548: that token ends in
        /// 0x48, the code of VB__EVALUATE itself, because terminator tokens carry the code of the
        /// verb they close.
        /// </summary>
        VB__END_IF           = 0x037,
        VB__END_PERFORM      = 0x039,
        VB__CATCH            = 0x03a,
        /// <summary>
        /// The codes 0x80 to 0x8d are placed above every statement code, so none of them collides
        /// with the low byte of a verb-group or terminator-group token, whose highest low byte is
        /// 0x71.
        /// </summary>
        VB__IN_LINE_PERFORM  = 0x080,
        VB__DUMMY            = 0x081,
        VB__WHEN_OTHER       = 0x082,
        VB__END_DUMMY        = 0x083,
        VB__PERFORM_THRU     = 0x084,
        VB__GO_TO_DEPENDING  = 0x085,
        VB__STOP_RUN         = 0x086,
        VB__EXIT_PROGRAM     = 0x087,
        VB__PREPROCESSED     = 0x088,
        VB__EXIT_PARA        = 0x089,
        VB__EXIT_SECTION     = 0x08a,
        VB__EXIT_PERFORM     = 0x08b,
        VB__EXIT_PFM_CYCLE   = 0x08c,
        VB__END_PROGRAM      = 0x08d,

        /// <summary>
        /// CODE_BLOCK 0x96 and CALL_SLICE 0x98 still lie below VB__HIGHEST_VERBTYPE 0xA0.
        /// </summary>
        VB__CODE_BLOCK       = 0x096,
        VB__CALL_SLICE       = 0x098,
        /// <summary>
        /// VB__HIGHEST_VERBTYPE 0xA0 is larger than every VB__ code listed before it. Only
        /// EXIT_TGT, PARAGRAPH, SECTION and SEGMENT_MARKER, 0xfc to 0xff, lie above it.
        /// </summary>
        VB__HIGHEST_VERBTYPE = 0x0A0,

        VB__EXIT_TGT         = 0x0fc, /* (pseudo verb) - used by PARSE SYNTAX */

        /// <summary>
        /// PARAGRAPH, SECTION and SEGMENT_MARKER take 0xfd to 0xff at the top of the byte.
        /// SEGMENT_MARKER 0xff is the largest value a one-byte VB__ code can hold, so no code fits
        /// above it.
        /// </summary>
        VB__PARAGRAPH        = 0x0fd,
        VB__SECTION          = 0x0fe,
        VB__SEGMENT_MARKER   = 0x0ff,

        /* ******** token classes **************** */

        TK_VERB          = 0x0A,
        /// <summary>
        /// TK_VERB is the group byte itself, 0x0A, so TK_VERB &lt;&lt; 8 gives 0x0A00 and any token
        /// t in the verb group satisfies (t &amp; TK__GROUP_MASK) == 0x0A00. TK__VERB_FIRST 0xA01
        /// and TK__VERB_LAST 0xAff bound that group. As a plain number, 0x0A is also VB__MULTIPLY,
        /// so the enum holds both names for it.
        /// </summary>
        TK__VERB_FIRST   = 0xA01,
        TK__VERB_LAST    = 0xAff,

        /// <summary>
        /// TK_VERB_IND is the verb group with a zero low byte. As the smallest number in the group,
        /// it lies just below TK__VERB_FIRST, so a FIRST-to-LAST range test excludes it.
        /// </summary>
        TK_VERB_IND    = 0xA00,           /* used for verb in yytradtables (ind==indifferent) */
        /// <summary>
        /// Every member of the verb group is built as 0x0A00 plus the VB__ code of the same verb.
        /// For example, TK__SEARCH 0xA02 &amp; 0xff gives 0x02, VB__SEARCH, and (0x0A &lt;&lt; 8) |
        /// VB__MOVE 0x06 gives 0xA06, TK__MOVE. Adding a verb therefore needs the VB__ code first
        /// and a matching low byte here.
        /// </summary>
        TK__SEARCH      = 0xA02,
        TK__COMPUTE      = 0xA03,
        TK__STRING      = 0xA04,
        TK__UNSTRING     = 0xA05,
        TK__MOVE         = 0xA06,
        TK__SET          = 0xA07,
        TK__ADD          = 0xA08,
        TK__SUBTRACT     = 0xA09,
        TK__MULTIPLY     = 0xA0A,
        TK__DIVIDE       = 0xA0B,
        TK__IF           = 0xA0C,
        TK__GO           = 0xA0D,
        TK__PERFORM      = 0xA0E,
        TK__ALTER        = 0xA0F,
        TK__EXIT         = 0xA10,
        TK__STOP         = 0xA11,
        TK__CALL         = 0xA12,
        TK__CANCEL       = 0xA13,
        TK__ENTER        = 0xA14,
        TK__INSPECT      = 0xA15,
        TK__OPEN         = 0xA16,
        TK__CLOSE        = 0xA17,
        TK__READ         = 0xA18,
        TK__WRITE        = 0xA19,
        TK__REWRITE      = 0xA1A,
        TK__DELETE       = 0xA1B,
        TK__START        = 0xA1C,

        /// <summary>
        /// TK__ACCEPT 0xA1E and TK__DISPLAY 0xA1F follow TK__START 0xA1C directly, because 0xA1D
        /// would stand for VB__END 0x1d and carries no member.
        /// </summary>
        TK__ACCEPT       = 0xA1E,
        TK__DISPLAY      = 0xA1F,
        TK__NEXT         = 0xA20,

        /// <summary>
        /// These four stay in the verb group with low bytes 0x22 to 0x25, apart from the SNI
        /// communication words in group 0x09. Masking with TK__GROUP_MASK places them with the
        /// verbs, not with TK__COMMUNICATION.
        /// </summary>
        TK__DISABLE      = 0xA22,                    /* confl. SNI-communic. */
        TK__ENABLE       = 0xA23,                    /* confl. SNI-communic. */
        TK__RECEIVE      = 0xA24,                    /* confl. SNI-communic. */
        TK__SEND         = 0xA25,                    /* confl. SNI-communic. */
        TK__RELEASE      = 0xA26,
        TK__RETURN       = 0xA27,
        TK__SORT         = 0xA28,
        TK__MERGE        = 0xA29,
        TK__COMMIT       = 0xA2A,
        TK__ROLLBACK     = 0xA2B,
        TK__UNLOCK       = 0xA2C,

        /// <summary>
        /// The verb group skips 0xA2D and 0xA2E, the shifted forms of VB__DELETE_FILE and
        /// VB__EXC_PHRASE, and continues with TK__INVOKE 0xA2F, which matches VB__INVOKE.
        /// </summary>
        TK__INVOKE       = 0xA2F,
        TK__CONTINUE     = 0xA30,
        TK__ALLOCATE     = 0xA32,
        TK__FREE         = 0xA33,
        TK__RAISE        = 0xA34,

        /// <summary>
        /// EVALUATE through TRANSFORM take 0xA48 to 0xA4E and match VB__EVALUATE through
        /// VB__TRANSFORM. 0xA4F, the shifted VB__OTHERWISE, is not a member.
        /// </summary>
        TK__EVALUATE     = 0xA48,
        TK__INITIALIZE   = 0xA49,
        TK__PURGE        = 0xA4A,
        TK__GOBACK       = 0xA4B,
        TK__ENTRY        = 0xA4C,
        TK__EXAMINE      = 0xA4D,
        TK__TRANSFORM    = 0xA4E,

        TK__ON           = 0xA50,
        TK__READY        = 0xA51,
        TK__RESET        = 0xA52,
        TK__EXHIBIT      = 0xA53,

        TK__EXEC         = 0xA54,
        TK__EXECUTE      = 0xA55,
        TK__SERVICE      = 0xA56,
        TK__GENERATE     = 0xA57,
        TK__INITIATE     = 0xA58,
        TK__SUPPRESS     = 0xA59,
        TK__TERMINATE    = 0xA5A,

        TK__NOTE         = 0xA5B,
        TK__CHAIN        = 0xA5C,

        /// <summary>
        /// The deprecated verbs keep their codes, 0xA5e to 0xA61, so numbers stored with these
        /// values still convert to the same names.
        /// </summary>
        TK__RECOVER      = 0xA5e,       /* deprecated since V2.3 */
        TK__VALIDATE     = 0xA5f,       /* deprecated since V2.3 */
        TK__WAIT         = 0xA60,       /* deprecated */
        TK__USER_VERB    = 0xA61,       /* deprecated */

        TK__TRY          = 0xA62,
        TK__XML          = 0xA63,

        /// <summary>
        /// The verb group resumes at 0xA67 after TK__XML 0xA63; the numbers 0xA64 to 0xA66 in
        /// between carry no member.
        /// </summary>
        TK__PROFILE       = 0xA67,
        TK__MODIFY        = 0xA68,
        TK__DESTROY       = 0xA69,
        TK__INQUIRE       = 0xA6A,
        TK__SYNC          = 0xA6B,
        TK__DECLARE       = 0xA6C,
        TK__CREATE        = 0xA6D,
        TK__LOCK          = 0xA6E,
        TK__ATTACH        = 0xA6F,
        TK__DETACH        = 0xA70,
        TK__JSON          = 0xA71,    /* optional */

        /* ***********end of verb TK__classes **************** */


        TK__ALPHABET     = 0xB01,
        /// <summary>
        /// Group 0x0B holds general syntax words from 0xB01 onward. 0xB03, 0xB0E, 0xB10 and 0xB16
        /// carry no member, so the numbering is not a dense index.
        /// </summary>
        TK__THEN         = 0xB02,   /* == dot */
        TK__TRUE         = 0xB04,
        TK__FALSE        = 0xB05,
        /* a few (sample) syntax tokens - see syntax dlls for more */
        TK__ANY          = 0xB06,
        TK__BINARY       = 0xB07,
        TK__CLASS        = 0xB08,
        TK__COMMON       = 0xB09,
        TK__CONTENT      = 0xB0A,
        TK__CONVERTING   = 0xB0B,
        TK__DAY_OF_WEEK  = 0xB0C,
        TK__EXTERNAL     = 0xB0D,
        TK__GLOBAL       = 0xB0F,
        TK__ORDER        = 0xB11,
        TK__OTHER        = 0xB12,
        TK__PACKED_DECIMAL = 0xB13,
        TK__PADDING      = 0xB14,
        TK__REFERENCE    = 0xB15,
        TK__STANDARD_2   = 0xB17,
        TK__TEST         = 0xB18,
        TK__ALPHABETIC_LOWER = 0xB19,
        TK__ALPHABETIC_UPPER = 0xB1A,
        TK__FUNCTION     = 0xB1B,
        TK__USER_FUNCTION   = 0xB1C,
        TK__PROPERTY_NAME   = 0xB1D,
        TK__ISO2002_FUNCTION    = 0xB1E,

        /// <summary>
        /// The second run of group 0x0B, from 0xB21 to 0xB46, is contiguous except for one member
        /// placed among it with a value from group 0x32. So an entry's position in the list does
        /// not show its group; its value does.
        /// </summary>
        TK__ABSENT           = 0xB21,
        TK__ACTIVE_CLASS     = 0xB22,
        TK__BINARY_CHAR      = 0xB23,
        TK__BINARY_DOUBLE    = 0xB24,
        TK__BINARY_LONG      = 0xB25,
        TK__BINARY_SHORT     = 0xB26,
        TK__BIT              = 0xB27,
        TK__COLS             = 0xB28,
        TK__COLUMNS          = 0xB29,
        TK__RETRY            = 0xB2A,
        TK__EXCEPTION_OBJECT = 0xB2B,
        TK__FLOAT_LONG       = 0xB2C,
        TK__FLOAT_SHORT      = 0xB2D,
        TK__FUNCTION_ID      = 0xB2E,
        TK__GET              = 0xB2F,
        TK__ALIGNED          = 0xB30,
        TK__INTERFACE        = 0xB31,
        TK__INTERFACE_ID     = 0xB32,
        TK__OPTIONS          = 0xB33,
        TK__IMPLEMENTS       = 0xB34,
        TK__PROGRAM_POINTER  = 0x322B,
        TK__PROPERTY         = 0xB35,
        TK__PROTOTYPE        = 0xB36,
        TK__RAISING          = 0xB37,
        TK__FORMAT           = 0xB38,
        TK__SOURCES          = 0xB39,
        TK__UNIVERSAL        = 0xB3A,
        TK__STANDARD_3       = 0xB3B,
        TK__BASED            = 0xB3C,
        TK__BOOLEAN          = 0xB3D,
        TK__CONSTANT         = 0xB3E,
        TK__FLOAT_EXTENDED   = 0xB3F,
        TK__RESUME           = 0xB40,
        TK__SYSTEM_DEFAULT   = 0xB41,
        TK__USER_DEFAULT     = 0xB42,
        TK__NESTED           = 0xB43,
        TK__LOCALE           = 0xB44,
        TK__GROUP_USAGE      = 0xB45,
        TK__BYTE_LENGTH      = 0xB46,

        /// <summary>
        /// TK__THING_IN_AREA_A takes 0xBFF, the highest low byte group 0x0B can hold, well above
        /// the last word at 0xB46.
        /// </summary>
        TK__THING_IN_AREA_A = 0xBFF,
        /// <summary>
        /// Group 0x0C starts here. TK__EJECT and TK__SKIP1 to TK__SKIP3 take 0xC07 to 0xC0A, so
        /// SKIPn is TK__SKIP1 plus n minus 1, for example SKIP3 = 0xC08 + 2 = 0xC0A.
        /// </summary>
        TK__PASSWORD         = 0xC01,
        TK__RECORDING        = 0xC02,
        TK__MORE_LABELS      = 0xC03,

        TK__EJECT            = 0xC07,
        TK__SKIP1            = 0xC08,
        TK__SKIP2            = 0xC09,
        TK__SKIP3            = 0xC0A,
        TK__WHEN_COMPILED    = 0xC0D,

        TK__BEGINNING        = 0xC0F,   /* Word in start statement  */
        TK__ENDING           = 0xC10,
        TK__RELOAD           = 0xC11,



        /// <summary>
        /// From 0xC81 upward group 0x0C continues in its upper half; everything from 0xC81 to 0xC9F
        /// still masks to 0x0C00, together with the words at 0xC01 to 0xC11.
        /// </summary>
        TK__NULL             = 0xC81,   /* V2.3   */
        TK__ADDRESS          = 0xC82,   /* V2.3   */
        TK__TITLE            = 0xC83,
        TK__DBCS             = 0xC84,
        TK__DISPLAY_1        = 0xC85,
        TK__KANJI            = 0xC86,
        TK__CBL              = 0xC87,
        TK__PROCESSING       = 0xC8A,
        TK__EGCS             = 0xC8B,
        TK__PARSE            = 0xC8C,
        /* V2.3 XML related words from here on ! */
        TK__DISJOINING       = 0xC8D,
        /// <summary>
        /// The XML-related words run from 0xC8D to 0xC9A inside group 0x0C, so a group test does
        /// not separate them from the other words of that group.
        /// </summary>
        TK__JOINING          = 0xC8E,

        TK__PREFIXING        = 0xc8f,
        TK__SUFFIXING        = 0xC90,
        TK__ENCODING         = 0xC91,
        TK__XML_DECLARATION  = 0xC92,

        TK__ATTRIBUTES       = 0xc93,
        TK__NAMESPACE        = 0xC94,
        TK__NAMESPACE_PREFIX = 0xC95,

        TK__VALIDATING       = 0xC96,

        TK__XML_SCHEMA       = 0xC97,

        TK__UNBOUNDED        = 0xC98,
        TK__ELEMENT          = 0xC9A,
        TK__NONNUMERIC       = 0xC9B,
        TK__VOLATILE         = 0xC9C,
        TK__LOC              = 0xC9D,
        TK__BOOL             = 0xC9E,
        TK__POINTER32        = 0xC9F,

        /// <summary>
        /// Group 0x0D runs from 0xd03 to 0xd86. Note that 0x0d03 and TK__SENTENCE 0xd000 are
        /// different groups, 0x0d00 and 0xd000, because the mask keeps the whole high byte.
        /// </summary>
        TK__TRACE              = 0xd03,
        TK__POSITIONING        = 0xd04,
        TK__DISP               = 0xd05,
        TK__NAMED              = 0xd06,
        TK__CHANGED            = 0xd07,
        TK__ACTUAL             = 0xd08,
        TK__APPLY              = 0xd09,
        TK__CORE_INDEX         = 0xd0a,
        TK__DISPLAY_ST         = 0xd0b,
        TK__FILE_LIMIT         = 0xd0c,
        TK__FILE_LIMITS        = 0xd0d,
        TK__LEAVE              = 0xd0e,
        TK__NOMINAL            = 0xd0f,
        TK__RECORD_OVERFLOW    = 0xd11,
        TK__REORG_CRITERIA     = 0xd12,
        TK__REREAD             = 0xd13,
        TK__SEEK               = 0xd14,
        TK__SELECTIVE          = 0xd15,
        TK__STORE              = 0xd16,
        TK__TOTALED            = 0xd17,
        TK__TOTALING           = 0xd18,
        TK__TRACK_AREA         = 0xd19,
        TK__TRACK_LIMIT        = 0xd1a,
        TK__TRACKS             = 0xd1b,
        TK__WRITE_ONLY         = 0xd1c,
        TK__BASIS                = 0xd1d,
        TK__INSERT               = 0xd1e,

        TK__DEBUG            = 0xd1f,
        /// <summary>
        /// The eight UPSI switches take 0xd28 to 0xd2f, so UPSI_n is 0xd28 plus n: UPSI_5 = 0xd28 +
        /// 5 = 0xd2d.
        /// </summary>
        TK__UPSI_0           = 0xd28,
        TK__UPSI_1           = 0xd29,
        TK__UPSI_2           = 0xd2a,
        TK__UPSI_3           = 0xd2b,
        TK__UPSI_4           = 0xd2c,
        TK__UPSI_5           = 0xd2d,
        TK__UPSI_6           = 0xd2e,
        TK__UPSI_7           = 0xd2f,

        /// <summary>
        /// The words from 0xd80 to 0xd86 still belong to group 0x0D; only the low byte moved into
        /// its upper half.
        /// </summary>
        TK__CYL_INDEX  = 0xd80,
        TK__CYL_OVERFLOW = 0xd81,
        TK__EXTENDED_SEARCH = 0xd82,
        TK__MASTER_INDEX = 0xd83,
        TK__NSTD_REELS = 0xd84,
        TK__SORT_OPTION = 0xd85,
        TK__WRITE_VERIFY = 0xd86,

        /************ Group report writer **************/
        TK__CF            = 0xe01,
        /// <summary>
        /// The report writer words fill group 0x0E, from 0xe01 to 0xe1e. They mask to 0x0e00, which
        /// differs from 0xe100, the group of TK__PROGRAM_ID and its neighbours, so report words and
        /// division headers never share a group.
        /// </summary>
        TK__CH            = 0xe02,
        TK__CODE          = 0xe03,
        TK__COLUMN        = 0xe04,
        TK__CONTROL       = 0xe05,
        TK__CONTROLS      = 0xe06,
        TK__DE            = 0xe07,
        TK__DETAIL        = 0xe08,
        TK__FINAL         = 0xe09,
        TK__GROUP         = 0xe0c,
        TK__HEADING       = 0xe0d,
        TK__INDICATE      = 0xe0e,
        TK__LAST          = 0xe10,
        TK__NUMBER        = 0xe12,
        TK__PF            = 0xe14,
        TK__PH            = 0xe15,
        TK__PLUS          = 0xe16,
        TK__PRINTING      = 0xe17,
        TK__REPORT        = 0xe18,
        TK__REPORTS       = 0xe19,
        TK__REPORTING     = 0xe1a,
        TK__RD            = 0xe1b,
        TK__RF            = 0xe1c,
        TK__RH            = 0xe1d,
        TK__SUM           = 0xe1e,
        /************ End Group report writer **************/

        TK__FUNCTION_NAME_FIRST = 0xF01,
        /// <summary>
        /// TK__FUNCTION_NAME_FIRST has the same value as TK__SYSIN, and TK__FUNCTION_NAME_LAST is
        /// 0xFFF, so the range covers all of group 0x0F, from the device names to TK__AFP_5A. This
        /// group 0x0F00 differs from the character tokens at 0xF001 and up.
        /// </summary>
        TK__SYSIN       = 0xF01,
        TK__SYSIPT      = 0xF02,
        TK__SYSOUT      = 0xF03,
        TK__SYSLST      = 0xF04,
        TK__SYSPUNCH    = 0xF05,        /* #180856 */
        /// <summary>
        /// TK__SYSPUNCH and TK__SYSPCH share 0xF05, so both spellings become the same value.
        /// Converting that value back with Enum.ToString yields just one of the two names.
        /// </summary>
        TK__SYSPCH      = 0xF05,        /* #180856 */
        TK__CONSOLE     = 0xF06,
        TK__COMMAND_LINE = 0xf40,
        TK__ENVIRONMENT_NAME = 0xf41,
        TK__ENVIRONMENT_VALUE =0xf42,
        TK__FORMFEED        =0xf43,
        /// <summary>
        /// The twelve channel names take 0xF81 to 0xF8C, so Cn is TK__C01 plus n minus 1: C10 =
        /// 0xF81 + 9 = 0xF8A.
        /// </summary>
        TK__C01     = 0xF81,
        TK__C02     = 0xF82,
        TK__C03     = 0xF83,
        TK__C04     = 0xF84,
        TK__C05     = 0xF85,
        TK__C06     = 0xF86,
        TK__C07     = 0xF87,
        TK__C08     = 0xF88,
        TK__C09     = 0xF89,
        TK__C10     = 0xF8A,
        TK__C11     = 0xF8B,
        TK__C12     = 0xF8C,

        /// <summary>
        /// S01 to S05 take 0xF90 to 0xF94 in the same way, with Sn = 0xF90 + n - 1.
        /// </summary>
        TK__S01     = 0xF90,
        TK__S02     = 0xF91,
        TK__S03     = 0xF92,
        TK__S04     = 0xF93,
        TK__S05     = 0xF94,

        TK__CSP     = 0xF9c,

        TK__AFP_5A      = 0xF9F,

        /// <summary>
        /// TK__FUNCTION_NAME_LAST is the highest value group 0x0F can hold, so an inclusive test
        /// from 0xF01 to 0xFFF also accepts unlisted numbers in that group.
        /// </summary>
        TK__FUNCTION_NAME_LAST = 0xFFF,
        /************ End Group "function name id" **************/

        TK__IDIV_HEADER_FIRST = 0x1001,
        /// <summary>
        /// TK__IDIV_HEADER_FIRST equals TK__AUTHOR, and TK__IDIV_HEADER_LAST 0x10ff closes group
        /// 0x10. The six header words take 0x1001 to 0x1006 in sequence.
        /// </summary>
        TK__AUTHOR            = 0x1001,
        TK__INSTALLATION    = 0x1002,
        TK__DATE_WRITTEN    = 0x1003,
        TK__DATE_COMPILED    = 0x1004,
        TK__SECURITY        = 0x1005,
        TK__REMARKS        = 0x1006,
        TK__IDIV_HEADER_LAST = 0x10ff,

        /// <summary>
        /// Group 0x11 holds the data categories: NUMERIC to NUMERIC_EDITED are 0x1101 to 0x1105,
        /// and OBJECT_REFERENCE sits apart at 0x1111.
        /// </summary>
        TK__NUMERIC            = 0x1101,
        TK__ALPHABETIC        = 0x1102,
        TK__ALPHANUMERIC    = 0x1103,
        TK__ALPHANUMERIC_EDITED  = 0x1104,
        TK__NUMERIC_EDITED      = 0x1105,
        TK__OBJECT_REFERENCE    = 0x1111,

        /* Special tokens -- */
        TK__SPECIAL__END_OF_SOURCE = 0x1201,

        /// <summary>
        /// CURRENT_DATE and TIME_OF_DAY share group 0x14, so both mask to 0x1400.
        /// </summary>
        TK__CURRENT_DATE    = 0x1401,
        TK__TIME_OF_DAY     = 0x1402,

        /* ****** token classes ************************************************** */
        TK_END_VERB = 0x15,

        /// <summary>
        /// TK_END_VERB is the terminator group byte 0x15, and TK__END_VERB_FIRST 0x1501 to
        /// TK__END_VERB_LAST 0x15ff bound it. As a plain number, 0x15 is also VB__INSPECT.
        /// </summary>
        TK__END_VERB_FIRST  = 0x1501,
        TK__END_VERB_LAST   = 0x15ff,


        /* ***** verb terminator categories ************************************** */
        TK_END_VERB_IND   = 0x1500, /* same way as TK_VERB_IND */
        /// <summary>
        /// Each terminator token is 0x1500 plus the VB__ code of the verb it closes, so t &amp;
        /// 0xff gives that verb's code. For example, TK__END_IF 0x150c gives 0x0c, VB__IF, and
        /// (TK_END_VERB &lt;&lt; 8) | VB__PERFORM gives 0x150e, TK__END_PERFORM.
        /// </summary>
        TK__END_SEARCH    = 0x1502,
        TK__END_COMPUTE   = 0x1503,
        TK__END_STRING    = 0x1504,
        TK__END_UNSTRING  = 0x1505,

        TK__END_ADD       = 0x1508,
        TK__END_SUBTRACT  = 0x1509,
        TK__END_MULTIPLY  = 0x150a,
        TK__END_DIVIDE    = 0x150b,
        TK__END_IF        = 0x150c,
        TK__END_PERFORM   = 0x150e,

        TK__END_CALL      = 0x1512,

        TK__END_READ      = 0x1518,
        TK__END_WRITE     = 0x1519,
        TK__END_REWRITE   = 0x151a,
        TK__END_DELETE    = 0x151b,
        TK__END_START     = 0x151c,

        TK__END_ACCEPT        = 0x151e,
        TK__END_RECEIVE       = 0x1524,
        TK__END_RETURN        = 0x1527,

        TK__END_INVOKE        = 0x152f,

        TK__END_EVALUATE      = 0x1548,

        TK__END_CHAIN         = 0x155c,

        /// <summary>
        /// From here the terminators are not in numeric order, for example END_DISPLAY 0x151f and
        /// then END_SET 0x1507. Each still follows the low-byte rule, so ordering members by
        /// position does not order them by value.
        /// </summary>
        TK__END_DISPLAY   = 0x151f,
        TK__END_SET       = 0x1507,
        TK__END_WAIT      = 0x1560,
        TK__END_TRY       = 0x1562,         /* new for TRY */
        TK__END_XML       = 0x1563,         /* new for XML parse */
        TK__END_MOVE      = 0x1506,
        TK__END_MODIFY    = 0x1568,
        TK__END_SYNC      = 0x156B,
        TK__END_JSON      = 0x1571,

        TK__END_EXEC      = 0x1554,

        /// <summary>
        /// ELSE and OTHERWISE form their own group, 0x16, and not the verb group, so masking either
        /// gives 0x1600 and t &amp; 0xff gives 0x01 or 0x02, not VB__ELSE or VB__OTHERWISE.
        /// </summary>
        TK__ELSE          = 0x1601,
        TK__OTHERWISE     = 0x1602,


        /// <summary>
        /// Group 0x17 holds TK__PARA and TK__EXC_PHRASE. TK__EXC_PHRASE's low byte 0x02 is
        /// unrelated to VB__EXC_PHRASE 0x2e.
        /// </summary>
        TK__PARA= 0x1701,
        TK__EXC_PHRASE= 0x1702,

        /// <summary>
        /// Group 0x31 holds DEFINE through JAVA_SHAREABLE at 0x3101 to 0x3106.
        /// </summary>
        TK__DEFINE            = 0x3101,
        TK__DEFINED           = 0x3102,
        TK__CALLINT            = 0x3103,
        TK__DLL               = 0x3104,
        TK__JAVA_CALLABLE     = 0x3105,
        TK__JAVA_SHAREABLE    = 0x3106,
        /// <summary>
        /// Group 0x32 is the largest block of keyword extensions here and starts at 0x3201. Its
        /// numbers are not dense, so a value's position in the list says nothing about its low
        /// byte.
        /// </summary>
        TK__JAPANESE          = 0x3201,
        TK__CURSOR            = 0x3202,
        TK__CRT               = 0x3203,
        TK__CRT_UNDER         = 0x3204,
        TK__COMP_X            = 0x3205,
        TK__PRINTER           = 0x3206,
        TK__PRINTER_1         = 0x3207,
        TK__KEYBOARD          = 0x3208,
        TK__DISK              = 0x3209,
        TK__DISC              = 0x320a,
        TK__VARIABLE          = 0x320b,
        TK__FIXED             = 0x320c,
        TK__BACKWARD          = 0x320d,
        TK__ESCAPE            = 0x320e,
        TK__NAME              = 0x3211,
        TK__PROTECTED         = 0x3212,
        TK__SCREEN            = 0x3214,
        TK__COMP_0            = 0x3215,
        TK__ZERO_FILL         = 0x3216,
        TK__SPACE_FILL        = 0x3217,
        TK__LEFT_JUSTIFY      = 0x3218,
        TK__RIGHT_JUSTIFY     = 0x3219,
        TK__TRAILING_SIGN     = 0x321a,
        TK__PROMPT            = 0x321b,
        TK__UPDATE            = 0x321c,
        TK__FILE_ID           = 0x321e,
        TK__CHAINING          = 0x321f,
        TK__USER              = 0x3220,
        TK__COMP_5            = 0x3221,
        TK__PALETTE           = 0x3224,
        TK__COMP_6            = 0x3225,
        TK__COMP_1            = 0x3226,
        TK__COMP_2            = 0x0c0b,
        TK__CONVERT           = 0x3227,
        TK__ECHO              = 0x3228,
        TK__TAB               = 0x3229,
        TK__NCHAR             = 0x322a,
        TK__PROCEDURE_POINTER = 0x322b,
        TK__RETURNING         = 0x322c,
        TK__LOCAL_STORAGE     = 0x322d,
        TK__COMPRESSION       = 0x322e,
        TK__TIME_OUT          = 0x322f,
        TK__UNEQUAL           = 0x3231,
        TK__EQUALS            = 0x3232,
        TK__AUTO_SKIP         = 0x3233,
        TK__BEEP              = 0x3234,
        TK__COL               = 0x3236,
        TK__LENGTH_CHECK      = 0x3237,
        TK__EMPTY_CHECK       = 0x3238,
        TK__NO_ECHO           = 0x3239,
        TK__RANGE             = 0x323d,
        TK__OVERLINE          = 0x323f,
        TK__LEFTLINE          = 0x3240,
        TK__GRID              = 0x3241,
        TK__LOCKING           = 0x3242,
        TK__COERCION          = 0x3244,
        /* super logical */
        TK__B_NOT             = 0x3245,
        /// <summary>
        /// TK__B_NOT 0x3245 lies just below TK__LOGICAL_FIRST, which equals TK__B_AND 0x3246, so a
        /// FIRST-to-LAST range test accepts AND, OR, EXOR, LEFT and RIGHT but not NOT.
        /// </summary>
        TK__B_AND             = 0x3246,
        TK__B_OR              = 0x3247,
        TK__B_EXOR            = 0x3248,
        TK__B_LEFT            = 0x3249,
        TK__B_RIGHT           = 0x324a,

        /// <summary>
        /// The range markers take their values from members, so moving B_AND or B_RIGHT also moves
        /// the bounds. Together they cover 0x3246 to 0x324a inclusive.
        /// </summary>
        TK__LOGICAL_FIRST     = TK__B_AND,
        TK__LOGICAL_LAST      = TK__B_RIGHT,
        /* end super logicals */
        TK__EXCEEDS           = 0x3250,
        TK__TIMEOUT           = 0x3251,
        TK__UPPER             = 0x3254,
        TK__LOWER             = 0x3255,
        TK__IGNORE            = 0x3256,
        TK__NATIONAL          = 0x3257,
        TK__NATIONAL_EDITED   = 0x3258,
        TK__TYPEDEF           = 0x3259,
        TK__FACTORY           = 0x325a,
        TK__METHOD            = 0x325b,
        TK__OBJECT            = 0x325c,
        TK__INHERITS          = 0x325d,
        TK__AS                = 0x325e,
        TK__OBJECT_STORAGE    = 0x325f,
        TK__RECOVERY          = 0x3260,
        TK__PRIVATE           = 0x3261,
        TK__PUBLIC            = 0x3262,
        TK__INVOKED           = 0x3263,
        TK__CLASS_CONTROL     = 0x3264,
        TK__RESTRICTED        = 0x3265,
        TK__ABSTRACT          = 0x3266,
        TK__THREAD_LOCAL_STORAGE    = 0x3267,
        TK__CLASS_OBJECT            = 0x3268,
        TK__METACLASS               = 0x3269,
        TK__OVERRIDE                = 0x326a,
        TK__REPOSITORY        = 0x326c,
        TK__CALLED            = 0x326d,
        TK__INSTANCE          = 0x326e,
        TK__DEFAULT           = 0x3270,
        TK__PRESENT           = 0x3271,
        TK__ALLOW                   = 0x3272,
        TK__VALID                   = 0x3276,
        TK__IDENTIFIED              = 0x3278,
        TK__READING                 = 0x3279,
        TK__WRITING                 = 0x327a,
        TK__BROWSING                = 0x327b,
        TK__MUTEX_POINTER           = 0x327c,
        TK__SEMAPHORE_POINTER       = 0x327d,
        TK__MONITOR_POINTER         = 0x327e,
        TK__EVENT_POINTER           = 0x327f,
        TK__THREAD_POINTER          = 0x3280,
        TK__THREAD_LOCAL            = 0x3281,

        TK__EXTERNAL_FORM           = 0x3282,
        TK__DEFINITION              = 0x3283,
        TK__REDEFINITION            = 0x3284,

        TK__SHARING                 = 0x3285,
        TK__FUNCTION_POINTER        = 0x3286,

        /// <summary>
        /// DELIMITED, DELIMITER, POINTER, IS and REPEATED each take a whole group with a zero low
        /// byte, 0x3300 to 0x3700, so masking leaves them unchanged.
        /// </summary>
        TK__DELIMITED               = 0x3300,

        TK__DELIMITER               = 0x3400,

        TK__POINTER                 = 0x3500,

        TK__IS                      = 0x3600,

        TK__REPEATED                = 0x3700,

        /// <summary>
        /// TK__FIRST_RELATION_OP equals TK__LESS 0x3901, and TK__LAST_RELATION_OP 0x39ff closes
        /// group 0x39. The worded relations LESS, EQUAL and GREATER take 0x3901 to 0x3903, apart
        /// from the symbol forms at 0xf101 and up.
        /// </summary>
        TK__FIRST_RELATION_OP       = 0x3901,
        TK__LESS                    = 0x3901,
        TK__EQUAL                   = 0x3902,
        TK__GREATER                 = 0x3903,
        TK__LAST_RELATION_OP        = 0x39ff,

        TK____X01                   = 0x3A01,
        TK____X02                   = 0x3A02,
        TK____X03                   = 0x3A03,
        TK____X04                   = 0x3A04,
        TK____X05                   = 0x3A05,

        /// <summary>
        /// From TK__NOT to TK__FOOTING every member has a zero low byte except AREA and AREAS, so
        /// for these masking returns the value itself, for example 0x3F00 &amp; 0xff00 = 0x3F00.
        /// High bytes such as 0xa0 for TK__THRU 0xa000 differ from the verb group byte 0x0a, so
        /// 0xa000 is not a verb.
        /// </summary>
        TK__NOT                     = 0x3F00,
        TK__COUNT                   = 0x4000,
        TK__TAPE                    = 0x4200,
        TK__POS                     = 0x4300,
        TK__NO                      = 0x4500,
        TK__COMP_3                  = 0x4600,
        TK__COMP                    = 0x4700,
        TK__COMP_4                  = 0x4800,
        TK__INDEX                   = 0x4900,
        TK__USAGE                   = 0x4A00,
        TK__REDEFINES               = 0x4B00,
        TK__PIC                     = 0x4C00,
        TK__SIGN                    = 0x4D00,
        TK__LEADING                 = 0x4E00,
        TK__TRAILING                = 0x4F00,
        TK__SYNCHRONIZED            = 0x5000,
        TK__JUST                    = 0x5100,
        TK__BLANK                   = 0x5200,
        TK__OCCURS                  = 0x5300,
        TK__VALUE                   = 0x5400,
        TK__DATA                    = 0x5500,
        TK__CODE_SET                = 0x5600,
        TK__BLOCK                   = 0x5700,
        TK__LABEL                   = 0x5800,
        TK__RECORD                  = 0x5900,
        TK__RELATIVE                = 0x5a00,
        TK__STATUS                  = 0x5b00,
        TK__FILE                    = 0x5c00,
        TK__ACCESS                  = 0x5d00,
        TK__ORGANIZATION            = 0x5e00,
        TK__ASSIGN                  = 0x5f00,
        TK__ALTERNATE               = 0x6000,
        TK__RESERVE                 = 0x6100,
        TK__WHEN                    = 0x6200,
        TK__CURRENCY                = 0x6300,
        TK__DECIMAL_POINT           = 0x6400,
        TK__ALSO                    = 0x6500,
        TK__RENAMES                 = 0x6600,
        TK__ADVANCING               = 0x6800,
        TK__AND                     = 0x6900,
        TK__ARE                     = 0x6a00,
        TK__AREA                    = 0x6b01,
        /// <summary>
        /// TK__AREAS is TK__AREA plus one, 0x6b01 + 1 = 0x6b02, so the two spellings share group
        /// 0x6b00 and differ only in the low byte.
        /// </summary>
        TK__AREAS             = (TK__AREA + 1),
        TK__LINAGE                  = 0x6c00,
        TK__CHARACTER               = 0x6d00,
        TK__CHARACTERS              = 0x6e00,
        TK__CLOCK_UNITS             = 0x6f00,
        TK__COBOL                   = 0x7000,
        TK__CONTAINS                = 0x7100,
        TK__END                     = 0x7200,
        TK__DECLARATIVES            = 0x7300,
        TK__DOWN                    = 0x7400,
        TK__ERROR                   = 0x7500,
        TK__EVERY                   = 0x7600,
        TK__EXCEPTION               = 0x7700,
        TK__FIRST                   = 0x7800,
        TK__FOR                     = 0x7900,
        TK__I_O_CONTROL             = 0x7A00,
        TK__INITIAL                 = 0x7B00,
        TK__DUPLICATES              = 0x7C00,
        TK__LEFT                    = 0x7D00,
        TK__LIMIT                   = 0x7E00,
        TK__LIMITS                  = 0x7F00,
        TK__OPTIONAL                = 0x8000,
        TK__BY                      = 0x8100,
        TK__FD                      = 0x8200,
        TK__LINES                   = 0x8300,
        TK__LINKAGE                 = 0x8400,
        TK__TO                      = 0x8600,
        TK__MODULES                 = 0x8700,
        TK__I_O                     = 0x8a00,
        TK__KEY                     = 0x8b00,
        TK__NEGATIVE                = 0x8c00,
        TK__OFF                     = 0x8d00,
        TK__RUN                     = 0x8e00,
        TK__USE                     = 0x8f00,
        TK__DEPENDING               = 0x9000,
        TK__KEY_YY                  = 0x9100,
        TK__USING                   = 0x9200,
        TK__OMITTED                 = 0x9300,
        TK__OR                      = 0x9400,
        TK__POSITIVE                = 0x9500,
        TK__PROCEDURES              = 0x9600,
        TK__FROM                    = 0x9700,
        TK__MODE                    = 0x9800,
        TK__PROCEED                 = 0x9900,
        TK__RANDOM                  = 0x9a00,
        TK__PAGE                    = 0x9c00,
        TK__RECORDS                 = 0x9d00,
        TK__REEL                    = 0x9e00,
        TK__THRU                    = 0xa000,
        TK__UPON                    = 0xa100,
        TK__SOURCE_COMPUTER         = 0xa200,
        TK__AFTER                   = 0xa300,
        TK__REPLACING               = 0xa400,
        TK__COMMA                   = 0xa500,
        TK__INPUT                   = 0xa600,
        TK__WORKING_STORAGE         = 0xa700,
        TK__UNTIL                   = 0xa800,
        TK__RERUN                   = 0xa900,
        TK__WORDS                   = 0xaa00,
        TK__RIGHT                   = 0xab00,
        TK__SAME                    = 0xac00,
        TK__SEGMENT                 = 0xad00,
        TK__SEPARATE                = 0xae00,
        TK__BEFORE                  = 0xb000,
        TK__SIZE                    = 0xb100,
        TK__PROGRAM                 = 0xb200,
        TK__COLLATING               = 0xb300,
        TK__SEQUENCE                = 0xb400,
        TK__STANDARD_1              = 0xb500,
        TK__NATIVE                  = 0xb600,
        TK__EXCESS_3                = 0xb700,
        TK__OVERFLOW                = 0xb800,
        TK__EXTEND                  = 0xb900,
        TK__STANDARD                = 0xba00,
        TK__FILLER                  = 0xbb00,
        TK__GIVING                  = 0xbc00,
        TK__MEMORY                  = 0xbd00,
        TK__TABLE                   = 0xbe00,
        TK__OUTPUT                  = 0xbf00,
        TK__TALLYING                = 0xc000,
        TK__SELECT                  = 0xc100,
        TK__THAN                    = 0xc200,
        TK__TIMES                   = 0xc400,
        TK__DYNAMIC                 = 0xc500,
        TK__INDEXED                 = 0xc600,
        TK__INVALID                 = 0xc700,
        TK__CORR                    = 0xc800,
        TK__TYPE                    = 0xc900,
        TK__UNIT                    = 0xca00,
        TK__ROUNDED                 = 0xcb00,
        TK__SECTION                 = 0xcc00,
        TK__DIVISION                = 0xcd00,
        TK__UP                      = 0xce00,

        TK__SENTENCE                = 0xd000,
        TK__VALUES                  = 0xd100,

        TK__DEBUGGING               = 0xd300,
        TK__OBJECT_COMPUTER         = 0xd400,
        TK__PROCEDURE               = 0xd500,
        TK__VARYING                 = 0xd600,
        TK__REMAINDER               = 0xd700,
        TK__SD                      = 0xd800,
        TK__SPECIAL_NAMES           = 0xd900,
        TK__AT                      = 0xda00,
        TK__WITH                    = 0xdb00,
        TK__ASCENDING               = 0xdc00,
        TK__DESCENDING              = 0xdd00,
        TK__LINE                    = 0xde00,
        TK__INTO                    = 0xdf00,
        TK__FOOTING                 = 0xe000,

        /// <summary>
        /// PROGRAM_ID, CLASS_ID, OBJECT_ID and METHOD_ID take 0xe100 to 0xe103, and the following
        /// division and paragraph words continue in the same group 0xe1 up to 0xe121.
        /// </summary>
        TK__PROGRAM_ID              = 0xe100,
        TK__CLASS_ID                = 0xe101,
        TK__OBJECT_ID               = 0xe102,
        TK__METHOD_ID               = 0xe103,

        TK__SEQUENTIAL              = 0xe104,
        TK__ENVIRONMENT             = 0xe105,
        TK__IDENTIFICATION          = 0xe106,
        TK__ID                      = 0xe107,
        TK__TOP                     = 0xe108,
        TK__BOTTOM                  = 0xe109,
        TK__EOP                     = 0xe10a,
        TK__END_OF_PAGE             = 0xe10b,
        TK__CONFIGURATION           = 0xe10c,
        TK__DAY                     = 0xe10d,
        TK__DATE                    = 0xe10e,
        TK__TIME                    = 0xe10f,
        TK__DATE_AND_TIME           = 0xe110,
        TK__DAY_AND_TIME            = 0xe111,
        TK__FILE_CONTROL            = 0xe120,
        TK__INPUT_OUTPUT            = 0xe121,

        /// <summary>
        /// The screen and control words start at 0xe200 and run without a break through the low
        /// byte 0xff, so they span two groups.
        /// </summary>
        TK__3_D                     = 0xe200,
        TK__ACTION                  = 0xe201,
        TK__ACTIVE_X                = 0xe202,
        TK__ADJUSTABLE_COLUMNS      = 0xe203,
        TK__ALIGNMENT               = 0xe204,
        TK__ALLOWING                = 0xe205,
        TK__AUTO_DECIMAL            = 0xe206,
        TK__AUTO_MINIMIZE           = 0xe207,
        TK__AUTO_RESIZE             = 0xe208,
        TK__AUTO_SPIN               = 0xe209,
        TK__AUTOTERMINATE           = 0xe20a,
        TK__AX_EVENT_LIST           = 0xe20b,
        TK__BACKGROUND_HIGH         = 0xe20c,
        TK__BACKGROUND_LOW          = 0xe20d,
        TK__BACKGROUND_STANDARD     = 0xe20e,
        TK__BAR                     = 0xe20f,
        TK__BIND                    = 0xe210,
        TK__BITMAP                  = 0xe211,
        TK__BITMAP_END              = 0xe212,
        TK__BITMAP_HANDLE           = 0xe213,
        TK__BITMAP_NUMBER           = 0xe214,
        TK__BITMAP_RAW_HEIGHT       = 0xe215,
        TK__BITMAP_RAW_WIDTH        = 0xe216,
        TK__BITMAP_SCALE            = 0xe217,
        TK__BITMAP_START            = 0xe218,
        TK__BITMAP_TIMER            = 0xe219,
        TK__BITMAP_TRAILING         = 0xe21a,
        TK__BITMAP_WIDTH            = 0xe21b,
        TK__BLINKING                = 0xe21c,
        TK__BOLD                    = 0xe21d,
        TK__BOX                     = 0xe21e,
        TK__BOXED                   = 0xe21f,
        TK__BULK_ADDITION           = 0xe220,
        TK__BUSY                    = 0xe221,
        TK__BUTTONS                 = 0xe222,
        TK__CALENDAR_FONT           = 0xe223,
        TK__CANCEL_BUTTON           = 0xe224,
        TK__CCOL                    = 0xe225,
        TK__CELL                    = 0xe226,
        TK__CELL_COLOR              = 0xe227,
        TK__CELL_DATA               = 0xe228,
        TK__CELL_FONT               = 0xe229,
        TK__CELL_PROTECTION         = 0xe22a,
        TK__CELLS                   = 0xe22b,
        TK__CENTERED                = 0xe22c,
        TK__CENTERED_HEADINGS       = 0xe22d,
        TK__CENTURY_DATE            = 0xe22e,
        TK__CENTURY_DAY             = 0xe22f,
        TK__CHART                   = 0xe230,
        TK__CHECK_BOX               = 0xe231,
        TK__CLASSIFICATION          = 0xe232,
        TK__CLEAR_SELECTION         = 0xe233,
        TK__CLINE                   = 0xe234,
        TK__CLINES                  = 0xe235,
        TK__COLOR                   = 0xe236,
        TK__COLORS                  = 0xe237,
        TK__COLUMN_COLOR            = 0xe239,
        TK__COLUMN_DIVIDERS         = 0xe23a,
        TK__COLUMN_FONT             = 0xe23b,
        TK__COLUMN_HEADINGS         = 0xe23c,
        TK__COLUMN_PROTECTION       = 0xe23d,
        TK__COMBO_BOX               = 0xe23e,
        TK__COMP_N                  = 0xe23f,
        TK__COMPUTATIONAL_N         = 0xe240,
        TK__CONDITION               = 0xe241,
        TK__CONDITIONALLY           = 0xe242,
        TK__CONTROLS_UNCROPPED      = 0xe243,
        TK__CONVERSION              = 0xe244,
        TK__COPY_SELECTION          = 0xe245,
        TK__CSIZE                   = 0xe247,
        TK__CURSOR_COL              = 0xe248,
        TK__CURSOR_COLOR            = 0xe249,
        TK__CURSOR_FRAME_WIDTH      = 0xe24a,
        TK__CURSOR_ROW              = 0xe24b,
        TK__CURSOR_X                = 0xe24c,
        TK__CURSOR_Y                = 0xe24d,
        TK__CUSTOM_PRINT_TEMPLATE   = 0xe24e,
        TK__DASHED                  = 0xe24f,
        TK__DATA_COLUMNS            = 0xe250,
        TK__DATA_TYPES              = 0xe251,
        TK__DATE_ENTRY              = 0xe252,
        TK__DEFAULT_BUTTON          = 0xe253,
        TK__DESCRIPTOR              = 0xe254,
        TK__DISPLAY_COLUMNS         = 0xe256,
        TK__DISPLAY_FORMAT          = 0xe257,
        TK__DIVIDER_COLOR           = 0xe258,
        TK__DIVIDERS                = 0xe259,
        TK__DOT_DASH                = 0xe25a,
        TK__DOTTED                  = 0xe25b,
        TK__DOUBLE                  = 0xe25c,
        TK__DRAG_COLOR              = 0xe25d,
        TK__DRAW                    = 0xe25e,
        TK__DROP_DOWN               = 0xe25f,
        TK__DROP_LIST               = 0xe260,
        TK__EC                      = 0xe261,
        TK__ENABLED                 = 0xe262,
        TK__ENCRYPTION              = 0xe263,
        TK__END_COLOR               = 0xe264,
        TK__END_USE                 = 0xe267,
        TK__ENGRAVED                = 0xe268,
        TK__ENSURE_VISIBLE          = 0xe269,
        TK__ENTRY_FIELD             = 0xe26a,
        TK__ENTRY_REASON            = 0xe26b,
        TK__ESCAPE_BUTTON           = 0xe26c,
        TK__EVENT_LIST              = 0xe26d,
        TK__EXCEPTION_VALUE         = 0xe26e,
        TK__EXCLUDE_EVENT_LIST      = 0xe26f,
        TK__EXPAND                  = 0xe270,
        TK__FILE_NAME               = 0xe271,
        TK__FILE_POS                = 0xe272,
        TK__FILE_PREFIX             = 0xe273,
        TK__FILL_COLOR              = 0xe274,
        TK__FILL_COLOR2             = 0xe275,
        TK__FILL_PERCENT            = 0xe276,
        TK__FINISH_REASON           = 0xe277,
        TK__FIXED_WIDTH             = 0xe278,
        TK__FLAT                    = 0xe279,
        TK__FLAT_BUTTONS            = 0xe27a,
        TK__FLOAT                   = 0xe27b,
        TK__FLOATING                = 0xe27c,
        TK__FONT                    = 0xe27d,
        TK__FRAME                   = 0xe27e,
        TK__FRAMED                  = 0xe27f,
        TK__FULL_HEIGHT             = 0xe280,
        TK__GO_BACK                 = 0xe281,
        TK__GO_FORWARD              = 0xe282,
        TK__GO_HOME                 = 0xe283,
        TK__GO_SEARCH               = 0xe284,
        TK__GRAPHICAL               = 0xe285,
        TK__GRIP                    = 0xe286,
        TK__GROUP_VALUE             = 0xe287,
        TK__HANDLE                  = 0xe288,
        TK__HAS_CHILDREN            = 0xe289,
        TK__HEADING_COLOR           = 0xe28a,
        TK__HEADING_DIVIDER_COLOR   = 0xe28b,
        TK__HEADING_FONT            = 0xe28c,
        TK__HEAVY                   = 0xe28d,
        TK__HEIGHT                  = 0xe28e,
        TK__HEIGHT_IN_CELLS         = 0xe28f,
        TK__HELP_ID                 = 0xe290,
        TK__HIDDEN_DATA             = 0xe291,
        TK__HIGH_COLOR              = 0xe292,
        TK__HORIZONTAL              = 0xe293,
        TK__HOT_TRACK               = 0xe294,
        TK__HSCROLL                 = 0xe295,
        TK__HSCROLL_POS             = 0xe296,
        TK__ICON                    = 0xe297,
        TK__INDEPENDENT             = 0xe298,
        TK__INSERT_ROWS             = 0xe29a,
        TK__INSERTION_INDEX         = 0xe29b,
        TK__ITEM                    = 0xe29c,
        TK__ITEM_BOLD               = 0xe29d,
        TK__ITEM_ID                 = 0xe29e,
        TK__ITEM_TEXT               = 0xe29f,
        TK__ITEM_TO_ADD             = 0xe2a0,
        TK__ITEM_TO_DELETE          = 0xe2a1,
        TK__ITEM_TO_EMPTY           = 0xe2a2,
        TK__ITEM_VALUE              = 0xe2a3,
        TK__LABEL_OFFSET            = 0xe2a4,
        TK__LAST_ROW                = 0xe2a5,
        TK__LAYOUT_DATA             = 0xe2a6,
        TK__LAYOUT_MANAGER          = 0xe2a7,
        TK__LEADING_SHIFT           = 0xe2a8,
        TK__LEFT_TEXT               = 0xe2a9,
        TK__LINES_AT_ROOT           = 0xe2aa,
        TK__LINK                    = 0xe2ab,
        TK__LIST_BOX                = 0xe2ac,
        TK__LOCK_HOLDING            = 0xe2ad,
        TK__LONG_DATE               = 0xe2ae,
        TK__LOW_COLOR               = 0xe2af,
        TK__LOWERED                 = 0xe2b0,
        TK__MASS_UPDATE             = 0xe2b1,
        TK__MAX_HEIGHT              = 0xe2b2,
        TK__MAX_LINES               = 0xe2b3,
        TK__MAX_PROGRESS            = 0xe2b4,
        TK__MAX_SIZE                = 0xe2b5,
        TK__MAX_TEXT                = 0xe2b6,
        TK__MAX_VAL                 = 0xe2b7,
        TK__MAX_WIDTH               = 0xe2b8,
        TK__MDI_CHILD               = 0xe2b9,
        TK__MDI_FRAME               = 0xe2ba,
        TK__MENU                    = 0xe2bb,
        TK__MESSAGES                = 0xe2bc,
        TK__MIN_HEIGHT              = 0xe2bd,
        TK__MIN_LINES               = 0xe2be,
        TK__MIN_SIZE                = 0xe2bf,
        TK__MIN_VAL                 = 0xe2c0,
        TK__MIN_WIDTH               = 0xe2c1,
        TK__MODAL                   = 0xe2c2,
        TK__MODELESS                = 0xe2c3,
        TK__MULTILINE               = 0xe2c4,
        TK__NAVIGATE_URL            = 0xe2c5,
        TK__NET_EVENT_LIST          = 0xe2c6,
        TK__NEXT_ITEM               = 0xe2c7,
        TK__NO_AUTO_DEFAULT         = 0xe2c8,
        TK__NO_AUTOSEL              = 0xe2c9,
        TK__NO_BOX                  = 0xe2ca,
        TK__NO_CELL_DRAG            = 0xe2cb,
        TK__NO_CLOSE                = 0xe2cc,
        TK__NO_DIVIDERS             = 0xe2cd,
        TK__NO_F4                   = 0xe2ce,
        TK__NO_FOCUS                = 0xe2cf,
        TK__NO_GROUP_TAB            = 0xe2d0,
        TK__NO_KEY_LETTER           = 0xe2d1,
        TK__NO_SEARCH               = 0xe2d2,
        TK__NO_TAB                  = 0xe2d3,
        TK__NO_UPDOWN               = 0xe2d4,
        TK__NOTIFY                  = 0xe2d5,
        TK__NOTIFY_CHANGE           = 0xe2d6,
        TK__NOTIFY_DBLCLICK         = 0xe2d7,
        TK__NOTIFY_SELCHANGE        = 0xe2d8,
        TK__NUM_COL_HEADINGS        = 0xe2d9,
        TK__NUM_ROWS                = 0xe2da,
        TK__NUMERIC_FILL            = 0xe2db,
        TK__OK_BUTTON               = 0xe2dc,
        TK__OTHERS                  = 0xe2dd,
        TK__OVERLAP_LEFT            = 0xe2de,
        TK__OVERLAP_TOP             = 0xe2df,
        TK__OVERLAPPED              = 0xe2e0,
        TK__PAGE_SETUP              = 0xe2e1,
        TK__PAGE_SIZE               = 0xe2e2,
        TK__PAGED                   = 0xe2e3,
        TK__PANEL_INDEX             = 0xe2e4,
        TK__PANEL_STYLE             = 0xe2e5,
        TK__PANEL_TEXT              = 0xe2e6,
        TK__PANEL_WIDTHS            = 0xe2e7,
        TK__PARENT                  = 0xe2e8,
        TK__PERMANENT               = 0xe2e9,
        TK__PIXEL                   = 0xe2ea,
        TK__PIXELS                  = 0xe2eb,
        TK__PLACEMENT               = 0xe2ec,
        TK__POP_UP                  = 0xe2ed,
        TK__POSITION_SHIFT          = 0xe2ee,
        TK__PRINT_CONTROL           = 0xe2ef,
        TK__PRINT_NO_PROMPT         = 0xe2f0,
        TK__PRINT_PREVIEW           = 0xe2f1,
        TK__PRIORITY                = 0xe2f2,
        TK__PROGRESS                = 0xe2f3,
        TK__PROPERTIES              = 0xe2f4,
        TK__PUSH_BUTTON             = 0xe2f5,
        TK__QUERY_INDEX             = 0xe2f6,
        TK__RADIO_BUTTON            = 0xe2f7,
        TK__RAISED                  = 0xe2f8,
        TK__READ_ONLY               = 0xe2f9,
        TK__READERS                 = 0xe2fa,
        TK__RECORD_DATA             = 0xe2fb,
        TK__RECORD_POSITION         = 0xe2fc,
        TK__RECORD_TO_ADD           = 0xe2fd,
        TK__RECORD_TO_DELETE        = 0xe2fe,
        TK__REFRESH                 = 0xe2ff,
        /// <summary>
        /// TK__REFRESH 0xe2ff masks to 0xe200 but TK__REGION_COLOR 0xe300 masks to 0xe300, so a
        /// single group test cannot select the whole block from 0xe200 to 0xe378; a range test must
        /// be used instead.
        /// </summary>
        TK__REGION_COLOR            = 0xe300,
        TK__RESET_GRID              = 0xe301,
        TK__RESET_LIST              = 0xe302,
        TK__RESET_TABS              = 0xe303,
        TK__RESIDENT                = 0xe304,
        TK__RESIZABLE               = 0xe305,
        TK__RIGHT_ALIGN             = 0xe306,
        TK__RIMMED                  = 0xe307,
        TK__ROW_COLOR               = 0xe308,
        TK__ROW_COLOR_PATTERN       = 0xe309,
        TK__ROW_DIVIDERS            = 0xe30a,
        TK__ROW_FONT                = 0xe30b,
        TK__ROW_HEADINGS            = 0xe30c,
        TK__ROW_PROTECTION          = 0xe30d,
        TK__SAVE_AS                 = 0xe30e,
        TK__SAVE_AS_NO_PROMPT       = 0xe30f,
        TK__SCROLL                  = 0xe310,
        TK__SCROLL_BAR              = 0xe311,
        TK__SEARCH_OPTIONS          = 0xe312,
        TK__SEARCH_TEXT             = 0xe313,
        TK__SELECT_ALL              = 0xe314,
        TK__SELECTION_INDEX         = 0xe315,
        TK__SELECTION_TEXT          = 0xe316,
        TK__SELF_ACT                = 0xe317,
        TK__SEPARATION              = 0xe318,
        TK__SHADING                 = 0xe319,
        TK__SHADOW                  = 0xe31a,
        TK__SHORT_DATE              = 0xe31b,
        TK__SHOW_LINES              = 0xe31c,
        TK__SHOW_NONE               = 0xe31d,
        TK__SHOW_SEL_ALWAYS         = 0xe31e,
        TK__SIGNED_INT              = 0xe31f,
        TK__SIGNED_LONG             = 0xe320,
        TK__SIGNED_SHORT            = 0xe321,
        TK__SORT_ORDER              = 0xe322,
        TK__SPINNER                 = 0xe323,
        TK__SQUARE                  = 0xe324,
        TK__START_X                 = 0xe325,
        TK__START_Y                 = 0xe326,
        TK__STATIC_LIST             = 0xe327,
        TK__STATUS_BAR              = 0xe328,
        TK__STATUS_TEXT             = 0xe329,
        TK__STOP_BROWSER            = 0xe32a,
        TK__STYLE                   = 0xe32b,
        TK__SUBWINDOW               = 0xe32c,
        TK__SYSTEM                  = 0xe32d,
        TK__SYSTEM_INFO             = 0xe32e,
        TK__TAB_CONTROL             = 0xe32f,
        TK__TAB_TO_ADD              = 0xe330,
        TK__TAB_TO_DELETE           = 0xe331,
        TK__TEMPORARY               = 0xe332,
        TK__TERMINAL_INFO           = 0xe333,
        TK__TERMINATION_VALUE       = 0xe334,
        TK__THREAD                  = 0xe335,
        TK__THUMB_POSITION          = 0xe337,
        TK__TILED_HEADINGS          = 0xe338,
        TK__TITLE_BAR               = 0xe339,
        TK__TITLE_POSITION          = 0xe33a,
        TK__TOOL_BAR                = 0xe33b,
        TK__TRACK_THUMB             = 0xe33c,
        TK__TRAILING_SHIFT          = 0xe33d,
        TK__TRANSPARENT             = 0xe33e,
        TK__TRANSPARENT_COLOR       = 0xe33f,
        TK__TREE_VIEW               = 0xe340,
        TK__UNDERLINED              = 0xe341,
        TK__UNFRAMED                = 0xe342,
        TK__UNSIGNED_INT            = 0xe343,
        TK__UNSIGNED_LONG           = 0xe344,
        TK__UNSIGNED_SHORT          = 0xe345,
        TK__UNSORTED                = 0xe346,
        TK__UPDATERS                = 0xe347,
        TK__USE_ALT                 = 0xe348,
        TK__USE_RETURN              = 0xe349,
        TK__USE_TAB                 = 0xe34a,
        TK__USER_COLORS             = 0xe34b,
        TK__USER_GRAY               = 0xe34c,
        TK__USER_WHITE              = 0xe34d,
        TK__UTF_16BE                = 0xe34e,
        TK__UTF_16LE                = 0xe34f,
        TK__UTF_32BE                = 0xe350,
        TK__UTF_32LE                = 0xe351,
        TK__VALUE_FORMAT            = 0xe352,
        TK__VERTICAL                = 0xe353,
        TK__VERY_HEAVY              = 0xe354,
        TK__VIRTUAL_WIDTH           = 0xe355,
        TK__VISIBLE                 = 0xe356,
        TK__VPADDING                = 0xe357,
        TK__VSCROLL                 = 0xe358,
        TK__VSCROLL_BAR             = 0xe359,
        TK__VSCROLL_POS             = 0xe35a,
        TK__VTOP                    = 0xe35b,
        TK__WEB_BROWSER             = 0xe35c,
        TK__WIDE                    = 0xe35d,
        TK__WIDTH                   = 0xe35e,
        TK__WIDTH_IN_CELLS          = 0xe35f,
        TK__WINDOW                  = 0xe360,
        TK__WRAP                    = 0xe361,
        TK__WRITERS                 = 0xe362,
        TK__X                       = 0xe363,
        TK__Y                       = 0xe364,

        TK__VARIANT                 = 0xe365,
        TK__DEFAULT_FONT            = 0xe366,
        TK__FIXED_FONT              = 0xe367,
        TK__TRADITIONAL_FONT        = 0xe368,
        TK__SMALL_FONT              = 0xe369,
        TK__MEDIUM_FONT             = 0xe36a,
        TK__LARGE_FONT              = 0xe36b,
        TK__LM_RESIZE               = 0xe36c,
        TK__TRANSACTION             = 0xe36d,
        TK__NUM_ROW_HEADINGS        = 0xe36e,
        TK__ITEM_HELP               = 0xe36f,
        TK__HELP_CURSOR             = 0xe370,
        TK__CUT_SELECTION           = 0xe371,
        TK__PASTE_SELECTION         = 0xe372,
        TK__DELETE_SELECTION        = 0xe373,
        TK__UNDO                    = 0xe374,
        TK__SELECT_ALL_SELECTION    = 0xe375,


        /* tokens for resource sections */
        TK__RESOURCE                = 0xe376,
        /// <summary>
        /// BACKGROUND and FOREGROUND follow TK__RESOURCE at 0xe377 and 0xe378 and still lie in
        /// group 0xe3.
        /// </summary>
        TK__BACKGROUND              = 0xe377,
        TK__FOREGROUND              = 0xe378,

        /// <summary>
        /// Group 0xef holds CATCH, FINALLY, DELEGATE and the other words from 0xef00 to 0xef3a in
        /// sequence.
        /// </summary>
        TK__CATCH                  = 0xef00,
        TK__FINALLY                = 0xef01,
        TK__DELEGATE               = 0xef02,
        TK__ENUM                   = 0xef03,
        TK__STATIC                 = 0xef04,

        TK__DELEGATE_ID            = 0xef05,
        TK__CONDITION_VALUE        = 0xef06,
        TK__CUSTOM_ATTRIBUTE       = 0xef07,
        TK__CLASS_ATTRIBUTES       = 0xef08,
        TK__INTERNAL               = 0xef09,

        TK__ENUM_ID                = 0xef0a,
        TK__VALUETYPE              = 0xef0b,
        TK__VALUETYPE_ID           = 0xef0c,

        TK__OPERATOR               = 0xef0d,
        TK__OPERATOR_ID            = 0xef0e,

        TK__EVENT                  = 0xef0f,

        TK__PARTIAL                = 0xef10,
        TK__CONSTRAINTS            = 0xef11,
        TK__ASSEMBLY_ATTRIBUTES    = 0xef12,
        TK__REDEFINE               = 0xef13,
        TK__NEWABLE                = 0xef14,
        TK__DECIMAL                = 0xef15,
        TK__NEW                    = 0xef16,
        TK__CONSTRAIN              = 0xef17,
        TK__END_DELEGATE           = 0xef18,

        TK__ITERATOR_ID            = 0xef19,
        TK__ITERATOR               = 0xef1a,

        TK__YIELDING               = 0xef1b,
        TK__WHERE                  = 0xef1c,
        TK__JOINED                 = 0xef1d,
        TK__ELEMENTARY             = 0xef1e,
        TK__PARAMS                 = 0xef1f,
        TK__ADDRESS_ARRAY          = 0xef20,
        TK__ADDRESS_OFFSET         = 0xef21,

        TK__EXTENSION              = 0xef22,

        TK__PROPERTY_ID            = 0xef23,
        TK__INDEXER_ID             = 0xef24,
        TK__INDEXER                = 0xef25,
        TK__GETTER                 = 0xef26,
        TK__SETTER                 = 0xef27,
        TK__LIST                   = 0xef28,
        TK__DICTIONARY             = 0xef29,
        TK__PARAM                  = 0xef2a,
        TK__PARAMETER              = 0xef2b,
        TK__PROP                   = 0xef2c,

        TK__SERIALIZABLE           = 0xef2d,
        TK__TRANSIENT              = 0xef2e,
        TK__ATTRIBUTE_ID           = 0xef2f,
        TK__ASSEMBLY               = 0xef30,

        TK__CONSTRUCTOR            = 0xef31,
        TK__FIELD                  = 0xef32,
        TK__RETURN_VALUE           = 0xef33,
        TK__INHERITED              = 0xef34,
        TK__BYTE                   = 0xef35,
        TK__ASYNC                  = 0xef36,
        TK__ASYNC_VOID             = 0xef37,
        TK__ASYNC_VALUE            = 0xef38,
        TK__AWAIT                  = 0xef39,
        TK__NULLABLE               = 0xef3a,
        /// <summary>
        /// TK__LAST_RSV_TOKEN 0xeFff is the top of group 0xef, so it lies above every word in that
        /// group. The character tokens start directly after it at 0xf001.
        /// </summary>
        TK__LAST_RSV_TOKEN          = 0xeFff,

        /// <summary>
        /// TK__CH_FIRST_CHARACTER_TOKEN equals TK__CH_LEFT_BRACKET 0xf001, and
        /// TK__CH_LAST_CHARACTER_TOKEN is 0xf2ff. The character range therefore spans three groups,
        /// 0xf0, 0xf1 and 0xf2, and includes both the relation and arithmetic symbols.
        /// </summary>
        TK__CH_FIRST_CHARACTER_TOKEN    = 0xf001,
        TK__CH_LEFT_BRACKET             = 0xf001,
        TK__CH_RIGHT_BRACKET            = 0xf002,
        TK__CH_AMPERSAND                = 0xf008,
        TK__CH_COMMA                    = 0xf009,
        TK__CH_FULL_STOP                = 0xf00a,
        TK__CH_COLON                    = 0xf00e,
        TK__CH_SEMICOLON                = 0xf00f,
        TK__CH_EQUAL_EQUAL              = 0xf010,
        TK__CH_PLUS_PLUS_INCLUDE        = 0xf011,
        TK__CH_MINUS_INC                = 0xf012,
        TK__CH_LEFT_SQBRACKET           = 0xf013,
        /// <summary>
        /// TK__CH_RIGHT_SQBRACKET 0xf014 is exactly TK__CH_LEFT_SQBRACKET 0xf013 plus one, so
        /// either can be computed from the other.
        /// </summary>
        TK__CH_RIGHT_SQBRACKET          = 0xf014,    /* must directly follow the above in enumeration list! */
        TK__CH_COLON_COLON              = 0xf015,

        /// <summary>
        /// The symbol relations take 0xf101 to 0xf106, bounded by TK__CH_FIRST_RELATION_OP 0xf101
        /// and TK__CH_LAST_RELATION_OP 0xf1ff. The word forms in group 0x39 carry different values,
        /// so matching both needs two tests.
        /// </summary>
        TK__CH_FIRST_RELATION_OP        = 0xf101,
        TK__CH_LESS                     = 0xf101,
        TK__CH_EQUAL                    = 0xf102,
        TK__CH_GREATER                  = 0xf103,
        TK__CH_LESS_EQUAL               = 0xf104,
        TK__CH_GREATER_EQUAL            = 0xf105,
        TK__CH_UNEQUAL                  = 0xf106,
        TK__CH_LAST_RELATION_OP         = 0xf1ff,


        /// <summary>
        /// The arithmetic symbols take 0xf201 to 0xf205. TK__CH_LAST_ARITHMETIC_OP and
        /// TK__CH_LAST_CHARACTER_TOKEN share 0xf2ff, so the arithmetic group closes the character
        /// range.
        /// </summary>
        TK__CH_FIRST_ARITHMETIC_OP      = 0xf201,
        TK__CH_PLUS                     = 0xf201,
        TK__CH_MINUS                    = 0xf202,
        TK__CH_STAR                     = 0xf203,
        TK__CH_STAR_STAR                = 0xf204,
        TK__CH_SLASH                    = 0xf205,
        TK__CH_LAST_ARITHMETIC_OP       = 0xf2ff,
        TK__CH_LAST_CHARACTER_TOKEN     = 0xf2ff,

        /* Tokens required for DB2 escape syntax file */
        TK_RSV_CONTEXT                  = 0xf3,
        /// <summary>
        /// TK_RSV_CONTEXT is the group byte 0xf3, and TK__CONTEXT is that byte shifted left,
        /// 0xf300. All members from 0xf300 to 0xf3b8 mask to this group.
        /// </summary>
        TK__CONTEXT                     = 0xf300,
        TK__SQL                         = 0xf303,
        TK__BLOB                        = 0xf304,
        TK__CLOB                        = 0xf305,
        TK__DBCLOB                      = 0xf306,
        TK__BLOB_LOCATOR                = 0xf307,
        TK__CLOB_LOCATOR                = 0xf308,
        TK__DBCLOB_LOCATOR              = 0xf309,
        TK__BLOB_FILE                   = 0xf30a,
        TK__CLOB_FILE                   = 0xf30b,
        TK__DBCLOB_FILE                 = 0xf30c,
        TK__TIMESTAMP                   = 0xf30d,
        TK__RESULT_SET_LOCATOR          = 0xf30e,
        TK__CHAR_VARYING                = 0xf30f,
        TK__VARBINARY                   = 0xf310,
        TK__LONG_VARBINARY              = 0xf311,
        TK__LONG_VARCHAR                = 0xf312,
        TK__TIMESTAMP_RECORD            = 0xf313,
        TK__TIME_RECORD                 = 0xf314,
        TK__DATE_RECORD                 = 0xf315,
        TK__BINARY2                     = 0xf316,
        TK__CHAR                        = 0xf317,
        /// <summary>
        /// The member is spelled Tk__ROWID. Enum.Parse without its ignoreCase flag matches names
        /// exactly, so looking it up as TK__ROWID fails.
        /// </summary>
        Tk__ROWID                       = 0xf318,
        TK__TIMESTAMP_OFFSET            = 0xf319,
        TK__CICS                        = 0xf31a,
        TK__DLI                         = 0xf31b,

        TK__TIMESTAMP_OFFSET_RECORD     = 0xf320,
        TK__SQL_CURSOR                  = 0xf321,
        TK__SQL_ROWID                   = 0xf322,
        TK__SQL_BFILE                   = 0xf323,
        TK__SQL_BLOB                    = 0xf324,
        TK__SQL_CLOB                    = 0xf325,
        TK__SQL_NCLOB                   = 0xf326,
        TK__NCLOB                       = 0xf327,

        TK__YYYYMMDD                    = 0xf361,
        TK__YYYYDDD                     = 0xf362,

        TK__SYMBOL                      = 0xf364,
        TK__EXPANDS                     = 0xf365,

        TK__INTRINSIC                   = 0xf366,
        TK__SIGNED                      = 0xf367,
        TK__UNSIGNED                    = 0xf368,

        TK__DATA_POINTER                = 0xf369,

        TK__PARAGRAPH                   = 0xf371,
        TK__CYCLE                       = 0xf372,

        TK__ONLY                        = 0xf373,
        TK__MANUAL                      = 0xf374,
        TK__MULTIPLE                    = 0xf375,
        TK__PREVIOUS                    = 0xf376,
        TK__RECURSIVE                   = 0xf377,
        TK__AUTO                        = 0xf378,

        TK__FOREGROUND_COLOR            = 0xf379,
        TK__BACKGROUND_COLOR            = 0xf37a,
        TK__BELL                        = 0xf37b,
        TK__BLINK                       = 0xf37c,
        TK__EOL                         = 0xf37d,
        TK__EOS                         = 0xf37e,
        TK__ERASE                       = 0xf37f,
        TK__FOREVER                     = 0xf380,
        TK__FULL                        = 0xf381,
        TK__HIGHLIGHT                   = 0xf382,
        TK__LOWLIGHT                    = 0xf383,
        TK__REVERSE_VIDEO               = 0xf385,
        /// <summary>
        /// TK__REVERSE_VIDEO and TK__REVERSE share 0xf385, so both names give the same value and
        /// ToString can return either.
        /// </summary>
        TK__REVERSE                     = 0xf385,
        TK__SECURE                      = 0xf386,
        TK__UNDERLINE                   = 0xf387,
        TK__REQUIRED                    = 0xf388,
        TK__NONE                        = 0xf389,
        TK__RELATION                    = 0xf38a,
        TK__ARITHMETIC                  = 0xf38d,
        TK__ATTRIBUTE                   = 0xf38e,
        TK__CENTER                      = 0xf38f,
        TK__IGNORING                    = 0xf392,
        TK__INITIALIZED                 = 0xf393,
        TK__NORMAL                      = 0xf398,
        TK__NUMBERS                     = 0xf399,
        TK__SECONDS                     = 0xf39b,
        TK__STEP                        = 0xf39d,
        TK__STRONG                      = 0xf39e,
        TK__UCS_4                       = 0xf3a2,
        TK__UTF_8                       = 0xf3a4,
        TK__UTF_16                      = 0xf3a5,

        /// <summary>
        /// The locale categories take 0xf3b1 to 0xf3b8 in group 0xf3, so LC_ALL is the lowest and
        /// LC_TIME the highest.
        /// </summary>
        TK__LC_ALL                      = 0xf3b1,
        TK__LC_COLLATE                  = 0xf3b2,
        TK__LC_CTYPE                    = 0xf3b3,
        TK__LC_CURRENCY                 = 0xf3b4,
        TK__LC_MESSAGES                 = 0xf3b5,
        TK__LC_MONETARY                 = 0xf3b6,
        TK__LC_NUMERIC                  = 0xf3b7,
        TK__LC_TIME                     = 0xf3b8,

        /// <summary>
        /// Group 0xf4 holds the documentation and type-name tokens from 0xf400 to 0xf405.
        /// </summary>
        TK__DOC_COMMENT                 = 0xf400,
        TK__TYPE_NAME                   = 0xf401,
        TK__TYPE_NAMESPACE              = 0xf402,
        TK__CH_NAMESPACE_SEPARATOR      = 0xf403,
        TK__CH_NESTED_TYPE_NAME_SEP     = 0xf404,
        TK__TYPE_MEMBER_NAME            = 0xf405,

        TK__NEED_LIT                    = 0xf800,
        /// <summary>
        /// TK__NEED_LIT and TK__DATA_NAME share 0xf800. From here to 0xff00 each name class has a
        /// zero low byte, one group per class, so masking returns the value unchanged.
        /// </summary>
        TK__DATA_NAME                   = 0xf800,
        TK__AMBIGUOUS_NAME              = 0xf900,
        TK__NUMERIC_LITERAL             = 0xfa00,
        TK__LITERAL_STRING              = 0xfb00,
        TK__FIG_CONSTANT                = 0xfc00,
        TK__UNDECLARED_NAME             = 0xff00,

        /* CICS-Reserved Words */
        TK__CICS_RSV                    = 0xff01,

        /// <summary>
        /// Every word in this list equals TK__CICS_RSV, 0xff01, so after conversion the number
        /// cannot say which word was meant. Enum.ToString returns one name for all of them, and
        /// only the group test or an equality test against TK__CICS_RSV tells these words apart
        /// from other tokens.
        /// </summary>
        TK__O_FILL                      = TK__CICS_RSV,
        TK__ACQUIRE                     = TK__CICS_RSV,
        TK__AUTO_HYPHEN_SKIP            = TK__CICS_RSV,
        TK__COMMITMENT                  = TK__CICS_RSV,
        TK__CONTROL_AREA                = TK__CICS_RSV,
        TK__DROP                        = TK__CICS_RSV,
        TK__EXTERNALLY_DESCRIBED_KEY    = TK__CICS_RSV,
        TK__FORMAT_AS400                = TK__CICS_RSV,
        TK__INDIC                       = TK__CICS_RSV,
        TK__INDICATOR                   = TK__CICS_RSV,
        TK__INDICATORS                  = TK__CICS_RSV,
        TK__MODIFIED                    = TK__CICS_RSV,
        TK__PRIOR                       = TK__CICS_RSV,
        TK__PROCESS                     = TK__CICS_RSV,
        TK__ROLLING                     = TK__CICS_RSV,
        TK__STARTING                    = TK__CICS_RSV,
        TK__SUBFILE                     = TK__CICS_RSV,

        /* ********** token classes ************************************** */
        TK_SPECIAL_REGISTER = 0x13,

        /// <summary>
        /// TK_SPECIAL_REGISTER is group byte 0x13, and the register range runs from
        /// TK__SPECIAL_REGISTER_FIRST 0x1301 to TK__SPECIAL_REGISTER_LAST 0x13ff. TK__DEBUG_SUB_1
        /// shares its value with the FIRST marker.
        /// </summary>
        TK__SPECIAL_REGISTER_FIRST  = 0x1301,

        /* ***** special register categories ************************************** */
        TK__DEBUG_SUB_1                 = 0x1301,
        /// <summary>
        /// DEBUG_SUB_1 to DEBUG_SUB_3 take 0x1301 to 0x1303, so DEBUG_SUB_n is 0x1300 plus n.
        /// </summary>
        TK__DEBUG_SUB_2                 = 0x1302,
        TK__DEBUG_SUB_3                 = 0x1303,
        TK__DEBUG_ITEM                  = 0x1304,
        TK__DEBUG_LINE                  = 0x1305,
        TK__DEBUG_NAME                  = 0x1306,
        TK__DEBUG_CONTENTS              = 0x1307,

        /// <summary>
        /// The counters and sort registers continue without a gap from 0x1308 to 0x131B, so each of
        /// them falls inside the special-register range test.
        /// </summary>
        TK__LINAGE_COUNTER              = 0x1308,
        TK__LINE_COUNTER                = 0x1309,
        TK__PAGE_COUNTER                = 0x130A,
        TK__FH__FCD                     = 0x130B,
        TK__FH__KEYDEF                  = 0x130c,
        TK__LIN                         = 0x130d,
        TK__RETURN_CODE                 = 0x130E,
        TK__SORT_RETURN                 = 0x130F,
        TK__SORT_MESSAGE                = 0x1310,
        TK__SORT_FILE_SIZE              = 0x1311,
        TK__SORT_MODE_SIZE              = 0x1312,
        TK__SORT_CORE_SIZE              = 0x1313,
        TK__TALLY                       = 0x1314,
        TK__SORT_CONTROL                = 0x1315,
        TK__SHIFT_OUT                   = 0x1316,
        TK__SHIFT_IN                    = 0x1317,
        TK__PRINT_SWITCH                = 0x1318,
        TK__COM_REG                     = 0x1319,
        TK__SELF                        = 0x131A,
        TK__SELFCLASS                   = 0x131B,
        TK__OOSTACKPTR                  = TK__GROUP_MASK,
        TK__SUPER                       = 0x131D,
        /// <summary>
        /// The XML registers take 0x131E to 0x1326 and the JSON registers 0x1327 to 0x1328, all
        /// below TK__SPECIAL_REGISTER_LAST.
        /// </summary>
        TK__XML_CODE                    = 0x131E,
        TK__XML_EVENT                   = 0x131F,
        TK__XML_TEXT                    = 0x1320,
        TK__XML_NTEXT                   = 0x1321,
        TK__XML_NAMESPACE               = 0x1322,
        TK__XML_NNAMESPACE              = 0x1323,
        TK__XML_NAMESPACE_PREFIX        = 0x1324,
        TK__XML_NNAMESPACE_PREFIX       = 0x1325,
        TK__XML_INFORMATION             = 0x1326,
        TK__JSON_CODE                   = 0x1327,
        TK__JSON_STATUS                 = 0x1328,


        /// <summary>
        /// TK__SPECIAL_REGISTER_LAST is the highest value in group 0x13, so the inclusive range
        /// also admits unlisted numbers up to 0x13ff. UnknownToken follows at -1, the only negative
        /// value. With two's complement, -1 &amp; 0xff00 gives 0xff00, the group of
        /// TK__UNDECLARED_NAME and the CICS words, so compare it for equality before any group
        /// test.
        /// </summary>
        TK__SPECIAL_REGISTER_LAST   = 0x13ff,
        /* ***** end of special register categories ******************************* */

        UnknownToken = -0x1
    }

    #pragma warning restore CS3016

}
