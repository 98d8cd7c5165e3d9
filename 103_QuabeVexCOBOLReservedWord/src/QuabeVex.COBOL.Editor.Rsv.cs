/*
 * Assigns numeric codes to COBOL reserved words, special registers, character operators and verb
 * kinds, all as members of one enum. Most double-underscore TK__ values are built as group × 256 +
 * index, so value >> 8 gives the group and value & 0xFF gives the position inside it. For example,
 * TK__SPACE is 1025 = 4 × 256 + 1. A single-underscore TK_ member holds the group number for
 * several groups, as TK_SPACE = 4 does. VB__ members are a separate byte-sized verb numbering, and
 * the verb and END-verb tokens equal TK_VERB_IND or TK_END_VERB_IND plus a VB__ code. Many names
 * share one value, so equal values do not mean the same member.
 */
namespace QuabeVex.COBOL.ReservedWord
{

    /// <summary>
    /// COBOL2002 予約語トークン列挙型
    /// </summary>
    public enum CobolToken {

        /// <summary>
        /// Zero is the default of any CobolToken field or array slot. VB__ANON is also 0, so an
        /// unset value shows under one of these two names. When several members share a value,
        /// Enum.GetName and ToString return one of them, and which one is not fixed.
        /// </summary>
        TK__SNI_DUMMY               =   0,
        /// <summary>
        /// Group 1 holds 257 = 1 × 256 + 1 and 258 = 1 × 256 + 2, so shifting either token right by
        /// 8 gives this value. VB__WHEN below is also 1, so a plain integer 1 matches both names.
        /// </summary>
        TK_COPY_REPLACE           =   1,

        TK__COPY                  = 257,
        TK__REPLACE               = 258,
        /// <summary>
        /// 512 is 2 × 256 with low byte 0. It is the only named member of group 2, and no
        /// single-underscore constant names that group. VB__SEARCH is 2, which only matches the
        /// shifted group number, not TK__ALL itself.
        /// </summary>
        TK__ALL                   = 512,

        /// <summary>
        /// VB__COMPUTE also evaluates to 3. Comparing a VB__ code with a TK_ group number therefore
        /// gives true here, so keep the two numberings in separate variables.
        /// </summary>
        TK_LOW_VALUE              =   3,

        /// <summary>
        /// The singular and plural forms differ only in the low byte: 769 &amp; 0xFF = 1 and 770
        /// &amp; 0xFF = 2. Both give 3 when shifted right by 8, so a high-byte test accepts either
        /// spelling and a full-value test separates them.
        /// </summary>
        TK__LOW_VALUE             = 769,
        TK__LOW_VALUES            = 770,

        TK_SPACE                  =   4,

        /// <summary>
        /// 1025 &gt;&gt; 8 = 4 = TK_SPACE and 1026 &gt;&gt; 8 = 4, so a high-byte test matches both
        /// spellings.
        /// </summary>
        TK__SPACE                 = 1025,
        TK__SPACES                = 1026,

        TK_QUOTE                  =   5,

        /// <summary>
        /// Same layout as the SPACE group: 1281 = 5 × 256 + 1 and 1282 = 5 × 256 + 2.
        /// </summary>
        TK__QUOTE                 = 1281,
        TK__QUOTES                = 1282,

        TK_ZERO                   =   6,

        /// <summary>
        /// This group has three spellings, at low bytes 1, 2 and 3 (1537, 1538, 1539). Any new
        /// spelling needs the next free low byte, 4, to stay in group 6.
        /// </summary>
        TK__ZERO                  = 1537,
        TK__ZEROES                = 1538,
        TK__ZEROS                 = 1539,

        TK_HIGH_VALUE             =   7,

        TK__HIGH_VALUE            = 1793,
        TK__HIGH_VALUES           = 1794,
        /// <summary>
        /// TK__MAX_FIG_CON equals TK__HIGH_VALUES (1794), the highest value in the figurative
        /// groups 3 to 7. A range test from TK__LOW_VALUE (769) to 1794 includes all five groups,
        /// and also every unnamed value between them, such as 771 to 1024.
        /// </summary>
        TK__MAX_FIG_CON           = 1794,

        TK_IN_OR_OF               =   8,

        /// <summary>
        /// 2049 and 2050 both shift to 8. The high byte cannot tell OF from IN, but the full value
        /// can.
        /// </summary>
        TK__OF                    = 2049,
        TK__IN                    = 2050,

        /// <summary>
        /// Group 9 (2304 = 9 × 256) has no single-underscore constant. Its members run from low
        /// byte 1 to 28 (2332), and 2316, 2319 and 2325 have no name, so Enum.IsDefined returns
        /// false for them.
        /// </summary>
        TK__COMMUNICATION         = 2305,
        TK__CD                    = 2306,
        TK__SYMBOLIC              = 2307,
        TK__QUEUE                 = 2308,
        TK__SUB_QUEUE_1           = 2309,
        TK__SUB_QUEUE_2           = 2310,
        TK__SUB_QUEUE_3           = 2311,
        TK__MESSAGE               = 2312,
        TK__SOURCE                = 2313,
        TK__TEXT                  = 2314,
        TK__LENGTH                = 2315,
        TK__DESTINATION           = 2317,
        TK__TERMINAL              = 2318,
        TK__ESI                   = 2320,
        TK__EMI                   = 2321,
        TK__EGI                   = 2322,

        TK__EXCLUSIVE             = 2323,
        TK__AUTOMATIC             = 2324,
        TK__KEPT                  = 2326,
        TK__REFERENCES            = 2327,
        TK__SEGMENT_LIMIT         = 2328,
        TK__REVERSED              = 2329,
        TK__REWIND                = 2330,
        TK__REMOVAL               = 2331,
        TK__SORT_MERGE            = 2332,

