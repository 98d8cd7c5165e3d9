/*
 * Parses a JSON string into a JSNode tree by recursive descent over a single shared cursor, pos.
 * ReadJson resets the cursor, reads exactly one value and then allows only whitespace after it.
 * ReadValue dispatches on the first character: objects and arrays go to ReadObject and ReadArray,
 * which call back into ReadValue for each member, while ReadString, ReadNumber and ReadLiteral
 * handle leaves. Any syntax error is thrown as a JSonException carrying an error code and a
 * character index, and ReadJson catches it and turns that index into a line, a column and a byte
 * offset.
 */
using System;
using System.Text;

namespace QuabeVex.IMRT.JSON
{
    /// <summary>
    /// Reads a JSON text (RFC 8259) into a JSNode tree. Names and values are kept as UTF-8 bytes,
    /// or as EBCDIC (code page 037) bytes with FG_JSRD.CHARSET_EBCDIC. A syntax error stops the
    /// read and is reported with its 1-based line and column and its 0-based byte offset; with
    /// FG_JSRD.WARN_ON_ERROR the values read up to the error are still returned.
    /// </summary>
    internal class JSonReader
    {
        private readonly string text;
        private readonly uint options;
        private readonly Encoding encoding;
        private int pos;
        /// <summary>
        /// Built lazily by ByteOffset: entry i holds the UTF-8 byte count of text[0..i), so for
        /// "aé" it is [0, 1, 3].
        /// </summary>
        private int[] byteOffsets;

        internal JSonReader(string text, uint options)
        {
            // With null treated as empty, ReadJson reports UNEXECTED_EOF at 0 rather than failing
            // on a null text.
            this.text = text ?? string.Empty;
            this.options = options;
            // Only node names and values are encoded with this; SourceOffet, SourceLength and
            // reported offsets are always counted in UTF-8.
            encoding = (options & FG_JSRD.CHARSET_EBCDIC) != 0 ? Encoding.GetEncoding(37) : Encoding.UTF8;
        }

        private class JSonException : Exception
        {
            internal readonly int Error;
            internal readonly int Position;

            internal JSonException(int error, int position)
            {
                Error = error;
                Position = position;
            }
        }

        internal JSNode ReadJson(out int err, out uint line, out uint col, out uint offset)
        {
            JSNode root = null;
            err = JS_ERR.OK;
            line = col = offset = 0;
            // Reset so that each call starts from the beginning; byteOffsets can stay because text
            // never changes.
            pos = 0;
            try
            {
                SkipWhitespace();
                // Empty or whitespace-only input stops here, which also keeps ReadValue from
                // indexing past the end.
                if (pos >= text.Length)
                    throw new JSonException(JS_ERR.UNEXECTED_EOF, pos);
                // ReadValue stores the root through the ref before any child is read, so root is
                // set even when the assignment from its return value never happens because of an
                // exception.
                root = ReadValue(null, ref root);
                SkipWhitespace();
                // Trailing content is an error; for "1 2" this throws SYNTAX at index 2, after the
                // leaf 1 has become the root.
                if (pos < text.Length)
                    throw new JSonException(JS_ERR.SYNTAX, pos);
            }
            catch (JSonException e)
            {
                err = e.Error;
                Locate(e.Position, out line, out col, out offset);
                // Without WARN_ON_ERROR a partial tree is discarded; with it, the nodes built
                // before the failing character are returned.
                if ((options & FG_JSRD.WARN_ON_ERROR) == 0)
                    root = null;
            }
            return root;
        }

