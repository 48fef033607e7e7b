// Stand-in for the Windows Forms chart library (System.Windows.Forms.DataVisualization), which Mono leaves unimplemented.
namespace System.Windows.Forms.DataVisualization.Charting
{
    public class ChartArea
    {
        public string Name { get; set; } = "";
        public ElementPosition Position { get; } = new ElementPosition();
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }
}
