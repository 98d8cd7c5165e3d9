using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections;
using QuabeVex.COBOL.CompilerUtil;
using QuabeVex.COBOL.Logger;

namespace QuabeVex.COBOL.CodeDom.Compiler
{
	/// <summary>
	/// This is the main callback for the parser/builder.  It implements the ISyntaxListener interface.
	/// </summary>
	public class CodeDOMBuilder : QuabeVex.COBOL.CompilerUtil.ISyntaxListener
	{
        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        internal CodeDOMBuilder()
        {
        }

        /// <summary>
        /// This constructor is for synchronous parsing.
        /// </summary>
        /// <param name="listing"></param>
        /// <param name="parser"></param>
        /// <param name="logger"></param>
        public CodeDOMBuilder(SourceFileListing listing, COBOLCodeParser parser, ILogger logger)
        {
            this.Logger = logger;
            this.Source = listing;
            this._parser = parser;
            this.SelectedSource = this._parser.Context.SelectedSource;
            this._namespacename = this._parser.Context.NameSpace;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Logger used for diagnostic output
        /// </summary>
        internal ILogger Logger
        {
            get;
            private set;
        }

        /// <summary>
        /// Notify the background process/foreground of events of significance
        /// </summary>
        internal void Notify(COBOLParseEvent evnt)
        {
            this._parser.Notify(evnt);
        }

        private void InitDictionaries()
        {
            this.DataDictionary.Clear();
        }

        /// <summary>
        /// Stack of open tags from the checker.  
        /// </summary>
        protected System.Collections.Stack EventStack
        {
            get
            {
                if (this._builders == null)
                {
                    // Holds the tag names pushed by PushTag. PopTag pops one per closing tag, so
                    // open and close calls must pair up.
                    this._builders = new System.Collections.Stack(64);
                }
                return this._builders;
            }
        }

        internal void PushStateMachine(BuilderState builder, BuilderState newmachine)
        {
            // Pushes the caller, not the new machine. PopStateMachine later makes the caller
            // current again.
            this.MachineStack.Push(builder);
            this._state = newmachine;
        }

        internal BuilderState PopStateMachine()
        {
            if (this.MachineStack.Count > 0)
            {
                this._state = (BuilderState)this.MachineStack.Pop();
            }
            else
            {
                // With an empty stack the current state becomes null. PopTag then skips CloseTag
                // until StartFile makes a new machine.
                this._state = null;
            }
            return this._state;
        }

        internal BuilderState PeekStateMachine()
        {
           // Throws InvalidOperationException when the stack is empty.
           return (BuilderState)this.MachineStack.Peek();

        }




        /// <summary>
        /// Stack of builders.  Items are popped to add entities to the CodeCompileUnit
        /// </summary>
        protected System.Collections.Stack MachineStack
        {
            get
            {
                if (this._stack == null)
                {
                    this._stack = new System.Collections.Stack(64);
                }
                return this._stack;
            }
        }
		#endregion
		#region Implementation of ISyntaxListener

		/// <summary>
		/// Called by the parser prior to the start of an individual file.
		/// </summary>
		/// <param name="filename"></param>
		public void StartFile(string filename)
		{
            this.Logger.LogDebug("MFCD: Start file " + filename);
            try
            {
                // Each file starts over at a new root machine, and the data dictionary is cleared.
                // The partial class counters are not reset here.
                this._state = new COBOLMachine(this.CodeCompileUnit, this);
                this.InitDictionaries();
                this.Notify(new COBOLParseStart());
            }
            catch (Exception ex)
            {
                this.Logger.LogError("MFCD: " + ex.Message);
                this.Logger.LogError("MFCD: " + ex.StackTrace);
            }
		}

		/// <summary>
		/// Called by the parser after a file has closed
		/// </summary>
		public void CloseFile()
		{
            this.Logger.LogDebug("MFCD: CloseFile()");
            try
            {
                this.Notify(new COBOLParseStop());
            }
            catch (Exception ex)
            {
                this.Logger.LogError("MFCD: " + ex.Message);
                this.Logger.LogError("MFCD: " + ex.StackTrace);
            }
		}

		/// <summary>
		/// Handles creating a new object when a new tag is created.
		/// </summary>
		/// <param name="tag"></param>
		public void PushTag(QuabeVex.COBOL.CompilerUtil.Tag tag)
		{
			if (tag == null)
			{
				throw new System.ArgumentNullException("tag");
			}
            try
            {
                // The name is pushed before OpenTag. It stays on the stack even if the state
                // machine throws, which keeps PopTag paired.
                this.EventStack.Push(tag.Name);
                this._state.OpenTag(tag);
            }
            catch (Exception ex)
            {
                this.Logger.LogError("MFCD :<" + tag.Name + ">");
                this.Logger.LogError("MFCD: " + ex.Message);
                this.Logger.LogError("MFCD: " + ex.StackTrace);
            }
		}

		/// <summary>
		/// When popping the tag, pop the builder and add its object to the containers
		/// </summary>
		public void PopTag()
		{
			try
			{
                CompilerUtil.CheckerTagName name = (CheckerTagName)EventStack.Pop();
                if (this._state != null)
                {
                    // The tag goes to whichever machine is current after any pushes made while it
                    // was open.
                    this._state.CloseTag(name);
                }
			}
			catch (Exception ex)
			{
                this.Logger.LogError("MFCD :<\\" + (this.EventStack.Count > 0 ? this.EventStack.Peek().ToString() : string.Empty) + ">");
                this.Logger.LogError("MFCD: " + ex.Message);
                this.Logger.LogError("MFCD: " + ex.StackTrace);
			}
		}
		#endregion
		#region Internal methods.  part of COBOLCodeDom
		/// <summary>
		/// Internal method to flag a partial class.
		/// </summary>
		/// <param name="classname"></param>
		/// <param name="filename"></param>
		/// <returns>TRUE if partial</returns>
		internal bool IsPartialClassFile(string classname, out string filename)
		{
			filename = null;
            //only need to check the current cob file for a set of partial classes;
			//update flag and returning a list of filenames
            if (this._partialmatches == 0)
            {
                this._partialClassname = classname;
                this._partialmatches++;
                if(Context.PartialList != null && Context.PartialList.Count > 0)
                {
                    filename = Context.PartialList[0];
                }else 
                {
                    filename = Context.SelectedSource;
                }
				return true;
			}
			else
			{
                // Only later calls with the same class name as the first one count as further
                // partial parts.
                if (classname.CompareTo(this._partialClassname) == 0)
				{
                    if (Context.PartialList != null && Context.PartialList.Count > 0)
                    {
                        // _partialmatches is the next PartialList index. A class with more parts
                        // than list entries throws ArgumentOutOfRangeException.
                        filename = Context.PartialList[this._partialmatches];
                        this._partialmatches++;

                    }
                    else
                    {
                        return false;
                    }
					return true;
				}
			}
			return false;
		}

        /// <summary>
        /// Sets the range.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <param name="r">The r.</param>
        internal void SetEntityRange(System.CodeDom.CodeObject entity, Range r)
        {
            int s=r.Start;
            int e=r.End;
            // Lines of 0 or less are not mapped, so an unset position stays as it is. Positive
            // lines are listing lines and are mapped to the root file.
            if (s>0)
            {
                s=this.Source.GetRootFileLineNo(r.Start);
            }
            if (e>0)
            {
                e=this.Source.GetRootFileLineNo(r.End);
            }
            Range r2=null;
            if (CurrentSource!=null && CurrentSource.Length>0)
            {
                r2=new Range(CurrentSource,s,e);
            }
            else
            {
                r2=new Range(s,e);
            }
            // Any earlier Range is replaced, so there is at most one Range per entity.
            if (entity.UserData.Contains(typeof(Range)))
            {
                entity.UserData.Remove(typeof(Range));
            }
            entity.UserData.Add(typeof(Range),r2);
        }

		#endregion

		#region Properties
		
		/// <summary>
		/// CodeDOM namespace
		/// </summary>
		internal System.CodeDom.CodeNamespace Namespace
		{
			get
			{
				if (this._namespace == null)
				{
					this._namespace = new CodeNamespace(this._namespacename);
				}
				return this._namespace;
			}
			set
			{
				this._namespace = value;
			}
		}
		internal System.CodeDom.CodeCompileUnit CodeCompileUnit
		{
			get
			{
				if (this._ccu == null)
				{
					this._ccu = new System.CodeDom.CodeCompileUnit();
				}
				return this._ccu;
			}
		}
		/// <summary>
		/// The 'root' source file
		/// </summary>
		internal string SelectedSource
		{
			get;
			private set;
		}

        /// <summary>
        /// For directive like parser, this method returns the current file being processed.
        /// </summary>
        /// <value>The name of the current file.</value>
        internal string CurrentSource
        {
            get;
            set;
        }

        /// <summary>
        /// Property to hold a map for positions in a source file
        /// </summary>
		internal SourceFileListing Source
		{
			get;
			private set;
        }

		/// <summary>
		/// Handles repository refernces
		/// </summary>
		internal RepositoryCollection Repository
		{
			get
			{
				if(this._repository == null)
				{
					this._repository = new RepositoryCollection();
				}
				return this._repository;
			}
			set
			{
				this._repository = value;
			}
		}

		/// <summary>
		/// Abritary COBOl objects hold in this dictionary
		/// </summary>
		public DataDictionary DataDictionary
		{
			get
			{
				if(this._dataDictionary == null)
				{
					this._dataDictionary = new DataDictionary();
				}
				return this._dataDictionary;
			}
		}

        internal CodeDomContextInfo Context
        {
            get
            {
                if (this._info == null)
                {
                    // The context is read once from the parser and cached for the life of the
                    // builder.
                    this._info = this._parser.Context;
                }
                return this._info;
            }
        }

		internal bool IsInvalidParse
		{
			get;
			set;
		}
		internal COBOLCodeDomException FailureReason
		{
			get;
			set;
        }
        internal bool IsForm
        {
            get
            {
                return (this.Context.Context == CodeDomContextInfo.ParseContext.Winform || this.Context.Context == CodeDomContextInfo.ParseContext.Webform);
            }
        }
        #endregion

        #region Vars
        #region local
        private BuilderState _state = null;
		private System.Collections.Stack _builders = null; 
		private System.Collections.Stack _stack = null;
		private RepositoryCollection _repository = null;
		private DataDictionary _dataDictionary = null;
		private CodeNamespace _namespace = null;
		private CodeCompileUnit _ccu = null;
		private CodeDomContextInfo _info = null;
		private COBOLCodeParser _parser = null;
		private string _namespacename;
		#endregion
		#region Partial Class
		private string _partialClassname = null;
		/// <summary>
		/// Number of partial class files matched so far.
		/// </summary>
		private int _partialmatches=0;
		#endregion
		#endregion
	}
}
