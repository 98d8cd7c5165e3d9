using System;

namespace QuabeVex.COBOL.XmlIO
{
    /// <summary>
    /// Constant values for the XML record file interface; the numbers match fields in the native
    /// control blocks, so they must not change.
    /// </summary>
    internal class XmlIO_Consts
    {
        /* Type declarations for the xmlio interface */
        internal enum XDID_CATEGORY
        {
            UNDEF = 0,
            NUM = 1,
            ALPHA = 2,
            ALPHANUM = 3,
            NUMED = 4,
            ALPHAED = 5,
            NCHAR = 6,
            NCHARED = 7,
            EXTFLOAT = 8
        }
        internal enum XDID_SIGN
        {
            UNSIGNED = 0,
            LEADING = 1,
            TRAILING = 2,
            LEADING_SEP = 3,
            TRAILING_SEP = 4,
            SIGNED = 5
        }

        /// <summary>
        /// Size in bytes of the read buffer used for XML content.
        /// </summary>
        internal const uint XML_BUFSIZ = 4096;  /* XmlTextReader's buffer fo XML content */
        internal const uint XML_PARSE_NTEXT = 0x01; /* NTEXT? NTEXT: TEXT */
        internal const uint XML_PARSE_EBCDIC = 0x02;    /* EBCDIC? EBCDIC: ASCII */

        /* Values for the xd_flags field */
        internal const uint XD_FLAGS_INIT = 0x0001;        /* Initialized */
        internal const uint XD_FLAGS_OPEN = 0x0002;        /* File is open */
        /// <summary>
        /// Bit 0x0004 is reserved; keep it unused so the flag positions stay the same.
        /// </summary>
        internal const uint XD_FLAGS_OTHER = 0x0004;        /* nonexisting 1.4 flag */
        internal const uint XD_FLAGS_SCHEMA = 0x0008;       /* Internal Schema */
        internal const uint XD_FLAGS_EXTERNAL = 0x0010;     /* External? File name is drv:\path\file.ext \0 username?password */
        internal const uint XD_FLAGS_ASSIGN_PTR = 0x0020;   /* Assign to memory record */
        internal const uint XD_FLAGS_DIRTY = 0x0040;        /* Require SetRecords()
                                 * Used for internal schema validation
                                 */
        internal const uint XD_FLAGS_ASSIGN_URL = 0x0080;   /* Assign to a URL */
        internal const uint XD_FLAGS_ASSIGN_CGI = 0x0100;   /* Use http POST to access the URL */
        internal const uint XD_FLAGS_DECPT_IS_COMMA = 0x0200; /* Decimal point is comma not "." */
        internal const uint XD_FLAGS_SCHEMA_OMITTED = 0x400; /* The SCHEMA parameter is omitted 
                                * Used for XML GENERATE in inline map, only element format is generated
                                */
        internal const uint XD_FLAGS_NOT_LINE_ADVANCING = 0x800; /* Not putting the newline in the output */
        internal const uint XD_FLAGS_VALIDATE_INPUT = 0x1000;
        internal const uint XD_FLAGS_VALIDATE_OUTPUT = 0x2000;

        /* xd_operat */
        internal const byte XD_OPERAT_UNDEF = 0;
        internal const byte XD_OPERAT_OPEN = 1;
        internal const byte XD_OPERAT_CLOSE = 2;
        internal const byte XD_OPERAT_WRITE = 3;
        internal const byte XD_OPERAT_READ = 4;
        internal const byte XD_OPERAT_STARTKEY = 5;
        internal const byte XD_OPERAT_READNEXT = 6;
        internal const byte XD_OPERAT_WRITEKEY = 7;
        internal const byte XD_OPERAT_WRITEKEYALL = 8;
        internal const byte XD_OPERAT_WRITEKEYPI = 9;
        internal const byte XD_OPERAT_WRITEKEYPT = 10;
        internal const byte XD_OPERAT_DELETEKEY = 11;
        internal const byte XD_OPERAT_REWRITEKEY = 12;
        /// <summary>
        /// One past the last operation code; valid operation codes are below this value.
        /// </summary>
        internal const byte XD_OPERAT_MAX = 13;

