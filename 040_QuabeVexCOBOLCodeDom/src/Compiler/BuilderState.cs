/*
 * Base for builder states: each keeps the CodeDOMBuilder it was given, handles opening tags, and
 * returns a tag name when one closes.
 */
using System.CodeDom;
using QuabeVex.COBOL.CompilerUtil;
using QuabeVex.COBOL.Logger;
using QuabeVex.IDE.Util;

namespace QuabeVex.COBOL.CodeDom.Compiler
{
	public abstract class BuilderState
	{
		protected CodeDOMBuilder _builder;

		public BuilderState(CodeDOMBuilder builder)
		{
			_builder = builder;
		}

		public abstract void OpenTag(Tag tag);

		public abstract CheckerTagName CloseTag(CheckerTagName tagName);
	}
}
