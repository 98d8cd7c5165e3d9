// Stand-in for Microsoft.Office.Interop.Excel: charts of a workbook. No chart engine is rebuilt:
// a chart keeps its type, source range, series names and titles in memory, and the file saved
// through ClosedXML carries no chart.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public class Charts
    {
        private readonly Workbook book;

        internal Charts(Workbook book)
        {
            this.book = book;
        }

        /// <summary>
        /// All arguments are ignored and one chart is always appended, whereas Excel honours
        /// Before, After and Count.
        /// </summary>
        public Chart Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            var chart = new Chart(book) { Name = "Chart" + (book.ChartList.Count + 1) };
            book.ChartList.Add(chart);
            return chart;
        }
    }

    public class _Chart
    {
        internal readonly Workbook Book;
        private readonly List<Series> series = new List<Series>();
        private readonly Dictionary<XlAxisType, Axis> axes = new Dictionary<XlAxisType, Axis>();

        internal _Chart(Workbook book)
        {
            Book = book;
        }

        public string Name { get; set; }
        public XlChartType ChartType { get; set; } = XlChartType.xlColumnClustered;
        public bool HasTitle { get; set; }
        public ChartTitle ChartTitle { get; } = new ChartTitle();
        internal Range SourceData { get; private set; }

        public void Activate()
        {
            Book.ActiveSheet = this;
            Book.Activate();
        }

        public Chart Location(XlChartLocation Where, object Name = null)
        {
            if (!Missing.Is(Name)) this.Name = Convert.ToString(Name);
            return (Chart)this;
        }

        /// <summary>One series for each column after the first (the categories) of the source.</summary>
        public void SetSourceData(Range Source, object PlotBy = null)
        {
            SourceData = Source;
            series.Clear();
            // PlotBy is ignored and series always run by columns. For example, A1:D5 gives Col1 1
            // and Col2 4, so three series.
            int count = Math.Max(1, Source.Col2 - Source.Col1);
            for (int i = 1; i <= count; i++) series.Add(new Series { Name = "Series" + i });
        }

        public Series SeriesCollection(object Index = null)
        {
            // With no Index, null converts to 0 and this throws, whereas Excel returns the whole
            // series collection.
            int i = Convert.ToInt32(Index);
            if (i < 1 || i > series.Count) throw new ArgumentOutOfRangeException(nameof(Index), "La serie no existe.");
            return series[i - 1];
        }

        public Axis Axes(object Type = null, XlAxisGroup AxisGroup = XlAxisGroup.xlPrimary)
        {
            var type = (XlAxisType)Convert.ToInt32(Type);
            Axis axis;
            if (!axes.TryGetValue(type, out axis)) axes[type] = axis = new Axis();
            return axis;
        }
    }

    public class Chart : _Chart
    {
        internal Chart(Workbook book) : base(book)
        {
        }
    }

    public class Series
    {
        public string Name { get; set; }
    }

    public class ChartTitle
    {
        public string Text { get; set; } = "";

        public ChartTitle this[object Start, object Length]
        {
            get { return this; }
        }
    }

    public class Axis
    {
        public bool HasTitle { get; set; }
        public AxisTitle AxisTitle { get; } = new AxisTitle();
        public TickLabels TickLabels { get; } = new TickLabels();
    }

    public class AxisTitle
    {
        public Characters Characters { get; } = new Characters();
    }

    public class Characters
    {
        public string Text { get; set; } = "";
    }

    public class TickLabels
    {
        public object Orientation { get; set; }
    }
}
