// Stand-in for the Windows Forms chart library (System.Windows.Forms.DataVisualization), which Mono leaves unimplemented.
namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Line }

    public enum Docking { Bottom }

    public enum LegendStyle { Column }

    public enum LegendSeparatorStyle { None, Line }

    public enum TickMarkStyle { InsideArea }

    public enum ScrollBarButtonStyles { SmallScroll }
}
