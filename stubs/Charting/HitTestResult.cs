// Stand-in for the Windows Forms chart library (System.Windows.Forms.DataVisualization), which Mono leaves unimplemented.
namespace System.Windows.Forms.DataVisualization.Charting
{
    public class HitTestResult
    {
        /// <summary>The LegendItem whose legend row was hit, else null.</summary>
        public object Object { get; internal set; }
    }
}