        /* xd_mode */
        internal const byte XD_MODE_UNDEF = 0;
        internal const byte XD_MODE_INPUT = 1;
        internal const byte XD_MODE_OUTPUT = 2;
        internal const byte XD_MODE_IO = 3;
        internal const byte XD_MODE_EXTEND = 4;

        /* Values for xd_version */
        internal const uint VERSION_MASK = 0x00ff;
        /// <summary>
        /// Compare these values only after masking xd_version with VERSION_MASK.
        /// </summary>
        internal const uint VERSION_1 = 0x0000;
        internal const uint VERSION_2 = 0x0001;

        /* Values for XD_Status */
        internal const int XD_STATUS_OK = 0;
        /// <summary>
        /// Failure statuses are negative and zero means success; -10 is still a success that writes
        /// nothing.
        /// </summary>
        internal const int XD_STATUS_NOT_OPEN = -1;
        internal const int XD_STATUS_INVALID_OP = -2;
        internal const int XD_STATUS_INVALID_OPEN_MODE = -3;
        internal const int XD_STATUS_CANT_OPEN = -4;
        internal const int XD_STATUS_DOM_NOT_PRESENT = -5;
        internal const int XD_STATUS_INVALID_KEY = -6;
        internal const int XD_STATUS_END_OF_FILE = -7;
        internal const int XD_STATUS_INVALID_INSERT_POSITION = -8;
        internal const int XD_STATUS_INVALID_XML = -9;
        internal const int XD_STATUS_OK_NO_WRITE = -10; /* WHEN XML SUPPRESS */
        internal const int XD_STATUS_CANT_READ_URL = -11;
        internal const int XD_STATUS_CANT_WRITE_URL = -12;

        /* Values for the xdrd_flags field */
        internal const uint XDRD_FLAGS_LINKED = 0x0001;
        internal const uint XDRD_FLAGS_REDEFINES = 0x0002;
        internal const uint XDRD_FLAGS_INPUT = 0x0004;
        internal const uint XDRD_FLAGS_OUTPUT = 0x0008;

        /* Values for the xdid_flags field */
        internal const uint XDID_FLAGS_ATTRIBUTE = 0x0001; /* If this item is an attribute */
        internal const uint XDID_FLAGS_JUST_BWZ = 0x0002; /* JUST */
        internal const uint XDID_FLAGS_OVERFLOW = 0x0004; /* Too big for a numeric */
        internal const uint XDID_FLAGS_IDREF = 0x0008; /* Pointer to another record with the same B/L/Z */
        internal const uint XDID_FLAGS_NSREF = 0x0010; /* Contains namespace reference */
        internal const uint XDID_FLAGS_IS_IDREF = 0x0020; /* Record is actually the target of an IDREF */
        internal const uint XDID_FLAGS_IS_NSREF = 0x0040; /* Item is namespace target */
        internal const uint XDID_FLAGS_IS_PI = 0x0080; /* Item is / is part of a processing instruction */
        /// <summary>
        /// This flag sits far above the other xdid flags (bit 16), leaving bits 8 to 15 free.
        /// </summary>
        internal const uint XDID_FLAGS_NO_COUNT = 0x10000; /* Used when trapping maximum occurs */

        internal enum XDID_USAGE
        {
            /// <summary>
            /// Members take implicit values from 0 (UNDEF) upward, so their order is part of the
            /// data layout; MAX is a count, not a usage.
            /// </summary>
            UNDEF, DISPLAY, COMP_1, COMP_2, COMP_3, COMP, COMP_5,
            COMP_6, COMP_X, INDEX, POINTER, NCHAR, NATIONAL, MAX
        }
    }
}
