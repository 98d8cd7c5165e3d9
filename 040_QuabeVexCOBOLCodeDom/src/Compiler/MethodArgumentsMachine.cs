/*
 * Reads method argument tags and adds each typed argument as a parameter to the MethodMachine
 * returned by the builder's PeekStateMachine; it pops itself when ARGUMENTS closes.
 */
using System;
using System.CodeDom;
using QuabeVex.COBOL.CompilerUtil;

namespace QuabeVex.COBOL.CodeDom.Compiler
{
	internal  class MethodArgumentsMachine : BuilderState
	{
		/// <summary>
		/// Set by qualifier tags and applied to every argument that follows until the next
		/// qualifier. OUT and BYVAL set true, BYREF sets false, and false is the starting value.
		/// </summary>
		private bool _byValue;

		public MethodArgumentsMachine(CodeDOMBuilder builder) : base(builder)
		{
		}

		private void AddParameter(Tag tag)
		{
			// Arguments without TYPE_ID are skipped; TYPE_ID is used as the key into the builder's
			// DataDictionary.
			if (tag.Contains(CheckerAttributeName.TYPE_ID))
			{
				int itemid = tag.GetIntegerAttribute(CheckerAttributeName.TYPE_ID);
				DataItem di = _builder.DataDictionary[itemid];
				MethodMachine mm = _builder.PeekStateMachine() as MethodMachine;
				mm.AddParameter(di, _byValue);
			}
		}
        
		public override void OpenTag(Tag tag)
		{
			switch (tag.Name)
			{
				case CheckerTagName.OUT_QUALIFIER:
				case CheckerTagName.BYVAL_QUALIFIER:
					_byValue = true;
					break;
				case CheckerTagName.BYREF_QUALIFIER:
					_byValue = false;
					break;
				case CheckerTagName.OUT_ARG:
					AddParameter(tag);
					break;
				case CheckerTagName.BYVAL_ARG:
					AddParameter(tag);
					break;
				case CheckerTagName.USING_ARG:
				case CheckerTagName.RETURNIN_ARG:
					break;
				case CheckerTagName.BYREF_ARG:
					AddParameter(tag);
					break;
			}
		}

		public override CheckerTagName CloseTag(CheckerTagName tag)
		{
			if (tag == CheckerTagName.ARGUMENTS)
			{
				_builder.PopStateMachine();
			}

			return tag;
		}
	}
}
