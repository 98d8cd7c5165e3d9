/*
 * Lets COBOL programs capture console output per run unit. The init call wraps the platform
 * console in a RedirectableConsole; after that, each run unit can register a pair of files for its
 * standard and error lines, and later close them. RedirectableConsole buffers partial writes under
 * the run unit id. On each line-ending call it sends the buffered text to that run unit's file
 * writer if one is registered, or else to the previous console through DefaultConsoleIO. Init must
 * come first: the two file calls return 1 until the platform console has been wrapped.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.Runtime
{
	/// <summary>
	/// Capture the console stream for diagnostics
	/// </summary>
	[Callable]
	public class ConsoleCapture
	{
		/// <summary>
		/// Replaces Console Reading/Writing with plain dummy interface
		/// </summary>
		/// <returns>0 on success</returns>
		[Callable]
		public static int CBL_DOTNET_CONSOLEIOCAPTUREINIT ()
		{
			// Returns 1 when the console is already wrapped, so a second init does not stack
			// wrappers; returns 0 once the previous console has been wrapped and installed.
			using (new SafeThreadLock (RuntimePlatform.PlatformConsoleContainer.console))
			{
				if (RuntimePlatform.PlatformConsoleContainer.console is RedirectableConsole) return 1;
				RuntimePlatform.PlatformConsoleContainer.console = new RedirectableConsole (
					RuntimePlatform.PlatformConsoleContainer.console);
			}
			return 0;
		}
		/// <summary>
		/// Redirects writeline to a file
		/// </summary>
		/// <returns>0 on success</returns>
		[Callable]
		public static int CBL_DOTNET_CONSOLEIOCAPTURE2FILE (String consoleFile, String errorFile)
		{
			using (new SafeThreadLock (RuntimePlatform.PlatformConsoleContainer.console))
			{
				// Returns 1 when init has not run. RegisterWriter returns true whenever it
				// completes, so this yields 0 unless opening the files throws.
				if (!(RuntimePlatform.PlatformConsoleContainer.console is RedirectableConsole)) return 1;
				RedirectableConsole redirConsole = RuntimePlatform.PlatformConsoleContainer.console as RedirectableConsole;
				if (redirConsole == null) return 2;
				return redirConsole.RegisterWriter (consoleFile, errorFile) ? 0 : 3;
			}
		}
		/// <summary>
		/// Closes the redirected file
		/// </summary>
		/// <returns>0 on success</returns>
		[Callable]
		public static int CBL_DOTNET_CONSOLEIOCAPTURE2FILECLOSE ()
		{
			using (new SafeThreadLock (RuntimePlatform.PlatformConsoleContainer.console))
			{
				// Returns 1 when init has not run and 3 when the calling run unit has no
				// registered file writer.
				if (!(RuntimePlatform.PlatformConsoleContainer.console is RedirectableConsole)) return 1;
				RedirectableConsole redirConsole = RuntimePlatform.PlatformConsoleContainer.console as RedirectableConsole;
				if (redirConsole == null) return 2;
				return redirConsole.Close () ? 0 : 3;
			}
		}
		/// <summary>
		/// A dummy interface abstracting out input and output
		/// </summary>
		internal interface ISimpleSystemConsoleIO
		{
			string ReadLine ();
			void WriteLine (string message);
			void WriteErrorLine (string message);
			void Close ();
		}
		/// <summary>
		/// Simple interface that standardizes input/output
		/// </summary>
		internal class DefaultConsoleIO : ISimpleSystemConsoleIO
		{
			ISystemConsole console;
			public DefaultConsoleIO (ISystemConsole console)
			{
				this.console = console;
			}


			public string ReadLine ()
			{
				return console.ReadLine ();
			}

			public void WriteLine (string message)
			{
				console.WriteLine (message,true);
			}

			public void WriteErrorLine (string message)
			{
				console.WriteErrorLine (message,true);
			}

			public void Close ()
			{
			}
		}
		/// <summary>
		/// Wrapper around StreamWriter that implements the ISimpleSystemConsoleIO interface for output to files
		/// </summary>
		internal class FileConsoleWriter : ISimpleSystemConsoleIO, IDisposable
		{
			private readonly StreamWriter _fw_stdout, _fw_stderr;
			private readonly string _stdoutFile, _stderrFile;
			private bool disposed = false;

			/// <summary>
			/// Both files are created or truncated here, because append is false, so registering
			/// again with the same names discards earlier output.
			/// </summary>
			public FileConsoleWriter (string stdoutFile, string stderrFile)
			{
				_fw_stdout = new StreamWriter (stdoutFile, false);
				_fw_stderr = new StreamWriter (stderrFile, false);
				_stdoutFile = stdoutFile;
				_stderrFile = stderrFile;
			}

			/// <summary>
			/// Input cannot be redirected to files, so a run unit with files registered gets
			/// NotSupportedException from ReadLine.
			/// </summary>
			public string ReadLine ()
			{
				throw new NotSupportedException ();
			}

			public void WriteLine (string message)
			{
				_fw_stdout.WriteLine (message);
			}

			public void WriteErrorLine (string message)
			{
				_fw_stderr.WriteLine (message);
			}

			public void Close ()
			{
				// The disposed flag makes repeated calls harmless. Both writers are closed and any
				// file that ended up empty is deleted, so a run unit that wrote nothing to stderr
				// leaves no error file. Any exception while closing or deleting is swallowed, and
				// the writer is still marked disposed.
				if (disposed) return;
				try
				{
					_fw_stdout.Close ();
					_fw_stderr.Close ();
					FileInfo fi = new FileInfo (_stdoutFile);
					if (fi.Exists && fi.Length == 0) File.Delete (_stdoutFile);
					fi = new FileInfo (_stderrFile);
					if (fi.Exists && fi.Length == 0) File.Delete (_stderrFile);
				}
				catch (Exception)
				{
				}
				disposed = true;
			}
			#region IDisposable Members

			public void Dispose ()
			{
				this.Close ();
			}

			#endregion

		}
		/// <summary>
		/// Redirectable console wrapper class that allows WriteLine/Write to either the stream or a file
		/// </summary>
		internal class RedirectableConsole : ISystemConsole
		{
			private ISystemConsole _previousConsole;

			private ISimpleSystemConsoleIO _defaultConsole;
			private const string RU_USERNAME = "QuabeVex.COBOL.CaptureFile";
			/// <summary>
			/// Never appended to; this builder and _accumErrorMessage serve only as the lock
			/// objects guarding the two per-run-unit buffer tables.
			/// </summary>
			private StringBuilder _accumMessage = new StringBuilder ();
			private StringBuilder _accumErrorMessage = new StringBuilder ();
			/// <summary>
			/// Partial-line buffers are keyed by run unit id, so interleaved Write calls from
			/// different run units do not mix.
			/// </summary>
			private IDictionary<long, StringBuilder> _accumPerRunUnit = new Dictionary<long, StringBuilder> ();
			private IDictionary<long, StringBuilder> _accumErrorPerRunUnit = new Dictionary<long, StringBuilder> ();

			/// <summary>
			/// Returns the calling thread's run unit buffer from the given table; the caller holds
			/// the lock on _accumMessage or _accumErrorMessage.
			/// </summary>
			private StringBuilder CurrentAccum (IDictionary<long, StringBuilder> accumPerRunUnit)
			{
				// Creates an empty buffer on a run unit's first write, and again after WriteLine
				// has removed the previous buffer.
				long id = RunUnit.GetCurrentRunUnit ().ruID;
				StringBuilder sb;
				if (!accumPerRunUnit.TryGetValue (id, out sb))
				{
					sb = new StringBuilder ();
					accumPerRunUnit.Add (id, sb);
				}
				return sb;
			}
			private IDictionary<long, ISimpleSystemConsoleIO> perRunUnitConsole = new Dictionary<long, ISimpleSystemConsoleIO> ();

			public RedirectableConsole (ISystemConsole previousConsole)
			{
				_previousConsole = previousConsole;
				_defaultConsole = new DefaultConsoleIO (
					previousConsole);

			}

			/// <summary>
			/// Resolved on every call from the calling run unit: its registered FileConsoleWriter,
			/// or the wrapper around the previous console when none is registered.
			/// </summary>
			private ISimpleSystemConsoleIO ConsoleHandler
			{
				get
				{
					using (new SafeThreadLock (perRunUnitConsole))
					{
						RunUnit cru = RunUnit.GetCurrentRunUnit ();
						if (!(perRunUnitConsole.ContainsKey (cru.ruID))) return _defaultConsole;
						return perRunUnitConsole [cru.ruID];
					}
				}
			}
			internal bool RegisterWriter (String consoleOutputFile, String consoleErrorFile)
			{
				using (new SafeThreadLock (perRunUnitConsole))
				{
					RunUnit cru = RunUnit.GetCurrentRunUnit ();
					// The writer, and so both files, is created before the map is checked. An
					// existing writer for the same run unit is closed and replaced, and the run
					// unit's user data under RU_USERNAME is cleared and then set to the new
					// writer.
					FileConsoleWriter fcw = new FileConsoleWriter (consoleOutputFile, consoleErrorFile);
					if (!(perRunUnitConsole.ContainsKey (cru.ruID)))
					{
						perRunUnitConsole.Add (cru.ruID, fcw);
						cru.SetUserData (RU_USERNAME, fcw, false);
					}
					else
					{
						ISimpleSystemConsoleIO oldsconsole = perRunUnitConsole [cru.ruID];
						oldsconsole.Close ();
						perRunUnitConsole.Remove (cru.ruID);
						cru.SetUserData (RU_USERNAME, null, false);
						perRunUnitConsole.Add (cru.ruID, fcw);
						cru.SetUserData (RU_USERNAME, fcw, false);
					}
					return true;
				}
			}
			public bool Close ()
			{
				using (new SafeThreadLock (perRunUnitConsole))
				{
					RunUnit cru = RunUnit.GetCurrentRunUnit ();
					// Returns false when nothing is registered. Otherwise it closes the writer and
					// removes it, so later lines go back to the previous console.
					if (!(perRunUnitConsole.ContainsKey (cru.ruID))) return false;
					perRunUnitConsole [cru.ruID].Close ();
					perRunUnitConsole.Remove (cru.ruID);
					return true;
				}
			}
			#region ISystemConsole Members
			/// <summary>
			/// Buffer and write to appropriate stream
			/// </summary>
			public void Write (string message, bool trimOutput)
			{
				using (new SafeThreadLock (_accumMessage))
				{
					// Only trailing spaces and NUL characters are removed; leading ones are kept.
					if (trimOutput) message = message.TrimEnd (g_trimWhiteSpace);
					CurrentAccum (_accumPerRunUnit).Append (message);
				}
			}

			public void WriteLine (string message, bool trimOutput)
			{
				using (new SafeThreadLock (_accumMessage))
				{
					// Example: Write("AB  ", true) buffers "AB", then WriteLine("C", false)
					// appends "C" and sends the single line "ABC" to the handler.
					Write (message, trimOutput);
					ConsoleHandler.WriteLine (CurrentAccum (_accumPerRunUnit).ToString ());
					// Each run unit has its own buffer; dropping it after each line keeps the
					// next line apart from this one.
					_accumPerRunUnit.Remove (RunUnit.GetCurrentRunUnit ().ruID);
				}
			}


			public void WriteObject (object message)
			{
				// Non-string objects are written through ToString, without trimming.
				if (message is string)
				{
					Write (message as string, false);
				}
				else
				{
					Write (message.ToString (), false);
				}
			}

			public void WriteObjectLine (object message)
			{
				if (message is string)
				{
					WriteLine (message as string, false);
				}
				else
				{
					WriteLine (message.ToString (), false);
				}
			}

			public void WriteError (string message, bool trimOutput)
			{
				using (new SafeThreadLock (_accumErrorMessage))
				{
					if (trimOutput) message = message.TrimEnd (g_trimWhiteSpace);
					CurrentAccum (_accumErrorPerRunUnit).Append (message);
				}
			}

			public void WriteErrorLine (string message, bool trimOutput)
			{
				using (new SafeThreadLock (_accumErrorMessage))
				{
					WriteError (message, trimOutput);
					ConsoleHandler.WriteErrorLine (CurrentAccum (_accumErrorPerRunUnit).ToString ());
					_accumErrorPerRunUnit.Remove (RunUnit.GetCurrentRunUnit ().ruID);
				}
			}

			public void WriteErrorObject (object message)
			{
				if (message is string)
				{
					WriteError (message as string, false);
				}
				else
				{
					WriteError (message.ToString (), false);
				}
			}

			public void WriteErrorObjectLine (object message)
			{
				if (message is string)
				{
					WriteErrorLine (message as string, false);
				}
				else
				{
					WriteErrorLine (message.ToString (), false);
				}
			}

			#endregion ISystemConsole Members

			#region Input

			public string ReadLine ()
			{
				return ConsoleHandler.ReadLine ();
			}

			#endregion Input

			private static readonly char[] g_trimWhiteSpace = { ' ', '\0' };
		}
	}
}
