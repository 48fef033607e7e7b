// Stand-in for the Windows Forms chart library (System.Windows.Forms.DataVisualization), which Mono leaves unimplemented.
namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>Enabled shows the Y axis minimum and maximum; IsEndLabelVisible is kept only.</summary>
    public class LabelStyle
    {
        public bool Enabled { get; set; } = true;
        public bool IsEndLabelVisible { get; set; } = true;
    }
}
