// Stand-in for DevExpress: printing links. A link puts its areas (detail header, detail, detail footer) on the
// pages of its PrintingSystem: a plain Link through its CreateArea events, a PrintableComponentLink through
// its component (an IPrintable, or else a picture of the control).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
    /// <summary>A printable component that chooses its printed size (a chart that fills the page).</summary>
    internal interface IPrintSize
    {
        SizeF GetPrintSize(SizeF clientPageSize);
    }

    public delegate void CreateAreaEventHandler(object sender, CreateAreaEventArgs e);

    public class CreateAreaEventArgs : EventArgs
    {
        public CreateAreaEventArgs(BrickGraphics graph)
        {
            Graph = graph;
        }

        public BrickGraphics Graph { get; }
    }

    public enum BrickAlignment { None, Near, Center, Far }

    [Flags]
    public enum BorderSide { None = 0, Left = 1, Top = 2, Right = 4, Bottom = 8, All = 15 }

    public class BrickStringFormat
    {
        public BrickStringFormat(StringAlignment alignment)
        {
            Alignment = alignment;
        }

        public StringAlignment Alignment { get; }
    }

    /// <summary>Text printed at the top of every page: Content holds the left, centre and right parts.</summary>
    public class PageHeaderArea
    {
        public PageHeaderArea(string[] content, Font font, BrickAlignment lineAlignment)
        {
            Content = content ?? new string[0];
            Font = font;
            LineAlignment = lineAlignment;
        }

        public string[] Content { get; }
        public Font Font { get; }
        public BrickAlignment LineAlignment { get; }
    }

    public class PageHeaderFooter
    {
        public PageHeaderFooter(PageHeaderArea header, PageHeaderArea footer)
        {
            Header = header;
            Footer = footer;
        }

        public PageHeaderArea Header { get; }
        public PageHeaderArea Footer { get; }
    }

    public class Link : Component
    {
        private bool _landscape;
        private PrintingSystem _printingSystem;

        public Link() { }

        public Link(PrintingSystem printingSystem)
        {
            PrintingSystem = printingSystem;
        }

        public event CreateAreaEventHandler CreateDetailHeaderArea;
        public event CreateAreaEventHandler CreateDetailArea;
        public event CreateAreaEventHandler CreateDetailFooterArea;

        public PrintingSystem PrintingSystem
        {
            get { return _printingSystem; }
            set { _printingSystem = value; if (value != null) value.Landscape = _landscape; }
        }

        public bool Landscape
        {
            get { return _landscape; }
            set { _landscape = value; if (_printingSystem != null) _printingSystem.Landscape = value; }
        }

        public PageHeaderFooter PageHeaderFooter { get; set; }

        /// <summary>Lays this link's content out on the pages of its printing system.</summary>
        public void CreateDocument()
        {
            if (PrintingSystem == null) PrintingSystem = new PrintingSystem();
            PrintingSystem.Begin(PageHeaderFooter);
            AddAreas(PrintingSystem.Graph);
            PrintingSystem.End();
        }

        /// <summary>Shows the print dialog and prints the document.</summary>
        public void PrintDlg()
        {
            if (PrintingSystem == null || !PrintingSystem.HasDocument) CreateDocument();
            PrintingSystem.PrintDlg();
        }

        internal virtual void AddAreas(BrickGraphics graph)
        {
            graph.Reset();
            AddArea(graph, CreateDetailHeaderArea, OnCreateDetailHeaderArea);
            AddArea(graph, CreateDetailArea, OnCreateDetailArea);
            AddArea(graph, CreateDetailFooterArea, OnCreateDetailFooterArea);
        }

        private void AddArea(BrickGraphics graph, CreateAreaEventHandler handler, Action<BrickGraphics> own)
        {
            graph.BeginArea();
            own(graph);
            handler?.Invoke(this, new CreateAreaEventArgs(graph));
            graph.EndArea();
        }

        protected virtual void OnCreateDetailHeaderArea(BrickGraphics graph) { }
        protected virtual void OnCreateDetailArea(BrickGraphics graph) { }
        protected virtual void OnCreateDetailFooterArea(BrickGraphics graph) { }
    }

    public class PrintableComponentLink : Link
    {
        /// <summary>An IPrintable, or any control (it prints as a picture of itself).</summary>
        public object Component { get; set; }

        /// <summary>Prints the component's table, or else its picture at its size (or the size it chooses).</summary>
        protected override void OnCreateDetailArea(BrickGraphics graph)
        {
            var printable = Component as IPrintable;
            var control = Component as Control;
            string[] headers = printable == null ? null : printable.GetPrintHeaders();
            if (headers != null)
            {
                graph.DrawTable(headers, printable.GetPrintRows());
                return;
            }
            SizeF size = Component is IPrintSize sized ? sized.GetPrintSize(graph.ClientPageSize) : control != null ? (SizeF)control.Size : SizeF.Empty;
            if (size.Width < 1 || size.Height < 1 || (printable == null && control == null)) return;
            const int fine = 2; // pictures are drawn at twice the layout resolution
            var bitmap = new Bitmap((int)size.Width * fine, (int)size.Height * fine);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                g.ScaleTransform(fine, fine);
                var bounds = new Rectangle(0, 0, (int)size.Width, (int)size.Height);
                if (printable != null) printable.DrawPrintImage(g, bounds);
                else using (var picture = new Bitmap(control.Width, control.Height))
                {
                    control.DrawToBitmap(picture, new Rectangle(Point.Empty, control.Size));
                    g.DrawImage(picture, bounds);
                }
            }
            graph.DrawImage(bitmap, new RectangleF(PointF.Empty, size));
        }
    }
}
