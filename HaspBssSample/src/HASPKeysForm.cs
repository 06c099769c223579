/*
 * Lists keys as HASP ID and type rows for either a product key or an order ID. Both constructors
 * fill the grid the same way, then append the lookup to the title.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using HaspBssSample.www.aladdin.com;

namespace HaspBssSample
{
    public partial class HASPKeysForm : Form
    {
        public HASPKeysForm(string productKey, IEnumerable<Key> keys)
        {
            InitializeComponent();

            foreach (Key key in keys)
            {
                string[] row = new string[]
                    {
                        key.HaspID.ToString(), key.Type
                    };

                this.gridViewHASPKeys.Rows.Add(row);
            }

            Initialize(" Product Key: " + productKey);
        }

        public HASPKeysForm(int orderID, IEnumerable<Key> keys)
        {
            InitializeComponent();

            foreach (Key key in keys)
            {
                string[] row = new string[]
                    {
                        key.HaspID.ToString(), key.Type
                    };

                this.gridViewHASPKeys.Rows.Add(row);
            }

            Initialize(" Order ID: " + orderID);
        }

        /// <summary>
        /// This appends to the title that InitializeComponent sets, so it must run afterwards. For
        /// example, "HASP Keys for" plus " Order ID: 7" gives "HASP Keys for Order ID: 7".
        /// </summary>
        private void Initialize(string text)
        {
            this.Text += text;
        }
    }
}
