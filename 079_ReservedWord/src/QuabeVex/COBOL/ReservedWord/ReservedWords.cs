/*
 * Builds and queries the reserved-word tables. Each record is fed in through ProcessNextRsv and
 * stored twice: by word text for Lookup, which also applies the dialect test, and by token for
 * LookupToken. The constructor first registers scope markers for a few tokens, which
 * ProcessNextRsv copies onto matching words. It also seeds two words directly into the text map
 * only. In both maps the first entry for a key is kept and later ones are dropped.
 */
using global::QuabeVex.COBOL;
using global::QuabeVex.COBOL.Info;
using global::QuabeVex.COBOL.ReservedWord;
using global::System.Collections.Generic;

namespace QuabeVex.COBOL.ReservedWord
{
    [QuabeVex.COBOL.Info.SettingsAttribute(0, 4, 0)]
    [QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
    public class ReservedWords : IReservedWords
    {
        private Dictionary<ReservedWordString, ReservedWord> _dictWord;
        private IDictionary<CobolToken, ReservedWord> _dictToken;
        private IList<string> _specialNamesReservedWords;
        /// <summary>
        /// Maps a token to its scope role (begin, middle or end). It must be filled before any
        /// ProcessNextRsv call so that the flags get applied.
        /// </summary>
        private IDictionary<CobolToken, ReservedWordPosition> _bracePairs;

        /// <summary>
        /// Creates a new instance of the ReservedWords class.
        /// </summary>
        public ReservedWords()
        {
            _dictWord = new Dictionary<ReservedWordString, ReservedWord>();
            _dictToken = new Dictionary<CobolToken, ReservedWord>();
            _bracePairs = new Dictionary<CobolToken, ReservedWordPosition>();
            InitBracePairs();
            InitSpecialNames();
        }

        private void InitBracePairs()
        {
            _bracePairs.Add(CobolToken.TK__IF, ReservedWordPosition.BeginScope);
            _bracePairs.Add(CobolToken.TK__END_IF, ReservedWordPosition.EndScope);
            _bracePairs.Add(CobolToken.TK__ELSE, ReservedWordPosition.MidScope);
            _bracePairs.Add(CobolToken.TK__EVALUATE, ReservedWordPosition.BeginScope);
            _bracePairs.Add(CobolToken.TK__END_EVALUATE, ReservedWordPosition.EndScope);
            _bracePairs.Add(CobolToken.TK__WHEN, ReservedWordPosition.MidScope);
            _bracePairs.Add(CobolToken.TK__CH_FIRST_CHARACTER_TOKEN, ReservedWordPosition.BeginScope);
            _bracePairs.Add(CobolToken.TK__CH_RIGHT_BRACKET, ReservedWordPosition.EndScope);
        }

        private IList<string> InitSpecialNames()
        {
            IList<string> strList = null;
            var name = "CALL-CONVENTION";
            // Flagged with every dialect bit at level 0, so Lookup accepts it for any setting that
            // has a bit set or a level of 0 or more.
            var reservedWord1 = new ReservedWord(name, CobolToken.TK__NULL, CobolDialect.RSV_ALL, 0);
            reservedWord1.SetFlagBits(ReservedWordPosition.SpecialNames);
            _dictWord.Add(new ReservedWordString(name), reservedWord1);
            name = "END-EXEC";
            var reservedWord2 = new ReservedWord(name, CobolToken.TK__END_EXEC, CobolDialect.RSV_ALL, 0);
            _dictWord.Add(new ReservedWordString(name), reservedWord2);
            return strList;
        }

        public virtual IReservedWord Lookup(string wordName, Dialect dialect)
        {
            return Lookup(new ReservedWordString(wordName), dialect);
        }

        public virtual IReservedWord Lookup(ReservedWordString wordName, Dialect dialect)
        {
            IReservedWord result = null;
            // Returns null both for an unknown word and for a known word that the dialect rejects.
            if (_dictWord.TryGetValue(wordName, out var reservedWord) && reservedWord.IsAllowedByDialect(dialect))
                result = reservedWord;
            return result;
        }

        public virtual IReservedWord LookupToken(CobolToken token)
        {
            IReservedWord result = null;
            if (_dictToken.ContainsKey(token))
                result = _dictToken[token];
            return result;
        }

        public virtual IList<string> GetWordsForDialect(Dialect dialect)
        {
            IList<string> list = new List<string>();
            foreach (var keyValuePair in _dictWord)
            {
                var key = keyValuePair.Key;
                var reservedWord = keyValuePair.Value;
                // The dictionary's enumeration order decides the list order, and words come back
                // with the casing they were registered with.
                if (reservedWord.IsAllowedByDialect(dialect))
                    list.Add(key.ToString());
            }
            return list;
        }

        public virtual void ProcessNextRsv(string name, uint dialect, uint level, uint token, uint flags)
        {
            // Records are dropped when the token is zero, when the token is TK__BINARY2, or when
            // the dialect is zero and the level falls outside 0 to 126. For example, level
            // 0xFFFFFFFF casts to -1 and is skipped.
            if (token == 0U)
                return;
            if (dialect == 0U && ((int) level < 0 || Dialect.MAX_MF_LEVEL <= (int) level))
                return;
            var cobolToken = (CobolToken) token;
            if (cobolToken == CobolToken.TK__BINARY2)
                return;
            var reservedWord = new ReservedWord(name, cobolToken, dialect, (int) level);
            if (_bracePairs.ContainsKey(cobolToken))
            {
                var bracePair = _bracePairs[cobolToken];
                reservedWord.SetFlagBits(bracePair);
            }
            var key = new ReservedWordString(name);
            // Text that is already present keeps its earlier word, including the two seeded in the
            // constructor. The new word can still become the token entry below.
            if (!_dictWord.ContainsKey(key))
                _dictWord.Add(key, reservedWord);
            if (_dictToken.ContainsKey(cobolToken))
                return;
            _dictToken.Add(cobolToken, reservedWord);
        }
    }
}
