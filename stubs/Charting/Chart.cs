// Stand-in for the Windows Forms chart library (System.Windows.Forms.DataVisualization), which Mono leaves unimplemented.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Draws each chart area at its Position (percent of the control) with its enabled series as
    /// lines, then each legend as a table below the areas. HitTest finds the legend row at a point.
    /// The Back*/Borderline* properties are kept only.
    /// </summary>
    public class Chart : Control, ISupportInitialize
    {
        private const float Pad = 4;

        public Chart()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public NamedCollection<ChartArea> ChartAreas { get; } = new NamedCollection<ChartArea>(a => a.Name);
        public NamedCollection<Legend> Legends { get; } = new NamedCollection<Legend>(l => l.Name);
        public NamedCollection<Series> Series { get; } = new NamedCollection<Series>(s => s.Name);

        public Color BackImageTransparentColor { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Color BorderlineColor { get; set; }
        public int BorderlineWidth { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// This stub only repaints, whereas the library's ResetAutoValues also resets automatically
        /// calculated values, such as axis ranges, to auto.
        /// </summary>
        public void ResetAutoValues() => Invalidate();

        /// <summary>
        /// This stub finds only legend rows: a point anywhere else, or on a legend title or header,
        /// gives a null Object. The library's HitTest also reports series points, axes and other
        /// chart elements.
        /// </summary>
        public HitTestResult HitTest(int x, int y)
        {
            using (Graphics g = CreateGraphics())
                return new HitTestResult { Object = LayoutLegends(g, new PointF(x, y), false) };
        }

        // The windows change legend colours and series in their MouseDown handler without repainting.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (ChartArea a in ChartAreas)
                DrawArea(e.Graphics, a, AreaRect(a));
            LayoutLegends(e.Graphics, PointF.Empty, true);
        }

        private RectangleF AreaRect(ChartArea a)
        {
            ElementPosition p = a.Position;
            Size s = ClientSize;
            // Each area is anchored at the control's top left with only its percent size applied,
            // unlike the library, which places areas by their X and Y position or by automatic
            // layout.
            return new RectangleF(0, 0, p.Width * s.Width / 100, p.Height * s.Height / 100);
        }

        private static string Label(double v) => v.ToString("G6", CultureInfo.InvariantCulture);

        // Where v falls between the axis' Minimum and Maximum, as a fraction (kept near the range).
        private static float Frac(double v, Axis a) =>
            (float)Math.Max(-10, Math.Min(11, (v - a.Minimum) / (a.Maximum - a.Minimum)));

        private void DrawArea(Graphics g, ChartArea a, RectangleF r)
        {
            Axis ax = a.AxisX, ay = a.AxisY;
            bool yLabels = ay.LabelStyle.Enabled && ay.Maximum > ay.Minimum;
            float labelW = yLabels ? Math.Max(g.MeasureString(Label(ay.Minimum), Font).Width, g.MeasureString(Label(ay.Maximum), Font).Width) : 0;
            RectangleF p = RectangleF.FromLTRB(r.Left + ay.TitleFont.GetHeight(g) + labelW + 2 * Pad, r.Top + 2 * Pad,
                r.Right - 2 * Pad, r.Bottom - ax.TitleFont.GetHeight(g) - 2 * Pad);
            if (p.Width <= 0 || p.Height <= 0)
                return;
            g.DrawRectangle(Pens.Black, p.X, p.Y, p.Width, p.Height);

            var center = new StringFormat { Alignment = StringAlignment.Center };
            g.DrawString(ax.Title, ax.TitleFont, Brushes.Black, new RectangleF(p.X, p.Bottom + Pad, p.Width, r.Bottom - p.Bottom), center);
            GraphicsState state = g.Save();
            g.TranslateTransform(r.Left + Pad, p.Top + p.Height / 2);
            g.RotateTransform(-90);
            g.DrawString(ay.Title, ay.TitleFont, Brushes.Black, new RectangleF(-p.Height / 2, 0, p.Height, ay.TitleFont.GetHeight(g) + Pad), center);
            g.Restore(state);

            if (yLabels)
            {
                var right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
                // Only the minimum and maximum are labelled here, whereas the library labels the Y
                // axis at each interval.
                g.DrawString(Label(ay.Maximum), Font, Brushes.Black, p.Left - Pad / 2, p.Top, right);
                g.DrawString(Label(ay.Minimum), Font, Brushes.Black, p.Left - Pad / 2, p.Bottom, right);
            }
            // An axis whose Maximum is not above Minimum, as when both are 0 by default here, gets
            // no automatic range as it would in the library; no tick marks or series are drawn.
            if (ax.Maximum <= ax.Minimum)
                return;
            TickMark t = ax.MinorTickMark;
            if (t.Enabled && t.Interval > 0)
                for (double x = ax.Minimum + t.Interval; x < ax.Maximum; x += t.Interval)
                {
                    float sx = p.Left + Frac(x, ax) * p.Width;
                    g.DrawLine(Pens.Black, sx, p.Bottom, sx, p.Bottom - Pad);
                }
            if (ay.Maximum <= ay.Minimum)
                return;

            state = g.Save();
            g.SetClip(p);
            foreach (Series s in Series)
            {
                if (!s.Enabled || s.ChartArea != a.Name)
                    continue;
                using (var pen = new Pen(s.Color, s.BorderWidth))
                {
                    var run = new List<PointF>();
                    DataPointCollection pts = s.Points;
                    for (int i = 0; i <= pts.Count; i++)
                    {
                        double? y = i < pts.Count ? pts.Y[i] : null;
                        if (y.HasValue && !double.IsNaN(y.Value))
                        {
                            run.Add(new PointF(p.Left + Frac(pts.X[i], ax) * p.Width, p.Bottom - Frac(y.Value, ay) * p.Height));
                            continue;
                        }
                        if (run.Count > 1)
                            g.DrawLines(pen, run.ToArray()); // an empty point (or the end) breaks the line
                        run.Clear();
                    }
                }
            }
            g.Restore(state);
        }

        // Lays out the legends as tables below the chart areas. Draws them when paint is true;
        // otherwise returns the LegendItem whose row contains hit, or null.
        private LegendItem LayoutLegends(Graphics g, PointF hit, bool paint)
        {
            float top = 0;
            foreach (ChartArea a in ChartAreas)
                top = Math.Max(top, AreaRect(a).Bottom);
            var measure = new StringFormat(StringFormat.GenericDefault) { FormatFlags = StringFormatFlags.MeasureTrailingSpaces };

            foreach (Legend l in Legends)
            {
                int n = l.CellColumns.Count;
                var w = new float[n];
                float headerH = 0, tableW = 0;
                for (int c = 0; c < n; c++)
                {
                    LegendCellColumn col = l.CellColumns[c];
                    w[c] = g.MeasureString(col.HeaderText, col.HeaderFont, PointF.Empty, measure).Width;
                    headerH = Math.Max(headerH, col.HeaderFont.GetHeight(g) + Pad);
                    foreach (LegendItem it in l.CustomItems)
                        if (c < it.Cells.Count)
                            w[c] = Math.Max(w[c], g.MeasureString(it.Cells[c].Text, l.Font, PointF.Empty, measure).Width);
                    w[c] += 2 * Pad;
                    tableW += w[c];
                }
                float titleH = l.TitleFont.GetHeight(g) + Pad, rowH = l.Font.GetHeight(g) + Pad;
                float left = l.Alignment == StringAlignment.Near ? 0
                    : l.Alignment == StringAlignment.Far ? ClientSize.Width - tableW : (ClientSize.Width - tableW) / 2;
                float y = top + Pad;

                if (paint)
                {
                    if (l.BackColor.A > 0)
                        using (var b = new SolidBrush(l.BackColor))
                            g.FillRectangle(b, left, y, tableW, titleH + headerH + rowH * l.CustomItems.Count);
                    g.DrawString(l.Title, l.TitleFont, Brushes.Black, new RectangleF(left, y, tableW, titleH),
                        new StringFormat { Alignment = StringAlignment.Center });
                    float x = left;
                    for (int c = 0; c < n; c++)
                    {
                        LegendCellColumn col = l.CellColumns[c];
                        DrawCell(g, col.HeaderText, col.HeaderFont, Color.Transparent, col.Alignment, new RectangleF(x, y + titleH, w[c], headerH));
                        x += w[c];
                    }
                    if (l.HeaderSeparator == LegendSeparatorStyle.Line)
                        using (var pen = new Pen(l.HeaderSeparatorColor))
                            g.DrawLine(pen, left, y + titleH + headerH - 1, left + tableW, y + titleH + headerH - 1);
                }
                y += titleH + headerH;

                foreach (LegendItem it in l.CustomItems)
                {
                    if (!paint && new RectangleF(left, y, tableW, rowH).Contains(hit))
                        return it;
                    float x = left;
                    for (int c = 0; paint && c < n && c < it.Cells.Count; c++)
                    {
                        DrawCell(g, it.Cells[c].Text, l.Font, it.Cells[c].BackColor, l.CellColumns[c].Alignment, new RectangleF(x, y, w[c], rowH));
                        x += w[c];
                    }
                    y += rowH;
                }
                top = y;
            }
            return null;
        }

        private static void DrawCell(Graphics g, string text, Font font, Color back, ContentAlignment align, RectangleF r)
        {
            if (back.A > 0)
                using (var b = new SolidBrush(back))
                    g.FillRectangle(b, r);
            var f = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.None };
            int a = (int)align;
            f.Alignment = (a & 0x111) != 0 ? StringAlignment.Near : (a & 0x444) != 0 ? StringAlignment.Far : StringAlignment.Center;
            r.Inflate(-Pad, 0);
            g.DrawString(text, font, Brushes.Black, r, f);
        }
    }
}
