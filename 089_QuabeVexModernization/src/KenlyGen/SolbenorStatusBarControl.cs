/*
 * Builds a status-bar control from the control item's ordered property tuples. Each panel-width
 * entry becomes a panel, and the panel text and style entries are then shared out among those
 * panels. Index mode is used when any panel-index entry is present, otherwise array mode, and both
 * walk the same stored property map in order. Each panel whose text is a data operand then gets a
 * label BasicScreenControl that carries the operand's COBOL text and data class. SolbenorPanel
 * answers text, style and width queries from the first tuple of each property type it holds.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuabeVex.Modernization.KenlyGen
{
	/// <summary>
	/// ACUCOBOL-GT STATUSBAR control definition
	/// </summary>
	[Serializable]
	public class SolbenorStatusBarControl : SolbenorScreenControl
	{
		/// <summary>
		/// Kept so both panel-initialization methods can scan the tuples in their original order,
		/// which decides the panel each entry lands in.
		/// </summary>
		[NonSerialized] private readonly IList<ControlPropertyTuple> _solbenorControlPropertyMap;
		public IList<SolbenorPanel> Panels { get; private set; }

		public SolbenorStatusBarControl(LegacyScreenDefinition scnDef, ControlDataItemType cntrl, bool referenced) :
			base(scnDef, cntrl, referenced)
		{
			ControlPropertiesType cpt = cntrl.ControlProperties;
			_solbenorControlPropertyMap = cpt.PropertyMap;

			// Set up the panel list
			Panels = new List<SolbenorPanel>();
			var panelPropertyMap = _solbenorControlPropertyMap.Where(x =>
				x.PropertyType == ItemsChoiceType2.Panelwidths);
			// Panel indexes are zero-based positions among the width entries: widths A, B, C give
			// panels 0, 1, 2.
			int i = 0;
			foreach (var panelWidthExpression in panelPropertyMap)
			{
				SolbenorPanel panel = new SolbenorPanel(i);
				panel.Add(panelWidthExpression);
				Panels.Add(panel);
				i++;
			}

			// Merge remaining px information into Panels array
			if (Panels.Count > 0)
			{
				var anyPanelIndexes = _solbenorControlPropertyMap.Any(x => x.PropertyType == ItemsChoiceType2.Panelindex);
				if (anyPanelIndexes)
				{
					InitializePanels_IndexMode();
				}
				else
				{
					InitializePanels_ArrayMode();
				}
			}

			// Now create SolbenorScreenControls for each panel that uses variables
			foreach (SolbenorPanel panel in Panels)
			{
				// Panels with static or missing text keep a null control; only data-bound text
				// gets one below.
				panel.SolbenorScreenControl = null;
				OperandType text = panel.Text()!;       // Get the expression for the text property of each screen
				if (text is DataOperandType)
				{
					bool uniqueName = cntrl.UniquelyNamed();
					// Named from the status bar's name and the zero-based panel index, so panel 1
					// of STATUS gives STATUS_Panel1; it is built as an unreferenced label.
					BasicScreenControl baseCtrl = new BasicScreenControl(scnDef, Name + "_Panel" + panel.PanelIndex, uniqueName,
						ControlTypeEnumType.label, false);
                    panel.SolbenorScreenControl = baseCtrl;
					baseCtrl.Using = text.ToCobolText();
					try
					{
						baseCtrl.UsingCobolDataClass = text.CobolDataClass();
					}
					catch
					{
						// When the operand's data class cannot be determined, the bound value is
						// treated as alphanumeric.
						baseCtrl.UsingCobolDataClass = CobolDataClassEnum.Alphanumeric;
					}
				}
			}
		}

		/// <summary>
		/// Assigns text and style entries to panels in turn, restarting at the first panel whenever
		/// the entry type changes and wrapping past the last. With three panels, entries text,
		/// text, style, style set the texts of panels 0 and 1, then the styles of panels 0 and 1; a
		/// fourth text in a row would wrap back to panel 0.
		/// </summary>
		private void InitializePanels_ArrayMode()
		{
			IEnumerator<SolbenorPanel> panelMapPosition = Panels.GetEnumerator();
			ItemsChoiceType2 lastProperty2 = ItemsChoiceType2.Panelwidths;
			foreach (ControlPropertyTuple property in _solbenorControlPropertyMap)
			{
				if (property.PropertyType == ItemsChoiceType2.Paneltext ||
				    property.PropertyType == ItemsChoiceType2.Panelstyle)
				{
					if (property.PropertyType != lastProperty2)
					{
						lastProperty2 = property.PropertyType;
						panelMapPosition.Reset();
						panelMapPosition.MoveNext();
					}

					panelMapPosition.Current.Add(property);
					if (!panelMapPosition.MoveNext())
					{
						panelMapPosition.Reset();
						panelMapPosition.MoveNext();
					}
				}
			}
		}

		/// <summary>
		/// Text and style entries go to the currently selected panel, starting with the first. A
		/// panel-index entry selects a panel by a one-based value, so 2 selects Panels[1]. An index
		/// outside the panel range throws inside ElementAt; that exception is swallowed, leaving
		/// the previous selection in place.
		/// </summary>
		private void InitializePanels_IndexMode()
		{
			SolbenorPanel topPanel = Panels.First();
			foreach (ControlPropertyTuple property in _solbenorControlPropertyMap)
			{
				if (property.PropertyType == ItemsChoiceType2.Paneltext ||
				    property.PropertyType == ItemsChoiceType2.Panelstyle)
				{
					topPanel.Add(property);
				}
				else if (property.PropertyType == ItemsChoiceType2.Panelindex)
				{
					if (!((IStaticValueOperandType)property.PropertyOp).TryParse(out double pi))
					{
						pi++;
					}

					try
					{
						topPanel = Panels.ElementAt((int)pi - 1);
					}
					catch
					{
						/*nothing*/
					}
				}
			}
		}


		[Serializable]
		public class SolbenorPanel : List<ControlPropertyTuple>
		{
			public enum PanelStyleEnum
			{
				Flat,
				Raised,
				Lowered
			}

			/// <summary>
			/// The SolbenorPanel index. If the panel is undefined, it is 0.
			/// </summary>
			public int PanelIndex { get; private set; }
			public BasicScreenControl? SolbenorScreenControl { get; set; }

			public SolbenorPanel(int panelIndex)
			{
				PanelIndex = panelIndex;
			}

			public OperandType? Text()
			{
				if (this.Any(x => x.PropertyType == ItemsChoiceType2.Paneltext))
				{
					return this.First(x => x.PropertyType == ItemsChoiceType2.Paneltext).PropertyOp;
				}

				return null;
			}

			/// <summary>
			/// Returns the empty string when the text is missing, data-bound or has no static
			/// value.
			/// </summary>
			public string StaticText()
			{
				OperandType? expr = Text();
				if (expr is IStaticValueOperandType)
				{
					if (((IStaticValueOperandType)expr).GetStaticValue(out string text))
					{
						return text;
					}

					return "";
				}

				return "";
			}

			private OperandType? StyleOperand()
			{
				if (this.Any(x => x.PropertyType == ItemsChoiceType2.Panelstyle))
				{
					return this.First(x => x.PropertyType == ItemsChoiceType2.Panelstyle).PropertyOp;
				}

				return null;
			}

			/// <summary>
			/// A static value "2" maps to Raised and "1" to Lowered; any other value, a non-static
			/// operand or a missing style entry gives Flat.
			/// </summary>
			public PanelStyleEnum StaticStyle()
			{
				OperandType? expr = StyleOperand();
				if (expr is IStaticValueOperandType)
				{
					if (((IStaticValueOperandType)expr).GetStaticValue(out string style))
					{
						if (style.Equals("2"))
						{
							return PanelStyleEnum.Raised;
						}

						// ReSharper disable once ConvertIfStatementToReturnStatement
						if (style.Equals("1"))
						{
							return PanelStyleEnum.Lowered;
						}

						return PanelStyleEnum.Flat;
					}

					return PanelStyleEnum.Flat;
				}

				return PanelStyleEnum.Flat;
			}

			/// <summary>
			/// The width of the panel in Xaml layout DIUs. If no width is defined for this panel, returns 2.
			/// </summary>
			/// <returns>Returns the width of the panel in Xaml layout DIUs.</returns>
			public double Width()
			{
				// Each panel built by the constructor starts with its width tuple. A width that is
				// not static or does not parse yields 2.
				var prop = this.First(x => x.PropertyType == ItemsChoiceType2.Panelwidths);
				if (prop != null && prop.PropertyOp is IStaticValueOperandType)
				{
					if (((IStaticValueOperandType)prop.PropertyOp).TryParse(out double px))
					{
						return px;
					}
				}

				return 2;
			}
		}
	}
}
