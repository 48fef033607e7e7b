// Stand-in for the Windows Forms chart library (System.Windows.Forms.DataVisualization), which Mono leaves unimplemented.
namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>Size of a chart area at the chart's top left, in percent of the chart's size. Auto is kept but not used.</summary>
    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float Width { get; set; } = 100;
        public float Height { get; set; } = 100;
    }
}
