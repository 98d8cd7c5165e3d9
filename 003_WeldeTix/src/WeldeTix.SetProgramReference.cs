/*
 * Decodes one host variable from a runtime byte buffer and passes it on as a .NET value for an
 * ADO.NET parameter slot. adoasetvpgmref masks the type word and splits sqllen into a length byte
 * and a precision byte. It then switches on the base type. Text types become strings for
 * sqlasetvstring, date and time records become DateTime, TimeSpan or DateTimeOffset values for
 * adoasetv, raw types become byte arrays for adoasetvobjbyte, and packed or display numerics
 * become decimals for adoasetvdecimal. Text decoding reads the shared isEBCDIC, ConvertDBCS and
 * portableUnicode settings, and the time record case also reads the DBMS type of
 * currentConnection.
 */
namespace WeldeTix
{
    using System;
    using System.Security.Cryptography;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlTypes;
    using Microsoft.SqlServer.Server;
    using Microsoft.Win32;
    using QuabeVex.COBOL.Program;
    using SQ3DAT = QuabeVex.COBOL.Sql.MfSqlSQLParserInterface.MfOESQLDAT;
    using QuabeVex.COBOL.Runtime;

    using CIni = QuabeVex.COBOL.Runtime;
    using CFHSafe = QuabeVex.COBOL.FileHandler.Safe;

    /// <include file='doc\MFRoutines2.uex' path='docs/doc[@for="MFRoutines2"]/MFRoutines2/*' />
  public partial class WeldeTix
  {
    #region ADO.NET B) Routine