        /// <summary>
        /// VB__ codes start a second, independent numbering inside the same enum. Most are written
        /// as the previous member plus one. Inserting a member in such a chain shifts every later
        /// value, but the TK__ verb and END-verb tokens below are plain literals and would not move
        /// with it.
        /// </summary>
        VB__ANON                  =  0,
        /// <summary>
        /// The chain starts at ANON + 2 = 2 and leaves 1 for VB__WHEN, which is defined separately
        /// further down.
        /// </summary>
        VB__SEARCH                =  VB__ANON         + 2,
        VB__COMPUTE               =  VB__SEARCH       + 1,
        VB__STRING                =  VB__COMPUTE      + 1,
        VB__UNSTRING              =  VB__STRING       + 1,
        VB__MOVE                  =  VB__UNSTRING     + 1,
        VB__SET                   =  VB__MOVE         + 1,
        VB__ADD                   =  VB__SET          + 1,
        VB__SUBTRACT              =  VB__ADD          + 1,
        VB__MULTIPLY              =  VB__SUBTRACT     + 1,
        VB__DIVIDE                =  VB__MULTIPLY     + 1,
        /// <summary>
        /// VB__IF works out to 12 along the chain (SEARCH 2, COMPUTE 3, ... DIVIDE 11, IF 12).
        /// TK__IF = 2560 + 12 = 2572 and TK__END_IF = 5376 + 12 = 5388 agree with this.
        /// </summary>
        VB__IF                    =  VB__DIVIDE       + 1,
        VB__GO                    =  VB__IF           + 1,
        VB__PERFORM               =  VB__GO           + 1,
        VB__ALTER                 =  VB__PERFORM      + 1,
        VB__EXIT                  =  VB__ALTER        + 1,
        VB__STOP                  =  VB__EXIT         + 1,
        VB__CALL                  =  VB__STOP         + 1,
        VB__CANCEL                =  VB__CALL         + 1,
        VB__ENTER                 =  VB__CANCEL       + 1,
        VB__INSPECT               =  VB__ENTER        + 1,
        VB__OPEN                  =  VB__INSPECT      + 1,
        VB__CLOSE                 =  VB__OPEN         + 1,
        VB__READ                  =  VB__CLOSE        + 1,
        VB__WRITE                 =  VB__READ         + 1,
        VB__REWRITE               =  VB__WRITE        + 1,
        VB__DELETE                =  VB__REWRITE      + 1,
        VB__START                 =  VB__DELETE       + 1,
        /// <summary>
        /// VB__END is 29, but no TK__ token at 2560 + 29 = 2589 is named.
        /// </summary>
        VB__END                   =  VB__START        + 1,
        VB__ACCEPT                =  VB__END          + 1,
        VB__DISPLAY               =  VB__ACCEPT       + 1,
        VB__NEXT                  =  VB__DISPLAY      + 1,
        /// <summary>
        /// VB__ELSE is 33, yet TK__ELSE is 5633 in group 22, so 2560 + 33 = 2593 has no name.
        /// </summary>
        VB__ELSE                  =  VB__NEXT         + 1,
        VB__DISABLE               =  VB__ELSE         + 1,
        VB__ENABLE                =  VB__DISABLE      + 1,
        VB__RECEIVE               =  VB__ENABLE       + 1,
        VB__SEND                  =  VB__RECEIVE      + 1,
        VB__RELEASE               =  VB__SEND         + 1,
        VB__RETURN                =  VB__RELEASE      + 1,
        VB__SORT                  =  VB__RETURN       + 1,
        VB__MERGE                 =  VB__SORT         + 1,
        VB__COMMIT                =  VB__MERGE        + 1,
        VB__ROLLBACK              =  VB__COMMIT       + 1,
        VB__UNLOCK                =  VB__ROLLBACK     + 1,
        /// <summary>
        /// VB__PARA is 45 and VB__EXC_PHRASE is 46. The matching tokens TK__PARA 5889 and
        /// TK__EXC_PHRASE 5890 sit in group 23 rather than at 2605 and 2606.
        /// </summary>
        VB__PARA                  =  VB__UNLOCK       + 1,
        VB__EXC_PHRASE            =  VB__PARA         + 1,
        VB__INVOKE                =  VB__EXC_PHRASE   + 1,
        VB__CONTINUE              =  VB__INVOKE       + 1,
        /// <summary>
        /// The + 2 skips 49: CONTINUE is 48 and ALLOCATE is 50, and TK__ALLOCATE = 2560 + 50 = 2610
        /// follows that gap.
        /// </summary>
        VB__ALLOCATE              =  VB__CONTINUE     + 2,
        VB__FREE                  =  VB__ALLOCATE     + 1,
        VB__RAISE                 =  VB__FREE         + 1,

        /// <summary>
        /// VB__WHEN is set directly to 1, the value the first chain skipped. It equals
        /// TK_COPY_REPLACE numerically, and TK__WHEN is the unrelated single-word token 25088.
        /// </summary>
        VB__WHEN                  =  1,
        /// <summary>
        /// A second chain starts at 72 and runs through VB__PROFILE at 103. The values 53 to 71
        /// below it hold the VB__END_* codes at 54 to 58, and the rest have no name.
        /// </summary>
        VB__EVALUATE              =  72,
        VB__INITIALIZE            =  VB__EVALUATE     + 1,
        VB__PURGE                 =  VB__INITIALIZE   + 1,
        VB__GOBACK                =  VB__PURGE        + 1,
        VB__ENTRY                 =  VB__GOBACK       + 1,
        VB__EXAMINE               =  VB__ENTRY        + 1,
        VB__TRANSFORM             =  VB__EXAMINE      + 1,
        /// <summary>
        /// VB__OTHERWISE is 79, but TK__OTHERWISE is 5634 next to TK__ELSE. That leaves 2560 + 79 =
        /// 2639 unnamed in the verb range.
        /// </summary>
        VB__OTHERWISE             =  VB__TRANSFORM    + 1,
        VB__ON                    =  VB__OTHERWISE    + 1,
        VB__READY                 =  VB__ON           + 1,
        VB__RESET                 =  VB__READY        + 1,
        VB__EXHIBIT               =  VB__RESET        + 1,
        VB__EXEC                  =  VB__EXHIBIT      + 1,
        VB__EXECUTE               =  VB__EXEC         + 1,
        VB__SERVICE               =  VB__EXECUTE      + 1,
        VB__GENERATE              =  VB__SERVICE      + 1,
        VB__INITIATE              =  VB__GENERATE     + 1,
        VB__SUPPRESS              =  VB__INITIATE     + 1,
        VB__TERMINATE             =  VB__SUPPRESS     + 1,
        VB__NOTE                  =  VB__TERMINATE    + 1,
        VB__CHAIN                 =  VB__NOTE         + 1,
        /// <summary>
        /// The + 2 skips 93: CHAIN is 92 and RECOVER is 94, and TK__RECOVER = 2654 keeps the same
        /// gap.
        /// </summary>
        VB__RECOVER               =  VB__CHAIN        + 2,
        VB__VALIDATE              =  VB__RECOVER      + 1,
        VB__WAIT                  =  VB__VALIDATE     + 1,
        VB__USER_VERB             =  VB__WAIT         + 1,
        VB__TRY                   =  VB__USER_VERB    + 1,
        VB__XML                   =  VB__TRY          + 1,
        /// <summary>
        /// FUNCTION, PROPERTY and INLINE_METHOD are 100, 101 and 102, and no verb token at 2660 to
        /// 2662 is named for them. TK__FUNCTION is 2843 in group 11.
        /// </summary>
        VB__FUNCTION              =  VB__XML          + 1,
        VB__PROPERTY              =  VB__FUNCTION     + 1,
        VB__INLINE_METHOD         =  VB__PROPERTY     + 1,
        VB__PROFILE               =  VB__INLINE_METHOD + 1,

        /// <summary>
        /// This short chain gives END_EVALUATE 54, END_IF 55, END_PERFORM 57 (END_IF + 2) and CATCH
        /// 58. The TK__END_* tokens are not built from it: TK__END_EVALUATE is 5376 + 72, using
        /// VB__EVALUATE, not 5376 + 54.
        /// </summary>
        VB__END_EVALUATE          =  54,
        VB__END_IF                =  VB__END_EVALUATE + 1,
        VB__END_PERFORM           =  VB__END_IF       + 2,
        VB__CATCH                 =  VB__END_PERFORM  + 1,

        /// <summary>
        /// A third chain runs from 128 to 141 (END_PROGRAM), above both earlier chains.
        /// </summary>
        VB__IN_LINE_PERFORM       = 128,
        VB__DUMMY                 = 129,
        VB__WHEN_OTHER            = VB__DUMMY         + 1 ,
        VB__END_DUMMY             = VB__WHEN_OTHER    + 1,
        VB__PERFORM_THRU          = VB__END_DUMMY     + 1,
        VB__GO_TO_DEPENDING       = VB__PERFORM_THRU  + 1,

        /// <summary>
        /// STOP_RUN is 134, and the EXIT variants follow as 135 and 137 to 140, with PREPROCESSED
        /// at 136 between them.
        /// </summary>
        VB__STOP_RUN              = VB__GO_TO_DEPENDING + 1,
        VB__EXIT_PROGRAM          = VB__STOP_RUN        + 1,
        VB__PREPROCESSED          = VB__EXIT_PROGRAM    + 1,
        VB__EXIT_PARA             = VB__PREPROCESSED    + 1,
        VB__EXIT_SECTION          = VB__EXIT_PARA       + 1,
        VB__EXIT_PERFORM          = VB__EXIT_SECTION    + 1,
        VB__EXIT_PFM_CYCLE        = VB__EXIT_PERFORM    + 1,
        VB__END_PROGRAM           = VB__EXIT_PFM_CYCLE  + 1,

