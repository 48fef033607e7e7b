// Stand-in for the Windows Forms chart library (System.Windows.Forms.DataVisualization), which Mono leaves unimplemented.
using System.Collections.ObjectModel;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>A legend row; Tag is the caller's own (the windows keep the row's Series there).</summary>
    public class LegendItem
    {
        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public Collection<LegendCell> Cells { get; } = new Collection<LegendCell>();
    }
}
