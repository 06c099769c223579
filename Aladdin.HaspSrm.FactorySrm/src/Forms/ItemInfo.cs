/*
 * Provides a mutable pair of an arbitrary item and an active flag, both of which can be changed
 * after construction.
 */
namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    public class ItemInfo
    {
        /// <summary>
        /// The class itself never reads this flag. It only stores the value given by the caller.
        /// </summary>
        private bool _active;
        private object _item;

        public ItemInfo(object item, bool active)
        {
            this._item = item;
            this._active = active;
        }

        public bool Active
        {
            get
            {
                return this._active;
            }
            set
            {
                this._active = value;
            }
        }

        public object Item
        {
            get
            {
                return this._item;
            }
            set
            {
                this._item = value;
            }
        }
    }
}
