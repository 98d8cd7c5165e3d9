/*
 * Turns each ERROR tag into a COBOLParseErrorEvent that carries the line, code, text and the
 * context's selected source, and pops itself when ERROR_LIST closes.
 */
using QuabeVex.COBOL.CompilerUtil;

namespace QuabeVex.COBOL.CodeDom.Compiler
{
    internal class ErrorMachine : BuilderState
    {
		internal ErrorMachine(CodeDOMBuilder builder) : base(builder)
		{
		}

		/// <summary>
		/// Errors are only sent to the builder's listeners; nothing is stored here.
		/// </summary>
		internal void AddError(TextLoc loc, int code, string message)
		{
			_builder.Notify(new COBOLParseErrorEvent(loc, code, message, _builder.Context.SelectedSource));
		}

		public override void OpenTag(Tag tag)
		{
			switch(tag.Name)
			{
				case CheckerTagName.ERROR:
					AddError(new TextLoc(tag.GetAttributeValue(CheckerAttributeName.LINE_BEGIN)), 
						tag.GetIntegerAttribute(CheckerAttributeName.ERROR_CODE), 
						tag.GetAttributeValue(CheckerAttributeName.ERROR_TEXT));
					break;
			}
		}

		public override CheckerTagName CloseTag(CheckerTagName tag)
		{
			if (tag == CheckerTagName.ERROR_LIST)
			{
				_builder.PopStateMachine();
			}

			return tag;
		}
	}
}
