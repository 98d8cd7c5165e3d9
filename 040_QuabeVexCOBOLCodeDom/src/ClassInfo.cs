using System.CodeDom;
using System.Collections;

namespace QuabeVex.COBOL.CodeDom
{
    /// <summary>
    /// This class stores information about a class that has already been parsed by the
    /// CodeDomGenerator.
    /// </summary>
    internal class ClassInfo
    {
        /// <summary>
        /// Working storage names are kept in a Hashtable created on first use; lookups before any
        /// item is added simply return false.
        /// </summary>
        public ClassInfo(string externalname)
        {
            _externalname = externalname;
        }

        /// <summary>
        /// This would include the current class that is parsed plus other classes that are
        /// reference inside of it.
        /// 
        /// This is used by the "WorkingStorageTracker" class.
        /// 
        /// WorkingStorageTracker contains a hahtsable of classnames as keys to all of the class info.
        /// </summary>
        internal string ExternalName
        {
            get { return _externalname; }
        }

        /// <summary>
        /// A hashtable of working storage items plus other classes that are
        /// refrenced.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        internal bool WorkingStorageItemExists(string key)
        {
            if (_workingstoragelist == null)
            {
                _workingstoragelist = new Hashtable();
            }
            if (_workingstoragelist.ContainsKey(key))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A null field or a field without a name is ignored, and a repeated name keeps the first
        /// base type stored.
        /// </summary>
        internal void AddWSItem(CodeMemberField field)
        {
            if (field != null)
            {
                if (field.Name != null)
                {
                    if (_workingstoragelist == null)
                    {
                        _workingstoragelist = new Hashtable();
                    }

                    if (_workingstoragelist.ContainsKey(field.Name) == false)
                    {
                        // Only the base type name is stored, so array rank and generic arguments
                        // of the field type are not kept.
                        _workingstoragelist.Add(field.Name, field.Type.BaseType);
                    }
                }
            }
        }

        #region privates
        private readonly string _externalname;
        private Hashtable _workingstoragelist;
        #endregion privates
    }
}
