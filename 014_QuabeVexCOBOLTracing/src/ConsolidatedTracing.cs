/*
 * Builds and configures a tree of named tracers and the emitters they write to. The static
 * constructor reads the MFTRACE_LOGS directory and loads a platform assembly whose version matches
 * the runtime's. Initialise then calls that assembly's PlatformEmitters.GetPlatformEmitters by
 * reflection, registers each returned emitter by name, creates the root tracer and applies
 * configuration lines. Lines of the form mftrace.<kind>.<name>=<value> are routed by their second
 * token to one of six IConfigEntry handlers. These set tracer levels, destinations, properties and
 * time, or load extra emitter assemblies. GetConfiguration walks the same state the other way,
 * writing lines in that format that ApplyConfiguration can read back.
 */
using System;
using System.IO;
using System.Text;
using System.Globalization;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using QuabeVex.COBOL.Runtime;
using dNetCommon = QuabeVex.COBOL.Runtime.Common;
using dHostedGlobal = QuabeVex.COBOL.Runtime.Common.HostedGlobal;

namespace QuabeVex.COBOL.Tracing {
	public class ConsolidatedTracing : IConsolidatedTracing {

		internal static readonly bool IsSQLServer = false;

		/// <summary>
		/// Characters that mark a value as a path rather than an assembly display name;
		/// LoadAssembly tries a load by path only when the name contains one of them.
		/// </summary>
		readonly static char[] assemblyLoadFromIdentifiers =
			new char[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar, Path.VolumeSeparatorChar };

		/// <summary>
		/// Pairs a word with the integer IsIntegerValue returns for it, so switch-like words can
		/// stand in for 1 or 0.
		/// </summary>
		private struct KnownValue {
			internal string stringValue;
			internal int intValue;
			internal KnownValue(string s, int val) {
				stringValue = s;
				intValue = val;
			}
		}

		/// <summary>
		/// Matched case-insensitively before any numeric parse; for example "Yes" yields 1 and
		/// "disabled" yields 0.
		/// </summary>
		private static readonly KnownValue[] KnownValues = new KnownValue[] {
			new KnownValue("on", 1),
			new KnownValue("yes", 1),
			new KnownValue("y", 1),
			new KnownValue("true", 1),
			new KnownValue("enabled", 1),
			new KnownValue("off", 0),
			new KnownValue("no", 0),
			new KnownValue("n", 0),
			new KnownValue("false", 0),
			new KnownValue("disabled", 0)
		};
		/// <summary>
		/// Root of the tracer tree. It stays null until Initialise finds at least one platform
		/// emitter, and GetITracer and ProcessConfigurationEntries treat null as tracing being off.
		/// </summary>
		private Tracer rootTracer = null;
		/// <summary>
		/// Emitters by name, compared case-insensitively under the invariant culture; also used as
		/// the lock object when emitters are added, deinitialised or listed.
		/// </summary>
		private Dictionary<string, RegisteredEmitter> registeredEmitters = null;

		/// <summary>
		/// Directory taken from MFTRACE_LOGS, or null when the variable is unset, cannot be read,
		/// or names a directory that cannot be created.
		/// </summary>
		internal static readonly string DefaultLocation;
		/// <summary>
		/// Indexed by the integer handle passed to GetITracer(int); replaced with an empty list on
		/// each Initialise that finds platform emitters.
		/// </summary>
		internal List<ITracer> Components;
		/// <summary>
		/// Shared by all instances and loaded once by the static constructor; if the load fails it
		/// stays null and Initialise does nothing.
		/// </summary>
		internal static Assembly g_platformAssembly = null;
		/// <summary>
		/// Emitters returned by the platform assembly for this instance; the first one is the
		/// fallback destination when configuration names none.
		/// </summary>
		internal IEmitter[] g_platformEmitters = null;

		public List<ITracer> GetComponents() {
			return Components;
		}

		/// <summary>
		/// Runs once per process before first use. Under SQL Server hosting it returns at once,
		/// leaving DefaultLocation and g_platformAssembly null, so Initialise returns early for
		/// every instance.
		/// </summary>
		static ConsolidatedTracing() {
			if (dHostedGlobal.IsSQLServer)
				return;
			try {
				// A SecurityException from reading the variable is swallowed, so the location
				// simply stays null.
				DefaultLocation = Environment.GetEnvironmentVariable("MFTRACE_LOGS");
			}
			catch (SecurityException) { }
			if (DefaultLocation != null) {
				if (!Directory.Exists(DefaultLocation)) {
					try {
						// If the directory cannot be created, the location is dropped rather than
						// left pointing at a missing path.
						Directory.CreateDirectory(DefaultLocation);
					}
					catch (Exception) {
						DefaultLocation = null;
					}
				}
			}
			string platformSpecificAssembly;
			string runtimeVersion = typeof(QuabeVex.COBOL.Runtime.RuntimePlatform).Assembly.FullName;
			string myVersion = string.Empty;
			if (runtimeVersion.Contains("Version=")) {
				string[] tokens = runtimeVersion.Split(new char[] { ',' });
				myVersion = tokens[1].Substring(1 + tokens[1].IndexOf('='));
			}
			// A .NET Framework description selects the Win32 assembly; any other runtime
			// description selects Net.
			if (RuntimeInformation.FrameworkDescription.StartsWith(".NET Framework", StringComparison.CurrentCultureIgnoreCase))
				platformSpecificAssembly = "Win32";
			else
				platformSpecificAssembly = "Net";
			// A failed load is swallowed; g_platformAssembly then stays null and tracing stays off
			// for the whole process.
			try {
				g_platformAssembly = Assembly.Load("QuabeVex.COBOL.Tracing." + platformSpecificAssembly +
					",Version=" + myVersion + ",Culture=neutral,PublicKeyToken=null");
			}
			catch (Exception) {
			}
		}

