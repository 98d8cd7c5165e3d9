using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Globalization;
using System.Resources;

namespace QuabeVex.COBOL.CodeDom.Compiler
{
	/// <summary>
	/// Root state machine for the checker output
	/// </summary>
	internal class COBOLMachine : BuilderState
	{
		/// <summary>
		/// Checker Version Number required in order to use this version of
		/// CodeDOM.
		/// </summary>
		internal const uint VERSION_NO = 62266000;

		/// <summary>
		/// Default constructor
		/// </summary>
		internal COBOLMachine(System.CodeDom.CodeCompileUnit ccu, CodeDOMBuilder builder)
			: base(builder)
		{
			this._ccu = ccu;
		}

		/// <summary>
		/// Handles new tags from the checker
		/// </summary>
		public override void OpenTag(CompilerUtil.Tag tag)
		{
			switch (tag.Name)
			{
				case CompilerUtil.CheckerTagName.checker:
					// Check to make certain we can accept the checker version

					string majorVersion = tag.GetAttributeValue(CompilerUtil.CheckerAttributeName.checkermajor);
					string minorVersion = tag.GetAttributeValue(CompilerUtil.CheckerAttributeName.checkerminor);
					string revisionVersion = tag.GetAttributeValue(CompilerUtil.CheckerAttributeName.checkerrevision);
					// The three parts are joined as text, not added, with minor padded to two
					// digits and revision to five so that their digit counts line up.
					// For example "6", "22", "66000" gives "62266000", and that passes the
					// VERSION_NO check.
					string ver;
					try
					{
						ver = majorVersion + minorVersion.PadLeft(2, '0') + revisionVersion.PadLeft(5, '0');
						// A parse failure or a value over uint range is swallowed, which leaves
						// _checkerIsOk false. Every later tag is then ignored, and cobolsource
						// reports the wrong checker.
						uint val = UInt32.Parse(ver, CultureInfo.InvariantCulture);
						if (val >= VERSION_NO)
						{
							this._checkerIsOk = true;
						}
					}
					catch (Exception)
					{
					}
					return;

				case CompilerUtil.CheckerTagName.errors:
					// Errors and classes are only handled once a checker tag has passed the
					// version check. That tag must come before them.
					if (this._checkerIsOk)
					{
						ErrorMachine em = new ErrorMachine(this._builder);
						this._builder.PushStateMachine(this, em);
					}
					return;

				case CompilerUtil.CheckerTagName.classtag:
					if (this._checkerIsOk)
					{
						ClassMachine cm = new ClassMachine(this._ccu, this._builder);
						this._builder.PushStateMachine(this, cm);
						// The class machine becomes current first and then gets the same opening
						// tag, so it can read the class attributes.
						cm.OpenTag(tag);
					}
					return;

				case CompilerUtil.CheckerTagName.cobolsource:
					if (!this._checkerIsOk)
					{
						System.Resources.ResourceManager rm = new ResourceManager("QuabeVex.COBOL.CodeDom.CodeDomMessages", typeof(COBOLMachine).Assembly);
						COBOLCodeDomException cex = new COBOLCodeDomException(rm.GetString("CODEDOM_WRONG_CHECKER"), COBOLCodeDomException.ErrorCode.WrongCheckerVersion);
						this._builder.IsInvalidParse = true;
						this._builder.FailureReason = cex;
					}
					else
					{
						// One CopyfileMachine is created per cobolsource and kept. Later cbl_file
						// tags push it again, and CloseTag reads its Root.
						this._copyfileMachine = new CopyfileMachine(this._builder);
						this._builder.PushStateMachine(this, this._copyfileMachine);
					}
					return;

				case CompilerUtil.CheckerTagName.cbl_file:
					if (this._checkerIsOk)
					{
						this._builder.PushStateMachine(this, this._copyfileMachine);
						this._copyfileMachine.OpenTag(tag);
					}
					return;

				case CompilerUtil.CheckerTagName.end_cbl_file:
					return;
			}
		}

		/// <summary>
		/// Handles tags that are closing
		/// </summary>
		public override CompilerUtil.CheckerTagName CloseTag(CompilerUtil.CheckerTagName tag)
		{
			switch (tag)
			{
				case CompilerUtil.CheckerTagName.cobolsource:
                    CopyFileList cfm = new CopyFileList();
                    // This assumes cobolsource opened while the checker was accepted. Otherwise
                    // _copyfileMachine is null and this throws; PopTag catches and logs it.
                    cfm.FlattenMap(this._copyfileMachine.Root); 
					this._builder.Source.SetFileList(cfm);
					break;

				case CompilerUtil.CheckerTagName.end_cbl_file:
					this._builder.PopStateMachine();
					break;
			}
			return tag;
		}

		System.CodeDom.CodeCompileUnit _ccu;
		CopyfileMachine _copyfileMachine = null;
        bool _checkerIsOk = false;

	}
}
