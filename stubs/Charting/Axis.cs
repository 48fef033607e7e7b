// Stand-in for the Windows Forms chart library (System.Windows.Forms.DataVisualization), which Mono leaves unimplemented.
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>An axis with a fixed range; nothing is drawn on it while Maximum &lt;= Minimum.</summary>
    public class Axis
    {
        public double Minimum { get; set; }
        public double Maximum { get; set; }
        public string Title { get; set; } = "";
        public Font TitleFont { get; set; } = Control.DefaultFont;
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public TickMark MinorTickMark { get; } = new TickMark();
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
    }
}