    /// <include file='doc\MFRoutines2.uex' path='docs/doc[@for="MFRoutines2.B)-2-1Set Base (Address) of SQLDA Based Variables in Host Variable Order"]/B)-2-1Set Base (Address) of SQLDA Based Variables in Host Variable Order/*' />
    public void adoasetvpgmref( short     sqlda_id,
                                short     sqlvar_index,
                                short     sqltype,
                                int       sqllen,
                                Reference sqldata,
                                short     sqlind,
                                int       arraysize)
    {
        // Every case reads sqldata at fixed offsets from sqldata.Index. Variable-length types keep
        // a 2- or 4-byte length prefix at the start with the data right after it, which is why
        // those cases add 2 or 4 to the index. Only the masked type code picks the case, and the
        // method returns nothing; each case hands its value on through one of the set calls.
        int                  intLength;
        int                  intPrecision;
        string               strData;
        DateTime             dateValue;
        int                  iTempLength;
        int                  nHours;
        int                  nMinutes;
        int                  nSeconds;
        DateTime             timeValue;
        TimeSpan             ts;
        int                  nYear;
        int                  nMonth;
        int                  nDay;
        int                  i;
        decimal              decValue;
        Int64                longValue;
        Int32                intValue;
        Int16                smallValue;
        byte                 tinyValue;
        double               doubleValue;
        Single               floatValue;
        short                sqllenCpy;
        byte[]               data;
        Int32                varrawLen;
        Reference            strRef;
        Reference            sourceRef;
        Reference            convertedRef;
        Reference            lengthRef;
        DateTimeOffset       datetimeoffsetValue;
        // The low byte of sqllen is the byte length used by the numeric cases. For example, sqllen
        // 0x0205 gives intLength 5 and intPrecision 2. Bits above the second byte are dropped by
        // the two masks.
        intLength    = sqllen & 0xFF;
        // The second byte is the precision, which the decimal and display cases pass negated to
        // BigDecimal.ConvertToDecimal, so 0x0205 passes -2.
        intPrecision = ( sqllen >> 8 ) & 0xFF;
        /* 2 bytes of sqlvar.sqllen contains both total length and precision if Decimal type */
        sqllenCpy    = sqltype;                /* Make copy of data type including its flags */
        // sqllenCpy holds the unmasked type word, copied before this mask. The BIGINT, INTEGER and
        // SMALLINT cases test its 0x2000 bit to choose between the Comp5 and CompX readers. The
        // mask clears that bit and the rest of the top four bits, so the switch sees only the base
        // code. Moving the copy after this line would make those three cases always take the Comp5
        // reader.
        sqltype     &= 0x0FFF;                 /* 1st of 2 bytes of sqlvar.sqltype indicating data type */
        // The masked code is cast to SQLDA.SQLTYPE; a code that matches no case label reaches
        // default and sets nothing.
        switch ( (SQLDA.SQLTYPE)sqltype )
        {
            // Character forms of date, time, timestamp and timestamp-with-offset are not parsed
            // here. They share the fixed-character path and go to sqlasetvstring as plain text.
            case SQLDA.SQLTYPE.ESQL_DATE_CHAR:
            case SQLDA.SQLTYPE.ESQL_DATE_CHAR_NULL:
            case SQLDA.SQLTYPE.ESQL_TIME_CHAR:
            case SQLDA.SQLTYPE.ESQL_TIME_CHAR_NULL:
            case SQLDA.SQLTYPE.ESQL_TIMESTAMP_CHAR:
            case SQLDA.SQLTYPE.ESQL_TIMESTAMP_CHAR_NULL:
            case SQLDA.SQLTYPE.ESQL_TIMESTAMP_OFFSET_CHAR:
            case SQLDA.SQLTYPE.ESQL_TIMESTAMP_OFFSET_CHAR_NULL:
            case SQLDA.SQLTYPE.ESQL_CHARVARYING :
            case SQLDA.SQLTYPE.ESQL_CHARVARYING_NULL:
            case SQLDA.SQLTYPE.ESQL_CHAR:
            case SQLDA.SQLTYPE.ESQL_CHAR_NULL:
            case SQLDA.SQLTYPE.ESQL_CHAR_FIXED:
            case SQLDA.SQLTYPE.ESQL_CHAR_FIXED_NULL:
            case SQLDA.SQLTYPE.SQL_TYP_CSTR:
            case SQLDA.SQLTYPE.SQL_TYP_NCSTR:
            case SQLDA.SQLTYPE.ESQL_SQL_LONG :
            case SQLDA.SQLTYPE.ESQL_SQL_LONG_NULL :
                // The byte count is the Reference's own length, or sqllen when that length is
                // zero. For example, a Reference of length 0 with sqllen 10 gives iTempLength 10.
                // Only the EBCDIC branches below use this count.
                if (sqldata.Length==0)
                {
                    iTempLength = sqllen;
                }
                else
                {
                    iTempLength = sqldata.Length;
                }
                // Only EBCDIC data needs conversion before it can be read as text; the other
                // branch reads the bytes as they stand.
                if ( isEBCDIC == true )
                {
                    // ConvertDBCS must equal exactly "Y"; any other value, including "y" or null,
                    // takes the single-byte oesqlebc path.
                    if(ConvertDBCS=="Y")
                    {
                        convertedRef = new Reference(sqldata.Bytes, sqldata.Index, iTempLength);
                        lengthRef = new Reference(4);
                        // CBL_DBCS_EBC_2_ASC_STRIPSOSI reads iTempLength bytes from sqldata,
                        // writes converted text into convertedRef, and stores the count it
                        // produced in the 4-byte lengthRef.
                        CIni.SOSIAPI.CBL_DBCS_EBC_2_ASC_STRIPSOSI(
                                                                    sqldata,
                                                                    (uint)iTempLength,
                                                                    convertedRef,
                                                                    (uint)iTempLength,
                                                                    lengthRef
                                                                 );
                        // The count reported in lengthRef replaces the input length, so the string
                        // is built from exactly the bytes the routine produced rather than from
                        // the original span.
                        iTempLength = (int)lengthRef.Get4Comp5();
                        strData = Helper.MoveAlphaToString(convertedRef.Bytes, convertedRef.Index, iTempLength);
                    }
                    else
                    {
                        // The string is read between two oesqlebc calls on strRef. The first turns
                        // the span into ASCII so MoveAlphaToString sees readable text. The second
                        // converts the same span back, so the caller's host variable is not left
                        // in ASCII. Reading outside the pair would give EBCDIC bytes.
                        strRef = new Reference(sqldata.Bytes, sqldata.Index, iTempLength);
                        oesqlebc(WeldeTix.EBCDIC_Mode.convert_EBCDIC_to_ASCII, (uint)iTempLength,strRef);
                        strData = Helper.MoveAlphaToString(sqldata.Bytes, sqldata.Index, iTempLength);
                        oesqlebc(WeldeTix.EBCDIC_Mode.convert_ASCII_to_EBCDIC, (uint)iTempLength, strRef);
                    }
                }
                else
                {
                    // Without EBCDIC the read length is sqllen itself, not the iTempLength worked
                    // out above.
                    strData = Helper.MoveAlphaToString(sqldata.Bytes, sqldata.Index, sqllen);
                }
                // The declared sqllen and the caller's indicator go on unchanged, whatever length
                // was actually read.
                sqlasetvstring(sqlda_id, 
                               sqlvar_index, 
                               sqltype, 
                               sqllen, 
                               strData,
                               sqlind);
                break;

            // STRING differs from CHAR after decoding: trailing spaces are trimmed, empty or
            // NUL-led text gets indicator -1, the text is cut at its first NUL, and the length
            // passed on is the constant 8000.
            case SQLDA.SQLTYPE.ESQL_SQL_STRING :
            case SQLDA.SQLTYPE.ESQL_SQL_STRING_NULL:
                if (sqldata.Length==0)
                {
                    iTempLength = sqllen;
                }
                else
                {
                    iTempLength = sqldata.Length;
                }
                if ( isEBCDIC == true )
                {
                    if(ConvertDBCS=="Y")
                    {
                        convertedRef = new Reference(sqldata.Bytes, sqldata.Index, iTempLength);
                        lengthRef = new Reference(4);
                        CIni.SOSIAPI.CBL_DBCS_EBC_2_ASC_STRIPSOSI(
                                                                    sqldata,
                                                                    (uint)iTempLength,
                                                                    convertedRef,
                                                                    (uint)iTempLength,
                                                                    lengthRef
                                                                 );
                        iTempLength = (int)lengthRef.Get4Comp5();
                        strData = Helper.MoveAlphaToString(convertedRef.Bytes, convertedRef.Index, iTempLength);
                    }
                    else
                    {
                        strRef = new Reference(sqldata.Bytes, sqldata.Index, iTempLength);
                        oesqlebc(WeldeTix.EBCDIC_Mode.convert_EBCDIC_to_ASCII, (uint)iTempLength, strRef);
                        strData = Helper.MoveAlphaToString(sqldata.Bytes, sqldata.Index, iTempLength);
                        oesqlebc(WeldeTix.EBCDIC_Mode.convert_ASCII_to_EBCDIC, (uint)iTempLength, strRef);
                    }
                }
                else
                {
                    strData = Helper.MoveAlphaToString(sqldata.Bytes, sqldata.Index, sqllen);
                }
                // TrimEnd removes spaces only; a trailing NUL or tab stays, and the NUL scan below
                // deals with NULs.
                strData = strData.TrimEnd(' ');
                // An all-space value trims to an empty string and gets the null indicator -1,
                // which also makes the NUL scan below skip.
                if(strData.Length == 0)
                {
                    sqlind = -1;
                }
                // The scan runs only for a non-negative indicator. A value the caller already
                // marked negative is passed on without being cut at a NUL.
                if(sqlind >=0)
                {
                    // i stops at the first NUL, or at the smaller of iTempLength and the string
                    // length. Example: "AB\0CD" gives i = 2, and "ABC" with iTempLength 10 gives i
                    // = 3.
                    for(i = 0; i < iTempLength && i < strData.Length; i++)
                    {
                        if (strData[i] == '\0')
                        {
                            break;  /* quit at the 1st '\0' */
                        }
                    }
                    // i is 0 when the first character is NUL or iTempLength is 0 (possible when
                    // the DBCS routine reports no output). Either way the value is marked with -1
                    // instead of being cut to an empty string.
                    if(i==0)
                    {
                       sqlind = -1;
                    }
                    else
                    {
                       // Keeps the text before the first NUL; with no NUL inside the limit this is
                       // the whole scanned prefix.
                       strData = strData.Substring(0,i);
                    }
                }
                // For these types the length argument is fixed at 8000 rather than sqllen.
                sqlasetvstring(sqlda_id, 
                               sqlvar_index, 
                               sqltype, 
                               8000, 
                               strData,
                               sqlind);
                break;

            // The byte count comes from the 2-byte Comp5 prefix, not from sqllen or
            // sqldata.Length. The text starts 2 bytes in. For example, a prefix of 5 reads the
            // bytes at Index+2 through Index+6.
            case SQLDA.SQLTYPE.ESQL_VARCHAR :
            case SQLDA.SQLTYPE.ESQL_VARCHAR_NULL :
                iTempLength = sqldata.Get2Comp5();             /* size of data, first 2 bytes */
                if (isEBCDIC == true)
                {
                    if(ConvertDBCS=="Y")
                    {
                        // In the DBCS path the source span starts after the prefix. The converted
                        // text is written to convertedRef, a separate Reference of iTempLength
                        // bytes.
                        sourceRef = new Reference(sqldata.Bytes, sqldata.Index + 2, iTempLength);
                        convertedRef = new Reference(iTempLength);
                        lengthRef = new Reference(4);
                        CIni.SOSIAPI.CBL_DBCS_EBC_2_ASC_STRIPSOSI(
                                                                    sourceRef,
                                                                    (uint)iTempLength,
                                                                    convertedRef,
                                                                    (uint)iTempLength,
                                                                    lengthRef
                                                                 );
                        iTempLength = (int)lengthRef.Get4Comp5();
                        strData = Helper.MoveAlphaToString(convertedRef.Bytes, convertedRef.Index, iTempLength);
                    }
                    else
                    {
                        // The in-place pair of oesqlebc calls covers only the data after the
                        // prefix, so the length bytes are never converted.
                        strRef = new Reference(sqldata.Bytes, sqldata.Index + 2, iTempLength);
                        oesqlebc(WeldeTix.EBCDIC_Mode.convert_EBCDIC_to_ASCII, (uint)iTempLength, strRef);
                        strData = Helper.MoveAlphaToString(sqldata.Bytes, sqldata.Index + 2, iTempLength);
                        oesqlebc(WeldeTix.EBCDIC_Mode.convert_ASCII_to_EBCDIC, (uint)iTempLength, strRef);
                    }
                }
                else
                {
                    // The ASCII path also skips the 2-byte prefix and reads exactly the prefixed
                    // count.
                    strData = Helper.MoveAlphaToString(sqldata.Bytes, sqldata.Index + 2, iTempLength);
                }
                // The declared sqllen is passed, not the count taken from the prefix.
                sqlasetvstring(sqlda_id, 
                               sqlvar_index, 
                               sqltype, 
                               sqllen, 
                               strData,
                               sqlind);
                break;

            // VARCHAR2 finds its byte count the same way as CHAR and decodes the same way. It then
            // trims trailing spaces and marks an empty result with -1. Unlike STRING it does no
            // NUL scan, and it passes sqllen.
            case SQLDA.SQLTYPE.ESQL_SQL_VARCHAR2 :
            case SQLDA.SQLTYPE.ESQL_SQL_VARCHAR2_NULL :
                if (sqldata.Length==0)
                {
                    iTempLength = sqllen;
                }
                else
                {
                    iTempLength = sqldata.Length;
                }
                if (isEBCDIC == true)
                {
                    if(ConvertDBCS=="Y")
                    {
                        convertedRef = new Reference(sqldata.Bytes, sqldata.Index, iTempLength);
                        lengthRef = new Reference(4);
                        CIni.SOSIAPI.CBL_DBCS_EBC_2_ASC_STRIPSOSI(
                                                                    sqldata,
                                                                    (uint)iTempLength,
                                                                    convertedRef,
                                                                    (uint)iTempLength,
                                                                    lengthRef
                                                                 );
                        iTempLength = (int)lengthRef.Get4Comp5();
                        strData = Helper.MoveAlphaToString(convertedRef.Bytes, convertedRef.Index, iTempLength);
                    }
                    else
                    {
                        strRef = new Reference(sqldata.Bytes, sqldata.Index, iTempLength);
                        oesqlebc(WeldeTix.EBCDIC_Mode.convert_EBCDIC_to_ASCII, (uint)iTempLength, strRef);
                        strData = Helper.MoveAlphaToString(sqldata.Bytes, sqldata.Index, iTempLength);
                        oesqlebc(WeldeTix.EBCDIC_Mode.convert_ASCII_to_EBCDIC, (uint)iTempLength, strRef);
                    }
                }
                else
                {
                    strData = Helper.MoveAlphaToString(sqldata.Bytes, sqldata.Index, sqllen);
                }
                // An all-space VARCHAR2 value trims to empty and is passed with indicator -1
                // rather than as an empty string.
                strData = strData.TrimEnd(' ');
                if(strData.Length == 0)
                {
                    sqlind = -1;
                }
                sqlasetvstring(sqlda_id, 
                               sqlvar_index, 
                               sqltype, 
                               sqllen, 
                               strData,
                               sqlind);
                break;

            // These types read a 4-byte Comp5 byte count and start the text 4 bytes in. For
            // example, a prefix of 300 reads Index+4 through Index+303.
            case SQLDA.SQLTYPE.ESQL_LONGVARCHAR :
            case SQLDA.SQLTYPE.ESQL_LONGVARCHAR_NULL :
            case SQLDA.SQLTYPE.SQL_TYP_LONG:
            case SQLDA.SQLTYPE.SQL_TYP_NLONG:
                iTempLength = (int)sqldata.Get4Comp5();
                if (isEBCDIC == true)
                {
                    if(ConvertDBCS=="Y")
                    {
                        // As in the 2-byte case, the DBCS converter reads only the span after the
                        // prefix and writes into a new Reference of the same size.
                        sourceRef = new Reference(sqldata.Bytes, sqldata.Index + 4, iTempLength);
                        convertedRef = new Reference(iTempLength);
                        lengthRef = new Reference(4);
                        CIni.SOSIAPI.CBL_DBCS_EBC_2_ASC_STRIPSOSI(
                                                                    sourceRef,
                                                                    (uint)iTempLength,
                                                                    convertedRef,
                                                                    (uint)iTempLength,
                                                                    lengthRef
                                                                 );
                        iTempLength = (int)lengthRef.Get4Comp5();
                        strData = Helper.MoveAlphaToString(convertedRef.Bytes, convertedRef.Index, iTempLength);
                    }
                    else
                    {
                        strRef = new Reference(sqldata.Bytes, sqldata.Index + 4, iTempLength);
                        oesqlebc(WeldeTix.EBCDIC_Mode.convert_EBCDIC_to_ASCII, (uint)iTempLength, strRef);
                        strData = Helper.MoveAlphaToString(sqldata.Bytes, sqldata.Index + 4, iTempLength);
                        oesqlebc(WeldeTix.EBCDIC_Mode.convert_ASCII_to_EBCDIC, (uint)iTempLength, strRef);
                    }
                }
                else
                {
                    // The non-EBCDIC read uses the prefixed count, so sqllen has no effect on how
                    // much text is taken.
                    strData = Helper.MoveAlphaToString(sqldata.Bytes, sqldata.Index + 4, iTempLength);
                }
                sqlasetvstring(sqlda_id, 
                               sqlvar_index, 
                               sqltype, 
                               sqllen, 
                               strData,
                               sqlind);
                break;

            // sqllen counts double-byte characters, so the span is sqllen * 2 bytes; sqllen 4
            // covers 8 bytes. The DBCS conversion is applied straight to sqldata and reversed
            // after the read. Only this case passes currentInstance to MoveDbcsToString.
            case SQLDA.SQLTYPE.ESQL_GRAPHIC :
            case SQLDA.SQLTYPE.ESQL_GRAPHIC_NULL :
                       
                if ( isEBCDIC == true )
                {
                    oesqlebc( WeldeTix.EBCDIC_Mode.convert_DBCS_EBCDIC_to_DBCS_PC,
                              (uint)( sqllen * 2),
                              sqldata );
                }
                strData = Helper.MoveDbcsToString( sqldata.Bytes, 
                                                   sqldata.Index,
                                                   sqllen * 2, currentInstance);
                // Converts the DBCS bytes back so the caller's buffer is left in EBCDIC form after
                // the string has been taken.
                if ( isEBCDIC == true )
                {
                    oesqlebc( WeldeTix.EBCDIC_Mode.convert_DBCS_PC_to_DBCS_EBCDIC, 
                              (uint)( sqllen * 2),
                              sqldata );
                }
                sqlasetvstring(sqlda_id, 
                               sqlvar_index, 
                               sqltype, 
                               sqllen, 
                               strData,
                               sqlind);
                break;

            // The 2-byte Comp5 prefix counts characters, not bytes, so the data span is twice the
            // prefix from Index+2. A prefix of 5 covers 10 bytes, Index+2 through Index+11.
            case SQLDA.SQLTYPE.ESQL_VARGRAPH :
            case SQLDA.SQLTYPE.ESQL_VARGRAPH_NULL:
                iTempLength = sqldata.Get2Comp5();
                // strRef limits the in-place conversion to the character data so the prefix bytes
                // are untouched.
                strRef = new Reference( sqldata.Bytes, 
                                        sqldata.Index + 2,
                                        iTempLength * 2 );
                if ( isEBCDIC == true )
                {
                    oesqlebc( WeldeTix.EBCDIC_Mode.convert_DBCS_EBCDIC_to_DBCS_PC,
                              (uint)( iTempLength * 2),
                              strRef);
                }
                strData = Helper.MoveDbcsToString(sqldata.Bytes, 
                                                  sqldata.Index + 2,
                                                  iTempLength * 2);
                if ( isEBCDIC == true )
                {
                    oesqlebc( WeldeTix.EBCDIC_Mode.convert_DBCS_PC_to_DBCS_EBCDIC, 
                              (uint)( iTempLength * 2),
                              strRef);
                }
                // The length passed on is the prefixed character count iTempLength rather than
                // sqllen.
                sqlasetvstring(sqlda_id, 
                               sqlvar_index, 
                               sqltype, 
                               iTempLength, 
                               strData,
                               sqlind);
                break;
                
            // Same as VARGRAPH, but with a 4-byte Comp5 character count and data from Index+4; a
            // count of 100 covers 200 bytes.
            case SQLDA.SQLTYPE.ESQL_LONGRAPH :
            case SQLDA.SQLTYPE.ESQL_LONGRAPH_NULL:
                iTempLength = (int)sqldata.Get4Comp5();
                strRef = new Reference( sqldata.Bytes, 
                                        sqldata.Index + 4,
                                        iTempLength * 2 );
                if ( isEBCDIC == true )
                {
                    oesqlebc(WeldeTix.EBCDIC_Mode.convert_DBCS_EBCDIC_to_DBCS_PC,
                             (uint)( iTempLength * 2),
                             strRef);
                }
                strData = Helper.MoveDbcsToString(sqldata.Bytes, 
                                                  sqldata.Index + 4,
                                                  iTempLength * 2);
                if ( isEBCDIC == true )
                {
                    oesqlebc( WeldeTix.EBCDIC_Mode.convert_DBCS_PC_to_DBCS_EBCDIC, 
                              (uint)( iTempLength * 2),
                              strRef);
                }
                // As with VARGRAPH, the character count from the prefix goes on as the length.
                sqlasetvstring(sqlda_id, 
                               sqlvar_index, 
                               sqltype, 
                               iTempLength, 
                               strData,
                               sqlind);
                break;

 	        // National types get no EBCDIC handling. NCHAR reads sqllen * 2 bytes from the start,
 	        // and the portableUnicode setting is passed on to the decoder.
 	        case SQLDA.SQLTYPE.ESQL_NCHAR     :
            case SQLDA.SQLTYPE.ESQL_NCHAR_NULL:
                sqlasetvstring( sqlda_id, 
                                sqlvar_index, 
                                sqltype, 
                                sqllen, 
                                Helper.MoveNationalToString(sqldata.Bytes, sqldata.Index, sqllen * 2, portableUnicode),
                                sqlind);
                break;                             

            // The 2-byte Comp5 prefix is a character count, so Get2Comp5() * 2 bytes are decoded
            // from Index+2. A prefix of 3 decodes 6 bytes.
            case SQLDA.SQLTYPE.ESQL_NVARCHAR:
            case SQLDA.SQLTYPE.ESQL_NVARCHAR_NULL:
                sqlasetvstring( sqlda_id, 
                                sqlvar_index, 
                                sqltype, 
                                sqllen, 
                                Helper.MoveNationalToString(sqldata.Bytes, 
                                                            sqldata.Index + 2,
                                                            sqldata.Get2Comp5() * 2, portableUnicode),
                                sqlind);
                break;

            // These read a 4-byte Comp5 character count and decode twice that many bytes from
            // Index+4.
            case SQLDA.SQLTYPE.ESQL_NLONGVARCHAR:
            case SQLDA.SQLTYPE.ESQL_NLONGVARCHAR_NULL:
            case SQLDA.SQLTYPE.ESQL_DBCLOB:
            case SQLDA.SQLTYPE.ESQL_DBCLOB_NULL:
                sqlasetvstring( sqlda_id, 
                                sqlvar_index, 
                                sqltype, 
                                sqllen, 
                                Helper.MoveNationalToString(sqldata.Bytes, 
                                                            sqldata.Index + 4,
                                                            (int)sqldata.Get4Comp5() * 2, portableUnicode),
                                sqlind);
                break;

            // The record holds year, month and day as three 2-byte Comp5 fields at offsets 0, 2
            // and 4. The DateTime constructor throws ArgumentOutOfRangeException for an impossible
            // date such as month 0 or 30 February, so such a record raises instead of setting a
            // value.
            case SQLDA.SQLTYPE.ESQL_DATE_REC   :
            case SQLDA.SQLTYPE.ESQL_DATE_REC_NULL:
                nYear     = sqldata.Get2Comp5(0);
                nMonth    = sqldata.Get2Comp5(2);
                nDay      = sqldata.Get2Comp5(4);
                dateValue    = new DateTime (nYear, nMonth, nDay);
                // The caller's arraysize is passed through here, as in the other date and time
                // records and the binary types.
                adoasetv(sqlda_id, 
                         sqlvar_index, 
                         sqltype,
                         sqllen,
                         dateValue,
                         sqlind,
                         arraysize);
                break;
            
            // Hours, minutes and seconds are 2-byte Comp5 fields at offsets 0, 2 and 4. The value
            // type chosen depends on the connection's DBMS type.
            case SQLDA.SQLTYPE.ESQL_TIME_REC   :
            case SQLDA.SQLTYPE.ESQL_TIME_REC_NULL:
                nHours    = sqldata.Get2Comp5(0);
                nMinutes  = sqldata.Get2Comp5(2);
                nSeconds  = sqldata.Get2Comp5(4);
                // For SQL Server the time is carried on a fixed date of 2000-01-01, and the
                // DateTime constructor throws for hours above 23 or minutes and seconds above 59.
                if (currentConnection.dbmsType == DBMSType.DBMS_MSSqlServer)
                {
                    // SS uses a DateTime value instead of a TimeSpan value because
                    //  SS does not have a standard SqlDbType.Time type and we use
                    //  SqlDbType.DateTime for it.  SS treats DateTimes without a
                    //  DateTime (which would be in the day of 1/1/1900) as valid.
                    timeValue = new DateTime(2000, 1, 1, nHours, nMinutes, nSeconds);
                    adoasetv(sqlda_id, 
                             sqlvar_index, 
                             sqltype,
                             sqllen,
                             timeValue,
                             sqlind,
                             arraysize);
                }
                else
                {
                    // Other DBMS types get a TimeSpan, which carries out-of-range parts instead of
                    // throwing; 25 hours becomes 1 day 1 hour.
                    ts = new TimeSpan(nHours, nMinutes, nSeconds);
                    adoasetv(sqlda_id, 
                             sqlvar_index, 
                             sqltype,
                             sqllen,
                             ts,
                             sqlind,
                             arraysize);
                }
                break;
            
            // Six 2-byte Comp5 fields at offsets 0 to 10 hold year through seconds, followed by a
            // 4-byte Comp5 fraction at offset 12.
            case SQLDA.SQLTYPE.ESQL_TIMESTAMP_REC   :
            case SQLDA.SQLTYPE.ESQL_TIMESTAMP_REC_NULL:
                nYear     = sqldata.Get2Comp5(0);
                nMonth    = sqldata.Get2Comp5(2);
                nDay      = sqldata.Get2Comp5(4);
                nHours    = sqldata.Get2Comp5(6);
                nMinutes  = sqldata.Get2Comp5(8);
                nSeconds  = sqldata.Get2Comp5(10);
                // COBOL TIMESTAMP format is:      YYYYMMDDHHMMSSTTTTTT
                //  the fraction is added as ticks
                longValue = sqldata.Get4Comp5(12) / 100;
                // The fraction is divided by 100 with integer division and added as .NET ticks of
                // 100 ns. For example, 1,234,500 gives 12,345 ticks, which is 1.2345 ms, and any
                // value below 100 adds nothing.
                dateValue = new DateTime(nYear, nMonth, nDay, nHours, nMinutes, nSeconds);
                // AddTicks returns a new DateTime, so the result must be assigned back or the
                // fraction is lost.
                dateValue = dateValue.AddTicks(longValue);
                adoasetv(sqlda_id,
                         sqlvar_index,
                         sqltype,
                         sqllen,
                         dateValue,
                         sqlind,
                         arraysize);
                break;

            // This record is laid out like the timestamp record and adds offset hours at offset 16
            // and offset minutes at offset 18.
            case SQLDA.SQLTYPE.ESQL_TIMESTAMP_OFFSET_REC   :
            case SQLDA.SQLTYPE.ESQL_TIMESTAMP_OFFSET_REC_NULL:
                nYear     = sqldata.Get2Comp5(0);
                nMonth    = sqldata.Get2Comp5(2);
                nDay      = sqldata.Get2Comp5(4);
                nHours    = sqldata.Get2Comp5(6);
                nMinutes  = sqldata.Get2Comp5(8);
                nSeconds  = sqldata.Get2Comp5(10);
                // COBOL TIMESTAMP format is:      YYYYMMDDHHMMSSTTTTTT
                //  the fraction is added as ticks
                longValue = sqldata.Get4Comp5(12) / 100;
                // The offset has zero seconds, so it is a whole number of minutes as
                // DateTimeOffset requires. The constructor still throws if the offset is beyond
                // ±14 hours. For example, 5 and 30 give +05:30.
                ts = new TimeSpan(sqldata.Get2Comp5(16), sqldata.Get2Comp5(18), 0);
                datetimeoffsetValue = new DateTimeOffset(nYear, nMonth, nDay, 
                                                         nHours, nMinutes, 
                                                         nSeconds, ts);
                // The fraction is added after construction, with the same divide-by-100 rule as
                // the plain timestamp, and the offset is kept.
                datetimeoffsetValue = datetimeoffsetValue.AddTicks(longValue);
                adoasetv(sqlda_id,
                         sqlvar_index,
                         sqltype,
                         sqllen,
                         datetimeoffsetValue,
                         sqlind,
                         arraysize);
                break;

            // Exactly sqllen bytes from the start are copied into a new array. Array.Copy throws
            // if the buffer holds fewer bytes than that.
            case SQLDA.SQLTYPE.ESQL_BINARY    :
            case SQLDA.SQLTYPE.ESQL_BINARY_NULL:
                data = new byte[sqllen];
                Array.Copy(sqldata.Bytes, sqldata.Index, data,0,sqllen);
                adoasetvobjbyte(sqlda_id,
                                sqlvar_index,
                                sqltype,
                                sqllen,
                                data, 
                                sqlind, 
                                arraysize);
                break;

            // The byte count comes from the 2-byte Comp5 prefix and the copy starts 2 bytes in.
            // sqllen is still passed on as the declared length while the array has the prefixed
            // size.
            case SQLDA.SQLTYPE.ESQL_VARBINARY :
            case SQLDA.SQLTYPE.ESQL_VARBINARY_NULL :
                varrawLen = sqldata.Get2Comp5();
                data = new byte[varrawLen];
                Array.Copy(sqldata.Bytes, sqldata.Index + 2,data,0,varrawLen);
                adoasetvobjbyte(sqlda_id,
                                sqlvar_index,
                                sqltype,
                                sqllen,
                                data, 
                                sqlind, 
                                arraysize);
                break;
        
            // Same as VARBINARY, but with a 4-byte Comp5 prefix and data starting at Index+4.
            case SQLDA.SQLTYPE.ESQL_LONGVARBINARY:
            case SQLDA.SQLTYPE.ESQL_LONGVARBINARY_NULL:
                varrawLen = (int)sqldata.Get4Comp5();
                data = new byte[varrawLen];
                Array.Copy(sqldata.Bytes, sqldata.Index + 4,data,0,varrawLen);
                adoasetvobjbyte(sqlda_id,
                                sqlvar_index,
                                sqltype,
                                sqllen,
                                data, 
                                sqlind, 
                                arraysize);
                break;

            // VARRAW differs from VARBINARY only in reading its 2-byte prefix with Get2CompX
            // instead of Get2Comp5.
            case SQLDA.SQLTYPE.ESQL_SQL_VARRAW :
            case SQLDA.SQLTYPE.ESQL_SQL_VARRAW_NULL :
                varrawLen = sqldata.Get2CompX();
                data = new byte[varrawLen];
                Array.Copy(sqldata.Bytes, sqldata.Index + 2, data, 0, varrawLen);
                adoasetvobjbyte(sqlda_id,
                                sqlvar_index,
                                sqltype,
                                sqllen,
                                data, 
                                sqlind, 
                                arraysize);
                break;
        
            // LONGVARRAW reads its 4-byte prefix with Get4CompX and copies from Index+4.
            case SQLDA.SQLTYPE.ESQL_SQL_LONGVARRAW:
            case SQLDA.SQLTYPE.ESQL_SQL_LONGVARRAW_NULL:
                varrawLen = (int)sqldata.Get4CompX();
                data = new byte[varrawLen];
                Array.Copy(sqldata.Bytes, sqldata.Index + 4, data,0,varrawLen);
                adoasetvobjbyte(sqlda_id,
                                sqlvar_index,
                                sqltype,
                                sqllen,
                                data, 
                                sqlind, 
                                arraysize);
                break;
        
            // Decoded like ESQL_VARCHAR, except that the 2-byte prefix is read with Get2CompX.
            case SQLDA.SQLTYPE.ESQL_SQL_VARCHAR :
            case SQLDA.SQLTYPE.ESQL_SQL_VARCHAR_NULL :
                iTempLength = sqldata.Get2CompX();             /* size of data, first 2 bytes */
                if (isEBCDIC == true)
                {
                    if(ConvertDBCS=="Y")
                    {
                        sourceRef = new Reference(sqldata.Bytes, sqldata.Index + 2, iTempLength);
                        convertedRef = new Reference(iTempLength);
                        lengthRef = new Reference(4);
                        CIni.SOSIAPI.CBL_DBCS_EBC_2_ASC_STRIPSOSI(
                                                                    sourceRef,
                                                                    (uint)iTempLength,
                                                                    convertedRef,
                                                                    (uint)iTempLength,
                                                                    lengthRef
                                                                 );
                        iTempLength = (int)lengthRef.Get4Comp5();
                        strData = Helper.MoveAlphaToString(convertedRef.Bytes, convertedRef.Index, iTempLength);
                    }
                    else
                    {
                        strRef = new Reference(sqldata.Bytes, sqldata.Index + 2, iTempLength);
                        oesqlebc(WeldeTix.EBCDIC_Mode.convert_EBCDIC_to_ASCII, (uint)iTempLength, strRef);
                        strData = Helper.MoveAlphaToString(sqldata.Bytes, sqldata.Index + 2, iTempLength);
                        oesqlebc(WeldeTix.EBCDIC_Mode.convert_ASCII_to_EBCDIC, (uint)iTempLength, strRef);
                    }
                }
                else
                {
                strData = Helper.MoveAlphaToString(sqldata.Bytes, sqldata.Index + 2, iTempLength);
                }
                sqlasetvstring(sqlda_id, 
                               sqlvar_index,
                               sqltype,
                               sqllen,
                               strData,
                               sqlind);
               break;

            // Decoded like ESQL_LONGVARCHAR, except that the 4-byte prefix is read with Get4CompX.
            // In the DBCS path the output count in lengthRef is still read with Get4Comp5.
            case SQLDA.SQLTYPE.ESQL_SQL_LONGVARCHAR:
            case SQLDA.SQLTYPE.ESQL_SQL_LONGVARCHAR_NULL :
                iTempLength = (int)sqldata.Get4CompX();             /* size of data, first 4 bytes */
                if (isEBCDIC == true)
                {
                    if(ConvertDBCS=="Y")
                    {
                        sourceRef = new Reference(sqldata.Bytes, sqldata.Index + 4, iTempLength);
                        convertedRef = new Reference(iTempLength);
                        lengthRef = new Reference(4);
                        CIni.SOSIAPI.CBL_DBCS_EBC_2_ASC_STRIPSOSI(
                                                                    sourceRef,
                                                                    (uint)iTempLength,
                                                                    convertedRef,
                                                                    (uint)iTempLength,
                                                                    lengthRef
                                                                 );
                        iTempLength = (int)lengthRef.Get4Comp5();
                        strData = Helper.MoveAlphaToString(convertedRef.Bytes, convertedRef.Index, iTempLength);
                    }
                    else
                    {
                        strRef = new Reference(sqldata.Bytes, sqldata.Index + 4, iTempLength);
                        oesqlebc(WeldeTix.EBCDIC_Mode.convert_EBCDIC_to_ASCII, (uint)iTempLength, strRef);
                        strData = Helper.MoveAlphaToString(sqldata.Bytes, sqldata.Index + 4, iTempLength);
                        oesqlebc(WeldeTix.EBCDIC_Mode.convert_ASCII_to_EBCDIC, (uint)iTempLength, strRef);
                    }
                }
                else
                {
                strData = Helper.MoveAlphaToString(sqldata.Bytes, sqldata.Index + 4, iTempLength);
                }
                sqlasetvstring(sqlda_id, 
                               sqlvar_index,
                               sqltype,
                               sqllen,
                               strData,
                               sqlind);
               break;        

            // Only the first 4 bytes, read as a Comp5 int, are passed on for these types; no bytes
            // beyond them are read. The array size is fixed at 1.
            case SQLDA.SQLTYPE.ESQL_SQL_BLOB :
            case SQLDA.SQLTYPE.ESQL_SQL_CLOB :
            case SQLDA.SQLTYPE.ESQL_SQL_NCLOB :
            case SQLDA.SQLTYPE.ESQL_SQL_BFILE :
            case SQLDA.SQLTYPE.ESQL_SQL_ROWID:
            case SQLDA.SQLTYPE.ESQL_SQL_CURSOR:
                intValue = (int)sqldata.Get4Comp5();
                adoasetv(sqlda_id,
                         sqlvar_index,
                         sqltype,
                         sqllen,
                         intValue,
                         sqlind,
                         1);
                 break;

            // The locator value goes on re-typed as ESQL_INTEGER with length sizeof(int), which is
            // 4, and the caller's arraysize.
            case SQLDA.SQLTYPE.ESQL_RESULT_SET_LOCATOR:
                intValue = (int)sqldata.Get4Comp5();
                adoasetv(sqlda_id,
                         sqlvar_index,
                         (short)SQLDA.SQLTYPE.ESQL_INTEGER,
                         sizeof(int),
                         intValue,
                         sqlind,
                         arraysize);
                break;

            // The numeric cases from here on all pass an array size of 1, not the caller's
            // arraysize.
            case SQLDA.SQLTYPE.ESQL_DOUBLE:
            case SQLDA.SQLTYPE.ESQL_DOUBLE_NULL:
                doubleValue = sqldata.GetDouble();
                adoasetv(sqlda_id,
                         sqlvar_index,
                         sqltype,
                         sqllen,
                         doubleValue,
                         sqlind,
                         1);
                break;

            case SQLDA.SQLTYPE.ESQL_REAL:
            case SQLDA.SQLTYPE.ESQL_REAL_NULL:
                floatValue = sqldata.GetSingle();
                adoasetv(sqlda_id,
                         sqlvar_index,
                         sqltype,
                         sqllen,
                         floatValue,
                         sqlind,
                         1);
                break;

            case SQLDA.SQLTYPE.ESQL_DECIMAL:
            case SQLDA.SQLTYPE.ESQL_DECIMAL_NULL:
                // Packed values of 9 or more bytes go through the 64-bit loader and shorter ones
                // through the 32-bit loader. For example, sqllen 0x0207 gives intLength 7, takes
                // Load32bit, and passes -2 as the precision argument.
                if (intLength >= 9)
                {
                    decValue = BigDecimal.ConvertToDecimal(PackedDecimal.Load64bit(sqldata.Bytes, sqldata.Index, intLength), -intPrecision);
                }
                else
                {
                    decValue = BigDecimal.ConvertToDecimal(PackedDecimal.Load32bit(sqldata.Bytes, sqldata.Index, intLength), -intPrecision);
                }
                // The full sqllen, precision byte included, is passed on with the decimal.
                adoasetvdecimal(sqlda_id,
                                sqlvar_index,
                                sqltype,
                                sqllen,
                                decValue,
                                sqlind,
                                1);
                break;

            case SQLDA.SQLTYPE.ESQL_BIGINT:
            case SQLDA.SQLTYPE.ESQL_BIGINT_NULL:
                // A clear 0x2000 bit in the unmasked type word selects the Comp5 reader and a set
                // bit selects CompX. The INTEGER and SMALLINT cases use the same test.
                if ((sqllenCpy & 0x2000) == 0)
                {
                    longValue = (long)sqldata.Get8Comp5();
                }
                else
                {
                    longValue = (long)sqldata.Get8CompX();
                }
                // The value read is cast to long before it is passed on.
                adoasetv(sqlda_id,
                         sqlvar_index,
                         sqltype,
                         sqllen,
                         longValue,
                         sqlind,
                         1);
                break;

            case SQLDA.SQLTYPE.ESQL_INTEGER:
            case SQLDA.SQLTYPE.ESQL_INTEGER_NULL:
                // The same 0x2000 test chooses between the 4-byte Comp5 and CompX readers.
                if ((sqllenCpy & 0x2000) == 0)
                {
                    intValue = (int)sqldata.Get4Comp5();
                }
                else
                {
                    intValue = (int)sqldata.Get4CompX();
                }
                adoasetv(sqlda_id,
                         sqlvar_index,
                         sqltype,
                         sqllen,
                         intValue,
                         sqlind,
                         1);
                break;

            case SQLDA.SQLTYPE.ESQL_SMALLINT:
            case SQLDA.SQLTYPE.ESQL_SMALLINT_NULL:
                // The same 0x2000 test chooses between the 2-byte readers, and the result is cast
                // to short.
                if ((sqllenCpy & 0x2000) == 0)
                {
                    smallValue = (short)sqldata.Get2Comp5();
                }
                else
                {
                    smallValue = (short)sqldata.Get2CompX();
                }
                adoasetv(sqlda_id,
                         sqlvar_index,
                         sqltype,
                         sqllen,
                         smallValue,
                         sqlind,
                         1);
                break;

            case SQLDA.SQLTYPE.ESQL_TINYINT:
            case SQLDA.SQLTYPE.ESQL_TINYINT_NULL:
                // The single byte at Index is taken as an unsigned byte, so its range is 0 to 255.
                tinyValue = sqldata.Bytes[sqldata.Index];
                adoasetv(sqlda_id,
                         sqlvar_index,
                         sqltype,
                         sqllen,
                         tinyValue,
                         sqlind,
                         1);
                break;

            case SQLDA.SQLTYPE.ESQL_UDISP_UNSIGN:
            case SQLDA.SQLTYPE.ESQL_NUDISP_UNSIGN:
                // Display numerics follow the packed-decimal rule: intLength 9 or more takes the
                // 64-bit loader, shorter takes the 32-bit loader, and the negated precision is the
                // second argument.
                if (intLength >= 9)
                {
                    decValue = BigDecimal.ConvertToDecimal(Display.Load64bitU(sqldata.Bytes, sqldata.Index, intLength), -intPrecision);
                }
                else
                {
                    decValue = BigDecimal.ConvertToDecimal(Display.Load32bitU(sqldata.Bytes, sqldata.Index, intLength), -intPrecision);
                }
                adoasetvdecimal(sqlda_id,
                                sqlvar_index,
                                sqltype,
                                sqllen,
                                decValue,
                                sqlind,
                                1);
                break;

            case SQLDA.SQLTYPE.ESQL_UDISP_SIGN_LEAD_SEP:
            case SQLDA.SQLTYPE.ESQL_NUDISP_SIGN_LEAD_SEP:
                // This pair uses the LS loaders with the same 9-byte threshold and precision
                // handling.
                if (intLength >= 9)
                {
                    decValue = BigDecimal.ConvertToDecimal(Display.Load64bitLS(sqldata.Bytes, sqldata.Index, intLength), -intPrecision);
                }
                else
                {
                    decValue = BigDecimal.ConvertToDecimal(Display.Load32bitLS(sqldata.Bytes, sqldata.Index, intLength), -intPrecision);
                }
                adoasetvdecimal(sqlda_id,
                                sqlvar_index,
                                sqltype,
                                sqllen,
                                decValue,
                                sqlind,
                                1);
                break;

            case SQLDA.SQLTYPE.ESQL_UDISP_SIGN_TRAIL_SEP:
            case SQLDA.SQLTYPE.ESQL_NUDISP_SIGN_TRAIL_SEP:
                // This pair uses the TS loaders, chosen by the same intLength test.
                if (intLength >= 9)
                {
                    decValue = BigDecimal.ConvertToDecimal(Display.Load64bitTS(sqldata.Bytes, sqldata.Index, intLength), -intPrecision);
                }
                else
                {
                    decValue = BigDecimal.ConvertToDecimal(Display.Load32bitTS(sqldata.Bytes, sqldata.Index, intLength), -intPrecision);
                }
                adoasetvdecimal(sqlda_id,
                                sqlvar_index,
                                sqltype,
                                sqllen,
                                decValue,
                                sqlind,
                                1);
                break;

            case SQLDA.SQLTYPE.ESQL_UDISP_SIGN_LEAD_INC:
            case SQLDA.SQLTYPE.ESQL_NUDISP_SIGN_LEAD_INC:
                // This pair uses the LI loaders, chosen by the same intLength test.
                if (intLength >= 9)
                {
                    decValue = BigDecimal.ConvertToDecimal(Display.Load64bitLI(sqldata.Bytes, sqldata.Index, intLength), -intPrecision);
                }
                else
                {
                    decValue = BigDecimal.ConvertToDecimal(Display.Load32bitLI(sqldata.Bytes, sqldata.Index, intLength), -intPrecision);
                }
                adoasetvdecimal(sqlda_id,
                                sqlvar_index,
                                sqltype,
                                sqllen,
                                decValue,
                                sqlind,
                                1);
                break;

            case SQLDA.SQLTYPE.ESQL_UDISP_SIGN_TRAIL_INC:
            case SQLDA.SQLTYPE.ESQL_NUDISP_SIGN_TRAIL_INC:
                // This pair uses the TI loaders, chosen by the same intLength test.
                if (intLength >= 9)
                {
                    decValue = BigDecimal.ConvertToDecimal(Display.Load64bitTI(sqldata.Bytes, sqldata.Index, intLength), -intPrecision);
                }
                else
                {
                    decValue = BigDecimal.ConvertToDecimal(Display.Load32bitTI(sqldata.Bytes, sqldata.Index, intLength), -intPrecision);
                }
                adoasetvdecimal(sqlda_id,
                                sqlvar_index,
                                sqltype,
                                sqllen,
                                decValue,
                                sqlind,
                                1);
                break;
 
            // Type codes not listed above leave the parameter slot as it was, since no set call is
            // made.
            default :
                break;
        }
    }
    #endregion /* WeldeTix B Routine */
  }
}