        /// <summary>
        /// 160 is above every chained VB__ code (the highest is VB__END_PROGRAM at 141) but below
        /// the fixed codes 252 to 255 that follow.
        /// </summary>
        VB__HIGHEST_VERBTYPE      = 160,
        /// <summary>
        /// These four fill the top of the byte. TK_VERB_IND + VB__SEGMENT_MARKER = 2560 + 255 =
        /// 2815 = TK__VERB_LAST.
        /// </summary>
        VB__EXIT_TGT              = 252,
        VB__PARAGRAPH             = 253,
        VB__SECTION               = 254,
        VB__SEGMENT_MARKER        = 255,

        /// <summary>
        /// Group 10 holds verbs. TK_VERB_IND is 2560 = 10 × 256 with low byte 0, and TK__VERB_FIRST
        /// (2561) and TK__VERB_LAST (2815) bound low bytes 1 to 255. A token t is a verb token when
        /// 2561 &lt;= t &lt;= 2815, and then t - 2560 is its VB__ code.
        /// </summary>
        TK_VERB                   = 10,
        TK__VERB_FIRST            = 2561,
        TK__VERB_LAST             = 2815,
        TK_VERB_IND               = 2560,

        /// <summary>
        /// Each verb token equals 2560 plus its VB__ code. Here 2562 = 2560 + VB__SEARCH (2), and
        /// TK__START 2588 = 2560 + 28. These are literals, so they must be edited by hand whenever
        /// the VB__ chain changes.
        /// </summary>
        TK__SEARCH                = 2562,
        TK__COMPUTE               = 2563,
        TK__STRING                = 2564,
        TK__UNSTRING              = 2565,
        TK__MOVE                  = 2566,
        TK__SET                   = 2567,
        TK__ADD                   = 2568,
        TK__SUBTRACT              = 2569,
        TK__MULTIPLY              = 2570,
        TK__DIVIDE                = 2571,
        TK__IF                    = 2572,
        TK__GO                    = 2573,
        TK__PERFORM               = 2574,
        TK__ALTER                 = 2575,
        TK__EXIT                  = 2576,
        TK__STOP                  = 2577,
        TK__CALL                  = 2578,
        TK__CANCEL                = 2579,
        TK__ENTER                 = 2580,
        TK__INSPECT               = 2581,
        TK__OPEN                  = 2582,
        TK__CLOSE                 = 2583,
        TK__READ                  = 2584,
        TK__WRITE                 = 2585,
        TK__REWRITE               = 2586,
        TK__DELETE                = 2587,
        TK__START                 = 2588,

        /// <summary>
        /// 2589 is skipped because VB__END (29) has no verb token.
        /// </summary>
        TK__ACCEPT                = 2590,
        TK__DISPLAY               = 2591,
        TK__NEXT                  = 2592,

        /// <summary>
        /// 2593, which would belong to VB__ELSE, is unnamed.
        /// </summary>
        TK__DISABLE               = 2594,
        TK__ENABLE                = 2595,
        TK__RECEIVE               = 2596,
        TK__SEND                  = 2597,
        TK__RELEASE               = 2598,
        TK__RETURN                = 2599,
        TK__SORT                  = 2600,
        TK__MERGE                 = 2601,
        TK__COMMIT                = 2602,
        TK__ROLLBACK              = 2603,
        TK__UNLOCK                = 2604,

        /// <summary>
        /// 2605 and 2606, which would belong to VB__PARA and VB__EXC_PHRASE, are unnamed.
        /// TK__INVOKE is 2560 + 47.
        /// </summary>
        TK__INVOKE                = 2607,
        TK__CONTINUE              = 2608,
        TK__ALLOCATE              = 2610,
        TK__FREE                  = 2611,
        TK__RAISE                 = 2612,

        /// <summary>
        /// The second block of verb tokens starts at 2560 + VB__EVALUATE (72) = 2632.
        /// </summary>
        TK__EVALUATE              = 2632,
        TK__INITIALIZE            = 2633,
        TK__PURGE                 = 2634,
        TK__GOBACK                = 2635,
        TK__ENTRY                 = 2636,
        TK__EXAMINE               = 2637,
        TK__TRANSFORM             = 2638,

        TK__ON                    = 2640,
        TK__READY                 = 2641,
        TK__RESET                 = 2642,
        TK__EXHIBIT               = 2643,
        TK__EXEC                  = 2644,
        TK__EXECUTE               = 2645,
        TK__SERVICE               = 2646,
        TK__GENERATE              = 2647,
        TK__INITIATE              = 2648,
        TK__SUPPRESS              = 2649,
        TK__TERMINATE             = 2650,
        TK__NOTE                  = 2651,
        TK__CHAIN                 = 2652,
        /// <summary>
        /// 2653 is skipped in step with the VB__ gap at 93.
        /// </summary>
        TK__RECOVER               = 2654,
        TK__VALIDATE              = 2655,
        TK__WAIT                  = 2656,
        TK__USER_VERB             = 2657,

        TK__TRY                   = 2658,
        TK__XML                   = 2659,
        
        /// <summary>
        /// 2663 = 2560 + VB__PROFILE (103).
        /// </summary>
        TK__PROFILE               = 2663,
        
        /// <summary>
        /// Group 11 (2816) has no single-underscore constant. Its members start at low byte 1 and
        /// run, with gaps, to TK__GROUP_USAGE at 2885 (low byte 69).
        /// </summary>
        TK__ALPHABET              = 2817,
        TK__THEN                  = 2818,
        TK__TRUE                  = 2820,
        TK__FALSE                 = 2821,
        TK__ANY                   = 2822,
        TK__BINARY                = 2823,
        TK__CLASS                 = 2824,
        TK__COMMON                = 2825,
        TK__CONTENT               = 2826,
        TK__CONVERTING            = 2827,
        TK__DAY_OF_WEEK           = 2828,
        TK__EXTERNAL              = 2829,
        TK__GLOBAL                = 2831,
        TK__ORDER                 = 2833,
        TK__OTHER                 = 2834,
        TK__PACKED_DECIMAL        = 2835,
        TK__PADDING               = 2836,
        TK__REFERENCE             = 2837,
        TK__STANDARD_2            = 2839,
        TK__TEST                  = 2840,

        TK__ALPHABETIC_LOWER      = 2841,
        TK__ALPHABETIC_UPPER      = 2842,
        TK__FUNCTION              = 2843,
        TK__USER_FUNCTION         = 2844,
        TK__PROPERTY_NAME         = 2845,
        TK__ISO2000_FUNCTION      = 2846,

        TK__ABSENT                = 2849,
        TK__ACTIVE_CLASS          = 2850,
        TK__BINARY_CHAR           = 2851,
        TK__BINARY_DOUBLE         = 2852,
        TK__BINARY_LONG           = 2853,
        TK__BINARY_SHORT          = 2854,
        TK__BIT                   = 2855,
        TK__COLS                  = 2856,
        TK__COLUMNS               = 2857,
        TK__RETRY                 = 2858,
        TK__EXCEPTION_OBJECT      = 2859,
        /// <summary>
        /// TK__FLOAT_LONG shares 3083 with TK__COMPUTATIONAL_2 and TK__COMP_2, and TK__FLOAT_SHORT
        /// shares 12838 with TK__COMPUTATIONAL_1 and TK__COMP_1. Because of this, a switch cannot
        /// list both names of a pair as separate case labels.
        /// </summary>
        TK__FLOAT_LONG            = 3083,
        TK__FLOAT_SHORT           = 12838,
        TK__FUNCTION_ID           = 2862,
        TK__GET                   = 2863,
        TK__ALIGNED               = 2864,
        TK__INTERFACE             = 2865,
        TK__INTERFACE_ID          = 2866,
        TK__OPTIONS               = 2867,
        TK__IMPLEMENTS            = 2868,
        /// <summary>
        /// 12843 is also TK__PROCEDURE_POINTER, so these two names are the same value.
        /// </summary>
        TK__PROGRAM_POINTER       = 12843,
        TK__PROPERTY              = 2869,
        TK__PROTOTYPE             = 2870,
        TK__RAISING               = 2871,
        TK__FORMAT                = 2872,
        TK__SOURCES               = 2873,
        TK__UNIVERSAL             = 2874,
        TK__STANDARD_3            = 2875,
        TK__BASED                 = 2876,
        TK__BOOLEAN               = 2877,
        TK__CONSTANT              = 2878,
        TK__FLOAT_EXTENDED        = 2879,
        TK__RESUME                = 2880,
        TK__SYSTEM_DEFAULT        = 2881,
        TK__USER_DEFAULT          = 2882,
        TK__NESTED                = 2883,
        TK__LOCALE                = 2884,
        TK__GROUP_USAGE           = 2885,

