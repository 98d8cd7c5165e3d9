/*
 * Keeps an emitter's name, status and a case-insensitive table of named properties, and formats
 * with the invariant culture. Each getter and setter runs under a lock on the instance, so readers
 * and writers of the same emitter don't interleave. A property made with the known flag keeps its
 * integer or string type when set, and the value is converted to fit. An entry without that flag
 * is replaced by a new entry of the given type, and a name not yet present is simply added.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Common = QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Tracing
{
	internal abstract class EmitterProperties
	{
		protected string              emitterName;
		protected EmitterStatus       emitterStatus;
		protected Dictionary<String, EmitterProperty> properties;
		protected CultureInfo           culture;
		protected NumberFormatInfo      numberFormat;

		internal const int EMITTER_INIT_SUCCESS    = 0;
		internal const int EMITTER_INIT_FAIL       = -1;
		internal const int EMITTER_DEINIT_SUCCESS  = 0;
		internal const int EMITTER_DEINIT_FAIL     = -1;
		internal const int EMITTER_OUTPUT_SUCCESS  = 0;
		internal const int EMITTER_OUTPUT_FAIL     = -1;

		public IConsolidatedTracing consolidatedTracing;

		/// <summary>
		/// Status starts as deinitialised. The invariant culture makes property parsing and number
		/// text the same on any machine locale.
		/// </summary>
		internal EmitterProperties(IConsolidatedTracing consolidatedTracing, string name)
		{
			this.consolidatedTracing = consolidatedTracing;
			emitterStatus            = EmitterStatus.STATUS_DEINIT;
			emitterName              = name;
			culture                  = CultureInfo.InvariantCulture;
			numberFormat             = culture.NumberFormat;

			// Case insensitive comparison
			properties = new Dictionary<string, EmitterProperty>(StringComparer.Create(culture, true));
		}

		/// <summary>
		/// Keys are returned upper-cased, so a property added as "delimChar" is listed as
		/// "DELIMCHAR".
		/// </summary>
		public String[] PropertyNames 
		{
			get 
			{
				using (new Common.SafeThreadLock(this))
				{
					String[] names = new String[properties.Count];
					int index = 0;
					foreach (string currentKey in properties.Keys) 
					{
						names[index++] = currentKey.ToUpper(culture);
					}
					return names;
				}
			}
		}

		/// <summary>
		/// A missing name throws TraceNameException. String values are parsed with
		/// ConsolidatedTracing.IsIntegerValue, and a string that doesn't parse throws
		/// TraceFormatException.
		/// </summary>
		public int GetIntegerProperty(string name)
		{
			using (new Common.SafeThreadLock(this))
			{
				EmitterProperty p;
				if (!properties.TryGetValue(name, out p))
					throw new TraceNameException(name);
				if (p.IsInteger)
					return p.Integer;

				int result;
				if (ConsolidatedTracing.IsIntegerValue(p.String, out result, culture))
				{
					return result;
				}

				throw new TraceFormatException();
			}
		}

		public String GetStringProperty(String name) 
		{
			using (new Common.SafeThreadLock(this))
			{
				EmitterProperty p;
				if (!properties.TryGetValue(name, out p))
					throw new TraceNameException(name);
				if (!p.IsInteger)
					return p.String;

				return p.Integer.ToString(numberFormat);
			}
		}

		/// <summary>
		/// For an integer-typed known property, "12" is stored as 12, while "abc" becomes a
		/// TracePropertyException.
		/// </summary>
		public void SetProperty(String name, String value) 
		{	
			using (new Common.SafeThreadLock(this))
			{
				EmitterProperty p;
				if (!properties.TryGetValue(name, out p))
				{
					properties.Add(name, new EmitterProperty(value));
				}
				else
				{
					if (p.KnownProperty)
					{
						if (p.IsInteger) 
						{
							try 
							{
								int integerValue = Convert.ToInt32(value, culture.NumberFormat);
								p.Value = integerValue;
							}
							catch (FormatException) 
							{
								throw new TracePropertyException();
							}
						}
						else
						{
							p.Value = value;
						}
					}
					else
					{
						properties[name] = new EmitterProperty(value);
					}
				}
			}
		}

		/// <summary>
		/// For a string-typed known property, 8 is stored as its invariant text "8".
		/// </summary>
		public void SetProperty(String name, int value) 
		{
			using (new Common.SafeThreadLock(this))
			{
				EmitterProperty p;
				if (!properties.TryGetValue(name, out p))
				{
					properties.Add(name, new EmitterProperty(value));
				}
				else
				{
					if (p.KnownProperty)
					{
						if (!p.IsInteger) 
						{
							p.Value = value.ToString(numberFormat);
						}
						else
						{
							p.Value = value;
						}
					}
					else
					{
						properties[name] = new EmitterProperty(value);
					}
				}
			}
		}

		/// <summary>
		/// Assignments are ignored, so the name stays the one given to the constructor.
		/// </summary>
		public String Name	
		{
			set {;}
			get {return emitterName;}
		}

		public EmitterStatus Status
		{
			set {emitterStatus = value;}
			get {return emitterStatus;}
		}
	}
}
