using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Text;
using QuabeVex.COBOL.CodeDom.Resources;
using QuabeVex.COBOL.CompilerUtil;
using QuabeVex.COBOL.Logger;
using QuabeVex.IDE.Util;

namespace QuabeVex.COBOL.CodeDom.Compiler
{
	/// <summary>
	/// <para>The COBOL source code parser.</para>
	/// </summary>
	public class COBOLCodeParser : ICodeParser
	{
		#region fields

		private static readonly ILogger g_logger = LogFactory.GetLogger(typeof (COBOLCodeParser));
		private CompilerParameters _options;
		private CodeDomContextInfo _context;

		#endregion fields

		#region Construction

		/// <summary>
		/// The Default Constructor of the COBOLCodeParser.
		/// </summary>
		public COBOLCodeParser()
		{
			g_logger.LogDebug("MFCD: CobolCodeParser()");
		}

		/// <summary>
		/// The Constructor of the COBOLCodeParser.
		/// </summary>
		public COBOLCodeParser(CodeDomContextInfo context) : this()
		{
			_context = context;
		}

		#endregion Construction

		#region Parsing interface

		/// <summary>
		/// Receives the parse start, stop and error events.
		/// </summary>
		public ParseEventHandler Notification { get; set; }

		internal void Notify(COBOLParseEvent e)
		{
			// Only start, stop and error events reach subscribers; all other event types are
			// dropped here.
			if (e is COBOLParseStart || e is COBOLParseStop || e is COBOLParseErrorEvent)
			{
				if (Notification != null)
					Notification(e);
			}
		}

		/// <summary>
		/// <para>Initiate parsing from a filename.</para> The primary means of direct-file parsing for the native interface you must create a StreamReader using those options set previously, pass the stream to the 
		/// <see cref="Parse(TextReader,CodeDomContextInfo)"/> method.
		/// The stream processing here may have complicated filename rules that shouldn't be blended with the native parser. Also this is a VB, or pure .NET oriented method.
		/// </summary>
		public virtual CodeCompileUnit Parse(string filename, CodeDomContextInfo context)
		{
			if (context == null)
				throw new ArgumentNullException("context");

			// Set before parsing because the command line and copy path are built from the
			// selected source.
			context.SelectedSource = filename;
			CodeCompileUnit ccu;
			// Encoding.Default is used unless the file starts with a byte order mark.
			using (TextReader reader = new StreamReader(filename, Encoding.Default, true))
			{
				ccu = Parse(reader, context);
			}

			return ccu;
		}

		/// <summary>
		/// <para>Initiate parsing given a stream of COBOL source code. This is the most basic parse initiation, and doesn't imply managed or native.</para>
		/// </summary>
		public virtual CodeCompileUnit Parse(TextReader reader, CodeDomContextInfo context)
		{
			return Parse(reader, context, null);
		}