        /// <summary>
        /// 3071 is 11 × 256 + 255, the last low byte of group 11, even though it is listed beside
        /// the group 12 members that follow.
        /// </summary>
        TK__THING_IN_AREA_A       = 3071,
        /// <summary>
        /// Group 12 (3072) starts here. The first run uses low bytes 1 to 17, with 3083 taken by
        /// TK__FLOAT_LONG.
        /// </summary>
        TK__PASSWORD              = 3073,
        TK__RECORDING             = 3074,
        TK__MORE_LABELS           = 3075,
        TK__EJECT                 = 3079,
        TK__SKIP1                 = 3080,
        TK__SKIP2                 = 3081,
        TK__SKIP3                 = 3082,
        TK__WHEN_COMPILED         = 3085,
        TK__BEGINNING             = 3087,
        TK__ENDING                = 3088,
        TK__RELOAD                = 3089,

        /// <summary>
        /// 3201 = 12 × 256 + 129 starts a second run in group 12, up to 3212. NULL and NULLS are
        /// aliases.
        /// </summary>
        TK__NULL                  = 3201,
        TK__NULLS                 = 3201,
        TK__ADDRESS               = 3202,
        TK__TITLE                 = 3203,
        TK__DBCS                  = 3204,
        TK__DISPLAY_1             = 3205,
        TK__KANJI                 = 3206,
        TK__CBL                   = 3207,
        TK__PROCESSING            = 3210,
        TK__EGCS                  = 3211,
        TK__PARSE                 = 3212,
        /// <summary>
        /// Group 13 (3328) has two runs: 3331 to 3375 (low bytes 3 to 47), and 3456 to 3462 (low
        /// bytes 128 to 134), which starts at TK__CYL_INDEX.
        /// </summary>
        TK__TRACE                 = 3331,
        TK__POSITIONING           = 3332,
        TK__DISP                  = 3333,
        TK__NAMED                 = 3334,
        TK__CHANGED               = 3335,
        TK__ACTUAL                = 3336,
        TK__APPLY                 = 3337,
        TK__CORE_INDEX            = 3338,
        TK__DISPLAY_ST            = 3339,
        TK__FILE_LIMIT            = 3340,
        TK__FILE_LIMITS           = 3341,
        TK__LEAVE                 = 3342,
        TK__NOMINAL               = 3343,
        TK__RECORD_OVERFLOW       = 3345,
        TK__REORG_CRITERIA        = 3346,
        TK__REREAD                = 3347,
        TK__SEEK                  = 3348,
        TK__SELECTIVE             = 3349,
        TK__STORE                 = 3350,
        TK__TOTALED               = 3351,
        TK__TOTALING              = 3352,
        TK__TRACK_AREA            = 3353,
        TK__TRACK_LIMIT           = 3354,
        TK__TRACKS                = 3355,
        TK__WRITE_ONLY            = 3356,
        TK__BASIS                 = 3357,
        TK__INSERT                = 3358,
        TK__DEBUG                 = 3359,
        TK__UPSI_0                = 3368,
        TK__UPSI_1                = 3369,
        TK__UPSI_2                = 3370,
        TK__UPSI_3                = 3371,
        TK__UPSI_4                = 3372,
        TK__UPSI_5                = 3373,
        TK__UPSI_6                = 3374,
        TK__UPSI_7                = 3375,
        TK__CYL_INDEX             = 3456,
        TK__CYL_OVERFLOW          = 3457,
        TK__EXTENDED_SEARCH       = 3458,
        TK__MASTER_INDEX          = 3459,
        TK__NSTD_REELS            = 3460,
        TK__SORT_OPTION           = 3461,
        TK__WRITE_VERIFY          = 3462,
        /// <summary>
        /// Group 14 (3584) runs from 3585 to 3614 with gaps.
        /// </summary>
        TK__CF                    = 3585,
        TK__CH                    = 3586,
        TK__CODE                  = 3587,
        TK__COLUMN                = 3588,
        TK__CONTROL               = 3589,
        TK__CONTROLS              = 3590,
        TK__DE                    = 3591,
        TK__DETAIL                = 3592,
        TK__FINAL                 = 3593,
        TK__GROUP                 = 3596,
        TK__HEADING               = 3597,
        TK__INDICATE              = 3598,
        TK__LAST                  = 3600,
        TK__NUMBER                = 3602,
        TK__PF                    = 3604,
        TK__PH                    = 3605,
        TK__PLUS                  = 3606,
        TK__PRINTING              = 3607,
        TK__REPORT                = 3608,
        TK__REPORTS               = 3609,
        TK__REPORTING             = 3610,
        TK__RD                    = 3611,
        TK__RF                    = 3612,
        TK__RH                    = 3613,
        TK__SUM                   = 3614,

        /// <summary>
        /// Group 15's constant is named TK_FUNCTION_NAME, and its members run from 3841 (15 × 256 +
        /// 1) to 3999 (low byte 159). SYSPUNCH and SYSPCH share 3845.
        /// </summary>
        TK_FUNCTION_NAME          =   15,

        TK__SYSIN                 = 3841,
        TK__SYSIPT                = 3842,
        TK__SYSOUT                = 3843,
        TK__SYSLST                = 3844,
        TK__SYSPUNCH              = 3845,
        TK__SYSPCH                = 3845,
        TK__CONSOLE               = 3846,
        TK__COMMAND_LINE          = 3904,
        TK__ENVIRONMENT_NAME      = 3905,
        TK__ENVIRONMENT_VALUE     = 3906,
        TK__FORMFEED              = 3907,
        TK__C01                   = 3969,
        TK__C02                   = 3970,
        TK__C03                   = 3971,
        TK__C04                   = 3972,
        TK__C05                   = 3973,
        TK__C06                   = 3974,
        TK__C07                   = 3975,
        TK__C08                   = 3976,
        TK__C09                   = 3977,
        TK__C10                   = 3978,
        TK__C11                   = 3979,
        TK__C12                   = 3980,
        TK__S01                   = 3984,
        TK__S02                   = 3985,
        TK__S03                   = 3986,
        TK__S04                   = 3987,
        TK__S05                   = 3988,
        TK__CSP                   = 3996,
        TK__AFP_5A                = 3999,

        /// <summary>
        /// 4097 = 16 × 256 + 1. The group constant TK_IDIV_HEADER comes after these members in the
        /// source, but source order has no effect on any value here.
        /// </summary>
        TK__AUTHOR                = 4097,
        TK__INSTALLATION          = 4098,
        TK__DATE_WRITTEN          = 4099,
        TK__DATE_COMPILED         = 4100,
        TK__SECURITY              = 4101,
        TK__REMARKS               = 4102,

        TK_IDIV_HEADER            = 16,

