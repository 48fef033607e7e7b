// Stand-in for the Windows Forms chart library (System.Windows.Forms.DataVisualization), which Mono leaves unimplemented.
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>Kept for the designer code; no scroll bar is drawn.</summary>
    public class AxisScrollBar
    {
        public Color BackColor { get; set; }
        public Color ButtonColor { get; set; }
        public ScrollBarButtonStyles ButtonStyle { get; set; }
        public Color LineColor { get; set; }
        public double Size { get; set; }
        public bool IsPositionedInside { get; set; }
    }
}