		/// <summary>
		/// <para>Initiate parsing given a stream of COBOL source code. This is the most basic parse initiation, and doesn't imply managed or native.</para>
		/// </summary>
		public virtual CodeCompileUnit Parse(TextReader reader, CodeDomContextInfo context, 
		IFileResolver resolver)
		{
			if (reader == null)
				throw new ArgumentNullException("reader");

			CodeCompileUnit ccu = new CodeCompileUnit();
			try
			{
				g_logger.LogDebug("MFCD: Starting parse");

				if (context != null)
				{
					_context = context;
				}

				g_logger.LogDebug("MFCD: setting up event notifications");
				// Added on every call, so a parser reused for several parses logs each error once
				// per earlier call.
				Notification += DisplayInfoHandler;

				StreamInterfaceLayer interface_layer = new StreamInterfaceLayer(this, g_logger);

				// Throws when context is null, so a null context fails here even though the check
				// above allowed it.
				string directives = BuildCommandLine(context);

				g_logger.LogDebug("MFCD: Calling StreamInterfaceLayer");

				ccu = interface_layer.Parse(reader, directives, resolver);

				// Only designer contexts turn an invalid parse into an exception; other contexts
				// get the partial unit back.
				if (Context.Context == CodeDomContextInfo.ParseContext.Webform
				    || Context.Context == CodeDomContextInfo.ParseContext.Winform)
				{
					if (ccu != null)
					{
						if (ccu.UserData.Contains("__MF_invalid_parse"))
						{
							COBOLCodeDomException cx = ccu.UserData["__MF_invalid_parse"] 
							as COBOLCodeDomException;

							// The failure reason may be missing or of another type, so a generic
							// internal error is thrown instead.
							if (cx == null)
							{
								ResourceManager resources = new ResourceManager(
								    "QuabeVex.COBOL.CodeDom.CodeDomMessages", 
								    typeof(COBOLCodeParser).Assembly);

								cx = new COBOLCodeDomException(
								    resources.GetString("CODEDOM_INTERNAL_ERROR"),
								    COBOLCodeDomException.ErrorCode.InternalError);
							}

							throw cx;
						}

						// Removed first because Add throws on a key that is already present.
						if (ccu.UserData.Contains("__MF_parser"))
						{
							ccu.UserData.Remove("__MF_parser");
						}
						ccu.UserData.Add("__MF_parser", this);
					}
				}

				if (ccu != null)
				{
					// Add throws if the unit already holds a context entry.
					ccu.UserData.Add(typeof(CodeDomContextInfo), context);
				}
			}
			finally
			{
				// The reader is closed even when parsing throws, so callers must not reuse it.
				reader.Close();
			}

			return ccu;
		}

		/// <summary>
		/// <para>Initiate parsing given a stream of COBOL source code.</para>
		/// <para>CAUTION! This implementation uses the previously-set Source range and Context information. This means that if the state of the CodeDom interface 
		/// does not support this method, the output of the parse is indeterminate in its result. For instance, if this method was called, with no previous call to 
		/// the <see cref="Parse(TextReader,CodeDomContextInfo)">Parse</see> method and the state wasn't known by the parser, a valid result may not be produced.</para>
		/// <para>Do not use this method unless you control the flow of execution in the parser interface. This means, you should understand how the browse mechanism
		/// works, how and when the browse interface is called, so that you know which member function (Parse() or this one) is called.</para>
		/// </summary>
		public virtual CodeCompileUnit Parse(TextReader codeStream)
		{
			// A null stream becomes an empty one, so the parse runs on no source rather than
			// failing.
			if (codeStream == null)
			{
				MemoryStream reader = new MemoryStream();
				codeStream = new StreamReader(reader);
			}

			if (_context == null)
			{
				_context = new CodeDomContextInfo();
				_context.Context = CodeDomContextInfo.ParseContext.General;
			}
			return Parse(codeStream, _context);
		}


		#endregion Parsing interface

		#region Native Interface

		public string LocalSourcePath { get; set; }

		public CompilerParameters Directives
		{
			get
			{
				if (_options == null)
				{
					_options = new CompilerParameters();
				}
				return _options;
			}
		}

		public CodeDomContextInfo Context
		{
			get
			{
				if (_context == null)
				{
					_context = new CodeDomContextInfo();
					_context.Context = CodeDomContextInfo.ParseContext.General;
				}
				return _context;
			}
		}

