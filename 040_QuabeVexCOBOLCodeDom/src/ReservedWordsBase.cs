/*
 * Stores reserved words by their exact text and answers whether a word is reserved for a given
 * dialect. Subclasses fill the table through Initialize, which runs before each lookup.
 */
using System.Collections.Generic;

namespace QuabeVex.COBOL.CodeDom
{
    public class ReservedWordsBase
    {
        private readonly Dictionary<string, ReservedWord> _reservedWords;
        public ReservedWordsBase()
        {
            _reservedWords = new Dictionary<string, ReservedWord>();
        }

        public void Add(ReservedWord rsv)
        {
            if (!_reservedWords.ContainsKey(rsv.Word))
            {
                _reservedWords.Add(rsv.Word, rsv);
            }
        }

        public bool LookupWord(string word, QuabeVex.COBOL.ReservedWord.Dialect dialect)
        {
            Initialize();
            ReservedWord keyword;
            // The key is matched exactly and case-sensitively. A word that is found but not
            // allowed by the given dialect counts as not reserved.
            _reservedWords.TryGetValue(word, out keyword);
            if (keyword != null && keyword.Dialect.IsAllowedByDialect(dialect))
            {
                return true;
            }
            return false;
        }

        protected virtual void Initialize()
        {
        }
    }
}
