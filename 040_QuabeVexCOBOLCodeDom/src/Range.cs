using System;
using System.CodeDom;
using System.Globalization;
using System.Resources;
using QuabeVex.COBOL.CodeDom.Compiler;


namespace QuabeVex.COBOL.CodeDom
{
    /// <summary>
    /// A line range stored zero-based and exposed one-based. A negative end means the range is open
    /// and has no length yet.
    /// </summary>
    public class Range
    {
        internal Range(TextLoc start, TextLoc end)
        {
            _startLoc = start;
            _endLoc = end;
            // TextLoc lines are stored as they are, with no shift.
            _start = start.Line;
            _end = end.Line;
        }

        public Range(string filename, int start, int end) : this(start, end)
        {
            _filename = filename;
        }

        /// <summary>
        /// The arguments are one-based and are stored minus one: Range(3, 5) stores 2 and 4. A
        /// start of Int32.MinValue is left at 0, and an end below 0 becomes -1.
        /// </summary>
        public Range(int start, int end)
        {
            if (start > Int32.MinValue)
                _start = start - 1;

            if (end > -1)
                _end = end - 1;
            else
                _end = -1;

            _startLoc = new TextLoc(_start, 0);
            _endLoc = new TextLoc(_end, 0);
        }

        /// <summary>
        /// TextLoc is copied as its value; the file name is shared.
        /// </summary>
        public Range(Range r)
        {
            _startLoc = r._startLoc;
            _endLoc = r.EndLoc;
            _start = r._start;
            _end = r._end;
            _filename = r._filename;
        }


        /// <summary>
        /// Start of range
        /// </summary>
        public int Start
        {
            get
            {
                return _start + 1;
            }
        }

        /// <summary>
        /// End of range
        /// </summary>
        public int End
        {
            get
            {
                // An open end is returned unshifted as -1.
                if (_end < 0)
                    return _end;

                return _end + 1;
            }
        }

        internal TextLoc EndLoc
        {
            get
            {
                return _endLoc;
            }
        }

        /// <summary>
        /// Start of range (without the -1 shift)
        /// </summary>
        public int ZeroAdjustedStart
        {
            get
            {
                return _start;
            }
        }

        /// <summary>
        /// End of range (without the -1 shift)
        /// </summary>
        public int ZeroAdjustedEnd
        {
            get
            {
                return _end;
            }
        }

        /// <summary>
        /// Adjust both start and end by offset
        /// </summary>
        /// <param name="offset">Amount of offset</param>
        public void AddOffset(int offset)
        {
            // An open end stays open when the range is shifted.
            _start += offset;

            if (_end > -1)
                _end += offset;
        }

        /// <summary>
        /// Move the end only by offset
        /// </summary>
        /// <param name="offset">Amount to move the end</param>
        public void MoveEnd(int offset)
        {
            // With an open end, the start moves instead.
            if (_end > -1)
                _end += offset;
            else
                _start += offset;
        }

        public void DeleteLine()
        {
            _adjustment--;
        }

        public void AddLine()
        {
            _adjustment++;
        }

        /// <summary>
        /// An open range has length 0. Stored values 2 and 4 give 3.
        /// </summary>
        public int Length
        {
            get
            {
                if (_end > -1)
                    return _end - _start + 1;
                return 0;
            }
        }

        /// <summary>
        /// Applies the pending line changes, then clears them. For a closed range this moves the
        /// end by the adjustment: ends 2 and 4 with an adjustment of 1 give a new
        /// end of 5. For an open range, start 2 with an adjustment of 3 gives an end of 4.
        /// </summary>
        public void CommitAdjustment()
        {
            if (_end > -1)
            {
                _end += _adjustment;
            }
            else
            {
                _end = _start + _adjustment - 1;
            }
            _adjustment = 0;
        }

        #region Casting operator

        /// <summary>
        /// Cast a codeobject to Range if it has the Range object attached
        /// </summary>
        /// <param name="code">Object to extract the attached range</param>
        /// <returns>Range object from the given code object</returns>
        public static explicit operator Range(CodeObject code)
        {
            // Throws when no Range is attached to the code object, so the cast never returns null.
            if (null == code)
                throw new ArgumentNullException("code");

            if (code.UserData.Contains(typeof(Range)))
            {
                Range range = code.UserData[typeof(Range)] as Range;
                if (range != null)
                {
                    return range;
                }
            }

            ResourceManager rm = new ResourceManager("QuabeVex.COBOL.CodeDom.CodeDomMessages", typeof(Range).Assembly);
            throw new InvalidCastException(rm.GetString("CODEDOM_MISSING_RANGEINFO"));
        }

        #endregion Casting operator

        /// <summary>
        /// Prints one-based values, for example "3, 5".
        /// </summary>
        public override string ToString() 
        {
            return Start.ToString(CultureInfo.InvariantCulture) + ", " + End.ToString(CultureInfo.InvariantCulture);
        }

        public string Filename 
        { 
            get { return _filename; } 
            set { _filename = value; } 
        }

        public Range Copy()
        {
            return new Range(this);
        }


        #region Private memebers

        /// <summary>
        /// This is an adjustment to the line numbers as a line can get added or deleted
        /// </summary>
        int _adjustment;
        int _start;
        int _end;

        TextLoc _startLoc;
        TextLoc _endLoc;

        string _filename;

        #endregion Private Memebers
    }
}
