// Stand-in for DevExpress: ChartControl, a control that draws its series with GDI+: bars side by side,
// stacked or full-stacked bars on an XYDiagram, or a (flat) pie per series, with point labels, axis titles
// and labels, grid lines and a legend; a scrolling diagram moves its shown arguments with the mouse wheel or
// the arrow keys. It prints as a picture of itself (IPrintable).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraCharts.Printing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraCharts
{
    public delegate void ChartScrollEventHandler(object sender, ChartScrollEventArgs e);
    public delegate void ChartZoomEventHandler(object sender, ChartZoomEventArgs e);

    public class ChartScrollEventArgs : EventArgs { }
    public class ChartZoomEventArgs : EventArgs { }

    public class ChartControl : Control, IPrintable, IPrintSize, ISupportInitialize
    {
        public ChartControl()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            Series = new SeriesCollection(this);
            Size = new Size(300, 200);
        }

        /// <summary>Raised when the shown arguments move (mouse wheel or arrow keys).</summary>
        public event ChartScrollEventHandler Scroll;
        /// <summary>Raised on zooming; this stand-in has no zooming, so never.</summary>
        public event ChartZoomEventHandler Zoom;

        public SeriesCollection Series { get; }
        public SeriesBase SeriesTemplate { get; } = new SeriesBase();
        public Diagram Diagram { get; set; }
        public Legend Legend { get; private set; } = new Legend();
        public RectangularBorder Border { get; private set; } = new RectangularBorder();
        public ChartOptionsPrint OptionsPrint { get; private set; } = new ChartOptionsPrint();
        public PaletteRepository PaletteRepository { get; } = new PaletteRepository();
        public string PaletteName { get; set; }
        public bool RuntimeRotation { get; set; }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit()
        {
            Invalidate();
        }

        /// <summary>A new chart with this one's settings and a copy of its series and diagram.</summary>
        public object Clone()
        {
            var copy = new ChartControl
            {
                Size = Size, Font = Font, BackColor = BackColor, PaletteName = PaletteName, RuntimeRotation = RuntimeRotation,
                Diagram = Diagram == null ? null : Diagram.Copy(),
                Legend = new Legend { Visible = Legend.Visible, Font = Legend.Font },
                Border = new RectangularBorder { Visible = Border.Visible, Color = Border.Color },
                OptionsPrint = new ChartOptionsPrint { SizeMode = OptionsPrint.SizeMode },
            };
            foreach (var entry in PaletteRepository) copy.PaletteRepository.Add(entry.Key, entry.Value);
            copy.SeriesTemplate.View = SeriesTemplate.View;
            copy.SeriesTemplate.PointOptionsTypeName = SeriesTemplate.PointOptionsTypeName;
            foreach (Series s in Series)
            {
                var series = new Series { Name = s.Name, View = s.View, Label = s.Label, ArgumentScaleType = s.ArgumentScaleType };
                series.PointOptionsTypeName = s.PointOptionsTypeName;
                series.PointOptions = s.PointOptions;
                var points = new SeriesPoint[s.Points.Count];
                for (int i = 0; i < points.Length; i++) points[i] = s.Points[i];
                series.Points.AddRange(points);
                copy.Series.AddRange(new[] { series });
            }
            return copy;
        }

        /// <summary>Writes a picture of the chart at its size in the given format.</summary>
        public void ExportToImage(Stream stream, ImageFormat format)
        {
            using (Bitmap bitmap = CreateImage(Width, Height))
            {
                bitmap.Save(stream, format);
            }
        }

        internal Bitmap CreateImage(int width, int height)
        {
            var bitmap = new Bitmap(Math.Max(1, width), Math.Max(1, height));
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                ChartRenderer.Draw(this, g, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
            }
            return bitmap;
        }

        // A chart prints as a picture, not a table.
        string[] IPrintable.GetPrintHeaders() { return null; }
        List<string[]> IPrintable.GetPrintRows() { return new List<string[]>(); }

        void IPrintable.DrawPrintImage(Graphics graphics, Rectangle bounds)
        {
            ChartRenderer.Draw(this, graphics, bounds);
        }

        /// <summary>The printed size: the page's when OptionsPrint.SizeMode stretches the chart, else the chart's.</summary>
        SizeF IPrintSize.GetPrintSize(SizeF clientPageSize)
        {
            return OptionsPrint.SizeMode == PrintSizeMode.None ? (SizeF)Size : clientPageSize;
        }

        /// <summary>Moves the shown arguments by step places, when the diagram scrolls and shows only some.</summary>
        public void ScrollArguments(int step)
        {
            var diagram = Diagram as XYDiagram;
            if (diagram == null || !diagram.EnableScrolling) return;
            List<string> arguments = ChartRenderer.Arguments(Series);
            int first, last;
            if (!ChartRenderer.Window(diagram, arguments, out first, out last)) return;
            int shift = Math.Max(-first, Math.Min(step, arguments.Count - 1 - last));
            if (shift == 0) return;
            diagram.AxisX.Range.SetMinMaxValues(arguments[first + shift], arguments[last + shift]);
            Scroll?.Invoke(this, new ChartScrollEventArgs());
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            ScrollArguments(e.Delta > 0 ? -1 : 1);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Left || keyData == Keys.Right || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Left) ScrollArguments(-1);
            else if (e.KeyCode == Keys.Right) ScrollArguments(1);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            ChartRenderer.Draw(this, e.Graphics, ClientRectangle);
        }
    }
}
