/*
 * Holds the settings of one search (term, case sensitivity, direction, starting row, tree search,
 * and whether errors or warnings match) together with a result slot. Every property is a plain
 * virtual get/set with no checks. Clone copies the seven settings but not Result, so the copy
 * starts from FindResult.None.
 */
namespace QuabeVex.CTF.Viewer.Engine
{
    [SourceVersion("@(#) $Id$")]
    public class FindCriteria
    {
        #region Constructors

        public FindCriteria()
        {
            // Only Result is set explicitly; the flags start false, Row starts at 0 and SearchTerm
            // starts null.
            _result = FindResult.None;
        }
        #endregion // constructors

        #region Methods
        public virtual FindCriteria Clone()
        {
            // The copy is always a plain FindCriteria, even when Clone is called on a subclass
            // that does not override it.
            FindCriteria clone = new FindCriteria();
            // Values are written through the clone's virtual setters rather than its fields, so an
            // overriding setter would run here.
            clone.CaseSensitive = _caseSensitive;
            clone.Forward = _forward;
            clone.Row = _row;
            clone.SearchTerm = _searchTerm;
            clone.TreeSearch = _treeSearch;
            clone.MatchError = _matchError;
            clone.MatchWarning = _matchWarning;
            // Result is left at the None set by the constructor, so a cloned search starts without
            // the earlier outcome.
            return clone;
        }
        #endregion // methods

        #region Properties

        public virtual bool CaseSensitive
        {
            get
            {
                return _caseSensitive;
            }
            set
            {
                _caseSensitive = value;
            }
        }

        public virtual FindResult Result
        {
            get
            {
                return _result;
            }
            set
            {
                _result = value;
            }
        }

        public virtual bool Forward
        {
            get
            {
                return _forward;
            }
            set
            {
                _forward = value;
            }
        }

        public virtual bool MatchError
        {
            get
            {
                return _matchError;
            }
            set
            {
                _matchError = value;
            }
        }

        public virtual bool MatchWarning
        {
            get
            {
                return _matchWarning;
            }
            set
            {
                _matchWarning = value;
            }
        }

        public virtual long Row
        {
            get
            {
                return _row;
            }
            set
            {
                _row = value;
            }
        }

        public virtual string SearchTerm
        {
            get
            {
                return _searchTerm;
            }
            set
            {
                _searchTerm = value;
            }
        }

        public virtual bool TreeSearch
        {
            get
            {
                return _treeSearch;
            }
            set
            {
                _treeSearch = value;
            }
        }

        #endregion

        #region Members
        private bool _caseSensitive;
        private bool _matchError;
        private bool _matchWarning;
        private long _row;
        private bool _forward;
        /// <summary>
        /// Stays null until SearchTerm is assigned, and Clone passes that null on as it is.
        /// </summary>
        private string _searchTerm;
        private bool _treeSearch;
        private FindResult _result;
        #endregion // members
    }

}