        /// <summary>
        /// Group 17 (4352) has five members, at low bytes 1 to 5, and no single-underscore
        /// constant.
        /// </summary>
        TK__NUMERIC               = 4353,
        TK__ALPHABETIC            = 4354,
        TK__ALPHANUMERIC          = 4355,
        TK__ALPHANUMERIC_EDITED   = 4356,
        TK__NUMERIC_EDITED        = 4357,

        /// <summary>
        /// 4609 is 18 × 256 + 1 and is the only named member of group 18.
        /// </summary>
        TK__SPECIAL__END_OF_SOURCE = 4609,

        
        /// <summary>
        /// 20 × 256 = 5120, and the two members take low bytes 1 and 2.
        /// </summary>
        TK_DATE_TIME               = 20,


        TK__CURRENT_DATE              = 5121,
        TK__TIME_OF_DAY               = 5122,

        /// <summary>
        /// Each END-verb token is TK_END_VERB_IND (5376 = 21 × 256) plus the VB__ code of its verb.
        /// For example, TK__END_IF is 5376 + 12 and TK__END_XML is 5376 + 99. TK__END_DISPLAY and
        /// TK__END_SET are listed last but still follow this rule.
        /// </summary>
        TK_END_VERB               = 21,
        TK_END_VERB_IND           = 5376,
        TK__END_SEARCH            = 5378,
        TK__END_COMPUTE           = 5379,
        TK__END_STRING            = 5380,
        TK__END_UNSTRING          = 5381,
        TK__END_ADD               = 5384,
        TK__END_SUBTRACT          = 5385,
        TK__END_MULTIPLY          = 5386,
        TK__END_DIVIDE            = 5387,
        TK__END_IF                = 5388,
        TK__END_PERFORM           = 5390,
        TK__END_CALL              = 5394,
        TK__END_READ              = 5400,
        TK__END_WRITE             = 5401,
        TK__END_REWRITE           = 5402,
        TK__END_DELETE            = 5403,
        TK__END_START             = 5404,
        TK__END_ACCEPT            = 5406,
        TK__END_RECEIVE           = 5412,
        TK__END_RETURN            = 5415,
        TK__END_INVOKE            = 5423,
        TK__END_EVALUATE          = 5448,
        TK__END_CHAIN             = 5468,
        TK__END_DISPLAY           = 5407,
        TK__END_SET               = 5383,
        TK__END_WAIT              = 5472,
        TK__END_TRY               = 5474,
        TK__END_XML               = 5475,

        /// <summary>
        /// Group 22 (5632) holds ELSE and OTHERWISE rather than the verb range, as the VB__ gaps
        /// above show.
        /// </summary>
        TK__ELSE                  = 5633,
        TK__OTHERWISE             = 5634,

        /// <summary>
        /// Group 23 (5888) holds these two tokens, while their VB__ codes are 45 and 46.
        /// </summary>
        TK__PARA                  = 5889,
        TK__EXC_PHRASE            = 5890,

        /// <summary>
        /// Group 50 (12800) runs from 12801 to 12934 (low byte 134) with gaps. Several spellings
        /// share one value, and TK__FLOAT_SHORT and TK__PROGRAM_POINTER above also fall in this
        /// group.
        /// </summary>
        TK__JAPANESE              = 12801,
        TK__CURSOR                = 12802,
        TK__CRT                   = 12803,
        TK__CRT_UNDER             = 12804,
        TK__COMPUTATIONAL_X       = 12805,
        TK__COMP_X                = 12805,
        /// <summary>
        /// PRINTER and PRINT are one value, 12806. Any comparison with TK__PRINT also matches
        /// TK__PRINTER.
        /// </summary>
        TK__PRINTER               = 12806,
        TK__PRINT                 = 12806,
        TK__PRINTER_1             = 12807,
        TK__KEYBOARD              = 12808,
        TK__DISK                  = 12809,
        TK__DISC                  = 12810,

        TK__VARIABLE              = 12811,
        TK__FIXED                 = 12812,
        TK__BACKWARD              = 12813,
        TK__ESCAPE                = 12814,
        TK__NAME                  = 12817,
        TK__PROTECTED             = 12818,
        TK__SCREEN                = 12820,
        TK__COMPUTATIONAL_0       = 12821,
        TK__COMP_0                = 12821,
        TK__ZERO_FILL             = 12822,
        TK__SPACE_FILL            = 12823,
        TK__LEFT_JUSTIFY          = 12824,
        TK__RIGHT_JUSTIFY         = 12825,
        TK__TRAILING_SIGN         = 12826,
        TK__PROMPT                = 12827,
        TK__UPDATE                = 12828,
        TK__FILE_ID               = 12830,
        TK__CHAINING              = 12831,
        TK__USER                  = 12832,
        TK__COMPUTATIONAL_5       = 12833,
        TK__COMP_5                = 12833,
        TK__PALETTE               = 12836,
        TK__COMPUTATIONAL_6       = 12837,
        TK__COMP_6                = 12837,
        /// <summary>
        /// COMP_1 shares 12838 with TK__FLOAT_SHORT. COMP_2 is 3083, which shifts to group 12, not
        /// 50, even though it is listed here.
        /// </summary>
        TK__COMPUTATIONAL_1       = 12838,
        TK__COMP_1                = 12838,
        TK__COMPUTATIONAL_2       = 3083,
        TK__COMP_2                = 3083,
        TK__CONVERT               = 12839,
        TK__ECHO                  = 12840,
        TK__TAB                   = 12841,
        TK__NCHAR                 = 12842,
        TK__PROCEDURE_POINTER     = 12843,
        TK__RETURNING             = 12844,
        TK__LOCAL_STORAGE         = 12845,
        TK__COMPRESSION           = 12846,
        TK__TIME_OUT              = 12847,
        TK__UNEQUAL               = 12849,
        TK__EQUALS                = 12850,
        TK__AUTO_SKIP             = 12851,
        TK__BEEP                  = 12852,
        TK__COL                   = 12854,
        TK__LENGTH_CHECK          = 12855,
        TK__EMPTY_CHECK           = 12856,
        TK__NO_ECHO               = 12857,
        TK__RANGE                 = 12861,
        TK__OVERLINE              = 12863,
        TK__LEFTLINE              = 12864,
        TK__GRID                  = 12865,
        TK__LOCKING               = 12866,
        TK__COERCION              = 12868,
        /// <summary>
        /// TK__B_NOT (12869) is one below TK__LOGICAL_FIRST, so it falls outside the logical range
        /// defined below.
        /// </summary>
        TK__B_NOT                 = 12869,
        TK__B_AND                 = 12870,
        TK__B_OR                  = 12871,
        TK__B_EXOR                = 12872,
        TK__B_XOR                 = 12872,
        TK__B_LEFT                = 12873,
        TK__B_RIGHT               = 12874,

        /// <summary>
        /// A test of 12870 &lt;= t &lt;= 12874 accepts AND, OR, EXOR/XOR (which share 12872), LEFT
        /// and RIGHT, and rejects B_NOT. A new operator after B_RIGHT must also move
        /// TK__LOGICAL_LAST.
        /// </summary>
        TK__LOGICAL_FIRST         = TK__B_AND,
        TK__LOGICAL_LAST          = TK__B_RIGHT,

