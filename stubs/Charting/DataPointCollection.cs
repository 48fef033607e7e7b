// Stand-in for the Windows Forms chart library (System.Windows.Forms.DataVisualization), which Mono leaves unimplemented.
using System.Collections.Generic;
using System.Globalization;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class DataPointCollection
    {
        internal readonly List<double> X = new List<double>();
        internal readonly List<double?> Y = new List<double?>(); // null: an empty point, not drawn

        public int Count => X.Count;

        /// <summary>
        /// Adds a point. Y is a number or a numeric string (invariant culture); null makes an
        /// empty point. A string that is not a number throws ArgumentException.
        /// </summary>
        public void AddXY(double x, object y)
        {
            double? v = null;
            if (y is string s)
            {
                if (!double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out double d))
                    throw new ArgumentException("The Y value '" + s + "' is not a number.", nameof(y));
                v = d;
            }
            else if (y != null)
                v = Convert.ToDouble(y, CultureInfo.InvariantCulture);
            X.Add(x);
            Y.Add(v);
        }

        public void RemoveAt(int index)
        {
            X.RemoveAt(index);
            Y.RemoveAt(index);
        }
    }
}