        /// <summary>
        /// Reads the value at pos into a new node under parent. The root is handed back through
        /// "root" as soon as it exists, so a read that fails part way still has it.
        /// </summary>
        private JSNode ReadValue(JSNode parent, ref JSNode root)
        {
            // Character index of the value; it is used for the raw text of numbers and literals
            // and for the node's source span.
            int start = pos;
            char ch = text[pos];
            JSNode node;
            if (ch == JS_CH.OPEN_BRACE)
            {
                node = new JSNode(parent, NFG.STRUCT, (ushort)IFT_GEN.STRUCT);
                // The root is set before the children are read, so a failure inside the object
                // still leaves a root to return.
                if (root == null)
                    root = node;
                ReadObject(node, ref root);
            }
            else if (ch == JS_CH.OPEN_BRACKET)
            {
                node = new JSNode(parent, NFG.ARRAY, (ushort)IFT_GEN.ARRAY);
                if (root == null)
                    root = node;
                ReadArray(node, ref root);
            }
            else if (ch == JS_CH.QUOTE)
            {
                string s = ReadString();
                node = new JSNode(parent, NFG.LEAF | NFG.TEXT, (ushort)EFT.JSON_STRING);
                node.Value = encoding.GetBytes(s);
            }
            else if (ch == '-' || (ch >= '0' && ch <= '9'))
            {
                bool integer = ReadNumber();
                node = new JSNode(parent, NFG.LEAF, (ushort)(integer ? EFT.JSON_INTEGER : EFT.JSON_NUMBER));
                // The number is kept exactly as written, so "-1.5e3" is stored as those six
                // characters and is not converted to a value.
                node.Value = encoding.GetBytes(text.Substring(start, pos - start));
            }
            else if (ReadLiteral("true") || ReadLiteral("false"))
            {
                node = new JSNode(parent, NFG.LEAF, (ushort)EFT.JSON_BOOLEAN);
                node.Value = encoding.GetBytes(text.Substring(start, pos - start));
            }
            else if (ReadLiteral("null"))
            {
                // null becomes a JSON_STRING leaf whose Value is not assigned here.
                node = new JSNode(parent, NFG.LEAF, (ushort)EFT.JSON_STRING);
            }
            else
            {
                throw new JSonException(JS_ERR.INVALID_VALUE, pos);
            }
            // This covers a document that is a single scalar, such as "42".
            if (root == null)
                root = node;
            node.SourceOffet = (uint)ByteOffset(start);
            // These are byte counts, not character counts: a quoted "é" spans characters 0 to 3
            // but bytes 0 to 4, which gives a length of 4.
            node.SourceLength = (uint)(ByteOffset(pos) - ByteOffset(start));
            return node;
        }

        private void ReadObject(JSNode node, ref JSNode root)
        {
            pos++;
            SkipWhitespace();
            // At end of text Peek returns JS_CH.NULL, so an input of "{" falls into the loop and
            // reports UNEXECTED_EOF.
            if (Peek() == JS_CH.CLOSE_BRACE)
            {
                pos++;
                return;
            }
            for (;;)
            {
                SkipWhitespace();
                if (pos >= text.Length)
                    throw new JSonException(JS_ERR.UNEXECTED_EOF, pos);
                // Member names must be quoted strings; this also rejects a trailing comma, because
                // in {"a":1,} the '}' reaches this check.
                if (text[pos] != JS_CH.QUOTE)
                    throw new JSonException(JS_ERR.SYNTAX, pos);
                byte[] name = encoding.GetBytes(ReadString());
                SkipWhitespace();
                if (pos >= text.Length)
                    throw new JSonException(JS_ERR.UNEXECTED_EOF, pos);
                if (text[pos] != JS_CH.COLON)
                    throw new JSonException(JS_ERR.NO_COLON, pos);
                pos++;
                SkipWhitespace();
                if (pos >= text.Length)
                    throw new JSonException(JS_ERR.UNEXECTED_EOF, pos);
                JSNode member = ReadValue(node, ref root);
                // The name is attached only after the value has been read, so a member whose value
                // fails to read has no Name set.
                member.Name = name;
                SkipWhitespace();
                if (pos >= text.Length)
                    throw new JSonException(JS_ERR.UNEXECTED_EOF, pos);
                if (text[pos] == JS_CH.COMMA)
                {
                    pos++;
                    continue;
                }
                if (text[pos] != JS_CH.CLOSE_BRACE)
                    throw new JSonException(JS_ERR.NO_BRACE, pos);
                pos++;
                return;
            }
        }

        private void ReadArray(JSNode node, ref JSNode root)
        {
            pos++;
            SkipWhitespace();
            if (Peek() == JS_CH.CLOSE_BRACKET)
            {
                pos++;
                return;
            }
            for (;;)
            {
                SkipWhitespace();
                if (pos >= text.Length)
                    throw new JSonException(JS_ERR.UNEXECTED_EOF, pos);
                // The return value is not needed because the node is created with this array as
                // its parent; a trailing comma, as in [1,], reaches ReadValue with ']' and throws
                // INVALID_VALUE.
                ReadValue(node, ref root);
                SkipWhitespace();
                if (pos >= text.Length)
                    throw new JSonException(JS_ERR.UNEXECTED_EOF, pos);
                if (text[pos] == JS_CH.COMMA)
                {
                    pos++;
                    continue;
                }
                if (text[pos] != JS_CH.CLOSE_BRACKET)
                    throw new JSonException(JS_ERR.NO_BRACKET, pos);
                pos++;
                return;
            }
        }

