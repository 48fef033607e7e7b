// Stand-in for the Windows Forms chart library (System.Windows.Forms.DataVisualization), which Mono leaves unimplemented.
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// A table under the chart areas: Title, a header row of the CellColumns, then one row per
    /// CustomItems entry. Docking, LegendStyle, IsTextAutoFit, ItemColumnSpacing,
    /// DockedToChartArea and IsDockedInsideChartArea are kept only.
    /// </summary>
    public class Legend
    {
        public string Name { get; set; } = "";
        public string Title { get; set; } = "";
        public Font TitleFont { get; set; } = Control.DefaultFont;
        public Font Font { get; set; } = Control.DefaultFont;
        public StringAlignment Alignment { get; set; }
        public Color BackColor { get; set; }
        public LegendSeparatorStyle HeaderSeparator { get; set; }
        public Color HeaderSeparatorColor { get; set; } = Color.Black;
        public Docking Docking { get; set; }
        public LegendStyle LegendStyle { get; set; }
        public bool IsTextAutoFit { get; set; }
        public int ItemColumnSpacing { get; set; }
        public string DockedToChartArea { get; set; }
        public bool IsDockedInsideChartArea { get; set; }
        public Collection<LegendCellColumn> CellColumns { get; } = new Collection<LegendCellColumn>();
        public Collection<LegendItem> CustomItems { get; } = new Collection<LegendItem>();
    }
}