        TK__EXCEEDS               = 12880,
        TK__TIMEOUT               = 12881,
        TK__UPPER                 = 12884,
        TK__LOWER                 = 12885,
        TK__IGNORE                = 12886,
        TK__NATIONAL              = 12887,
        TK__NATIONAL_EDITED       = 12888,
        TK__TYPEDEF               = 12889,
        TK__FACTORY               = 12890,
        TK__METHOD                = 12891,
        TK__OBJECT                = 12892,
        TK__INHERITS              = 12893,
        TK__AS                    = 12894,
        TK__OBJECT_STORAGE        = 12895,
        TK__RECOVERY              = 12896,
        TK__PRIVATE               = 12897,
        TK__PUBLIC                = 12898,
        TK__INVOKED               = 12899,
        TK__CLASS_CONTROL         = 12900,
        TK__RESTRICTED            = 12901,
        TK__ABSTRACT              = 12902,
        TK__THREAD_LOCAL_STORAGE  = 12903,
        TK__CLASS_OBJECT          = 12904,
        TK__METACLASS             = 12905,
        TK__OVERRIDE              = 12906,
        TK__REPOSITORY            = 12908,
        TK__CALLED                = 12909,
        TK__INSTANCE              = 12910,
        TK__DEFAULT               = 12912,
        TK__PRESENT               = 12913,
        TK__ALLOW                 = 12914,
        TK__VALID                 = 12918,
        TK__IDENTIFIED            = 12920,
        TK__READING               = 12921,
        TK__WRITING               = 12922,
        TK__BROWSING              = 12923,
        TK__MUTEX_POINTER         = 12924,
        TK__SEMAPHORE_POINTER     = 12925,
        TK__MONITOR_POINTER       = 12926,
        TK__EVENT_POINTER         = 12927,
        TK__THREAD_POINTER        = 12928,
        TK__THREAD_LOCAL          = 12929,
        TK__EXTERNAL_FORM         = 12930,
        TK__DEFINITION            = 12931,
        TK__REDEFINITION          = 12932,
        TK__SHARING               = 12933,
        TK__FUNCTION_POINTER      = 12934,

        /// <summary>
        /// From here, many words have low byte 0 and a group number of their own: 13056 = 51 × 256,
        /// up to TK__FOOTING at 57344 = 224 × 256. Only a few of these groups use the low byte,
        /// such as 57, 107, 225 and 228.
        /// </summary>
        TK__DELIMITED             = 13056,
        TK__DELIMITER             = 13312,
        TK__POINTER               = 13568,

        TK__IS                    = 13824,
        TK__REPEATED              = 14080,

        /// <summary>
        /// 57 × 256 = 14592, and the three relation words take low bytes 1 to 3. The character
        /// operators in group 241 below also have less-or-equal, greater-or-equal and unequal
        /// forms.
        /// </summary>
        TK_RELATION_OP            = 57,

        TK__LESS                  = 14593,
        TK__EQUAL                 = 14594,
        TK__GREATER               = 14595,

        /// <summary>
        /// 16128 = 63 × 256 and is a whole group by itself.
        /// </summary>
        TK__NOT                   = 16128,

        TK__COUNT                 = 16384,
        TK__TAPE                  = 16896,
        TK__POSITION              = 17152,
        TK__POS                   = 17152,
        TK__NO                    = 17664,
        /// <summary>
        /// Usage spellings pair a short and a long name on one value: COMP_3 and COMPUTATIONAL_3
        /// are both 17920 (70 × 256).
        /// </summary>
        TK__COMP_3                = 17920,
        TK__COMPUTATIONAL_3       = 17920,
        TK__COMP                  = 18176,
        TK__COMPUTATIONAL         = 18176,
        TK__COMP_4                = 18432,
        TK__COMPUTATIONAL_4       = 18432,
        TK__INDEX                 = 18688,
        TK__USAGE                 = 18944,
        TK__REDEFINES             = 19200,
        TK__PIC                   = 19456,
        TK__PICTURE               = 19456,
        TK__SIGN                  = 19712,
        TK__LEADING               = 19968,
        TK__TRAILING              = 20224,
        TK__SYNC                  = 20480,
        TK__SYNCHRONIZED          = 20480,
        TK__JUST                  = 20736,
        TK__JUSTIFIED             = 20736,
        TK__BLANK                 = 20992,
        TK__OCCURS                = 21248,
        TK__VALUE                 = 21504,
        TK__DATA                  = 21760,
        TK__CODE_SET              = 22016,
        TK__BLOCK                 = 22272,
        TK__LABEL                 = 22528,
        TK__RECORD                = 22784,
        TK__RELATIVE              = 23040,
        TK__STATUS                = 23296,
        TK__FILE                  = 23552,
        TK__ACCESS                = 23808,
        TK__ORGANIZATION          = 24064,
        TK__ASSIGN                = 24320,
        TK__ALTERNATE             = 24576,
        TK__RESERVE               = 24832,
        TK__WHEN                  = 25088,
        TK__CURRENCY              = 25344,
        TK__DECIMAL_POINT         = 25600,
        TK__ALSO                  = 25856,
        TK__RENAMES               = 26112,
        TK__ADVANCING             = 26624,
        TK__AND                   = 26880,
        TK__ARE                   = 27136,

        /// <summary>
        /// 107 × 256 = 27392, with AREA at low byte 1 and AREAS at low byte 2.
        /// </summary>
        TK_AREA_OR_AREAS          = 107,
        TK__AREA                  = 27393,
        TK__AREAS                 = 27394,

        TK__LINAGE                = 27648,
        TK__CHARACTER             = 27904,
        TK__CHARACTERS            = 28160,
        TK__CLOCK_UNITS           = 28416,
        TK__COBOL                 = 28672,
        TK__CONTAINS              = 28928,
        TK__END                   = 29184,
        TK__DECLARATIVES          = 29440,
        TK__DOWN                  = 29696,
        TK__ERROR                 = 29952,
        TK__EVERY                 = 30208,
        TK__EXCEPTION             = 30464,
        TK__FIRST                 = 30720,
        TK__FOR                   = 30976,
        TK__I_O_CONTROL           = 31232,
        TK__INITIAL               = 31488,
        TK__DUPLICATES            = 31744,
        TK__LEFT                  = 32000,
        TK__LIMIT                 = 32256,
        TK__LIMITS                = 32512,
        TK__OPTIONAL              = 32768,
        TK__BY                    = 33024,
        TK__FD                    = 33280,
        TK__LINES                 = 33536,
        TK__LINKAGE               = 33792,
        TK__LOCK                  = 34048,
        TK__TO                    = 34304,
        TK__MODULES               = 34560,
        TK__I_O                   = 35328,
        TK__KEY                   = 35584,
        TK__NEGATIVE              = 35840,
        TK__OFF                   = 36096,
        TK__RUN                   = 36352,
        TK__USE                   = 36608,
        TK__DEPENDING             = 36864,
        TK__KEY_YY                = 37120,
        TK__USING                 = 37376,
        TK__OMITTED               = 37632,
        TK__OR                    = 37888,
        TK__POSITIVE              = 38144,
        TK__PROCEDURES            = 38400,
        TK__FROM                  = 38656,
        TK__MODE                  = 38912,
        TK__PROCEED               = 39168,
        TK__RANDOM                = 39424,
        TK__PAGE                  = 39936,
        TK__RECORDS               = 40192,
        TK__REEL                  = 40448,
        /// <summary>
        /// THRU and THROUGH are both 40960 (160 × 256), so the spelling cannot be recovered from
        /// the value.
        /// </summary>
        TK__THRU                  = 40960,
        TK__THROUGH               = 40960,
        TK__UPON                  = 41216,
        TK__SOURCE_COMPUTER       = 41472,
        TK__AFTER                 = 41728,
        TK__REPLACING             = 41984,
        TK__COMMA                 = 42240,
        TK__INPUT                 = 42496,
        TK__WORKING_STORAGE       = 42752,
        TK__UNTIL                 = 43008,
        TK__RERUN                 = 43264,
        TK__WORDS                 = 43520,
        TK__RIGHT                 = 43776,
        TK__SAME                  = 44032,
        TK__SEGMENT               = 44288,
        TK__SEPARATE              = 44544,
        TK__BEFORE                = 45056,
        TK__SIZE                  = 45312,
        TK__PROGRAM               = 45568,
        TK__COLLATING             = 45824,
        TK__SEQUENCE              = 46080,
        TK__STANDARD_1            = 46336,
        TK__NATIVE                = 46592,
        TK__EXCESS_3              = 46848,
        TK__OVERFLOW              = 47104,
        TK__EXTEND                = 47360,
        TK__STANDARD              = 47616,
        TK__FILLER                = 47872,
        TK__GIVING                = 48128,
        TK__MEMORY                = 48384,
        TK__TABLE                 = 48640,
        TK__OUTPUT                = 48896,
        TK__TALLYING              = 49152,
        TK__SELECT                = 49408,
        TK__THAN                  = 49664,
        TK__TIMES                 = 50176,
        TK__DYNAMIC               = 50432,
        TK__INDEXED               = 50688,
        TK__INVALID               = 50944,
        TK__CORR                  = 51200,
        TK__CORRESPONDING         = 51200,
        TK__TYPE                  = 51456,
        TK__UNIT                  = 51712,
        TK__ROUNDED               = 51968,
        TK__SECTION               = 52224,
        TK__DIVISION              = 52480,
        TK__UP                    = 52736,
        TK__SENTENCE              = 53248,
        TK__VALUES                = 53504,
        TK__DEBUGGING             = 54016,
        TK__OBJECT_COMPUTER       = 54272,
        TK__PROCEDURE             = 54528,
        TK__VARYING               = 54784,
        TK__REMAINDER             = 55040,
        TK__SD                    = 55296,
        TK__SPECIAL_NAMES         = 55552,
        TK__AT                    = 55808,
        TK__WITH                  = 56064,
        TK__ASCENDING             = 56320,
        TK__DESCENDING            = 56576,
        TK__LINE                  = 56832,
        TK__INTO                  = 57088,
        TK__FOOTING               = 57344,