		public string BuildCommandLine(CodeDomContextInfo context)
		{
			StringBuilder options = new StringBuilder();
			if (context != null)
			{
				foreach (string refr in context.References)
				{
					Directives.ReferencedAssemblies.Add(refr);
				}

				// Context directives are appended to the existing options, so repeated calls on
				// one parser add them again.
				Directives.CompilerOptions = Directives.CompilerOptions + context.Directives;
				// Throws if SelectedSource is null, because Path.GetFileName then returns null.
				string filename = Path.GetFileName(context.SelectedSource).ToUpper(CultureInfo.InvariantCulture);
				string folder = context.ProjectFolder;
				if (folder == null)
				{
					if (filename.Length > 0)
						folder = Path.GetDirectoryName(context.SelectedSource);
					else
						folder = string.Empty;
				}

				foreach (string s in context.Sources)
				{
					// The file being parsed is left out so it is not passed twice as an extra
					// source.
					if (!string.Equals(filename, s, StringComparison.InvariantCultureIgnoreCase))
					{
						options.Append(" ILSOURCE(");
						options.Append(FileUtil.EnquoteFileName(Path.Combine(folder, s), false));
						options.Append(")");
					}
				}
			}
			else
				throw new ArgumentNullException("context");

			// Includes references from earlier calls too, since Directives is kept across parses.
			foreach (string refr in Directives.ReferencedAssemblies)
			{
				options.Append(" ILREF(" + refr + ")");
			}

			bool userHasSpecifiedCopyPath = false;
			// Apend the custom/user specified Compiler options
			if (!string.IsNullOrEmpty(Directives.CompilerOptions))
			{
				options.Append(" " + Directives.CompilerOptions);
				// A space is prefixed so a copypath at the very start of the options is also
				// detected.
				if ((" " + Directives.CompilerOptions).ToLower().Contains(" copypath"))
				{
					userHasSpecifiedCopyPath = true;
				}
			}

			// Then append the options required by the managed interface to work in batch
			options.Append(" ilgen ");
			options.Append("ilparams ");
			options.Append("noilconditionparam ");

			// JIRA 2449 - Don't overwrite COPYPATH if a list has been applied
			// JIRA 3620 - Need to specify source directory first
			if (!userHasSpecifiedCopyPath)
			{
				string paths = string.Empty;
				string source = string.Empty;
				if (context.CopyPaths != null)
				{
					paths = context.CopyPaths;
				}
				if (context.SelectedSource != null && context.SelectedSource.Length > 0)
				{
					source = Path.GetDirectoryName(context.SelectedSource);
				}

				string copyPathDirective = BuildCopyPathDirective(paths, source);
				options.Append(copyPathDirective);
			}

			return options.ToString();
		}

		/// <summary>
		/// Builds COPYPATH("dir;p1;p2;") with the source folder first and each entry made absolute;
		/// e.g. source C:\s and paths "a;b" give COPYPATH("C:\s;C:\s\a;C:\s\b;").
		/// </summary>
		private static string BuildCopyPathDirective(string copypaths, string sourcepath)
		{
			StringBuilder copypathbuilder = new StringBuilder();

			// source directory must come first
			if (sourcepath.Length > 0)
			{
				copypathbuilder.Append(sourcepath);
				copypathbuilder.Append(";");
			}

			// make sure the last path is terminated by ';'
			if (copypaths.Length > 0)
			{
				string paths = copypaths.Trim();
				// A closing ';' makes the loop below pick up the last entry.
				if (!paths.EndsWith(";"))
				{
					paths = paths + ";";
				}

				int index = paths.IndexOf(";");

				// change current directory to directory of the source file so that compiler can resolve
				// relative paths
				string existingPath = Directory.GetCurrentDirectory();
				// Relative entries resolve against the source folder; the process-wide current
				// directory changes, which other threads can see.
				if (sourcepath.Length > 0)
					Directory.SetCurrentDirectory(sourcepath);

				// An empty entry (leading ';' or ";;") gives index 0 and ends the loop, dropping
				// the entries after it.
				while (index > 0)
				{
					string singlepath = paths.Substring(0, index);
					singlepath = FileUtil.UnquoteFileName(singlepath);

					string fullpath = Path.GetFullPath(singlepath);

					copypathbuilder.Append(fullpath);
					copypathbuilder.Append(";");
					paths = paths.Remove(0, index + 1);
					index = paths.IndexOf(";");
				}

				// change current directory back to original path
				Directory.SetCurrentDirectory(existingPath);
			}

			if (copypathbuilder.Length > 0)
				return "COPYPATH(\"" + copypathbuilder.ToString() + "\") ";
			return string.Empty;
		}

		#endregion Native Interface

		#region Utility

		/// <summary>
		/// <para>Logs the message of a parse error event.</para>
		/// </summary>
		public void DisplayInfoHandler(COBOLParseEvent e)
		{
			String outputMessage = string.Empty;

			COBOLParseErrorEvent ev = e as COBOLParseErrorEvent;
			if (ev != null)
			{
				outputMessage = ev.VSFormat;
			}

			g_logger.LogDebug(outputMessage);
		}

		#endregion Utility
	}
}
