// Stand-in for DevExpress: draws a ChartControl with GDI+ (bars on an XYDiagram, pies, labels and legend).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace DevExpress.XtraCharts
{
    internal static class ChartRenderer
    {
        private static readonly Color[] DefaultColors =
        {
            Color.RoyalBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod, Color.MediumOrchid,
            Color.DarkTurquoise, Color.Gray, Color.Maroon, Color.Pink, Color.Black
        };

        public static void Draw(ChartControl chart, Graphics g, Rectangle bounds)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (var back = new SolidBrush(chart.BackColor)) g.FillRectangle(back, bounds);
            if (chart.Border.Visible)
            {
                using (var pen = new Pen(chart.Border.Color)) g.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            }
            List<Series> series = chart.Series.ToList();
            if (series.Count == 0 || bounds.Width < 40 || bounds.Height < 40) return;

            Color[] colors = Colors(chart);
            SeriesViewBase view = series[0].View ?? chart.SeriesTemplate.View;
            Rectangle plot = Rectangle.Inflate(bounds, -8, -8);
            bool pie = view is Pie3DSeriesView;
            List<string> legend = pie ? series[0].Points.Select(p => p.Argument).ToList() : series.Select(s => s.Name ?? string.Empty).ToList();
            if (chart.Legend.Visible && legend.Count > 0) plot.Width -= DrawLegend(g, chart.Legend.Font, legend, colors, plot);

            if (pie) DrawPies(g, series, colors, plot);
            else DrawBars(g, chart.Diagram as XYDiagram ?? new XYDiagram(), series, view, colors, plot);
        }

        private static Color[] Colors(ChartControl chart)
        {
            Palette palette;
            if (chart.PaletteName != null && chart.PaletteRepository.TryGetValue(chart.PaletteName, out palette) && palette.Count > 0)
                return palette.Select(e => e.Color).ToArray();
            return DefaultColors;
        }

        /// <summary>Draws the legend at the right of the area and returns the width it takes.</summary>
        private static int DrawLegend(Graphics g, Font font, List<string> items, Color[] colors, Rectangle area)
        {
            int lineHeight = font.Height + 4;
            int width = (int)items.Max(t => g.MeasureString(t, font).Width) + 26;
            width = Math.Min(width, area.Width / 3);
            int top = area.Top + Math.Max(0, (area.Height - lineHeight * items.Count) / 2);
            int left = area.Right - width;
            for (int i = 0; i < items.Count && top + lineHeight <= area.Bottom; i++, top += lineHeight)
            {
                using (var brush = new SolidBrush(colors[i % colors.Length])) g.FillRectangle(brush, left + 4, top + 2, 12, lineHeight - 6);
                g.DrawString(items[i], font, Brushes.Black, new RectangleF(left + 20, top, width - 20, lineHeight));
            }
            return width + 8;
        }

        private static void DrawBars(Graphics g, XYDiagram diagram, List<Series> series, SeriesViewBase view, Color[] colors, Rectangle area)
        {
            bool stacked = view is StackedBarSeriesView;
            bool full = view is FullStackedBarSeriesView;

            // The arguments in order of appearance, narrowed to the AxisX range when it is set.
            List<string> all = Arguments(series), arguments = all;
            int first, last;
            if (Window(diagram, all, out first, out last)) arguments = all.GetRange(first, last - first + 1);
            var values = new double[series.Count, arguments.Count];
            var points = new SeriesPoint[series.Count, arguments.Count];
            for (int i = 0; i < series.Count; i++)
                foreach (SeriesPoint p in series[i].Points)
                {
                    int k = arguments.IndexOf(p.Argument);
                    if (k >= 0 && points[i, k] == null) { points[i, k] = p; values[i, k] = p.Value; }
                }
            var totals = new double[arguments.Count];
            for (int k = 0; k < arguments.Count; k++)
                for (int i = 0; i < series.Count; i++) totals[k] += values[i, k];

            // The value range and grid step.
            double min = 0, max = 0;
            AxisRange yRange = diagram.AxisY.Range;
            if (full) max = 100;
            else if (!yRange.Auto) { min = AxisRange.ToNumber(yRange.MinValue); max = AxisRange.ToNumber(yRange.MaxValue); }
            else
            {
                for (int k = 0; k < arguments.Count; k++)
                    for (int i = 0; i < series.Count; i++) { max = Math.Max(max, stacked ? totals[k] : values[i, k]); min = Math.Min(min, values[i, k]); }
                max = NiceStep(max - min) * Math.Ceiling(max / NiceStep(max - min));
            }
            if (max <= min) max = min + 1;
            double step = !diagram.AxisY.GridSpacingAuto && diagram.AxisY.GridSpacing > 0 ? diagram.AxisY.GridSpacing : NiceStep(max - min);
            if ((max - min) / step > 50) step = NiceStep(max - min);

            // Titles and label sizes give the plot area.
            Font labelFont = diagram.AxisX.Label.Font, valueFont = diagram.AxisY.Label.Font;
            AxisTitle xTitle = diagram.AxisX.Title, yTitle = diagram.AxisY.Title;
            int yTitleWidth = yTitle.Visible && !string.IsNullOrWhiteSpace(yTitle.Text) ? yTitle.Font.Height + 4 : 0;
            int xTitleHeight = xTitle.Visible && !string.IsNullOrWhiteSpace(xTitle.Text) ? xTitle.Font.Height + 4 : 0;
            string unit = full ? "%" : string.Empty;
            int valueWidth = (int)Math.Max(g.MeasureString(FormatNumber(max) + unit, valueFont).Width, g.MeasureString(FormatNumber(min) + unit, valueFont).Width) + 4;
            double angle = diagram.AxisX.Label.Angle * Math.PI / 180;
            float argWidth = arguments.Count == 0 ? 0 : arguments.Max(a => g.MeasureString(a, labelFont).Width);
            int argHeight = (int)Math.Min(area.Height / 3, Math.Abs(Math.Sin(angle)) * argWidth + Math.Abs(Math.Cos(angle)) * labelFont.Height) + 4;
            var plot = new Rectangle(area.Left + yTitleWidth + valueWidth + 4, area.Top + 6, 0, 0);
            plot.Width = area.Right - plot.Left - 4;
            plot.Height = area.Bottom - xTitleHeight - argHeight - plot.Top - 4;
            if (plot.Width < 10 || plot.Height < 10) return;
            Func<double, float> y = v => plot.Bottom - (float)((Math.Min(Math.Max(v, min), max) - min) / (max - min) * plot.Height);

            // Grid lines with their values, and the axes.
            using (var grid = new Pen(Color.Gainsboro))
            {
                var right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
                for (double v = min; v <= max + step / 1000; v += step)
                {
                    g.DrawLine(grid, plot.Left, y(v), plot.Right, y(v));
                    g.DrawString(FormatNumber(v) + unit, valueFont, Brushes.Black, new RectangleF(plot.Left - valueWidth - 4, y(v) - valueFont.Height, valueWidth, valueFont.Height * 2), right);
                }
            }
            g.DrawLine(Pens.Gray, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Gray, plot.Left, plot.Bottom, plot.Right, plot.Bottom);

            // The bars, their labels and the argument labels.
            float slot = arguments.Count == 0 ? 0 : (float)plot.Width / arguments.Count;
            var centered = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            for (int k = 0; k < arguments.Count; k++)
            {
                float left = plot.Left + slot * k;
                double below = 0;
                for (int i = 0; i < series.Count; i++)
                {
                    if (points[i, k] == null) continue;
                    double value = full && totals[k] != 0 ? values[i, k] / totals[k] * 100 : values[i, k];
                    RectangleF bar;
                    if (stacked)
                    {
                        bar = RectangleF.FromLTRB(left + slot * 0.2f, y(below + value), left + slot * 0.8f, y(below));
                        below += value;
                    }
                    else
                    {
                        float width = slot * 0.7f / series.Count;
                        float x = left + slot * 0.15f + width * i;
                        bar = RectangleF.FromLTRB(x, y(Math.Max(value, 0)), x + width, y(Math.Min(value, 0)));
                    }
                    using (var brush = new SolidBrush(colors[i % colors.Length])) g.FillRectangle(brush, bar);
                    SeriesLabelBase label = series[i].Label;
                    if (label == null || !label.Visible) continue;
                    string text = series[i].PointOptions.ToText(points[i, k], totals[k] == 0 ? 0 : values[i, k] / totals[k]);
                    SizeF size = g.MeasureString(text, label.Font);
                    if (stacked)
                    {
                        if (size.Height <= bar.Height && size.Width <= slot) g.DrawString(text, label.Font, Brushes.Black, bar, centered);
                    }
                    else if (size.Width <= slot * 1.5f)
                    {
                        g.DrawString(text, label.Font, Brushes.Black, new RectangleF(bar.Left - slot, bar.Top - size.Height - 2, bar.Width + 2 * slot, size.Height), centered);
                    }
                }
                var state = g.Save();
                g.TranslateTransform(left + slot / 2, plot.Bottom + 3);
                g.RotateTransform(diagram.AxisX.Label.Angle);
                var format = diagram.AxisX.Label.Angle == 0 ? centered : new StringFormat { LineAlignment = StringAlignment.Center };
                g.DrawString(arguments[k], labelFont, Brushes.Black, diagram.AxisX.Label.Angle == 0 ? new PointF(0, labelFont.Height / 2f) : PointF.Empty, format);
                g.Restore(state);
            }

            // Where the shown arguments lie among all of them, when the chart can scroll.
            if (diagram.EnableScrolling && arguments.Count < all.Count)
            {
                float place = (float)plot.Width / all.Count;
                g.FillRectangle(Brushes.Gainsboro, plot.Left, area.Bottom - 3, plot.Width, 3);
                g.FillRectangle(Brushes.Gray, plot.Left + place * first, area.Bottom - 3, place * arguments.Count, 3);
            }

            // Axis titles.
            if (xTitleHeight > 0)
                g.DrawString(xTitle.Text, xTitle.Font, Brushes.Black, new RectangleF(plot.Left, area.Bottom - xTitleHeight, plot.Width, xTitleHeight), centered);
            if (yTitleWidth > 0)
            {
                var state = g.Save();
                g.TranslateTransform(area.Left + yTitleWidth / 2f, plot.Top + plot.Height / 2f);
                g.RotateTransform(-90);
                g.DrawString(yTitle.Text, yTitle.Font, Brushes.Black, PointF.Empty, centered);
                g.Restore(state);
            }
        }

        private static void DrawPies(Graphics g, List<Series> series, Color[] colors, Rectangle area)
        {
            float cell = (float)area.Width / series.Count;
            for (int n = 0; n < series.Count; n++)
            {
                Series s = series[n];
                double total = s.Points.Sum(p => Math.Max(p.Value, 0));
                if (total <= 0) continue;
                Font font = s.Label != null ? s.Label.Font : new Font("Tahoma", 8f);
                float diameter = Math.Min(cell, area.Height) * 0.6f;
                var center = new PointF(area.Left + cell * n + cell / 2, area.Top + area.Height / 2f);
                var pieBounds = new RectangleF(center.X - diameter / 2, center.Y - diameter / 2, diameter, diameter);
                float start = -90;
                for (int i = 0; i < s.Points.Count; i++)
                {
                    SeriesPoint p = s.Points[i];
                    double share = Math.Max(p.Value, 0) / total;
                    float sweep = (float)(share * 360);
                    using (var brush = new SolidBrush(colors[i % colors.Length])) g.FillPie(brush, pieBounds.X, pieBounds.Y, pieBounds.Width, pieBounds.Height, start, sweep);
                    g.DrawPie(Pens.White, pieBounds.X, pieBounds.Y, pieBounds.Width, pieBounds.Height, start, sweep);
                    if (s.Label == null || s.Label.Visible)
                    {
                        double middle = (start + sweep / 2) * Math.PI / 180;
                        float r = diameter / 2;
                        var edge = new PointF(center.X + (float)Math.Cos(middle) * r, center.Y + (float)Math.Sin(middle) * r);
                        var end = new PointF(center.X + (float)Math.Cos(middle) * (r + 14), center.Y + (float)Math.Sin(middle) * (r + 14));
                        g.DrawLine(Pens.Gray, edge, end);
                        string text = s.PointOptions.ToText(p, share);
                        SizeF size = g.MeasureString(text, font);
                        float x = Math.Cos(middle) >= 0 ? end.X + 2 : end.X - size.Width - 2;
                        g.DrawString(text, font, Brushes.Black, x, end.Y - size.Height / 2);
                    }
                    start += sweep;
                }
            }
        }

        /// <summary>The arguments of all series, in order of appearance.</summary>
        internal static List<string> Arguments(IEnumerable<Series> series)
        {
            var arguments = new List<string>();
            var seen = new HashSet<string>();
            foreach (Series s in series)
                foreach (SeriesPoint p in s.Points)
                    if (seen.Add(p.Argument ?? string.Empty)) arguments.Add(p.Argument ?? string.Empty);
            return arguments;
        }

        /// <summary>The indexes of the first and last shown argument, when the AxisX range narrows them.</summary>
        internal static bool Window(XYDiagram diagram, List<string> arguments, out int first, out int last)
        {
            AxisRange range = diagram.AxisX.Range;
            first = range.Auto ? -1 : arguments.IndexOf(Convert.ToString(range.MinValue));
            last = range.Auto ? -1 : arguments.IndexOf(Convert.ToString(range.MaxValue));
            return first >= 0 && last >= first;
        }

        /// <summary>A round step (1, 2 or 5 times a power of ten) that splits the range into about five parts.</summary>
        private static double NiceStep(double range)
        {
            if (range <= 0) return 1;
            double raw = range / 5, power = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double f = raw / power;
            return (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * power;
        }

        private static string FormatNumber(double value)
        {
            return Math.Round(value, 6).ToString("0.######");
        }
    }
}
