using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace QuabeVex.Modernization.KenlyGen
{
	/// <summary>
	/// This class is provided to receive placeholder information on all screen items.
	/// </summary>
	[Serializable]
	public class BasicScreenControl : IIdentifiableUIElement
	{
		public Dictionary<string, List<string>> ControlProperties = new Dictionary<string, List<string>>();
		public Dictionary<string, string> ControlStyles = new Dictionary<string, string>();

		/// <summary>
		/// The screen containing this control; may be null for special use only.
		/// </summary>
		[NonSerialized] public LegacyScreenDefinition? Screen;

		/// <summary>
		/// The innermost screen containing this control; may be null for special use only.
		/// </summary>
		[NonSerialized] public LegacyScreenDefinition? SubScreen;

		/// <summary>
		/// A string containing the screen-type identification ("ID") this control has. In structured
		/// controls, this value indicates the primary identification value; if that is not present,
		/// a secondary ID may be indicated (SelectionOption in the case of a Group Selector).
		/// </summary>
		public string Identification { get; private set; }

		/// <summary>
		/// The screen-type identification ("ID") this control has, or null if it has none or
		/// it cannot be expressed as an unsigned integer (less or equal to UInt32.MaxValue) value.
		/// </summary>
		public uint? IdNumber { get; private set; }

		/// <summary>
		/// The name of this control on the screen. Not all controls have a name.
		/// </summary>
		public string? Name { get; private set; }

		public ControlTypeEnumType Type { get; set; }

		/// <summary>
		/// Indicates whether this control is referenced in any way in the program.
		/// </summary>
		public bool Referenced { get; private set; }

		/// <summary>
		/// Indicates uniqueness of the name of this control.
		/// </summary>
		public bool UniquelyNamed { get; private set; }

		public string? Using { get; set; }
		public CobolDataClassEnum UsingCobolDataClass { get; set; }
		public int UsingCobolDataSize { get; set; }
		private string? _nameXamlUnique;

		public static uint NextDefaultId { get; set; }

		#region Construction

		/// <summary>
		/// Provided for creating 'pseudo' Screen items for indexing control properties
		/// </summary>
		/// <param name="cntrlName">The name of the control</param>
		/// <param name="cntrlType">The ScreenControlType</param>
		public BasicScreenControl(string cntrlName, ControlTypeEnumType cntrlType)
		{
			Name = cntrlName;
			Type = cntrlType;
			Referenced = true;
			UniquelyNamed = true;
		}

		/// <summary>
		/// Identification is set to empty here; IdNumber stays null and Name is kept as given.
		/// </summary>
		public BasicScreenControl(LegacyScreenDefinition scnDef, string cntrlName, bool uniquelyNamed, ControlTypeEnumType cntrlType, bool referenced)
		{
			Screen = scnDef;
			SubScreen = scnDef;
			Name = cntrlName;
			Type = cntrlType;
			Referenced = referenced;
			UniquelyNamed = uniquelyNamed;
			Identification = "";
		}

		/// <summary>
		/// Instantiate a ScreenControl object from a ScreenGenericItemType. This is used internally
		/// by the Initialize() methods of the ScreenSectionType class with the XML file as instance
		/// data, and by the static Initialize() method of the ScreenDefinition class, used to facilitate
		/// sketching XAML from a KenlyGenX file as used by Fast/X Advisor.
		/// </summary>
		/// <param name="scnDef">Reference to the parent ScreenDefinition object.</param>
		/// <param name="cntrl">The ScreenGenericItemType providing possible instance data.</param>
		public BasicScreenControl(LegacyScreenDefinition scnDef, ScreenGenericItemType cntrl, bool uniquelyNamed, ControlTypeEnumType cntrlType, bool referenced) :
			this(scnDef, cntrl.Name, uniquelyNamed, cntrlType, referenced)
		{
			if (cntrl.IdentificationSpecified)
			{
				// A static ID is kept as text, and IdNumber is set only when that text parses as a
				// uint; a value such as "12A" keeps the text with a null IdNumber.
				if (cntrl.Identification is IStaticValueOperandType && ((IStaticValueOperandType)cntrl.Identification).GetStaticValue(out string id))
				{
					Identification = id;
					if (uint.TryParse(id, out uint idNum))
					{
						IdNumber = idNum;
					}
					else
					{
						IdNumber = null;
					}
				}
				else
				{
					// A computed ID of zero is handled like an absent one and gets a default ID
					// from the screen.
					SourcedNumericValue srcid = SourcedNumericValue.GetNumericValue(cntrl.Identification, cntrl.IdentificationSpecified);
					if ((double) srcid != 0)
					{	// The control ID is not zero, nor null, so use it
						// The invariant culture keeps the identification text free of
						// culture-specific separators.
						Identification = srcid.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
						try
						{
							// Convert.ToUInt32 rounds a fractional value and throws
							// OverflowException for negative values or values above
							// UInt32.MaxValue; that case leaves IdNumber null but keeps the text.
							IdNumber = Convert.ToUInt32(srcid.Value);
						}
						catch (OverflowException)
						{
							IdNumber = null;
						}
					}
					else
					{       // The control is unnamed; create a default value for it
						IdNumber = Screen.NextDefaultControlID;
						Identification = IdNumber.ToString();
					}
				}
			}
			else
			{	// The control is unnamed; create a default value for it
				// Marking the source item as specified writes back to the parsed data, so a later
				// pass over the same item takes the specified branch.
				cntrl.IdentificationSpecified = true;
				IdNumber = Screen.NextDefaultControlID;
				Identification = IdNumber.ToString();
			}

			// Provide unique name, iff required. No functional reference to a uniquely named control can be undefined;
			// anonymous controls are always uniquely named.
			if (!UniquelyNamed)
			{
				// A control that is not uniquely named gets a name from its type and ID, for
				// example a label with ID 7 becomes "label7".
				Name = Type.ToString() + Identification;
				UniquelyNamed = true;
			}
		}
		#endregion

		/// <summary>
		/// Get the first value (if any) of a property; warn if there is more than one value.
		/// If property does not exist, returns null; else returns the property's first value (empty if it has none).
		/// </summary>
		/// <param name="propname">The property of interest.</param>
		public string? GetControlPropertyStringValue(string propname)
		{
			if (ControlProperties.TryGetValue(propname, out List<string> plist))
			{
				if (plist.Count > 0)
				{
					// Only the first value is returned; extra values just produce a trace warning.
					Trace.WriteLineIf(plist.Count > 1,
						$"WARNING: Property \"{propname}\" on the {Description} contains more than one property value (\"{string.Join(", ", plist)}\") (first value used).");
					return plist[0];
				}

				// An existing property with no values gives "", which differs from null for a
				// missing property.
				return "";
			}

			return null;
		}

		public List<string>? GetControlPropertyStringValueArray(string propname)
		{
			if (ControlProperties.TryGetValue(propname, out List<string> plist))
			{
				return plist;
			}

			return null;
		}

		/// <summary>
		/// Get the first value (if any) of a (integral or floating-point) numeric property; warn if there is more than one value.
		/// Returns null if the property does not exist or its value is non-numeric; else returns the property's first value.
		/// </summary>
		/// <param name="propname"></param>
		public double? GetControlPropertyDoubleValue(string propname)
		{
			string? propval = GetControlPropertyStringValue(propname);
			if (propval != null)
			{
				// NumberStyles.Number with invariant info takes '.' as the decimal point and ','
				// as a group separator, so "1,5" parses as 15.
				if (double.TryParse(propval, System.Globalization.NumberStyles.Number,
					    System.Globalization.NumberFormatInfo.InvariantInfo, out double val))
				{
					return val;
				}

				Trace.WriteLine(
					$"WARNING: Property \"{propname}\" on the {Description} contains a non-numeric value \"{propval}\" (property ignored).");
				return null;
			}

			return null;
		}

		// Get as an array or return null, if absent or invalid.
		public List<double>? GetControlPropertyDoubleValueArray(string propname)
		{
			List<string>? plist = GetControlPropertyStringValueArray(propname);
			if (plist != null)
			{
				List<double> vlist = new List<double>();
				foreach (string v in plist)
				{
					// A single non-numeric entry discards the whole list rather than skipping that
					// entry.
					if (double.TryParse(v, System.Globalization.NumberStyles.Number, System.Globalization.NumberFormatInfo.InvariantInfo, out double val))
					{
						vlist.Add(val);
					}
					else
					{
						Trace.WriteLine(
							$"WARNING: Property \"{propname}\" on the {Description} contains a non-numeric value \"{v}\" (entire property ignored).");
						return null;
					}
				}

				return vlist;
			}

			return null;
		}

		public string? GetControlStyle(string propname)
		{
			if (ControlStyles.TryGetValue(propname, out string sval))
			{
				return sval;
			}

			return null;
		}

		/// <summary>
		/// Return a string description of the control
		/// </summary>
		public string Description
		{
			get
			{
				// Any exception while building the text, for example a screen without a title,
				// falls back to a fixed string.
				try
				{
					return String.Format("ACUCOBOL-GT '{0}' control named '{1}' on screen '{2}'",
						Type.ToString(),
						Name,
						Screen != null ? Screen.Title.Value : "<shell object>"
					);
				}
				catch
				{
					return "shell object.";
				}
			}
		}

		public string XamlName
		{
			get
			{
				// The name is computed once and cached; it is not recomputed if Name changes
				// afterwards, and the setter replaces the cached value.
				if (_nameXamlUnique == null)
				{
					if (ReferenciblyNamed)
					{
						// Names of up to 30 characters only have '-' replaced by '_'. Longer names
						// are title-cased per hyphen-separated part, joined, and cut to 30
						// characters, for example "CUSTOMER-ACCOUNT-BALANCE-FIELD-ENTRY" becomes
						// "CustomerAccountBalanceFieldEnt".
						if (Name.Length <= 30)
						{
							_nameXamlUnique = Name.Replace('-', '_');
						}
						else
						{
							System.Globalization.TextInfo myTI =
								System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo;
							string[] nameSplit = Name.Split('-');
							for (int i = 0; i < nameSplit.Length; i++)
							{
								// ToTitleCase uses the current thread culture, so the result can
								// vary between machines.
								nameSplit[i] = myTI.ToTitleCase(nameSplit[i].ToLower());
							}

							_nameXamlUnique = String.Concat(nameSplit);
							if (30 < _nameXamlUnique.Length)
							{
								_nameXamlUnique = _nameXamlUnique.Substring(0, 30);
							}
						}
					}
					else
					{
						// An unnamed or FILLER control gets only its type name, so several such
						// controls on a screen share one XAML name.
						_nameXamlUnique = Type.ToString();
					}
				}

				return _nameXamlUnique;
			}
			set => _nameXamlUnique = value;
		}

		/// <summary>
		/// "FILLER" is matched without regard to case.
		/// </summary>
		public bool ReferenciblyNamed =>
			Name != null && !Name.Equals("FILLER", System.StringComparison.CurrentCultureIgnoreCase) && Name != "";
	}
}