        /// <summary>
        /// Reads a quoted string at pos and returns it without quotes and escapes.
        /// </summary>
        private string ReadString()
        {
            StringBuilder sb = new StringBuilder();
            // Steps past the opening quote; the method returns with pos just past the closing
            // quote.
            pos++;
            for (;;)
            {
                if (pos >= text.Length)
                    throw new JSonException(JS_ERR.UNEXECTED_EOF, pos);
                char ch = text[pos];
                if (ch == JS_CH.QUOTE)
                {
                    pos++;
                    return sb.ToString();
                }
                // Raw control characters below U+0020 must be escaped inside a JSON string.
                if (ch < ' ')
                    throw new JSonException(JS_ERR.ILLEGAL_STRING, pos);
                if (ch != JS_CH.BACKSLASH)
                {
                    sb.Append(ch);
                    pos++;
                    continue;
                }
                if (pos + 1 >= text.Length)
                    throw new JSonException(JS_ERR.UNEXECTED_EOF, pos + 1);
                char esc = text[pos + 1];
                switch (esc)
                {
                    case JS_CH.QUOTE:
                    case JS_CH.BACKSLASH:
                    case JS_CH.SLASH:
                        sb.Append(esc);
                        break;
                    case JS_CH.B: sb.Append('\b'); break;
                    case JS_CH.F: sb.Append('\f'); break;
                    case JS_CH.N: sb.Append('\n'); break;
                    case JS_CH.R: sb.Append('\r'); break;
                    case JS_CH.T: sb.Append('\t'); break;
                    case JS_CH.U:
                        int code;
                        if (pos + 6 > text.Length || !int.TryParse(text.Substring(pos + 2, 4), System.Globalization.NumberStyles.AllowHexSpecifier, null, out code))
                            throw new JSonException(JS_ERR.ILLEGAL_STRING, pos);
                        sb.Append((char)code);
                        pos += 4;
                        break;
                    default:
                        throw new JSonException(JS_ERR.ILLEGAL_STRING, pos);
                }
                // Steps past the backslash and the escape letter.
                pos += 2;
            }
        }

        /// <summary>
        /// Reads a number at pos; true when it has neither fraction nor exponent.
        /// </summary>
        private bool ReadNumber()
        {
            bool integer = true;
            if (text[pos] == '-')
                pos++;
            // A leading zero is consumed on its own, so in "01" the '1' is left for the caller to
            // reject; a lone "-" fails here with SYNTAX.
            if (Peek() == '0')
                pos++;
            else if (!ReadDigits())
                throw new JSonException(JS_ERR.SYNTAX, pos);
            if (Peek() == '.')
            {
                integer = false;
                pos++;
                if (!ReadDigits())
                    throw new JSonException(JS_ERR.SYNTAX, pos);
            }
            // Either part makes the number non-integer; for example, "-0.25e+3" returns false.
            if (Peek() == 'e' || Peek() == 'E')
            {
                integer = false;
                pos++;
                if (Peek() == '+' || Peek() == '-')
                    pos++;
                if (!ReadDigits())
                    throw new JSonException(JS_ERR.SYNTAX, pos);
            }
            return integer;
        }

        private bool ReadDigits()
        {
            int start = pos;
            while (pos < text.Length && text[pos] >= '0' && text[pos] <= '9')
                pos++;
            // True only if at least one digit was consumed.
            return pos > start;
        }

        private bool ReadLiteral(string literal)
        {
            // When fewer characters than the literal remain, the comparison is unequal and no
            // match is reported.
            if (string.CompareOrdinal(text, pos, literal, 0, literal.Length) != 0)
                return false;
            pos += literal.Length;
            return true;
        }

        private char Peek()
        {
            return pos < text.Length ? text[pos] : JS_CH.NULL;
        }

        private void SkipWhitespace()
        {
            // Only the four whitespace characters that JSON allows are skipped.
            while (pos < text.Length && (text[pos] == ' ' || text[pos] == '\t' || text[pos] == '\n' || text[pos] == '\r'))
                pos++;
        }

        /// <summary>
        /// The byte offset in the UTF-8 message of the character at index.
        /// </summary>
        private int ByteOffset(int index)
        {
            if (byteOffsets == null)
            {
                byteOffsets = new int[text.Length + 1];
                for (int i = 0; i < text.Length; i++)
                    byteOffsets[i + 1] = byteOffsets[i] + Encoding.UTF8.GetByteCount(text.ToCharArray(i, 1));
            }
            // An index at or past the end maps to the total byte length.
            return byteOffsets[Math.Min(index, text.Length)];
        }

        private void Locate(int index, out uint line, out uint col, out uint offset)
        {
            line = 1;
            int lineStart = 0;
            // Only '\n' counts as a line break, so "\r\n" counts once and a lone '\r' does not
            // start a new line.
            for (int i = 0; i < index && i < text.Length; i++)
            {
                if (text[i] == '\n')
                {
                    line++;
                    lineStart = i + 1;
                }
            }
            col = (uint)(index - lineStart + 1);
            offset = (uint)ByteOffset(index);
        }
    }
}
