namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
    using System.Drawing;
    using DevExpress.XtraTreeList;

    /// <summary>
    /// Paints one kind of tree list cell. TextColor is the colour of the cell's text; Color.Empty lets
    /// the painter choose.
    /// </summary>
    public abstract class AksTreeListPainterNode
    {
        protected Color _textColor = Color.Empty;

        protected AksTreeListPainterNode()
        {
        }

        public Color TextColor
        {
            get { return _textColor; }
            set { _textColor = value; }
        }

        public abstract void Paint(CustomDrawNodeCellEventArgs e);
    }
}
