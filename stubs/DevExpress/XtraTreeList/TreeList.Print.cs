// Stand-in for DevExpress: the TreeList as an IPrintable, which a PrintableComponentLink prints or
// exports as a table of its shown columns and its nodes.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraPrinting
{
    /// <summary>A component a link can print: as a table when it has one, else as a picture.</summary>
    public interface IPrintable
    {
        /// <summary>The captions of the printed columns, or null when the component prints as a picture.</summary>
        string[] GetPrintHeaders();

        /// <summary>The printed rows, each with the text of every printed column.</summary>
        List<string[]> GetPrintRows();

        /// <summary>Draws the component into the rectangle.</summary>
        void DrawPrintImage(Graphics graphics, Rectangle bounds);
    }
}

namespace DevExpress.XtraTreeList
{
    public partial class TreeList : IPrintable
    {
        string[] IPrintable.GetPrintHeaders()
        {
            return Columns.VisibleColumns.ConvertAll(c => c.Caption).ToArray();
        }

        /// <summary>The shown nodes in display order, or with OptionsPrint.PrintAllNodes also those of
        /// collapsed branches; a child's first cell is indented by its level.</summary>
        List<string[]> IPrintable.GetPrintRows()
        {
            var rows = new List<string[]>();
            AddPrintRows(rows, Nodes);
            return rows;
        }

        private void AddPrintRows(List<string[]> rows, TreeListNodes nodes)
        {
            List<TreeListColumn> columns = Columns.VisibleColumns;
            foreach (TreeListNode node in Sorted(nodes.List))
            {
                if (!node.Visible) continue;
                var row = new string[columns.Count];
                for (int i = 0; i < columns.Count; i++) row[i] = node.GetDisplayText(columns[i]);
                if (row.Length > 0) row[0] = new string(' ', 2 * node.Level) + row[0];
                rows.Add(row);
                if (node.Expanded || OptionsPrint.PrintAllNodes) AddPrintRows(rows, node.Nodes);
            }
        }

        void IPrintable.DrawPrintImage(Graphics graphics, Rectangle bounds)
        {
            using (var bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                graphics.DrawImage(bitmap, bounds);
            }
        }
    }
}
