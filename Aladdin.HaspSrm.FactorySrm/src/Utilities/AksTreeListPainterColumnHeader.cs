/*
 * Abstract base for classes that paint a DevExpress tree list column header.
 */
namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
    using DevExpress.XtraTreeList;

    public abstract class AksTreeListPainterColumnHeader
    {
        protected AksTreeListPainterColumnHeader()
        {
        }

        /// <summary>
        /// Subclasses draw the header from the supplied custom-draw event arguments.
        /// </summary>
        public abstract void Paint(CustomDrawColumnHeaderEventArgs e);
    }
}
