// Stand-in for the Windows Forms chart library (System.Windows.Forms.DataVisualization), which Mono leaves unimplemented.
namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>Place of a chart area, in percent of the chart's size. Auto is kept but not used.</summary>
    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; } = 100;
        public float Height { get; set; } = 100;
    }
}
