// Stand-in for the Windows Forms chart library (System.Windows.Forms.DataVisualization), which Mono leaves unimplemented.
namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>Minor ticks, drawn inside the plot on the X axis only.</summary>
    public class TickMark
    {
        public bool Enabled { get; set; }
        public double Interval { get; set; }
        public TickMarkStyle TickMarkStyle { get; set; }
    }
}
