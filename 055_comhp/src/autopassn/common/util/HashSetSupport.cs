/*
 * Wraps a caller-supplied string list and appends to it only values not already present, reporting
 * whether each addition happened.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace com.hp.autopassn.common.util
{
    public class HashSetSupport<T> : List<T>
    {
        #region private members
        private List<string> strObj = new List<string>();
        #endregion

        #region public methods
        public HashSetSupport(List<string> argstgObj)
        {
            // Keeps a reference to the caller's list, so every successful Add changes that same
            // list.
            strObj = argstgObj;
        }
        public bool Add(string strElement)
        {
            // Linear search by string equality; adding "a" twice returns true, then false.
            if (strObj.Contains(strElement))
            {
                return false;
            }
            else
            {
                strObj.Add(strElement);
                return true;
            }
        }
        #endregion
    }
}
