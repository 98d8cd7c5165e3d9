/*
 * Translates a control type into three strings through three independent static switches: the
 * event it raises by default, a response code, and the property that holds its value. The methods
 * share no state and can be called in any order. Types a switch does not list, plus some it lists,
 * come back as the Unimplemented marker, while some visual types give null instead.
 */
namespace QuabeVex.Modernization.KenlyGen {
	/// <summary>
	/// Maps Quabevex cobol SOLBENORCobol controls used in XML Forms to WPF Grid
	/// components.
	/// </summary>
	public class SolbenorControlMap {

	    /// <summary>
	    /// Returned by all three methods for unsupported types; it differs from the null some cases
	    /// return, so an unsupported type and a type mapped to null give different results.
	    /// </summary>
	    public const string Unimplemented = "unimplemented";
	    /// <summary>
	    /// Returned in place of a concrete event name for pushbutton, checkbox, entryfield, listbox
	    /// and grid.
	    /// </summary>
	    public const string InSolbenorControl = "InSolbenorControl";
		/// <summary>
		/// Example: radiobutton gives "Checked", treeview gives "TreeViewItem.Expanded", label
		/// gives null and webbrowser gives Unimplemented.
		/// </summary>
		public static string ControlDefaultEvent (ControlTypeEnumType ctrlType) {
			switch (ctrlType) {
				case ControlTypeEnumType.pushbutton: return InSolbenorControl;
				case ControlTypeEnumType.checkbox:   return InSolbenorControl;
				case ControlTypeEnumType.radiobutton: return "Checked";
				case ControlTypeEnumType.combobox:	 return "Click";
				case ControlTypeEnumType.entryfield: return InSolbenorControl;
				case ControlTypeEnumType.listbox:	 return InSolbenorControl;
				case ControlTypeEnumType.grid: 		 return InSolbenorControl;
				case ControlTypeEnumType.bitmap: 	 return null;
				case ControlTypeEnumType.treeview:	 return "TreeViewItem.Expanded";
				case ControlTypeEnumType.frame:      return null;
				// bar falls through to the label case and so returns null here, while
				// EventTypeResponse gives Unimplemented for it.
				case ControlTypeEnumType.bar:
				case ControlTypeEnumType.label:      return null;
				case ControlTypeEnumType.tabcontrol: return "SelectionChanged";
				case ControlTypeEnumType.net:
				case ControlTypeEnumType.activex: 	 case ControlTypeEnumType.dateentry:
				case ControlTypeEnumType.scrollbar:  case ControlTypeEnumType.statusbar:
				case ControlTypeEnumType.webbrowser:
				default:                             return SolbenorControlMap.Unimplemented;
			}
		}
		/// <summary>
		/// Several types share a code: checkbox, radiobutton, pushbutton, combobox and listbox all
		/// give "CMD-CLICKED".
		/// </summary>
		public static string EventTypeResponse (ControlTypeEnumType ctrlType) {
			switch (ctrlType) {
				case ControlTypeEnumType.checkbox:
				case ControlTypeEnumType.radiobutton:
				case ControlTypeEnumType.pushbutton:    return "CMD-CLICKED";
				case ControlTypeEnumType.combobox:      return "CMD-CLICKED";
				// dateentry gets "NTF-CHANGED" here even though ControlDefaultEvent returns
				// Unimplemented for it.
				case ControlTypeEnumType.entryfield:
				case ControlTypeEnumType.dateentry:     return "NTF-CHANGED";
				case ControlTypeEnumType.listbox:       return "CMD-CLICKED";
				case ControlTypeEnumType.grid:          return "MSG-GOTO-CELL-MOUSE";
				case ControlTypeEnumType.treeview:      return "msg-tv-expanding";
				case ControlTypeEnumType.bitmap:        return null;
				case ControlTypeEnumType.frame:         return null;
				case ControlTypeEnumType.label:         return null;
				case ControlTypeEnumType.tabcontrol:    return "CMD-TABCHANGED";
				case ControlTypeEnumType.net:
				case ControlTypeEnumType.activex:       return SolbenorControlMap.Unimplemented;
				case ControlTypeEnumType.bar:
				case ControlTypeEnumType.scrollbar:
				case ControlTypeEnumType.statusbar:     return SolbenorControlMap.Unimplemented;
				case ControlTypeEnumType.webbrowser:    return SolbenorControlMap.Unimplemented;
				default:                                return SolbenorControlMap.Unimplemented;
			}
		}
		/// <summary>
		/// Most controls can have their value read accessed in the same manner. However
		/// some have unique access properties.
		/// </summary>
		public static string XamlControlValue (ControlTypeEnumType ctrlType) {
			// grid and treeview have events and response codes above but come back Unimplemented
			// here; statusbar, by contrast, reads Content.
			switch (ctrlType) {
				case ControlTypeEnumType.checkbox:
				case ControlTypeEnumType.radiobutton: 
					return "IsChecked";
				case ControlTypeEnumType.pushbutton: return "Content";
				case ControlTypeEnumType.combobox:	 return "SelectedItem";
				case ControlTypeEnumType.entryfield: return "Text";
				case ControlTypeEnumType.label:      return "Content";
				case ControlTypeEnumType.listbox:	 return "SelectedItem";
				case ControlTypeEnumType.statusbar:  return "Content";
				case ControlTypeEnumType.tabcontrol: return "SelectedIndex";
				case ControlTypeEnumType.bar:        return SolbenorControlMap.Unimplemented;
				case ControlTypeEnumType.dateentry:  return "SelectedDate";
				case ControlTypeEnumType.webbrowser: return "Source";
				case ControlTypeEnumType.net: 		 case ControlTypeEnumType.activex:
				case ControlTypeEnumType.bitmap: 	 case ControlTypeEnumType.frame:
				case ControlTypeEnumType.grid: 		 case ControlTypeEnumType.scrollbar:
				case ControlTypeEnumType.treeview:	 default: return SolbenorControlMap.Unimplemented;
			}
		}
	}
}
