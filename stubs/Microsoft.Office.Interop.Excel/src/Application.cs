// Stand-in for Microsoft.Office.Interop.Excel, which no registry serves and whose Excel cannot run
// here: the Excel application object, holding its workbooks in memory. Only the members the
// Excel programs call.
using System.Linq;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
    public class _Application
    {
        internal Range Clipboard;

        internal _Application()
        {
            Workbooks = new Workbooks((Application)this);
            ActiveWindow = new Window((Application)this);
        }

        public Application Application { get { return (Application)this; } }
        public Workbooks Workbooks { get; }
        public Workbook ActiveWorkbook { get; internal set; }
        public Range Selection { get; internal set; }
        public Window ActiveWindow { get; }
        public LanguageSettings LanguageSettings { get; } = new LanguageSettings();

        public bool DisplayAlerts { get; set; } = true;
        public bool Visible { get; set; }
        public bool ScreenUpdating { get; set; } = true;
        public bool EnableEvents { get; set; } = true;
        public bool UseSystemSeparators { get; set; } = true;
        public string DecimalSeparator { get; set; } = ".";
        public string ThousandsSeparator { get; set; } = ",";
        public XlWindowState WindowState { get; set; } = XlWindowState.xlNormal;
        public XlCalculation Calculation { get; set; } = XlCalculation.xlCalculationAutomatic;

        /// <summary>0 clears the copied range; any other mode leaves it.</summary>
        public XlCutCopyMode CutCopyMode
        {
            get { return Clipboard == null ? 0 : XlCutCopyMode.xlCopy; }
            set { if (value == 0) Clipboard = null; }
        }

        /// <summary>The version of Excel whose interop this stands in for.</summary>
        public string Version { get { return "16.0"; } }

        /// <summary>The folder this stand-in runs from, in place of Excel's install folder.</summary>
        public string Path
        {
            get { return System.IO.Path.GetDirectoryName(typeof(_Application).Assembly.Location); }
        }

        public double InchesToPoints(double Inches)
        {
            return Inches * 72;
        }

        public void Quit()
        {
            foreach (Workbook wb in Workbooks.List.ToList()) wb.Close(false);
        }
    }

    /// <summary>The class behind the ProgID "Excel.Application".</summary>
    public class Application : _Application
    {
        public Application()
        {
        }
    }

    /// <summary>View settings of the window; grid lines and frozen panes go to the active sheet.</summary>
    public class Window
    {
        private readonly Application app;

        internal Window(Application app)
        {
            this.app = app;
        }

        public bool DisplayHorizontalScrollBar { get; set; } = true;
        public bool DisplayVerticalScrollBar { get; set; } = true;

        public bool DisplayGridlines
        {
            get { return Sheet == null || Sheet.XL.ShowGridLines; }
            set { if (Sheet != null) Sheet.XL.ShowGridLines = value; }
        }

        /// <summary>Freezes the rows above and the columns left of the selected cell.</summary>
        public bool FreezePanes
        {
            get { return Sheet != null && (Sheet.XL.SheetView.SplitRow > 0 || Sheet.XL.SheetView.SplitColumn > 0); }
            set
            {
                if (Sheet == null) return;
                if (!value) { Sheet.XL.SheetView.Freeze(0, 0); return; }
                Range sel = app.Selection != null && app.Selection.Sheet == Sheet ? app.Selection : null;
                if (sel != null) Sheet.XL.SheetView.Freeze(sel.Row1 - 1, sel.Col1 - 1);
            }
        }

        private _Worksheet Sheet
        {
            get { return app.ActiveWorkbook == null ? null : app.ActiveWorkbook.ActiveSheet as _Worksheet; }
        }
    }
}
