// Stand-in for the Windows Forms chart library (System.Windows.Forms.DataVisualization), which Mono leaves unimplemented.
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// A line drawn in the chart area named by ChartArea while Enabled. ChartType, Legend and
    /// IsVisibleInLegend are kept only (every series is drawn as a line and the legend shows
    /// only custom items).
    /// </summary>
    public class Series
    {
        public string Name { get; set; } = "";
        public bool Enabled { get; set; } = true;
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; } = Color.Black;
        public int BorderWidth { get; set; } = 1;
        public string ChartArea { get; set; } = "";
        public string Legend { get; set; } = "";
        public bool IsVisibleInLegend { get; set; } = true;
        public DataPointCollection Points { get; } = new DataPointCollection();
    }
}