        /// <summary>
        /// Group 225 (57600) uses low bytes 0 to 3, so PROGRAM_ID takes index 0. All four IDs give
        /// 225 when shifted right by 8.
        /// </summary>
        TK__PROGRAM_ID            = 57600,
        TK__CLASS_ID              = 57601,
        TK__OBJECT_ID             = 57602,
        TK__METHOD_ID             = 57603,

        TK__SEQUENTIAL            = 57856,
        TK__ENVIRONMENT           = 58112,

        /// <summary>
        /// 228 × 256 = 58368, so IDENTIFICATION is 58369 and ID is 58370.
        /// </summary>
        TK_ID_OR_IDENTIFICATION   = 228,
        TK__IDENTIFICATION        = 58369,
        TK__ID                    = 58370,

        TK__TOP                   = 58624,
        TK__BOTTOM                = 58880,
        /// <summary>
        /// EOP and END_OF_PAGE share 59136.
        /// </summary>
        TK__EOP                   = 59136,
        TK__END_OF_PAGE           = 59136,
        TK__CONFIGURATION         = 59392,
        TK__DAY                   = 59648,
        TK__DATE                  = 59904,
        TK__TIME                  = 60160,
        TK__FILE_CONTROL          = 60672,
        TK__INPUT_OUTPUT          = 60928,

        /// <summary>
        /// Group 239 (61184) starts with CATCH at low byte 0 and runs to TK__JOINED at 61213 (low
        /// byte 29).
        /// </summary>
        TK__CATCH                 = 61184,
        TK__FINALLY               = 61185,
        TK__DELEGATE              = 61186,
        TK__ENUM                  = 61187,

        TK__STATIC                = 61188,
        TK__DELEGATE_ID           = 61189,
        TK__CONDITION_VALUE       = 61190,
        TK__CUSTOM_ATTRIBUTE      = 61191,
        TK__CLASS_ATTRIBUTES      = 61192,
        TK__INTERNAL              = 61193,
        TK__ENUM_ID               = 61194,
        TK__VALUETYPE             = 61195,
        TK__VALUETYPE_ID          = 61196,
        TK__OPERATOR              = 61197,
        TK__OPERATOR_ID           = 61198,
        TK__EVENT                 = 61199,
        TK__PARTIAL               = 61200,
        TK__CONSTRAINTS           = 61201,
        TK__ASSEMBLY_ATTRIBUTES   = 61202,
        TK__REDEFINE              = 61203,
        TK__NEWABLE               = 61204,
        TK__DECIMAL               = 61205,
        TK__NEW                   = 61206,
        TK__CONSTRAIN             = 61207,
        TK__END_DELEGATE          = 61208,
        TK__ITERATOR_ID           = 61209,
        TK__ITERATOR              = 61210,
        TK__YIELDING              = 61211,
        TK__WHERE                 = 61212,
        TK__JOINED                = 61213,

        /// <summary>
        /// 61439 = 239 × 256 + 255, the top of group 239. The context words in group 243 and the
        /// values from 63488 upward lie above it, so a test t &lt;= TK__LAST_RSV_TOKEN excludes
        /// them.
        /// </summary>
        TK__LAST_RSV_TOKEN        = 61439,


        /// <summary>
        /// Character tokens start at 61441 = 240 × 256 + 1, two above TK__LAST_RSV_TOKEN, and the
        /// first one is shared with TK__CH_LEFT_BRACKET.
        /// </summary>
        TK__CH_FIRST_CHARACTER_TOKEN = 61441,
        TK__CH_LEFT_BRACKET          = 61441,
        TK__CH_RIGHT_BRACKET         = 61442,

        /// <summary>
        /// 61443 to 61447 have no name, so Enum.IsDefined is false for them.
        /// </summary>
        TK__CH_AMPERSAND             = 61448,
        TK__CH_COMMA                 = 61449,
        TK__CH_FULL_STOP             = 61450,
        TK__CH_COLON                 = 61454,
        TK__CH_SEMICOLON             = 61455,
        TK__CH_EQUAL_EQUAL           = 61456,
        TK__CH_PLUS_PLUS_INCLUDE     = 61457,
        TK__CH_MINUS_INC             = 61458,
        TK__CH_LEFT_SQBRACKET        = 61459,
        TK__CH_RIGHT_SQBRACKET       = 61460,
        TK__CH_COLON_COLON           = 61461,

        /// <summary>
        /// Group 241 (61696) holds six relation characters, at low bytes 1 to 6.
        /// </summary>
        TK_CH_RELATION_OP            = 241,

        TK__CH_LESS                  = 61697,
        TK__CH_EQUAL                 = 61698,
        TK__CH_GREATER               = 61699,
        TK__CH_LESS_EQUAL            = 61700,
        TK__CH_GREATER_EQUAL         = 61701,
        TK__CH_UNEQUAL               = 61702,

        /// <summary>
        /// Group 242 (61952) holds five arithmetic characters, at low bytes 1 to 5.
        /// </summary>
        TK_CH_ARITHMETIC_OP   = 242,

        TK__CH_PLUS                  = 61953, 
        TK__CH_MINUS                 = 61954, 
        TK__CH_STAR                  = 61955, 
        TK__CH_STAR_STAR             = 61956, 
        TK__CH_SLASH                 = 61957, 
        /// <summary>
        /// Both end markers equal TK__CH_SLASH (61957). A first-to-last test therefore spans 61441
        /// to 61957, which covers groups 240 to 242 and the unnamed values between them. A new
        /// operator after SLASH must also move both aliases.
        /// </summary>
        TK__CH_LAST_ARITHMETIC_OP    = TK__CH_SLASH, 
        TK__CH_LAST_CHARACTER_TOKEN  = TK__CH_SLASH, 

        /// <summary>
        /// Group 243 (62208) has members from 62211 (low byte 3) to TK__LC_TIME at 62392 (low byte
        /// 184). All of them lie above TK__LAST_RSV_TOKEN.
        /// </summary>
        TK_RSV_CONTEXT               = 243,

