/*
 * Carries the one MissionBarItem a sidebar event concerns, fixed when the event is raised and
 * exposed read-only to handlers.
 */
namespace Aladdin.CustomControls
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Mission Bar event
    /// </summary>
    public class MissionBarEventArgs : System.EventArgs
    {
        /// <summary>
        /// Protected, so derived event types can reach the item.
        /// </summary>
        protected MissionBarItem _item;

        public MissionBarEventArgs(MissionBarItem inItem)
        {
            _item = inItem;
        }

        /// <summary>
        /// Gets the item the event refers to
        /// </summary>
        public MissionBarItem Item
        {
            get { return _item; }
        }
    }
}
