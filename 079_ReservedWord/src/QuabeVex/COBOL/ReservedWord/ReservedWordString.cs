/*
 * Identifies a word by a slice of a string without copying it. It compares and hashes that slice
 * ignoring case, so it can key dictionaries of reserved words and type names. The text is only
 * materialised by ToString.
 */
using global::QuabeVex.COBOL;
using global::QuabeVex.COBOL.Info;
using global::QuabeVex.COBOL.ReservedWord;

namespace QuabeVex.COBOL.ReservedWord
{
    [QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
    [QuabeVex.COBOL.Info.SettingsAttribute(0, 4, 0)]
    public struct ReservedWordString : global::System.IEquatable<ReservedWordString>
    {
        private string _buffer;
        private int _index;
        private int _length;

        public ReservedWordString(string buffer) : this(buffer, 0, buffer.Length)
        {
        }

        public ReservedWordString(string buffer, int index, int length)
        {
            if (buffer == null) throw new global::System.ArgumentNullException("buffer");
            _buffer = buffer;
            _index = index;
            _length = length;
        }

        public bool Equals(ReservedWordString other)
        {
            // Length is checked first, since the comparison below reads only _length characters
            // from each side and would otherwise accept a prefix.
            if (_length != other._length)
                return false;

            return string.Compare(_buffer, _index, other._buffer, other._index, _length, true,
                       global::System.Globalization.CultureInfo.InvariantCulture) == 0;
        }

        public override bool Equals(object s)
        {
            var result = false;

            if (s is ReservedWordString)
                result = Equals((ReservedWordString) s);

            return result;
        }

        /// <summary>
        /// Two interleaved hash chains over the upper-cased characters, starting at 5381.
        /// Characters at even offsets feed evenHash and odd offsets feed oddHash. Upper-casing matches the
        /// case-insensitive Equals, so keys that are equal always hash equal.
        /// </summary>
        public override int GetHashCode()
        {
            var evenHash = 5381;
            var oddHash = evenHash;
            var index = _index;
            // The end is computed as long so that a large index plus length cannot wrap.
            var end = _index + (long) _length;
            while (true)
            {
                if (index >= end)
                    break;
                var upper1 = char.ToUpperInvariant(_buffer[index]);
                // Addition binds tighter than XOR, so this is (hash * 33) ^ c. For "ab", evenHash
                // becomes 177573 ^ 65 = 177636 and oddHash becomes 177573 ^ 66 = 177639.
                evenHash = (evenHash << 5) + evenHash ^ upper1;
                ++index;
                if (index >= end)
                    break;
                var upper2 = char.ToUpperInvariant(_buffer[index]);
                oddHash = (oddHash << 5) + oddHash ^ upper2;
                ++index;
            }
            return evenHash + oddHash * 1566083941;
        }

        public override string ToString()
        {
            // Returns a new string holding only the slice; this is how stored keys are turned back
            // into words.
            return _buffer.Substring(_index, _length);
        }
    }
}
