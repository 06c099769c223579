/*
 * Runs a modal checklist dialog where the user picks distribution channels.
 * SelectDistributionChannels wraps each available channel in a DistributionChannelData whose check
 * state comes from IsChecked. It loads those rows into the form through InitDistributionChannels
 * and then shows the dialog. While the dialog is open, Form_CheckEditChangedEvent keeps OK enabled
 * only while at least one row is checked. After OK, GetSelectedDistributionChannels unwraps the
 * checked rows back into the channel interfaces returned to the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Aladdin.HaspSrm.FactorySrm.Managers;
using Aladdin.VendorCenter.FactoryDB;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    internal class PrilerenSelectDistributionChannelsFormManager : AksFormManager
    {
        private readonly PrilerenSelectDistributionChannelsForm _form;
        /// <summary>
        /// Passed as the caption of the error message; it stays empty because it is readonly and
        /// the constructor does not assign it.
        /// </summary>
        private readonly string _caption = string.Empty;

        #region Constructor

        public PrilerenSelectDistributionChannelsFormManager(MainAppContext inApplicationContext) : base(inApplicationContext, new PrilerenSelectDistributionChannelsForm())
        {
            // _managedForm is the form handed to the base constructor; the as-cast leaves _form
            // null if it is another type, and each method here checks for null before using it.
            _form = _managedForm as PrilerenSelectDistributionChannelsForm;

            if (_form != null)
            {
                // The list label is two resource strings on separate lines.
                string label = GetResourcesString(HaspSrmStringID.DISTRIBUTION_CHANNEL_List_Label1) + Environment.NewLine + GetResourcesString(HaspSrmStringID.DISTRIBUTION_CHANNEL_List_Label2);
                _form.SetListLabel(label);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// selectedDistributionChannels is always a new list, empty unless the user confirms with
        /// OK; with no form, nothing is shown and DialogResult.None is returned.
        /// </summary>
        public DialogResult SelectDistributionChannels(List<IDistributionChanel> availableDistributionChannels, List<IDistributionChanel> existingDistributionChannels, out List<IDistributionChanel> selectedDistributionChannels)
        {
            selectedDistributionChannels = new List<IDistributionChanel>();

            DialogResult dialogResult = DialogResult.None;

            if (_form != null)
            {
                List<DistributionChannelData> distributionChannels = MergeAvailableAndExistingDistributionChannels(availableDistributionChannels, existingDistributionChannels);
                FdbReturnCode fdbReturnCode = InitDistributionChannels(distributionChannels, selectedDistributionChannels);

                if (fdbReturnCode == FdbReturnCode.FDB_SUCCESS)
                {
                    // The handler is attached only while the modal dialog is open and detached
                    // after it closes, so repeated calls do not stack subscriptions.
                    _form.CheckEditChangedEvent += Form_CheckEditChangedEvent;
                    dialogResult = _form.ShowDialog();
                    if (dialogResult == DialogResult.OK)
                    {
                        // Replaces the empty list created at the top with the rows checked when
                        // the dialog closed.
                        GetSelectedDistributionChannels(out selectedDistributionChannels);
                    }
                    _form.CheckEditChangedEvent -= Form_CheckEditChangedEvent;
                }
                else
                {
                    ShowErrorMsg(FactorySrmResultMapper.Translate(fdbReturnCode), _caption, GetResourcesString(HaspSrmStringID.DISTRIBUTION_CHANNEL_SelectionForm_Default_Error));
                }
            }

            return dialogResult;
        }

        #endregion


        /// <summary>
        /// Produces one row per available channel, in the same order; existing channels whose IDs
        /// are not among the available ones get no row.
        /// </summary>
        private static List<DistributionChannelData> MergeAvailableAndExistingDistributionChannels(IEnumerable<IDistributionChanel> availableChannels, IEnumerable<IDistributionChanel> existingChannels)
        {
            var distributionChannels = new List<DistributionChannelData>();

            foreach (IDistributionChanel distributionChannel in availableChannels)
            {
                var isChecked = IsChecked(distributionChannel.AddNewProducts, existingChannels, distributionChannel.ID);

                distributionChannels.Add(new DistributionChannelData(distributionChannel, isChecked));
            }

            return distributionChannels;
        }

        /// <summary>
        /// By default all newly created distribution channels are checked;
        /// Distribution channels that do not have 'AddNewProducts' property set to true are checked only if the distribution channel is an existing channel
        /// </summary>
        private static bool IsChecked(bool isDefault, IEnumerable<IDistributionChanel> existingChannels, int id)
        {
            // With no existing list, the channel's AddNewProducts flag decides; with an existing
            // list, that flag is ignored and only an ID match counts. Example: a channel with ID 7
            // and AddNewProducts true is checked when existingChannels is null, but unchecked when
            // existingChannels holds only ID 5.
            if ((existingChannels == null) && (false == isDefault))
            {
                return false;
            }

            if (existingChannels == null)
            {
                return true;
            }

            foreach (var cd in existingChannels)
            {
                if (cd.ID == id)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Adds every row inside a Begin/End update pair, then sets the header check box and the OK
        /// button from the preselection.
        /// </summary>
        FdbReturnCode InitDistributionChannels(IEnumerable<DistributionChannelData> distributionChannels, ICollection<IDistributionChanel> selectedDistributionChannels)
        {
            if ((_form != null) && (distributionChannels != null))
            {
                _form.BeginUpdateDistributionChannels();

                int ccount = 0;
                int scount = 0;

                foreach (DistributionChannelData cd in distributionChannels)
                {
                    ccount++;
                    if (cd.Selected)
                    {
                        scount++;
                    }
                    _form.AddDistributionChannel(cd);
                }

                // The header is enabled unless there are no rows, and it is ticked only when every
                // row is preselected: 3 of 3 preselected ticks it, while 2 of 3 leaves its state
                // as the form had it.
                _form.HeaderCheckEditEnabled = true;

                if (0 == ccount)
                {
                    _form.HeaderCheckEditEnabled = false;
                }
                else if (ccount == scount)
                {
                    _form.HeaderCheckBoxChecked = true;
                }

                // The form's own count of checked rows is used here, so OK starts disabled under
                // the same rule the change handler applies later.
                if (0 == _form.GetSelectedDistributionChannelsCount())
                {
                    _form.EnableOKButton(false);
                }

                _form.EndUpdateDistributionChannels();
            }

            return FdbReturnCode.FDB_SUCCESS;
        }

        /// <summary>
        /// Unwraps the rows the form reports as checked into their underlying channel objects,
        /// always starting from a new list.
        /// </summary>
        void GetSelectedDistributionChannels(out List<IDistributionChanel> selectedDistributionChannels)
        {
            selectedDistributionChannels = new List<IDistributionChanel>();

            if (_form != null)
            {
                List<DistributionChannelData> distributionChannels;
                _form.GetSelectedDistributionChannels(out distributionChannels);
                if (distributionChannels.Count > 0)
                {
                    foreach (DistributionChannelData cd in distributionChannels)
                    {
                        selectedDistributionChannels.Add(cd.DistributionChannel);
                    }
                }
            }
        }

        /// <summary>
        /// Runs on each check-box change while the dialog is open; OK is enabled exactly when one
        /// or more rows are checked.
        /// </summary>
        void Form_CheckEditChangedEvent(object sender, EventArgs e)
        {
            if (_form != null)
            {
                var enable = false;
                if (0 < _form.GetSelectedDistributionChannelsCount())
                {
                    enable = true;
                }
                _form.EnableOKButton(enable);
            }
        }
    }

    /// <summary>
    /// Pairs a channel with a mutable check state, so the form can toggle Selected without touching
    /// the channel itself.
    /// </summary>
    public class DistributionChannelData
    {
        private readonly IDistributionChanel _distributionChannel;
        private bool _selected;

        public DistributionChannelData(IDistributionChanel distributionChannel, bool selected)
        {
            _distributionChannel = distributionChannel;
            _selected = selected;
        }

        public IDistributionChanel DistributionChannel { get { return _distributionChannel; } }
        public string Name { get { return _distributionChannel.Name; } }
        public bool Selected { get { return _selected; } set { _selected = value; } }

        /// <summary>
        /// Returns the channel name, which controls that display items through ToString will show.
        /// </summary>
        public override string ToString()
        {
            return _distributionChannel.Name;
        }
    }
}
