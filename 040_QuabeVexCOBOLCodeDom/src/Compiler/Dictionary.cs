/*
 * Keeps COBOL data items by integer id in a lazily created Hashtable, which the builder clears at
 * the start of each file. Adding an id that is already present is ignored, so the first item
 * stored for an id wins, and looking up an unknown id returns null. TextLoc is a line and column
 * pair parsed from "line,column" text; its + and - operators move only the line.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections;
using System.Globalization;
using QuabeVex.COBOL.CompilerUtil;

namespace QuabeVex.COBOL.CodeDom.Compiler
{
	public class DataDictionary
	{
		#region IdDictionary nested class

		internal class IdDictionary
		{
			public void Clear()
			{
				this.Dict.Clear();
			}
			public void Add(int id, object val)
			{
				// A duplicate id leaves the existing entry untouched and raises no error.
				if (!this.Dict.ContainsKey(id))
				{
					this.Dict.Add(id, val);
				}
			}

			/// <summary>
			/// A missing id yields null, so callers must check for null rather than catch an
			/// exception.
			/// </summary>
			public object this[int i]
			{
				get
				{
					try
					{
						return Dict[i];
					}
					catch (Exception)
					{
						return null;
					}
				}
			}

			private Hashtable _hashtable;

			private Hashtable Dict
			{
				get
				{
					if(this._hashtable == null)
					{
						this._hashtable = new Hashtable();
					}
					return this._hashtable;
				}
			}
		}
        #endregion

        #region Internal methods
        internal DataDictionary()
        {

        }
        /// <summary>
        /// Clears the dictionary
        /// </summary>
        internal void Clear()
        {
            this.Dictionary.Clear();
        }

        #endregion
        #region public methods
        /// <summary>
        /// Accessor for array values
        /// </summary>
        public DataItem this[int id]
        {
            get
            {
                return (DataItem)this.Dictionary[id];
            }
        }
        /// <summary>
        /// Adds an item to the dictionary
        /// </summary>
        /// <param name="di"></param>
        public void Add(int id, DataItem di)
        {

            Dictionary.Add(id, di);
        }

        /// <summary>
        /// Adds an item to the dictionary
        /// </summary>
        /// <param name="di"></param>
        internal void Add(DataItem di)
        {
            // The key is the item's own _id, so this overload and Add(id, di) share the same
            // first-wins rule.
            this.Add(di._id, di);
        }

        #endregion

        #region private properties
        private IdDictionary _idDictionary;
        private IdDictionary Dictionary
        {
            get
            {
                if (this._idDictionary == null)
                {
                    this._idDictionary = new IdDictionary();
                }
                return this._idDictionary;
            }
        }
        #endregion
    }

    internal struct TextLoc
    {
        public int Line { get; set; }
        public int Column { get; set; }
        /// <summary>
        /// Only the line moves; for example, (10,5) + 3 gives (13,5).
        /// </summary>
        public static TextLoc operator +(TextLoc op1, int i)
        {
            int line = op1.Line + i;
            return new TextLoc(line, op1.Column);
        }

        public static TextLoc operator -(TextLoc op1, int i)
        {
            int line = op1.Line - i;
            return new TextLoc(line, op1.Column);
        }

        public TextLoc(string location)
            : this()
        {
            this.Line = 0;
            this.Column = 0;
            if (location != null)
            {
                int point = location.IndexOf(',');
                if (point > -1)
                {
                    try
                    {
                        this.Line = System.Int32.Parse(location.Substring(0, point), CultureInfo.InvariantCulture);
                        this.Column = System.Int32.Parse(location.Substring(point + 1), CultureInfo.InvariantCulture);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        public TextLoc(int l, int c)
            : this()
        {
            this.Line = l;
            this.Column = c;
        }

        /// <summary>
        /// The output is wrapped in parentheses, for example "(12,7)", which is not the form the
        /// string constructor accepts.
        /// </summary>
        public override string ToString()
        {
            return String.Format("({0},{1})", Line, Column);
        }
    }
}
