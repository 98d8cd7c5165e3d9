using System;
using System.Collections;
using System.CodeDom;
using System.Resources;

namespace QuabeVex.COBOL.CodeDom
{
    /// <summary>
    /// An ordered list of ranges that can be attached to a code object.
    /// </summary>
    public class RangeArray
    {
        public RangeArray()
        {
            _rangeArray = new ArrayList();
        }

        public RangeArray(Range[] rangeArray)
        {
            _rangeArray = new ArrayList(rangeArray);
        }

        #region Casting operator

        /// <summary>
        /// This operator allows the user to cast a CodeObject to Range if it has the
        /// Range object attached
        /// </summary>
        /// <param name="code">Object to extract the attached range</param>
        /// <returns>Range object from the given code object</returns>
        public static explicit operator RangeArray(CodeObject code)
        {
            // Throws when no RangeArray is attached, so the cast never returns null.
            if (null == code)
                throw new ArgumentNullException("code");

            if (code.UserData.Contains(typeof(RangeArray)))
            {
                RangeArray rangearray = code.UserData[typeof(RangeArray)] as RangeArray;
                if (rangearray != null)
                {
                    return rangearray;
                }
            }

            ResourceManager rm = new ResourceManager("QuabeVex.COBOL.CodeDom.CodeDomMessages", typeof(RangeArray).Assembly);
            throw new InvalidCastException(rm.GetString("CODEDOM_MISSING_RANGEARRAYINFO"));
        }

        #endregion Casting operator

        /// <summary>
        /// Returns range at given index.
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public Range GetAt(int i)
        {
            // Throws for an index out of range, or when an element is not a Range.
            return (Range) _rangeArray[i];
        }

        /// <summary>
        /// Adds Range to the array.
        /// </summary>
        /// <param name="range"></param>
        public void Add(Range range)
        {
            _rangeArray.Add(range);
        }

        /// <summary>
        /// Size of the array of ranges.
        /// </summary>
        public int Count
        {
            get { return _rangeArray.Count; }
        }

        #region Internal properties

        /// <summary>
        /// Internal property used to access ranges array directly
        /// </summary>

        internal ArrayList Ranges
        {
            get
            {
                return _rangeArray;
            }
            set
            {
                if (_rangeArray == null)
                {
                    _rangeArray = new ArrayList();
                }
                // The value replaces the list directly and may be null, which leaves Count and
                // GetAt throwing.
                _rangeArray = value;

            } 
        }
        
        #endregion

        #region Private members

        private ArrayList _rangeArray;

        #endregion Private members
    }
}
