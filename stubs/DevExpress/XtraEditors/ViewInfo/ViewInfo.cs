// Stand-in for DevExpress: the view information an editor painter draws from.
using System.Drawing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.ViewInfo
{
    public class BaseEditViewInfo
    {
        public BaseEditViewInfo(RepositoryItem item)
        {
            Item = item;
        }

        public RepositoryItem Item { get; }
        public object EditValue { get; set; }
        public Rectangle Bounds { get; set; }

        public virtual void CalcViewInfo(Graphics g)
        {
        }
    }

    public class CheckEditViewInfo : BaseEditViewInfo
    {
        public CheckEditViewInfo(RepositoryItem item) : base(item) { }

        /// <summary>The check glyph's square, centred in Bounds.</summary>
        internal Rectangle CheckRect { get; private set; }

        internal bool Checked { get { return EditValue is bool && (bool)EditValue; } }

        public override void CalcViewInfo(Graphics g)
        {
            int size = System.Math.Min(13, System.Math.Min(Bounds.Width, Bounds.Height));
            CheckRect = new Rectangle(Bounds.X + (Bounds.Width - size) / 2, Bounds.Y + (Bounds.Height - size) / 2, size, size);
        }
    }
}
