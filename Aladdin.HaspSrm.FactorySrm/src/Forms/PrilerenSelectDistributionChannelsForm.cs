using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;
using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    public partial class PrilerenSelectDistributionChannelsForm : AksForm
    {

        private const int CHECKBOX_COLUMN = 0;
        private const int DISTRIBUTION_CHANNEL_NAME_COLUMN = 1;

        private EventHandler _checkEditChangedEvent;
        public event EventHandler CheckEditChangedEvent
        {
            add
            {
                _checkEditChangedEvent += value;
            }
            remove
            {
                _checkEditChangedEvent -= value;
            }
        }
        public PrilerenSelectDistributionChannelsForm()
        {
            InitializeComponent();
        }

        private bool _holdSelectAllEvent = false;
        public bool HeaderCheckBoxChecked
        {
            get { return uxDistributionChannelsTreeList.HeaderCheckBoxChecked; }
            set { uxDistributionChannelsTreeList.HeaderCheckBoxChecked = value; }
        }
        public bool HeaderCheckEditEnabled
        {
            get { return uxDistributionChannelsTreeList.HeaderCheckBoxEnabled; }
            set { uxDistributionChannelsTreeList.HeaderCheckBoxEnabled = value; }
        }
        
        public void AddDistributionChannel(DistributionChannelData distributionChannelData)
        {
            TreeListNode newNode = uxDistributionChannelsTreeList.AppendNode(null, -1);
            if (newNode != null)
            {
                newNode.SetValue(CHECKBOX_COLUMN, distributionChannelData.Selected);
                newNode.SetValue(DISTRIBUTION_CHANNEL_NAME_COLUMN, distributionChannelData.Name);
                newNode.Tag = distributionChannelData;
            }

            // UX54015 (QA improvements in release 7.4) - make sure that if all users were selected for DC and a new user is added that
            // the deselection of the select all flag. Another way to think of it is that we are trying to update the select all state
            // when the user checked value is added
            SubstituteHeaderCheckBox();
        }

        private void SubstituteHeaderCheckBox()
        {
            // UX54029 (QA improvements in release 7.4) - Check if all distribution channels are selected, if so, then also indicate that all DCs were selected
            // to the header checkbox.
            bool selectAllDCs = false;
            foreach (TreeListNode node in uxDistributionChannelsTreeList.Nodes)
            {
                bool isChecked = (bool)node.GetValue(CHECKBOX_COLUMN);
                if (isChecked)
                {
                    selectAllDCs = true;
                }
                else
                {
                    selectAllDCs = false;
                    break;
                }
            }
            // UX54015 - If all distribution channels are selected, then set the header check box, else clear it. Remember that the header  
            // check box is sync with the select all DCs checkbox in the management criteria screen.
            uxDistributionChannelsTreeList.HeaderCheckBoxChecked = selectAllDCs;
        }

        public void BeginUpdateDistributionChannels()
        {
            uxDistributionChannelsTreeList.Nodes.Clear();
            uxDistributionChannelsTreeList.BeginUnboundLoad();
        }

        public void EndUpdateDistributionChannels()
        {
            uxDistributionChannelsTreeList.EndUnboundLoad();
        }

        public void GetSelectedDistributionChannels(out List<DistributionChannelData> selectedDistributionChannels)
        {
            selectedDistributionChannels = new List<DistributionChannelData>();
            foreach (TreeListNode node in uxDistributionChannelsTreeList.Nodes)
            {
                bool selected = (bool)node.GetValue(CHECKBOX_COLUMN);
                if (selected == true)
                {
                    DistributionChannelData distributionChannelData = node.Tag as DistributionChannelData;
                    if (distributionChannelData != null)
                    {
                        selectedDistributionChannels.Add(distributionChannelData);
                    }
                }
            }
        }


        public int GetSelectedDistributionChannelsCount()
        {
            int selectedCount = 0;
            foreach (TreeListNode node in uxDistributionChannelsTreeList.Nodes)
            {
                bool selected = (bool)node.GetValue(CHECKBOX_COLUMN);
                if (selected == true)
                {
                    selectedCount++;
                }
            }

            return selectedCount;
        }

        public void EnableOKButton(bool inEnabled)
        {
        }

        private void uxDistributionChannelsTreeList_MouseDown(object sender, MouseEventArgs e)
        {
            TreeListHitInfo hi = uxDistributionChannelsTreeList.CalcHitInfo(new Point(e.X, e.Y));
            if (hi != null && hi.Node != null)
            {
                TreeListNode node = hi.Node;
                if (Control.ModifierKeys != Keys.Control && e.Button == MouseButtons.Left)
                {
                    bool isChecked = (bool)node.GetValue(CHECKBOX_COLUMN);
                    node.SetValue(CHECKBOX_COLUMN, !isChecked);
                }

                // UX54015 (improvements in release 7.4) - Since we treat select all as a part of the checkboxes, we need to check for both
                // the conditions that all are deselected or one of the rows are deselected to indicate that the header checkbox has to be 
                // cleared
                _holdSelectAllEvent = true;

                // UX54029 (QA improvements in release 7.4) - Synchronize the header checkbox with the state of individual checkboxes
                SubstituteHeaderCheckBox();

                _holdSelectAllEvent = false;

                _checkEditChangedEvent(this, new EventArgs());
            }
        }

        private void uxDistributionChannelsTreeList_HeaderCheckEditCheckChanged(object sender, EventArgs e)
        {
            if (!_holdSelectAllEvent)
            {
                if (uxDistributionChannelsTreeList.Nodes.Count > 0)
                {
                    for (int i = 0; i < uxDistributionChannelsTreeList.Nodes.Count; i++)
                    {
                        uxDistributionChannelsTreeList.Nodes[i].SetValue(CHECKBOX_COLUMN, uxDistributionChannelsTreeList.HeaderCheckBoxChecked);
                    }
                }
            }
            _checkEditChangedEvent(this, new EventArgs());
        }

        private void uxSelectButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        public void SetListLabel(string text)
        {
            uxSelectDistributionChannelsLabel.Text = text;
        }
    }
}
