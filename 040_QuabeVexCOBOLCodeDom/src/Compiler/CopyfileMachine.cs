/*
 * Builds a tree of the source and copy files that the checker reports as nested cbl_file tags.
 * Each opened cbl_file tag becomes a CblFileInfo: the first one is the root, and each later one is
 * added as a child of the current file and then becomes current itself. Each closing cbl_file tag
 * moves the current pointer back to its parent, and closing the root pops this machine off the
 * builder's state stack. COBOLMachine later reads the finished tree through Root and flattens it
 * into the source listing.
 */
using System;
using System.CodeDom;
using System.Collections;
using System.Globalization;
using QuabeVex.COBOL.Logger;

namespace QuabeVex.COBOL.CodeDom.Compiler
{
	/// <summary>
	/// BuilderState class that records the tree of source and copy files reported by the checker.
	/// </summary>
	internal class CopyfileMachine : BuilderState
	{
		#region contstructor
		/// <summary>
		/// Default constructor
		/// </summary>
		internal CopyfileMachine(CodeDOMBuilder builder)
			: base(builder)
		{
		}
		#endregion
		#region methods
		/// <summary>
		/// All leading and trailing double quotes are stripped from the name before it is stored; a
		/// null name fails at the first trim.
		/// </summary>
		internal void AddCblFileInfo(string file, int firstline, int lastline)
		{
			file = file.TrimStart(new char[]{'"'});
			file = file.TrimEnd(new char[]{'"'});
            CblFileInfo cfile = new CblFileInfo(file, firstline, lastline);
			// Only the very first file becomes the root; after that every file nests under the
			// current one, so the tag nesting is mirrored in the tree.
			if (this._rootFileInfo == null)
			{
				this._rootFileInfo = cfile;
			}
			else
			{
				this._currentFileInfo.AddChild(cfile);
			}
			// The new file becomes current so that files opened before it closes are nested under
			// it.
			this._currentFileInfo = cfile;
		}
		#endregion

		#region Implementation BuilderState
		/// <summary>
		/// Handles new tags created by the lexer
		/// </summary>
		/// <param name="tag">Tag reference</param>
		public override void OpenTag(CompilerUtil.Tag tag)
		{
			switch (tag.Name)
			{
				case CompilerUtil.CheckerTagName.cbl_file:
					string filename = tag.GetAttributeValue(CompilerUtil.CheckerAttributeName.filename);
					// A missing line attribute converts to 0, while non-numeric text throws, and
					// the exception ends up in the builder's PushTag handler, which logs it.
					int first = System.Convert.ToInt32(tag.GetAttributeValue(CompilerUtil.CheckerAttributeName.firstline), CultureInfo.InvariantCulture);
					int last = System.Convert.ToInt32(tag.GetAttributeValue(CompilerUtil.CheckerAttributeName.lastline), CultureInfo.InvariantCulture);
					this.AddCblFileInfo(filename, first, last);
					break;
			}
		}

		/// <summary>
		/// Handles tags that are closing
		/// </summary>
		public override CompilerUtil.CheckerTagName CloseTag(CompilerUtil.CheckerTagName tag)
		{
			switch (tag)
			{
				case CompilerUtil.CheckerTagName.cbl_file:
					this._builder.Logger.LogDebug("Source file {0}", this._currentFileInfo.FileName);
					// Only the root has no parent, so closing it ends this machine's scope. The
					// current pointer stays on the root, so a cbl_file opened later is added under
					// the root.
					if (this._currentFileInfo.Parent == null)
					{
						this._builder.PopStateMachine();
					}
					else
					{
						// Climbing one level through the back-link set by AddChild keeps the
						// current pointer in step with the tag nesting.
						this._currentFileInfo = this._currentFileInfo.Parent;
					}
					break;
			}
			return tag;
		}
		#endregion

		#region nested class
        /// <summary>
        /// Tree node for one file: its name, its first and last line, a parent link, and its
        /// children in the order they were opened.
        /// </summary>
        internal class CblFileInfo
        {
            #region Variables

            private string _file = null;
            private int _firstline = 0;
            private int _lastline;
            private CblFileInfo _parentFileInfo;
            private ArrayList _nestedfiles = new ArrayList();

            #endregion

            #region Constructors

            internal CblFileInfo(string file, int firstline, int lastline)
            {
                this._file = file;
                this._firstline = firstline;
                this._lastline = lastline;
            }

            #endregion

            #region Public methods

            /// <summary>
            /// Method to add a child to the treee of nested CblFileInfo objects
            /// </summary>
            /// <param name="child"></param>
            public void AddChild(CblFileInfo child)
            {
                this._nestedfiles.Add(child);
                // This parent link is what CloseTag climbs when a nested file closes.
                child._parentFileInfo = this;
            }

            #region public properties
            public string FileName
            {
                get
                {
                    return this._file;
                }
            }
            public int FirstLine
            {
                get
                {
                    return this._firstline;
                }
            }
            public int LastLine
            {
                get
                {
                    return this._lastline;
                }
            }
            public CblFileInfo Parent
            {
                get
                {
                    return this._parentFileInfo;
                }
            }
            public bool IsRoot
            {
                get
                {
                    return this.Parent == null;
                }
            }

            public ArrayList NestedFiles
            {
                get
                {
                    return this._nestedfiles;
                }
            }
            #endregion

            #endregion
        }
        #endregion
        #region Property
        internal CblFileInfo Root
        {
            get
            {
                return this._rootFileInfo;
            }
        }
        #endregion

        #region private fields
        CblFileInfo _rootFileInfo = null;
		CblFileInfo _currentFileInfo = null;
        #endregion


    }
}
