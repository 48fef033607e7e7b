// Stand-in for the Windows Forms chart library (System.Windows.Forms.DataVisualization), which Mono leaves unimplemented.
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>A legend cell; a BackColor with no alpha (Transparent) is not filled.</summary>
    public class LegendCell
    {
        public string Name { get; set; } = "";
        public string Text { get; set; } = "";
        public Color BackColor { get; set; }
    }
}
