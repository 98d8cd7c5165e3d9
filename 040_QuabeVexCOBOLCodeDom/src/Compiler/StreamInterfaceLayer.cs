/*
 * Runs one checker parse over a reader and returns the compile unit that the CodeDOMBuilder fills
 * through its callbacks. It makes the context's selected source an absolute path, using a fixed
 * file name when none is given. It builds a FileResolver over the reader unless a resolver was
 * passed in, and passes the builder, directives and, when present, the helper to the checker.
 * Exceptions are only logged. A parse the builder marks as invalid is recorded in the unit's
 * UserData under "__MF_invalid_parse" for the caller.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.IO;
using QuabeVex.COBOL.CompilerUtil;
using QuabeVex.COBOL.Logger;

namespace QuabeVex.COBOL.CodeDom.Compiler
{
	public class StreamInterfaceLayer
	{
		private readonly COBOLCodeParser _parser;

		private readonly ILogger _logger;

		public StreamInterfaceLayer(COBOLCodeParser parser, ILogger logger)
		{
			_parser = parser;
			_logger = logger;
		}

		public CodeCompileUnit Parse(TextReader reader, string directives, IFileResolver resolver)
		{
			_logger.LogDebug("MFCD: Entering  StreamInterfaceLayer");
			SourceFileListing sfl = new SourceFileListing();
			CodeDOMBuilder builder = new CodeDOMBuilder(sfl, _parser, _logger);
			try
			{
				CheckerEventHandler ceh = new CheckerEventHandler();

				_logger.LogDebug("Current Directory {0}", Directory.GetCurrentDirectory());

				string selectedSource = null;
				if (_parser.Context != null)
				{
					selectedSource = _parser.Context.SelectedSource;
				}

				if (string.IsNullOrEmpty(selectedSource))
				{
					_logger.LogDebug("No filename provided for parse");
					selectedSource = "MF_ParserTokenName.cbl";
					_parser.Context.SelectedSource = selectedSource;
				}

				// A bare file name with no directory part is joined to the current directory; for
				// example, "PROG.cbl" becomes "<current directory>/PROG.cbl".
				if (string.CompareOrdinal(Path.GetFileName(selectedSource), selectedSource) == 0)
				{
					selectedSource = Path.Combine(Directory.GetCurrentDirectory(), selectedSource);
				}

				_parser.Context.SelectedSource = selectedSource;

				if (resolver == null)
				{
					resolver = new FileResolver(_parser.Context, reader);
				}

				if ((_parser.Context != null) && (_parser.Context.Helper != null))
				{
					CheckerFactory.GetChecker().ParseFromStream(resolver, ceh, builder, _parser.Context.Helper, 
					    selectedSource, directives, 0);
				}
				else
				{
					CheckerFactory.GetChecker().ParseFromStream(resolver, ceh, builder, selectedSource, directives, 0);
				}
			}
			catch (Exception e)
			{
				_logger.LogError(e, "CodeDom::StreamInterfaceLayer.Parse ");
			}

			if (builder.IsInvalidParse)
			{
				builder.CodeCompileUnit.UserData.Add("__MF_invalid_parse", builder.FailureReason);
			}

			return builder.CodeCompileUnit;
		}
	}
}