		/// <summary>
		/// Sets up emitters and the root tracer, then applies the runtime's tracing configuration
		/// immediately.
		/// </summary>
		public ConsolidatedTracing() {
			this.Initialise(true);
		}

		internal void Initialise() {
			Initialise(true);
		}
		/// <summary>
		/// With processConfig false, only the emitters and the tracer tree are rebuilt. This is how
		/// ProcessConfigurationEntries resets after an application entry without re-reading
		/// configuration.
		/// </summary>
		internal void Initialise(bool processConfig) {
			if (g_platformAssembly == null)
				return;

			// Emitters from an earlier initialisation are deinitialised before they are replaced.
			if (g_platformEmitters != null) {
				foreach (IEmitter e in g_platformEmitters) {
					e.Deinit(0);
				}
				g_platformEmitters = null;
			}
			// Reflection failures are swallowed. If the type or method is missing or the call
			// throws, g_platformEmitters stays null and the method returns below.
			try {
				MethodInfo m;
				Type t;
				t = g_platformAssembly.GetType("QuabeVex.COBOL.Tracing.PlatformEmitters");

				if (t != null) {
					m = t.GetMethod("GetPlatformEmitters", BindingFlags.Public | BindingFlags.Static);
					if (m != null)
						g_platformEmitters = (IEmitter[])m.Invoke(null, new object[] { this });
				}
			}
			catch {
			}
			// Without at least one platform emitter, no registry or tracer tree is rebuilt and no
			// configuration is applied.
			if ((g_platformEmitters == null) ||
				(g_platformEmitters.Length == 0))
				return;

			registeredEmitters = new Dictionary<string, RegisteredEmitter>(
				StringComparer.Create(culture, true));

			foreach (IEmitter e in g_platformEmitters) {
				// Dictionary.Add throws if two emitters share a name, including names that differ
				// only in case, because of the registry's comparer.
				registeredEmitters.Add(e.Name, new RegisteredEmitter(e));
			}

			Components = new List<ITracer>();

			// The root must exist before GetITracer, which returns null while rootTracer is null;
			// the MF.CTF lookup goes through this new root and its result is not kept.
			rootTracer = new Tracer(this);
			GetITracer("MF.CTF");
			// Subscribes to process exit and domain unload so registered emitters are
			// deinitialised at shutdown; onStopRun removes these subscriptions.
			InitAppDomainEvents();

			if (processConfig) {
				ProcessConfigurationEntries(RuntimePlatform.GetTracingConfiguration());
			}
		}

		private void InitAppDomainEvents() {
			AppDomain.CurrentDomain.ProcessExit += onAppDomainExit;
			AppDomain.CurrentDomain.DomainUnload += onAppDomainExit;
		}

		/// <summary>
		/// Deinitialises every registered emitter, including dynamically loaded ones, under the
		/// registry lock, then empties the registry so a second event finds nothing to release.
		/// </summary>
		private void onAppDomainExit(object sender, EventArgs arg) {
			using (new dNetCommon.SafeThreadLock(registeredEmitters)) {
				IDictionaryEnumerator en = registeredEmitters.GetEnumerator();
				while (en.MoveNext()) {
					((RegisteredEmitter)en.Value).Emitter.Deinit(EmitterDeinitFlags.AppDomainTermination);
				}
				registeredEmitters.Clear();
			}
		}

		internal Dictionary<string, RegisteredEmitter> Emitters {
			get {
				return registeredEmitters;
			}
		}

		[Obsolete("Please do not use this method if you want your emitter to work with multiple RunUnits. To avoid this warning... change your emitter to use xx(string, IConsolidatedTracing t) and use t.GetITracer(name) instead.")]
		public static ITracer GetTracer(string name) {
			// Resolves the tracer through the current run unit's RtsTrace rather than through any
			// particular ConsolidatedTracing instance.
			dNetCommon.ComponentTracer ct = dNetCommon.RunUnit.GetCurrentRunUnit().RtsTrace;
			return ct.GetITracer(name);
		}

