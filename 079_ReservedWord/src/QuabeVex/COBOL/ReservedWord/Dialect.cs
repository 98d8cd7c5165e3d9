/*
 * Holds one set of dialect flag bits plus a numeric level, and answers whether a word tagged with
 * it is permitted under another such setting. IsAllowedByDialect is the test callers use: it
 * passes when any flag bit is shared or when this level does not exceed the other's. Equality and
 * hashing use both fields, so instances can serve as keys. A single shared instance with every bit
 * set and the top level is built once when the type loads.
 */
using global::QuabeVex.COBOL;
using global::QuabeVex.COBOL.Info;
using global::QuabeVex.COBOL.ReservedWord;

namespace QuabeVex.COBOL.ReservedWord
{
    [QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
    [QuabeVex.COBOL.Info.SettingsAttribute(0, 4, 0)]
    public class Dialect : global::System.IEquatable<Dialect>
    {
        private uint _dialect;
        private int _mflevel;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static int _maxMfLevel;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dialect _dialectAll;

        public Dialect(uint dialect, int mflevel)
        {
            _dialect = dialect;
            _mflevel = mflevel;
        }

        public Dialect(CobolDialect dialect, int mflevel)
        {
            _dialect = (uint) dialect;
            _mflevel = mflevel;
        }

        private CobolDialect CobolDialect => (CobolDialect) (int) _dialect;

        /// <summary>
        /// Indicates whether these dialect flags contain the HasContextSensitiveBit
        /// </summary>
        public virtual bool HasContextSensitiveBit => (1L & _dialect) != 0;

        public override string ToString()
        {
            return string.Format("{0:X} MF({1:X})", _dialect, _mflevel);
        }

        /// <summary>
        /// Is this Dialect allowed by the settings in the dialect argument.
        /// </summary>
        public virtual bool IsAllowedByDialect(Dialect d)
        {
            // Example: a word at RSV_ANS85 with level 5, tested against RSV_OSVS at level 3,
            // shares no bit and 5 > 3, so the result is false. Against DialectAll it shares bits,
            // so the result is true.
            return (d._dialect & _dialect) != 0 || _mflevel <= d._mflevel;
        }

        public virtual bool ContainsCobolDialect(CobolDialect cobolDialect)
        {
            var d = (int) cobolDialect;
            // A zero argument is rejected up front, so RSV_NONE is never reported as contained.
            return d != 0 && (d & _dialect) != 0;
        }

        /// <summary>
        /// Is this a dialect with an MF level set.
        /// </summary>
        public virtual bool IsQuabeVexDialect => _mflevel > 0;

        /// <summary>
        /// Compare two dialect settings. 
        /// </summary>
        public virtual bool Equals(Dialect otherDialect)
        {
            return otherDialect != null && otherDialect._dialect == _dialect && otherDialect._mflevel == _mflevel;
        }

        public override bool Equals(object obj)
        {
            var result = false;
            if (obj is Dialect)
                result = Equals((Dialect) obj);
            return result;
        }

        public override int GetHashCode()
        {
            // Sums both fields and truncates the sum to int; equal instances give equal sums,
            // which is all Equals requires.
            return (int) (_dialect + _mflevel);
        }

        // * Static Methods
        public static int MAX_MF_LEVEL => _maxMfLevel;
        static Dialect()
        {
            // The level must be assigned before DialectAll is built; with the two lines swapped,
            // the shared instance would capture level 0.
            _maxMfLevel = 127;
            _dialectAll = new Dialect(CobolDialect.RSV_ALL, _maxMfLevel);
        }
        public static Dialect DialectAll => _dialectAll;
    }
}
