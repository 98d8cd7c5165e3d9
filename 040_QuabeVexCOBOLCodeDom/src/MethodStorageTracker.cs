using System.CodeDom;
using System.Collections;

namespace QuabeVex.COBOL.CodeDom
{
    /// <summary>
    /// This class contains the structures that we need in order to remember information
    /// about local storage variables for the CodeDomGenerator.
    ///
    /// It remembers the current method that is being parsed.  Although the tracker is not 
    /// nested, the next method that is parsed clears the storage in the tracker.
    /// 
    /// Within the current method, it remembers local storage variables and keeps track of 
    /// them in a Hashtable with the variable name as a key.
    /// 
    /// </summary>
    public class MethodStorageTracker
    {
        /// <summary>
        /// Tracks local storage items of the method being parsed; Clear is expected between methods
        /// so names from one method do not leak into the next.
        /// </summary>
        public MethodStorageTracker()
        {
            _dataitems = new Hashtable();
        }

        internal void Clear()
        {
            _dataitems.Clear();
        }

        /// <summary>
        /// Items are recorded only while GeneratingLocalStorage is set; otherwise the call does
        /// nothing. A duplicate name keeps the first type recorded.
        /// </summary>
        internal void Add(string name, CodeTypeReference type)
        {
            if (_bGeneratingLocalStorage)
            {
                if (_dataitems == null)
                {
                    _dataitems = new Hashtable();
                }
                if (!_dataitems.ContainsKey(name))
                {
                    _dataitems.Add(name, type);
                }
            }
        }

        /// <summary>
        /// Looks up by exact key, which is case sensitive because the Hashtable uses default string
        /// comparison.
        /// </summary>
        internal bool LocalStorageItemExists(string key)
        {
            if (_dataitems.ContainsKey(key))
            {
                return true;
            }
            return false;
        }

        internal bool GeneratingLocalStorage
        {
            set { _bGeneratingLocalStorage = value; }
        }

        #region privates
        private Hashtable _dataitems;
        private bool _bGeneratingLocalStorage;
        #endregion privates
    }
}