        TK__SQL                   = 62211,
        TK__BLOB                  = 62212,
        TK__CLOB                  = 62213,
        TK__DBCLOB                = 62214,
        TK__BLOB_LOCATOR          = 62215,
        TK__CLOB_LOCATOR          = 62216,
        TK__DBCLOB_LOCATOR        = 62217,
        TK__BLOB_FILE             = 62218,
        TK__CLOB_FILE             = 62219,
        TK__DBCLOB_FILE           = 62220,
        TK__TIMESTAMP             = 62221,
        TK__RESULT_SET_LOCATOR    = 62222,
        TK__CHAR_VARYING          = 62223,
        TK__VARBINARY             = 62224,
        TK__LONG_VARBINARY        = 62225,
        TK__LONG_VARCHAR          = 62226,
        TK__TIMESTAMP_RECORD      = 62227,
        TK__TIME_RECORD           = 62228,
        TK__DATE_RECORD           = 62229,
        
        TK__BINARY2               = 62230,
        TK__CHAR                  = 62231,
        TK__ROWID                 = 62232,
        /// <summary>
        /// 62305 = 62208 + 97, after a run of unnamed values that follows TK__ROWID at 62232.
        /// </summary>
        TK__YYYYMMDD              = 62305,
        TK__YYYYDDD               = 62306,

        TK__SYMBOL                = 62308,

        TK__PARAGRAPH             = 62321,
        TK__CYCLE                 = 62322,

        TK__ONLY                  = 62323,
        TK__MANUAL                = 62324,
        TK__MULTIPLE              = 62325,
        TK__PREVIOUS              = 62326,
        TK__RECURSIVE             = 62327,
        TK__AUTO                  = 62328,
        /// <summary>
        /// British and American spellings share one value here, as do HIGHLIGHT/HIGH and
        /// REVERSE_VIDEO/REVERSE below.
        /// </summary>
        TK__FOREGROUND_COLOUR     = 62329,
        TK__FOREGROUND_COLOR      = 62329,
        TK__BACKGROUND_COLOUR     = 62330,
        TK__BACKGROUND_COLOR      = 62330,
        TK__BELL                  = 62331,
        TK__BLINK                 = 62332,
        TK__EOL                   = 62333,
        TK__EOS                   = 62334,
        TK__ERASE                 = 62335,
        TK__FOREVER               = 62336,
        TK__FULL                  = 62337,
        TK__HIGHLIGHT             = 62338,
        TK__HIGH                  = 62338,
        TK__LOWLIGHT              = 62339,
        TK__LOW                   = 62340,
        TK__REVERSE_VIDEO         = 62341,
        TK__REVERSE               = 62341,
        TK__SECURE                = 62342,
        TK__UNDERLINE             = 62343,
        TK__REQUIRED              = 62344,
        TK__NONE                  = 62345,
        TK__RELATION              = 62346,
        TK__ARITHMETIC            = 62349,
        TK__ATTRIBUTE             = 62350,
        TK__CENTER                = 62351,
        TK__EXPANDS               = 62353,
        TK__IGNORING              = 62354,
        TK__INITIALIZED           = 62355,
        TK__INTRINSIC             = 62356,
        TK__NORMAL                = 62360,
        TK__NUMBERS               = 62361,
        TK__SECONDS               = 62363,
        TK__SIGNED                = 62364,
        TK__STEP                  = 62365,
        TK__STRONG                = 62366,
        TK__UCS_4                 = 62370,
        TK__UNSIGNED              = 62371,
        TK__UTF_8                 = 62372,
        TK__UTF_16                = 62373,
        /// <summary>
        /// The eight LC_ names take consecutive values from 62385 to 62392.
        /// </summary>
        TK__LC_ALL                = 62385,
        TK__LC_COLLATE            = 62386,
        TK__LC_CTYPE              = 62387,
        TK__LC_CURRENCY           = 62388,
        TK__LC_MESSAGES           = 62389,
        TK__LC_MONETARY           = 62390,
        TK__LC_NUMERIC            = 62391,
        TK__LC_TIME               = 62392,

        /// <summary>
        /// TK__NEED_LIT and TK__DATA_NAME are both 63488 = 248 × 256, so they compare equal.
        /// </summary>
        TK__NEED_LIT              = 63488,

        TK__DATA_NAME             = 63488,
        /// <summary>
        /// The values that follow are 249, 250, 251, 252 and 255 times 256, each with low byte 0.
        /// </summary>
        TK__AMBIGUOUS_NAME        = 63744,
        TK__NUMERIC_LITERAL       = 64000,
        TK__LITERAL_STRING        = 64256,
        TK__FIG_CONSTANT          = 64512,
        TK__UNDECLARED_NAME       = 65280,

        /// <summary>
        /// 65281 = 255 × 256 + 1, the largest value in the enum. Every name from here to
        /// TK__TRANSACTION shares it, so such a token cannot tell which word produced it, and
        /// ToString returns just one of the names.
        /// </summary>
        TK__CICS_RSV              = 65281,

        TK__O_FILL                = 65281,
        TK__ACQUIRE               = 65281,
        TK__AUTO_HYPHEN_SKIP      = 65281,
        TK__COMMITMENT            = 65281,
        TK__CONTROL_AREA          = 65281,
        TK__DROP                  = 65281,
        TK__EXTERNALLY_DESCRIBED_KEY  = 65281,
        TK__FORMAT_AS400          = 65281,
        TK__INDIC                 = 65281,
        TK__INDICATOR             = 65281,
        TK__INDICATORS            = 65281,
        TK__MODIFIED              = 65281,
        TK__PRIOR                 = 65281,
        TK__PROCESS               = 65281,
        TK__ROLLING               = 65281,
        TK__STARTING              = 65281,
        TK__SUBFILE               = 65281,
        TK__TRANSACTION           = 65281,

        /// <summary>
        /// Group 19 (4864) holds special registers, from 4865 to 4897. It is listed after the
        /// highest values, but that placement has no effect on numbering.
        /// </summary>
        TK_SPECIAL_REGISTER        = 19,

        TK__DEBUG_SUB_1           = 4865,
        TK__DEBUG_SUB_2           = 4866,
        TK__DEBUG_SUB_3           = 4867,
        TK__DEBUG_ITEM            = 4868,
        TK__DEBUG_LINE            = 4869,
        TK__DEBUG_NAME            = 4870,
        TK__DEBUG_CONTENTS        = 4871,
        TK__LINAGE_COUNTER        = 4872,
        TK__LINE_COUNTER          = 4873,
        TK__PAGE_COUNTER          = 4874,
        TK__FH__FCD               = 4875,
        TK__FH__KEYDEF            = 4876,
        TK__LIN                   = 4877,
        TK__RETURN_CODE           = 4878,
        TK__SORT_RETURN           = 4879,
        TK__SORT_MESSAGE          = 4880,
        TK__SORT_FILE_SIZE        = 4881,
        TK__SORT_MODE_SIZE        = 4882,
        TK__SORT_CORE_SIZE        = 4883,
        TK__TALLY                 = 4884,
        TK__SORT_CONTROL          = 4885,
        TK__SHIFT_OUT             = 4886,
        TK__SHIFT_IN              = 4887,
        TK__PRINT_SWITCH          = 4888,
        TK__COM_REG               = 4889,

        TK__SELF                  = 4890,

        /// <summary>
        /// 4892 has no name, because TK__OOSTACKPTR below is not in this group.
        /// </summary>
        TK__SELFCLASS             = 4891,

        /// <summary>
        /// 65280 shifts to 255, not 19, and equals TK__UNDECLARED_NAME, so the two compare equal.
        /// </summary>
        TK__OOSTACKPTR            = 65280,

        TK__SUPER                 = 4893,

        /// <summary>
        /// These four XML registers continue group 19 at low bytes 30 to 33.
        /// </summary>
        TK__XML_CODE              = 4894,
        TK__XML_EVENT             = 4895,
        TK__XML_TEXT              = 4896,
        TK__XML_NTEXT             = 4897,
    }

}
