// Stand-in for the Windows Forms chart library (System.Windows.Forms.DataVisualization), which Mono leaves unimplemented.
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>A legend column; Alignment places its cells' text left, centre or right. Text is kept only.</summary>
    public class LegendCellColumn
    {
        public string Name { get; set; } = "";
        public string Text { get; set; } = "";
        public string HeaderText { get; set; } = "";
        public Font HeaderFont { get; set; } = Control.DefaultFont;
        public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleCenter;
    }
}