		/// <summary>
		/// A null, empty or "default" name in any case returns the root tracer. Other names are
		/// upper-cased with the invariant culture before lookup, so "mf.ctf" and "MF.CTF" reach the
		/// same tracer. Returns null before initialisation.
		/// </summary>
		public ITracer GetITracer(string name) {
			try {
				if (rootTracer != null) {
					if (name == null || name.Length == 0 || String.Compare(name, "default", true, culture) == 0)
						return rootTracer;

					return rootTracer.GetTracer(name.ToUpper(culture));
				}
				else
					return null;
			}
			catch (Exception) {
				// Any failure in the lookup is reported as a TraceNameException carrying the
				// requested name.
				throw new TraceNameException(name);
			}
		}

		/// <summary>
		/// Returns null when Components has not been created; only an out-of-range handle becomes a
		/// TraceHandleException.
		/// </summary>
		public ITracer GetITracer(int id) {
			try {
				if (Components != null)
					return Components[id];
				else
					return null;
			}
			catch (ArgumentOutOfRangeException) {
				throw new TraceHandleException();
			}
		}

		/// <summary>
		/// Linear, case-insensitive search of TraceLevelMappings; for example "warn" gives
		/// TraceLevel.WARN. Unknown text throws FormatException, which ConfigEntryLevel catches so
		/// the level stays unchanged.
		/// </summary>
		internal static TraceLevel GetTraceLevel(string level) {
			for (int i = 0; i < TraceLevelMappings.Length; i++) {
				if (String.Compare(level, TraceLevelMappings[i].stringLevel, true, culture) == 0) {
					return TraceLevelMappings[i].level;
				}
			}
			throw new FormatException();
		}

		/// <summary>
		/// Same search over TraceTimeMappings; "utc" gives TraceTime.UTC and anything other than
		/// LOCAL or UTC throws FormatException.
		/// </summary>
		internal static TraceTime GetTraceTime(string time) {
			for (int i = 0; i < TraceTimeMappings.Length; i++) {
				if (String.Compare(time, TraceTimeMappings[i].stringTime, true, culture) == 0) {
					return TraceTimeMappings[i].time;
				}
			}
			throw new FormatException();
		}

		/// <summary>
		/// Each handler receives the lower-cased entry name split on '.', with tokens[0] the
		/// mftrace stem and tokens[1] the handler key, plus the trimmed value. Returning true makes
		/// ProcessConfigurationEntries re-initialise and stop reading lines.
		/// </summary>
		private interface IConfigEntry {
			bool ProcessEntry(string[] entryNameTokens, string entryValue);
		}

		private const string CTF_CFG_NAME_APPLICATION = "application";
		private const string CTF_CFG_NAME_COMP = "comp";
		private const string CTF_CFG_NAME_DEST = "dest";
		private const string CTF_CFG_NAME_EMITTER = "emitter";
		private const string CTF_CFG_NAME_LEVEL = "level";
		private const string CTF_CFG_NAME_TIME = "time";
		private const string CTF_CFG_NAME_TRACE_STEM = "mftrace";

		/// <summary>
		/// Accepts only the two-token form mftrace.application=&lt;name&gt;. It returns true when
		/// the configured name does not match this process, which discards what was configured so
		/// far and skips the remaining lines. A match or an unusable value returns false, so
		/// processing continues.
		/// </summary>
		private class ConfigEntryApplication : IConfigEntry {
			public bool ProcessEntry(string[] entryNameTokens, string entryValue) {
				string appname;
				bool hasquotes = false;

				if (entryNameTokens.Length > 2)
					return false;

				appname = entryValue.Trim();
				if (appname.Length == 0)
					return false;

				// The application name value may be enclosed by parentheses, in which case it is
				// compared with the first command line argument; two double quotes stand for one quote
				if (appname[0] == '(') {
					if (appname[appname.Length - 1] != ')')
						return false;
					appname = appname.Substring(1, appname.Length - 2);
					hasquotes = true;
				}
				// Removes double quotes: a lone quote is dropped and a doubled quote becomes one.
				// So "prog" becomes prog, and a""b becomes a"b.
				StringBuilder sb = new StringBuilder();
				for (int i = 0; i < appname.Length; i++) {
					if (appname[i] == '"') {
						if (i == (appname.Length - 1) || appname[i + 1] != '"')
							continue;
						i++;
					}
					sb.Append(appname[i]);
				}
				appname = sb.ToString();

				// Compare the configured name with the name this process was started with
				string[] commandLineArgs = Environment.GetCommandLineArgs();
				// Without parentheses the name is compared with argument 0, the program path. With
				// parentheses it is compared with argument 1, and a missing argument 1 returns
				// false like a match.
				int pname;
				if (hasquotes) {
					if (commandLineArgs.Length <= 1)
						return false;
					pname = 1;
				} else {
					pname = 0;
				}				
				string parameterName = commandLineArgs[pname];

				if (parameterName == string.Empty)
					return false;

				// An exact case-insensitive match keeps the configuration.
				if (string.Compare(appname, parameterName, true) == 0) {
					return false;
				}

				// When the configured name has no backslash, both names are cut to a file name
				// without extension; on Windows, for example, "app" then matches "C:\dir\app.exe".
				if (!appname.Contains("\\")) {
					//get filename with no extension so compiled runs arealso supported
					appname = Path.GetFileNameWithoutExtension(appname);
					parameterName = Path.GetFileNameWithoutExtension(parameterName);

					if (string.Compare(appname, parameterName, true) == 0) {
						return false;
					}
				}
				return true;
			}
		}

