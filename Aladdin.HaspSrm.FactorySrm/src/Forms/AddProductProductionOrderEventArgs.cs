/*
 * Event data holding a single flag, AddRemoveEvent, which stays false until someone sets it.
 */
using System;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    public class AddProductProductionOrderEventArgs : System.EventArgs
    {
        private bool _addRemoveEvent;

        public bool AddRemoveEvent
        {
            get { return _addRemoveEvent; }
            set { _addRemoveEvent = value; }
        } 
    }
}
