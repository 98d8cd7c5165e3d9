/*
 * Pairs a reserved word with the dialect value that says which dialects reserve it; both are fixed
 * at construction.
 */
namespace QuabeVex.COBOL.CodeDom
{
    public class ReservedWord
    {
        public ReservedWord(string word, QuabeVex.COBOL.ReservedWord.Dialect dialect)
        {
            Word = word;
            Dialect = dialect;
        }

        public string Word { get; private set; }
        public QuabeVex.COBOL.ReservedWord.Dialect Dialect { get; private set; }
    }
}
