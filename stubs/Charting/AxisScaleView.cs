// Stand-in for the Windows Forms chart library (System.Windows.Forms.DataVisualization), which Mono leaves unimplemented.
namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>Kept for the windows' code; there is no zooming.</summary>
    public class AxisScaleView
    {
        public bool Zoomable { get; set; }
    }
}