		/// <summary>
		/// Joins tokens from tokenStart with '.'; for {"mftrace","level","mf","ctf"} and start 2 it
		/// returns "mf.ctf". A start past the end gives an empty string, never null.
		/// </summary>
		private static string ConstructName(string[] tokens, int tokenStart) {

			// This function joins the tokens from tokenStart on, separated by '.'
			string token;
			StringBuilder sb = new StringBuilder();

			for (int i = tokenStart; i < tokens.Length; i++) {
				token = tokens[i];
				if (sb.Length != 0)
					sb.Append('.');
				sb.Append(token);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Splits a dotted name at the first '#'. For {"mftrace","comp","mf","ctf#file","name"}
		/// from 2, it returns "mf.ctf" with property "file.name", rejoining the part that splitting
		/// on '.' cut apart. It returns null with a null property when no '#' appears, when nothing
		/// precedes it, or when '#' ends its token.
		/// </summary>
		private static string ConstructNameAndProperty(string[] tokens, int tokenStart, out string property) {

			// This function joins the tokens with '.' up to the name/property separator '#'
			int i;
			string token;
			int propertyStartToken = -1;
			string propertyName = null;
			StringBuilder sb = new StringBuilder();
			for (i = tokenStart; i < tokens.Length; i++) {
				token = tokens[i];
				int htoken = token.IndexOf('#');
				if (htoken != -1) {
					if (htoken != 0) {
						if (sb.Length != 0)
							sb.Append('.');
						sb.Append(token.Substring(0, htoken));
					}
					if (htoken + 1 < token.Length)
						propertyName = token.Substring(htoken + 1);
					propertyStartToken = i + 1;
					break;
				}
				if (sb.Length != 0)
					sb.Append('.');
				sb.Append(token);
			}
			if (sb.Length == 0 || propertyName == null) {
				property = null;
				return null;
			}
			token = sb.ToString();

			// and constructing the property name from the same set of token, starting where
			// we left off
			sb.Length = 0;
			sb.Append(propertyName);
			for (i = propertyStartToken; i < tokens.Length; i++) {
				sb.Append('.');
				sb.Append(tokens[i]);
			}
			property = sb.ToString();
			return token;
		}

		/// <summary>
		/// Handles mftrace.comp.&lt;tracer&gt;#&lt;property&gt;=&lt;value&gt; by setting that
		/// property on the named tracer; entries without a '#' property are ignored.
		/// </summary>
		private class ConfigEntryComponent : IConfigEntry {
			private ConsolidatedTracing consolidatedTracing;

			public ConfigEntryComponent(ConsolidatedTracing consolidatedTracing) {
				this.consolidatedTracing = consolidatedTracing;
			}
			public bool ProcessEntry(string[] entryNameTokens, string entryValue) {
				if (entryNameTokens.Length <= 2)
					return false;

				string property;
				String s = ConstructNameAndProperty(entryNameTokens, 2, out property);
				if (s == null || property == null)
					return false;
				ITracer t = consolidatedTracing.GetITracer(s);

				if (t != null) {
					t.SetProperty(property, entryValue);
				}
				return false;
			}
		}

		/// <summary>
		/// mftrace.dest=&lt;list&gt; applies to the root tracer and
		/// mftrace.dest.&lt;tracer&gt;=&lt;list&gt; applies to a named one. Emitter names are
		/// separated by spaces or commas.
		/// </summary>
		private class ConfigEntryDestination : IConfigEntry {
			private ConsolidatedTracing consolidatedTracing;

			public ConfigEntryDestination(ConsolidatedTracing consolidatedTracing) {
				this.consolidatedTracing = consolidatedTracing;
			}
			public bool ProcessEntry(string[] entryNameTokens, string entryValue) {
				string s;
				if (entryNameTokens.Length <= 2) {
					s = "default";
				} else {
					s = ConstructName(entryNameTokens, 2);
					if (s == null)
						return false;
				}

				ITracer t = consolidatedTracing.GetITracer(s);
				if (t != null) {
					IEmitter e;
					string estr;
					string[] dests;
					char[] emitterDelimiters = new char[] { ' ', ',' };

					// A list in parentheses also clears DontChooseEmitter on the tracer, while an
					// opening parenthesis without a closing one discards the whole value.
					// ProcessConfigurationEntries skips empty values, so entryValue[0] exists
					// here.
					if (entryValue[0] == '(') {
						if (entryValue[entryValue.Length - 1] == ')') {
							dests = entryValue.Substring(1, entryValue.Length - 2).Split(emitterDelimiters);
							t.Flags = t.Flags & ~TraceControl.DontChooseEmitter;
						} else {
							dests = null;
						}
					} else {
						dests = entryValue.Split(emitterDelimiters);
					}
					if (dests != null) {
						for (int i = 0; i < dests.Length; i++) {
							estr = dests[i];
							// Lookup ignores case through the registry's comparer; names with no
							// registered emitter are skipped without error.
							if (consolidatedTracing.registeredEmitters.ContainsKey(estr)) {
								e = consolidatedTracing.registeredEmitters[estr].Emitter;
								t.AddDestination(e);
							}
						}
					}
				}
				return false;
			}
		}

		/// <summary>
		/// Handles two forms. mftrace.emitter.&lt;name&gt;#&lt;property&gt;=&lt;value&gt; sets a
		/// property on a registered emitter. mftrace.emitter.&lt;name&gt;=&lt;assembly&gt; loads an
		/// assembly and registers its first IEmitter type under that name.
		/// </summary>
		private class ConfigEntryEmitter : IConfigEntry {
			private ConsolidatedTracing consolidatedTracing;

			public ConfigEntryEmitter(ConsolidatedTracing consolidatedTracing) {
				this.consolidatedTracing = consolidatedTracing;
			}
			public bool ProcessEntry(string[] entryNameTokens, string entryValue) {
				if (entryNameTokens.Length <= 2)
					return false;

				IEmitter e;
				string s;
				string property;

				s = ConstructNameAndProperty(entryNameTokens, 2, out property);
				if (s != null) {
					if (property != null) {
						e = consolidatedTracing.GetEmitter(s);
						if (e != null) {
							e.SetProperty(property, entryValue);
						}
					}
				} else {
					s = ConstructName(entryNameTokens, 2);
					if (s != null) {
						Assembly a;
						if ((a = LoadAssembly(entryValue)) != null) {
							// The order of GetTypes decides which type is used; the loop stops at
							// the first IEmitter type, whether or not an instance could be
							// created.
							Type[] types = a.GetTypes();
							e = null;
							foreach (Type t in types) {
								if (t.GetInterface("QuabeVex.COBOL.Tracing.IEmitter") != null) {
									e = (IEmitter)a.CreateInstance(t.FullName);
									if (e == null)
										break;
									// The name comes from the lower-cased configuration tokens.
									e.Name = s;
									using (new dNetCommon.SafeThreadLock(consolidatedTracing.registeredEmitters)) {
										RegisteredEmitter r = new RegisteredEmitter(e);
										// AssemblyName and the DynamicLoad flag let
										// GetConfiguration write this entry back out.
										r.AssemblyName = entryValue;
										r.Flags |= RegisteredEmitterFlags.DynamicLoad;
										// A registration already held under the same name is
										// overwritten by the new one.
										if (consolidatedTracing.registeredEmitters.ContainsKey(s)) {
											consolidatedTracing.registeredEmitters[s] = r;
										} else {
											consolidatedTracing.registeredEmitters.Add(s, r);
										}
									}
									break;
								}
							}
						}
					}
				}
				return false;
			}
		}

		/// <summary>
		/// mftrace.level sets the root tracer's level and mftrace.level.&lt;tracer&gt; a named
		/// tracer's; an unrecognised level word leaves the level as it was.
		/// </summary>
		private class ConfigEntryLevel : IConfigEntry {
			private ConsolidatedTracing consolidatedTracing;

			public ConfigEntryLevel(ConsolidatedTracing consolidatedTracing) {
				this.consolidatedTracing = consolidatedTracing;
			}
			public bool ProcessEntry(string[] entryNameTokens, string entryValue) {
				string s;
				if (entryNameTokens.Length <= 2) {
					s = "default";
				} else {
					s = ConstructName(entryNameTokens, 2);
					if (s == null)
						return false;
				}

				ITracer t = consolidatedTracing.GetITracer(s);
				if (t != null) {
					try {
						t.Level = GetTraceLevel(entryValue);
					} catch (FormatException) {
					}
				}
				return false;
			}
		}

		/// <summary>
		/// Accepts only the two-token form mftrace.time=&lt;value&gt; and applies it to the root
		/// tracer; longer names are ignored.
		/// </summary>
		private class ConfigEntryTime : IConfigEntry {
			private ConsolidatedTracing consolidatedTracing;

			public ConfigEntryTime(ConsolidatedTracing consolidatedTracing) {
				this.consolidatedTracing = consolidatedTracing;
			}
			public bool ProcessEntry(string[] entryNameTokens, string entryValue) {
				string s;
				if (entryNameTokens.Length != 2)
					return false;
				s = "default";

				ITracer t = consolidatedTracing.GetITracer(s);
				if (t != null) {
					try {
						t.Time = GetTraceTime(entryValue);
					} catch (FormatException) {
					}
				}
				return false;
			}
		}

		private struct TraceLevelMapping {
			internal string stringLevel;
			internal TraceLevel level;
			internal TraceLevelMapping(string s, TraceLevel l) {
				stringLevel = s;
				level = l;
			}
		}
		/// <summary>
		/// Text forms accepted in level values, compared without regard to case.
		/// </summary>
		private static readonly TraceLevelMapping[] TraceLevelMappings = new TraceLevelMapping[] {
			new TraceLevelMapping("NONE", TraceLevel.NONE),
			new TraceLevelMapping("DEBUG", TraceLevel.DEBUG),
			new TraceLevelMapping("INFO", TraceLevel.INFO),
			new TraceLevelMapping("WARN", TraceLevel.WARN),
			new TraceLevelMapping("ERROR", TraceLevel.ERROR),
			new TraceLevelMapping("FATAL", TraceLevel.FATAL)
		};
		private struct TraceTimeMapping {
			internal string stringTime;
			internal TraceTime time;
			internal TraceTimeMapping(string s, TraceTime t) {
				stringTime = s;
				time = t;
			}
		}
		private static readonly TraceTimeMapping[] TraceTimeMappings = new TraceTimeMapping[] {
			new TraceTimeMapping("LOCAL", TraceTime.LOCAL),
			new TraceTimeMapping("UTC", TraceTime.UTC)
		};

		/// <summary>
		/// Invariant culture for the name and keyword comparisons in this class, so matching does
		/// not depend on the machine's locale.
		/// </summary>
		private static readonly CultureInfo culture = CultureInfo.InvariantCulture;

		/// <summary>
		/// called internally to get at a component's trace emitter
		/// </summary>
		/// <param name="name">the name of the emitter</param>
		/// <returns>the emitter registered under the required name</returns>
		public IEmitter GetEmitter(string name) {
			// Returns null before initialisation or for an unknown name; the lookup ignores case.
			if ((registeredEmitters != null) &&
				registeredEmitters.ContainsKey(name))
				return registeredEmitters[name].Emitter;
			else
				return null;
		}

		/// <summary>
		/// Applies further lines on top of the current state; nothing happens if no root tracer
		/// exists.
		/// </summary>
		public void ApplyConfiguration(string[] configuration) {
			ProcessConfigurationEntries(configuration);
		}

		/// <summary>
		/// Builds a fresh handler table on each call, keyed by the second name token. Lines are
		/// handled in order, so a later level line for the same tracer wins over an earlier one.
		/// </summary>
		internal void ProcessConfigurationEntries(string[] configLines) {
			if ((rootTracer == null) ||
				(configLines == null))
				return;

			Dictionary<string, IConfigEntry> ConfigEntries = new Dictionary<string, IConfigEntry>(5);

			ConfigEntries.Add(
				CTF_CFG_NAME_APPLICATION,
				new ConfigEntryApplication());
			ConfigEntries.Add(
				CTF_CFG_NAME_COMP,
				new ConfigEntryComponent(this));
			ConfigEntries.Add(
				CTF_CFG_NAME_DEST,
				new ConfigEntryDestination(this));
			ConfigEntries.Add(
				CTF_CFG_NAME_EMITTER,
				new ConfigEntryEmitter(this));
			ConfigEntries.Add(
				CTF_CFG_NAME_LEVEL,
				new ConfigEntryLevel(this));
			ConfigEntries.Add(
				CTF_CFG_NAME_TIME,
				new ConfigEntryTime(this));

			string s;
			string[] tokens;
			string entryValue;
			int i;
			foreach (string entryLine in configLines) {
				s = entryLine.Trim();

				if ((entryLine.Length == 0) ||
					(entryLine[0] == '#'))
					continue;

				// Must have a charactor that isn't an empty string, or a comment entry

				i = s.IndexOf('=');
				if ((i == -1) ||
					(i == s.Length))
					continue;

				// The value keeps its case; only the name part is lower-cased. For
				// "MFTRACE.Level.MF.CTF = Info", the tokens become {"mftrace","level","mf","ctf"}
				// and the value is "Info".
				entryValue = s.Substring(i + 1).Trim();
				if (entryValue.Length == 0)
					continue;

				// There is a value string

				tokens = s.Substring(0, i).Trim().ToLower().Split(new char[] { '.' });
				// A name needs at least two tokens and must start with mftrace; any other line is
				// ignored.
				if ((tokens.Length == 1) ||
					tokens[0].CompareTo(CTF_CFG_NAME_TRACE_STEM) != 0) {
					continue;
				}
				if (ConfigEntries.ContainsKey(tokens[1])) {
					// Only the application handler returns true. When it does, emitters and
					// tracers are rebuilt without configuration and the loop stops, so earlier
					// lines are discarded and later ones are not applied.
					if (ConfigEntries[tokens[1]].ProcessEntry(tokens, entryValue)) {
						this.Initialise(false);
						break;
					}
				}

				// Entry is correctly formed and contains a known configuration element, process it
				// And if configuration entry affects the whole engine, re-initialize

			}

			// If a component tracer exists but the root has no emitters after all lines, the first
			// platform emitter becomes the root's destination. The lookup goes through the
			// registry by name, so a dynamically loaded emitter registered under that name takes
			// its place.
			if (rootTracer.Descendants.Count == 0)
				return;
			if (rootTracer.GetEmitters().Count != 0)
				return;

			// We have some components, but no destination configuration information, so just
			// choose the preferred one of the supported emitters
			rootTracer.AddDestination(registeredEmitters[g_platformEmitters[0].Name].Emitter);
		}

		/// <summary>
		/// Recurses depth first, so each tracer's descendants are written before the tracer itself.
		/// The root is skipped here, and so is any tracer with the root's level and no properties
		/// or destinations. Every destination found is recorded in configuredEmitters so its
		/// properties are written later.
		/// </summary>
		private void CreateTracerProperties(Tracer tracer, List<string> configurationEntries,
			Dictionary<string, IEmitter> configuredEmitters) {
			foreach (KeyValuePair<string, Tracer> kvp in tracer.Descendants) {
				CreateTracerProperties(kvp.Value, configurationEntries, configuredEmitters);
			}

			if ((tracer.Parent == null) ||
				((tracer.Level == rootTracer.Level) &&
				(tracer.Properties.Count == 0) &&
				(tracer.Destinations.Count == 0)))
				return;

			StringBuilder sb = new StringBuilder();
			sb.Append(CTF_CFG_NAME_TRACE_STEM);
			sb.Append('.');
			sb.Append(CTF_CFG_NAME_LEVEL);
			sb.Append('.');
			sb.Append(tracer.Name);
			sb.Append('=');
			// ToString gives names such as INFO, which GetTraceLevel accepts when the lines are
			// read back.
			sb.Append(tracer.Level.ToString());
			configurationEntries.Add(sb.ToString());

			List<IEmitter> l = tracer.Destinations;
			if (l.Count != 0) {
				sb.Length = 0;
				sb.Append(CTF_CFG_NAME_TRACE_STEM);
				sb.Append('.');
				sb.Append(CTF_CFG_NAME_DEST);
				sb.Append('.');
				sb.Append(tracer.Name);
				sb.Append('=');
				// Parentheses are written when DontChooseEmitter is clear, matching
				// ConfigEntryDestination, which clears that flag when it reads a parenthesised
				// list.
				if ((tracer.Flags & TraceControl.DontChooseEmitter) == 0)
					sb.Append('(');

				sb.Append(l[0].Name);
				if (!configuredEmitters.ContainsKey(l[0].Name)) {
					configuredEmitters.Add(l[0].Name, l[0]);
				}
				for (int i = 1; i < l.Count; i++) {
					sb.Append(',');
					sb.Append(l[i].Name);
					if (!configuredEmitters.ContainsKey(l[i].Name)) {
						configuredEmitters.Add(l[i].Name, l[i]);
					}
				}

				if ((tracer.Flags & TraceControl.DontChooseEmitter) == 0)
					sb.Append(')');
				configurationEntries.Add(sb.ToString());
			}
			// Each tracer property becomes mftrace.comp.<tracer>#<key>=<value>, the form
			// ConfigEntryComponent reads.
			foreach (DictionaryEntry de in tracer.Properties) {
				sb.Length = 0;
				sb.Append(CTF_CFG_NAME_TRACE_STEM);
				sb.Append('.');
				sb.Append(CTF_CFG_NAME_COMP);
				sb.Append('.');
				sb.Append(tracer.Name);
				sb.Append('#');
				sb.Append(de.Key);
				sb.Append('=');
				sb.Append(de.Value);
				configurationEntries.Add(sb.ToString());
			}
		}

		/// <summary>
		/// Writes, in order, the dynamically loaded emitters, the root level, the root
		/// destinations, per-tracer lines and then emitter properties. Emitter assembly lines come
		/// first, so reading the output back in order registers those emitters before destinations
		/// name them. Returns an empty array before initialisation.
		/// </summary>
		public string[] GetConfiguration() {
			List<string> configurationEntries = new List<string>();

			if (registeredEmitters != null) {
				using (new dNetCommon.SafeThreadLock(registeredEmitters)) {
					Dictionary<string, IEmitter> configuredEmitters = new Dictionary<string, IEmitter>();
					StringBuilder sb = new StringBuilder();

					foreach (KeyValuePair<string, RegisteredEmitter> kvp in registeredEmitters) {
						RegisteredEmitter r = kvp.Value;

						if ((r.Flags & RegisteredEmitterFlags.DynamicLoad) != 0) {
							sb.Length = 0;
							sb.Append(CTF_CFG_NAME_TRACE_STEM);
							sb.Append('.');
							sb.Append(CTF_CFG_NAME_EMITTER);
							sb.Append('.');
							sb.Append(r.Emitter.Name);
							sb.Append('=');
							sb.Append(r.AssemblyName);
							configurationEntries.Add(sb.ToString());
						}
					}

					sb.Length = 0;
					sb.Append(CTF_CFG_NAME_TRACE_STEM);
					sb.Append('.');
					sb.Append(CTF_CFG_NAME_LEVEL);
					sb.Append('=');
					sb.Append(rootTracer.Level.ToString());
					configurationEntries.Add(sb.ToString());

					List<IEmitter> l;

					if ((l = rootTracer.GetEmitters()).Count != 0) {
						sb.Length = 0;
						sb.Append(CTF_CFG_NAME_TRACE_STEM);
						sb.Append('.');
						sb.Append(CTF_CFG_NAME_DEST);
						sb.Append('=');
						sb.Append(l[0].Name);
						// The first name is added unchecked because the dictionary is still empty;
						// later duplicates are left out of the list.
						configuredEmitters.Add(l[0].Name, l[0]);
						for (int i = 1; i < l.Count; i++) {
							if (!configuredEmitters.ContainsKey(l[i].Name)) {
								configuredEmitters.Add(l[i].Name, l[i]);
								sb.Append(',');
								sb.Append(l[i].Name);
							}
						}
						configurationEntries.Add(sb.ToString());
					}

					CreateTracerProperties(rootTracer, configurationEntries, configuredEmitters);

					string s;
					foreach (KeyValuePair<string, IEmitter> kvp in configuredEmitters) {
						IEmitter e = kvp.Value;
						// Only emitters used as destinations get property lines. A null property
						// value is written as an empty string, and such a line is skipped when
						// read back because empty values are ignored.
						foreach (string pStr in e.PropertyNames) {
							sb.Length = 0;
							sb.Append(CTF_CFG_NAME_TRACE_STEM);
							sb.Append('.');
							sb.Append(CTF_CFG_NAME_EMITTER);
							sb.Append('.');
							sb.Append(e.Name);
							sb.Append('#');
							sb.Append(pStr);
							sb.Append('=');
							s = e.GetStringProperty(pStr);
							if (s == null)
								s = "";
							sb.Append(s);
							configurationEntries.Add(sb.ToString());
						}
					}
				}
			}
			return configurationEntries.ToArray();
		}

		/// <summary>
		/// Convert a tracing configuration value into an integer
		/// </summary>
		/// <param name="stringval">The text representation of the value</param>
		/// <param name="val">The integer representation of the value</param>
		/// <param name="culture">The culture object under which the parsing will take place</param>
		/// <returns>success of the conversion</returns>
		internal static bool IsIntegerValue(string stringval, out int val, CultureInfo culture) {
			// Known words win over numeric parsing, so "on" gives 1 without reaching Convert.
			// Otherwise "42" gives 42, a null string converts to 0, and text that is not a number
			// returns false with val 0.
			for (int i = 0; i < KnownValues.Length; i++) {
				if (String.Compare(stringval, KnownValues[i].stringValue, true, culture) == 0) {
					val = KnownValues[i].intValue;
					return true;
				}
			}
			try {
				val = Convert.ToInt32(stringval, culture.NumberFormat);
				return true;
			} catch (FormatException) {
				val = 0;
				return false;
			}
		}

		/// <summary>
		/// Tries four ways in turn and returns the first assembly found. These are Assembly.Load by
		/// display name, RuntimePlatform.LoadFrom when the text contains a separator,
		/// RuntimePlatform.LoadFromGAC, and LoadFrom again when the file exists. Each failure is
		/// swallowed, and null means all four failed.
		/// </summary>
		private static Assembly LoadAssembly(string assemblyName) {
			Assembly result;
			try {
				result = Assembly.Load(assemblyName);
				if (result != null)
					return result;
			} catch {
			}
			try {
				if (assemblyName.LastIndexOfAny(assemblyLoadFromIdentifiers) != -1) {
					if ((result = RuntimePlatform.LoadFrom(assemblyName)) != null) {
						return result;
					}
				}
			} catch {
			}
			try {
				if ((result = RuntimePlatform.LoadFromGAC(null, assemblyName)) != null) {
					return result;
				}
			} catch {
			}
			try {
				if (RuntimePlatform.FileExists(assemblyName)) {
					if ((result = RuntimePlatform.LoadFrom(assemblyName)) != null) {
						return result;
					}
				}
			} catch {
			}
			return null;
		}
		string[] IConsolidatedTracing.GetConfiguration() {
			return GetConfiguration();
		}
		void IConsolidatedTracing.ApplyConfiguration(string[] configuration) {
			ApplyConfiguration(configuration);
		}

		/// <summary>
		/// Deinitialises the platform emitters with the runtime-termination flag and removes both
		/// shutdown handlers, so those events no longer reach this instance. Dynamically loaded
		/// emitters remain in the registry.
		/// </summary>
		public void onStopRun() {

			if (g_platformEmitters != null) {
				foreach (IEmitter e in g_platformEmitters) {
					e.Deinit(EmitterDeinitFlags.DueToRuntimeTermination);
				}
			}
			g_platformEmitters = null;
			AppDomain.CurrentDomain.ProcessExit -= onAppDomainExit;
			AppDomain.CurrentDomain.DomainUnload -= onAppDomainExit;
		}
	}
}
