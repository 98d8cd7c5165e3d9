/*
 * A singleton reserved-word list, filled once under a lock by the checker, which calls
 * ProcessNextRsv for each word. If filling fails, the original exception is rethrown when the
 * license helper reports a checker feature plus the COBOL runtime; otherwise a LicenseException
 * with the NoLicense message replaces it.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;
using QuabeVex.COBOL.CodeDom.Resources;
using QuabeVex.COBOL.CompilerUtil;
using QuabeVex.COBOL.ReservedWord;
using QuabeVex.IDE.Util;

namespace QuabeVex.COBOL.CodeDom
{
	public sealed class ReservedWords : ReservedWordsBase, IRsvProcessor
	{
		private readonly object _objectLock = new object();
		private static readonly ReservedWords _theInstance = new ReservedWords();
		private bool _initialized;

		public static ReservedWords Instance
		{
			get { return _theInstance; }
		}

		protected override void Initialize()
		{
			lock (_objectLock)
			{
				if (!_initialized)
				{
					try
					{
						CheckerFactory.GetChecker().ProcessDefaultReservedWords(this);
					}
					catch
					{
						ILicenseFeatureHelper lf = LicenseFeatureHelper.Instance;
						if ((lf.FullManagedChecker || lf.FullNativeChecker || lf.RestrictedChecker) && lf.COBOLRunTime)
							throw;

						throw new LicenseException(typeof (Checker), new object(), ErrorMessages.NoLicense);
					}
					// The flag is set only after filling succeeds, so a failed attempt is retried
					// on the next call.
					_initialized = true;
				}
			}
		}

		#region IRsvProcessor Members

		void IRsvProcessor.ProcessNextRsv(string name, uint dialect, uint level, uint token, uint flags)
		{
			/* Exclude COBOL 85 and Default words since they are already in the ReservedWords file */
			if (dialect == 0 && Dialect.MAX_MF_LEVEL <= level)
				return;
			ReservedWord newRsv = new ReservedWord(name, new Dialect((CobolDialect) dialect, (int) level));
			Add(newRsv);
		}

		#endregion
	}
}
