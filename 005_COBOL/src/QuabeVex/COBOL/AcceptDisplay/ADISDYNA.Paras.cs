using System;
using System.Runtime.CompilerServices;

using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.AcceptDisplay
{

/// <summary>
/// The paragraphs of the attribute-string walk that the entry and the token walk perform: the
/// start (0), the token reader (6), the keyword step (7), the value fold (12) and the end (2, 3),
/// and the literal pool. The string is scanned from the fourth argument over the two-byte length
/// in the third. A known keyword adds its attribute: the colours go to tempb (foreground in the
/// low nibble, background in the high one) and the attribute bits to Kk0b; both are handed back
/// in the first byte of the first and second arguments. An unknown word, a bad colour or an open
/// quote sets the flag that goes back as position_ok.
/// </summary>
public partial class ADISDYNA
{
    [SpecialName]
    private void _MF_PERFORM_1106_0(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        ADIS_DYN_00001039 = 1;
        ADIS_DYN_FUNC_FOUND_0000103E = 0;
        ADIS_DYN_FUNC_VAR_NUMERIC_00001043 = 0;
        ADIS_DYN_FUNC_QUOTE_00001042 = 0;
        FILLER_ADISDYNA0_WS1_00001038 = 0;
        tempb_0000300E = 0;
        Kk0b_00000B31 = 0;
    }

    [SpecialName]
    private void _MF_PERFORM_1106_6(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_THIS_MEMBER = _MF_WSBLOCK;
        // The token at 1080 is blanked first, so at the end of the string it stays all spaces,
        // which is what stops the walk.
        Alphanumeric.InitBlock(_MF_THIS_MEMBER, 1080, (byte)32, 20);
        _MF_PERFORM_1106_4(ref _MF_LCDATA);
        if (ADIS_DYN_FUNC_TOKEN_0000103B == 255)
            return;
        _MF_THIS_MEMBER[1080] = ADIS_DYN_FUNC_TOKEN_0000103B;
        // A quote is a token of its own.
        if (ADIS_DYN_FUNC_TOKEN_0000103B == 34)
            return;
        int length = 1;
        while (true)
        {
            _MF_PERFORM_1106_5(ref _MF_LCDATA);
            if (ADIS_DYN_FUNC_TOKEN_0000103B == 255 || ADIS_DYN_FUNC_TOKEN_0000103B == 32 ||
                ADIS_DYN_FUNC_TOKEN_0000103B == 44 || ADIS_DYN_FUNC_TOKEN_0000103B == 61)
                break;
            if (ADIS_DYN_FUNC_TOKEN_0000103B == 34)
            {
                // A quote ends the word and is read again as the next token.
                ADIS_DYN_00001039 = (ushort)(ADIS_DYN_00001039 - 1);
                break;
            }
            if (length < 20)
                _MF_THIS_MEMBER[1080 + length++] = ADIS_DYN_FUNC_TOKEN_0000103B;
        }
        _MF_PERFORM_1106_12(ref _MF_LCDATA);
    }

    [SpecialName]
    private void _MF_PERFORM_1106_12(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_THIS_MEMBER = _MF_WSBLOCK;
        // Keywords and colour names are matched in upper case.
        for (int i = 1080; i < 1100; i++)
        {
            if (_MF_THIS_MEMBER[i] >= 97 && _MF_THIS_MEMBER[i] <= 122)
                _MF_THIS_MEMBER[i] = (byte)(_MF_THIS_MEMBER[i] - 32);
        }
    }

    [SpecialName]
    private void _MF_PERFORM_1106_7(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_THIS_MEMBER = _MF_WSBLOCK;
        // The two bytes in front of the keyword say what it sets: 1 an attribute bit (the second
        // byte), 2 the foreground colour and 3 the background colour, read as the next value.
        int entry = (ADIS_DYN_FUNC_SEARCH_INDEX - 1) * 22;
        byte kind = _MF_THIS_MEMBER[entry];
        if (kind == 1)
        {
            Kk0b_00000B31 = (byte)(Kk0b_00000B31 | _MF_THIS_MEMBER[entry + 1]);
        }
        else if (kind == 2 || kind == 3)
        {
            _MF_PERFORM_1106_8(ref _MF_LCDATA);
            if (tempa_00002FCE == 255)
                ADIS_DYN_FUNC_VAR_NUMERIC_00001043 = 1;
            else if (kind == 2)
                tempb_0000300E = (byte)((tempb_0000300E & 0xF0) | tempa_00002FCE);
            else
                tempb_0000300E = (byte)((tempb_0000300E & 0x0F) | (tempa_00002FCE << 4));
        }
    }

    [SpecialName]
    private void _MF_PERFORM_1106_2(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        // A quote left open at the end makes the string variable too.
        if (ADIS_DYN_FUNC_QUOTE_00001042 == 1)
            ADIS_DYN_FUNC_VAR_NUMERIC_00001043 = 1;
    }

    [SpecialName]
    private void _MF_PERFORM_1106_3(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        _MF_LCDATA.FILLER_ADISDYNA_1_00001044_Bytes[_MF_LCDATA.FILLER_ADISDYNA_1_00001044_Index] = tempb_0000300E;
        _MF_LCDATA.FILLER_ADISDYNA_2_00001046_Bytes[_MF_LCDATA.FILLER_ADISDYNA_2_00001046_Index] = Kk0b_00000B31;
    }

    static ADISDYNA()
    {
        byte[] pool = new byte[1162];
        Alphanumeric.InitBlock(pool, 0, (byte)32, 1162);
        // 3/6 and 9/15 are the follow-on words of the separator steps (11 and 10), which the
        // walk here does not reach; they stay blank.
        Put(pool, 39, "IS");
        Put(pool, 41, "0BLACK1BLUE2GREEN3CYAN4RED5MAGENTA6BROWN7WHITE");
        Put(pool, 87, "89101112131415");
        Put(pool, 102, "\"");
        // The keyword table: 46 entries of a two-byte code and a 20-byte keyword. The walk's
        // search goes down the table when the entry is above the token, so the table is in
        // descending order; unused entries are low-values and sort last.
        string[] keywords = { "UNDERLINE", "REVERSE-VIDEO", "OVERLINE", "HIGHLIGHT", "FOREGROUND-COLOUR",
                              "FOREGROUND-COLOR", "BLINK", "BACKGROUND-COLOUR", "BACKGROUND-COLOR" };
        byte[] kinds = { 1, 1, 1, 1, 2, 2, 1, 3, 3 };
        byte[] bits = { 2, 4, 16, 1, 0, 0, 8, 0, 0 };
        Alphanumeric.InitBlock(pool, 106, (byte)0, 1012);
        for (int i = 0; i < keywords.Length; i++)
        {
            pool[106 + i * 22] = kinds[i];
            pool[107 + i * 22] = bits[i];
            Alphanumeric.InitBlock(pool, 108 + i * 22, (byte)32, 20);
            Put(pool, 108 + i * 22, keywords[i]);
        }
        _MF_LITBLOCK = pool;
    }

    private static void Put(byte[] pool, int offset, string text)
    {
        for (int i = 0; i < text.Length; i++)
            pool[offset + i] = (byte)text[i];
    }
}
}
