/*
 * Event data for a tree-list sort request, carrying an absolute column index and a SortOrder.
 */
using System;
using System.Windows.Forms;

namespace Aladdin.HaspSrm.FactorySrm.Controls
{
    public class AksTreeListSortRequestEventArgs : EventArgs
    {
        /// <summary>
        /// The -1 initializer is always replaced by the constructor argument.
        /// </summary>
        public readonly int SortedColumnAbsoluteIndex = -1;
        public readonly SortOrder SortOrder;

        public AksTreeListSortRequestEventArgs(int inSortedColumnAbsoluteIndex, SortOrder inSortOrder)
        {
            this.SortedColumnAbsoluteIndex = inSortedColumnAbsoluteIndex;
            this.SortOrder = inSortOrder;
        }
    }
}
