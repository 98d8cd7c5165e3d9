/*
 * Pairs a token with the Dialect it belongs to and a set of position bits, and answers dialect and
 * position queries for one reserved word.
 */
using global::QuabeVex.COBOL;
using global::QuabeVex.COBOL.Info;
using global::QuabeVex.COBOL.ReservedWord;

namespace QuabeVex.COBOL.ReservedWord
{
    [QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
    [QuabeVex.COBOL.Info.SettingsAttribute(0, 4, 0)]
    public class ReservedWord : IReservedWord
    {
        private Dialect _dialect;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private CobolToken _token;
        /// <summary>
        /// Position bits accumulate through SetFlagBits; nothing clears them.
        /// </summary>
        private int _flags;

        public ReservedWord(string word, CobolToken token, Dialect dialect)
        {
            _dialect = dialect;
            _token = token;
            _flags = 0;
        }

        public ReservedWord(string word, CobolToken token, uint dialect, int mflevel) : this(word, token,
            new Dialect(dialect, mflevel))
        {
        }

        public ReservedWord(string word, CobolToken token, CobolDialect dialect, int mflevel) : this(word, token,
            new Dialect(dialect, mflevel))
        {
        }

        public virtual bool HasPosition(ReservedWordPosition positionFlags)
        {
            var j = (int) positionFlags;
            var k = _flags;
            // True when any requested bit is set. The second clause also treats a word with no
            // bits as matching a query for None.
            return (k & j) != 0 || (_flags == 0 && positionFlags == ReservedWordPosition.None);
        }

        /// <summary>
        /// Is this ReservedWord allowed by the given Dialect
        /// </summary>
        /// <param name="d">Parse Time dialect setting that is compared to reserved word dialect</param>
        public virtual bool IsAllowedByDialect(Dialect d)
        {
            // Delegates wholly to Dialect, so either a shared flag bit or a low enough level is
            // enough.
            return _dialect.IsAllowedByDialect(d);
        }

        public virtual void SetFlagBits(ReservedWordPosition flagsAdd)
        {
            _flags |= (int) flagsAdd;
        }

        public virtual bool IsContextWord()
        {
            // Read from the lowest dialect bit, RSV_CONTEXT, not from the position flags.
            return _dialect.HasContextSensitiveBit;
        }

        public override string ToString()
        {
            return string.Format("ReservedWord: {0} in {1}", _token, _dialect);
        }

        public virtual CobolToken Token => _token;
    }
}
