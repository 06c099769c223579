/*
 * Gives a PrilerenViewBase view a filter drop-down and a search box, and calls that view's refresh
 * and search. InitializeFilterViewControl fills the drop-down and restores the index saved in
 * AksSettings under the view's name. The _initialization flag makes the next index change after
 * that skip saving and refreshing. Later index changes save the index to settings and to the
 * view's LastSelectedFilter, then call RefreshView. InitializeSearchViewControl records the
 * searchable column keys and builds the tooltip. The button and an emptied search box both call
 * Search. The handlers leave the view alone until an initializer has set _view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.HaspSrm.FactorySrm.Views;
using Aladdin.Utilities.Settings;
using DevExpress.XtraEditors;
namespace Aladdin.HaspSrm.FactorySrm.Controls
{
    public class PrilerenViewFilterSearch : XtraUserControl
    {
        private const int _textBuffer = 5;
        /// <summary>
        /// Backing delegates for the two custom events below, raised by the drop-down and Resize
        /// handlers.
        /// </summary>
        private EventHandler _selectedFilterChangedEvent;
        private EventHandler _sizesChangedEvent;
        private PrilerenViewBase _view;
        private List<string> _searchableColumns;
        /// <summary>
        /// True from the moment InitializeFilterViewControl sets it until the next
        /// SelectedIndexChanged, which is treated as restoring the saved index and not as a choice
        /// by the user.
        /// </summary>
        private bool _initialization = false;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl uxPanel;
        private System.Windows.Forms.PictureBox uxFilterPictureBox;
        private System.Windows.Forms.Label uxFilterViewLabel;
        private DevExpress.XtraEditors.ComboBoxEdit uxFilterViewComboBoxEdit;
        private DevExpress.XtraEditors.PanelControl uxFilterPanel;
        private DevExpress.XtraEditors.SimpleButton uxSearchButton;
        private DevExpress.XtraEditors.TextEdit uxSearchViewBox;

        /// <summary>
        /// Raised on every drop-down index change, including the restore during initialization,
        /// before the view is touched.
        /// </summary>
        public event EventHandler SelectedFilterChangedEvent
        {
            add { _selectedFilterChangedEvent += value; }
            remove { _selectedFilterChangedEvent -= value; }
        }
        /// <summary>
        /// Raised from Resize, passing on Resize's own sender and arguments.
        /// </summary>
        public event EventHandler SizesChanged
        {
            add { _sizesChangedEvent += value; }
            remove { _sizesChangedEvent -= value; }
        }
        #region Public properties:

        public string FilterViewLabelText
        {
            set { uxFilterViewLabel.Text = value; }
        }
        public string SearchViewLabelText
        {
            // Sets the search button's caption; there is no separate search label.
            set { uxSearchButton.Text = value; }
        }
        public string SearchCriterion
        {
            get { return uxSearchViewBox.Text; }
            set { uxSearchViewBox.Text = value; }
        }
        #endregion Public properties
        #region Constructors and initializers:

        public PrilerenViewFilterSearch()
        {
            InitializeComponent();
            uxFilterViewLabel.Text = AksToolbox.GetString(HaspSrmStringID.FILTER_VIEW);
            uxSearchButton.Text = AksToolbox.GetString(HaspSrmStringID.SEARCH_VIEW);
        }
        /// <summary>
        /// The search box and the button are placed from the drop-down's position before this call
        /// moves it. For example, a drop-down at X=100 and 150 wide puts the box at 285, and the
        /// button 5 pixels past the box's right edge. Only after that does the drop-down move to
        /// inBachLableWidth.
        /// </summary>
        public void ResetTextPosition(int inBachLableWidth)
        {
            uxSearchViewBox.Location = new Point(uxFilterViewComboBoxEdit.Location.X + uxFilterViewComboBoxEdit.Width + 35, uxSearchViewBox.Location.Y);
            uxSearchButton.Location = new Point(uxSearchViewBox.Location.X + uxSearchViewBox.Width + 5, uxSearchButton.Location.Y);
            uxFilterViewComboBoxEdit.Location = new Point(inBachLableWidth, uxFilterViewComboBoxEdit.Location.Y);
        }
        public void ClosePopup()
        {
            uxFilterViewComboBoxEdit.ClosePopup();
        }
        public void InitControlsPositions()
        {
            ResetTextPosition(uxFilterViewLabel.Location.X + uxFilterViewLabel.Width);
        }
        /// <summary>
        /// Keys are kept for GetSearchableColumns, while the values, the display names, go into the
        /// tooltip.
        /// </summary>
        public void InitializeSearchViewControl(PrilerenViewBase view, List<KeyValuePair<string, string>> searchableColumns)
        {
            _view = view;
            uxSearchViewBox.Text = string.Empty;
            _searchableColumns = new List<string>();
            foreach (KeyValuePair<string, string> item in searchableColumns)
            {
                _searchableColumns.Add(item.Key);
            }
            uxSearchViewBox.ToolTip = this.ComposeToolTip(AksToolbox.GetString(HaspSrmStringID.SEARCH_VIEW_Search_by), searchableColumns);
        }
        /// <summary>
        /// Joins the display names into one phrase and puts it into inTemplate's {0}. Zero columns
        /// give an empty phrase and one column gives its name. With A, B and C the loop builds "A,
        /// B" and then appends the localized "and" word and "C".
        /// </summary>
        private string ComposeToolTip(string inTemplate, List<KeyValuePair<string, string>> searchableColumns)
        {
            string toolTip = String.Empty;
            string and = AksToolbox.GetString(HaspSrmStringID.VIEWS_SEARCH_And);
            string columns = string.Empty;
            switch (searchableColumns.Count)
            {
                case 1:
                    columns = searchableColumns[0].Value;
                    break;
                case 0:
                    break;         
                default:
                    int i;
                    for (i = 0; i < searchableColumns.Count - 1; i++)
                    {
                        KeyValuePair<string, string> item = searchableColumns[i];
                        if (columns != string.Empty)
                        {
                            columns += ", ";
                        }
                        columns += item.Value;
                    }
                    // After the loop, i equals Count - 1, so this index is the last column.
                    columns = string.Format("{0} {1} {2}", columns, and, searchableColumns[i].Value);
                    break;
            }
            toolTip = string.Format(inTemplate, columns);
            return toolTip;
        }
        /// <summary>
        /// Returns the stored list itself, which stays null until InitializeSearchViewControl has
        /// run.
        /// </summary>
        public List<string> GetSearchableColumns()
        {
            return _searchableColumns;
        }

        #endregion Constructors and initializers
        /// <summary>
        /// Non-empty text only enables the button; nothing is searched until it is clicked.
        /// </summary>
        private void uxSearchViewBox_EditValueChanged(object sender, EventArgs e)
        {
            bool isEmptyText = string.IsNullOrEmpty(uxSearchViewBox.Text);
            if (_view != null)
            {
                uxSearchButton.Enabled = !isEmptyText;
                // search empty string to reload full list/Tree Grid
                if (isEmptyText)
                {
                    _view.Search();
                }
            }
        }

        /// <summary>
        /// _view is set first because GetSelection reads its Name. The flag is set before
        /// SelectedIndex is assigned, so the handler does not write the restored index back or
        /// refresh.
        /// </summary>
        public void InitializeFilterViewControl(PrilerenViewBase view, List<AksGenericListboxItem> options)
        {
            _view = view;
            _initialization = true;
            uxFilterViewComboBoxEdit.Properties.BeginUpdate();
            uxFilterViewComboBoxEdit.Properties.Items.Clear();
            uxFilterViewComboBoxEdit.Properties.Items.AddRange(options);
            uxFilterViewComboBoxEdit.SelectedIndex = GetSelection();
            uxFilterViewComboBoxEdit.Properties.EndUpdate();
        }
        /// <summary>
        /// Returns 0 when the label text is empty. Otherwise it returns the picture's right edge
        /// plus the label width plus 5. For example, a picture at X=4 that is 16 wide and a label
        /// 60 wide give 85.
        /// </summary>
        public int GetFirstLableLength()
        {
            int Length = 0;
            int lengthFromImage = uxFilterPictureBox.Location.X + uxFilterPictureBox.Width;
            if (!string.IsNullOrEmpty(uxFilterViewLabel.Text))
            {
                Length = lengthFromImage + uxFilterViewLabel.Width + 5;
            }
            return Length;
        }

        #region Filter View:
        
        /// <summary>
        /// Counts only the drop-down's width.
        /// </summary>
        public int GetTotalLength()
        {
            int length=0;
            length = this.uxFilterViewComboBoxEdit.Width;
            return length;
        }
        private AksGenericListboxItem GetFilterViewSelectionItem()
        {
            AksGenericListboxItem selection = uxFilterViewComboBoxEdit.SelectedItem as AksGenericListboxItem;
            return selection;
        }
        /// <summary>
        /// Returns the selected item's Tag. It returns null when nothing is selected or the item is
        /// not an AksGenericListboxItem.
        /// </summary>
        public object GetFilterViewSelection()
        {
            object selectionValue = null;
            AksGenericListboxItem selectionItem = GetFilterViewSelectionItem();
            if (selectionItem != null)
            {
                selectionValue = selectionItem.Tag;
            }
            return selectionValue;
        }
        private void uxFilterViewComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_selectedFilterChangedEvent != null)
            {
                _selectedFilterChangedEvent(this, e);
            }
            if (_view != null)
            {
                // The first change after initialization clears the flag and skips both the save
                // and the refresh. Every later change saves the index and refreshes.
                if (_initialization)
                {
                    _initialization = false;
                }
                else
                {
                    SetSelection();
                    _view.RefreshView();
                }
                AksGenericListboxItem selection = GetFilterViewSelectionItem();
                // An item without a tooltip leaves the previous item's tooltip in place.
                if (selection != null && selection.ToolTip != null)
                {
                    uxFilterViewComboBoxEdit.ToolTip = selection.ToolTip;
                }
            }
        }
        /// <summary>
        /// Falls back to 0 when there are no settings or the saved index is outside the items. For
        /// example, a saved 5 with three items gives 0.
        /// </summary>
        private int GetSelection()
        {
            string viewName = _view.Name;
            int selectedIndex = 0;
            AksSettings settings = AksSettings.GetAksSettings();
            if (settings != null)
            {
                selectedIndex = settings.GetFilterViewSelection(viewName);
                if (selectedIndex >= uxFilterViewComboBoxEdit.Properties.Items.Count || selectedIndex < 0)
                {
                    selectedIndex = 0;
                }
            }
            return selectedIndex;
        }
        /// <summary>
        /// Stores the current index in two places: on the view, and in settings as a string keyed
        /// by the view's name.
        /// </summary>
        private void SetSelection()
        {
            int selection = uxFilterViewComboBoxEdit.SelectedIndex;
            string name = _view.Name;
            AksSettings settings = AksSettings.GetAksSettings();
            _view.LastSelectedFilter = selection;
            settings.SetFilterViewSelection(selection.ToString(), name);
        }
        #endregion Filter View

        /// <summary>
        /// Unlike InitializeSearchViewControl, this leaves _view and the column list unchanged.
        /// </summary>
        public void ClearSearch()
        {
            this.uxSearchViewBox.Properties.BeginUpdate();
            this.uxSearchViewBox.Text = string.Empty;
            this.uxSearchViewBox.Properties.EndUpdate();
        }

        private void PrilerenViewFilterSearch_Resize(object sender, EventArgs e)
        {
            if (this._sizesChangedEvent != null)
            {
                this._sizesChangedEvent(sender, e);
            }
        }

        /// <summary>
        /// The button is enabled only while the box has text, as set in
        /// uxSearchViewBox_EditValueChanged.
        /// </summary>
        private void uxSearchButton_Click(object sender, EventArgs e)
        {
            if (_view != null)
            { 
                _view.Search();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the nested panels and wires the four event handlers. Positions, sizes, texts and
        /// the button image come from the resource file.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrilerenViewFilterSearch));
            this.uxPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxFilterPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxSearchButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxSearchViewBox = new DevExpress.XtraEditors.TextEdit();
            this.uxFilterViewComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.uxFilterViewLabel = new System.Windows.Forms.Label();
            this.uxFilterPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.uxPanel)).BeginInit();
            this.uxPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxFilterPanel)).BeginInit();
            this.uxFilterPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxSearchViewBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxFilterViewComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxFilterPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // uxPanel
            // 
            this.uxPanel.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.uxPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxPanel.Controls.Add(this.uxFilterPanel);
            resources.ApplyResources(this.uxPanel, "uxPanel");
            this.uxPanel.LookAndFeel.SkinName = "FactorySrm Money Twins";
            this.uxPanel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxPanel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxPanel.Name = "uxPanel";
            // 
            // uxFilterPanel
            // 
            this.uxFilterPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxFilterPanel.Controls.Add(this.uxSearchButton);
            this.uxFilterPanel.Controls.Add(this.uxSearchViewBox);
            this.uxFilterPanel.Controls.Add(this.uxFilterViewComboBoxEdit);
            this.uxFilterPanel.Controls.Add(this.uxFilterViewLabel);
            this.uxFilterPanel.Controls.Add(this.uxFilterPictureBox);
            resources.ApplyResources(this.uxFilterPanel, "uxFilterPanel");
            this.uxFilterPanel.Name = "uxFilterPanel";
            // 
            // uxSearchButton
            // 
            resources.ApplyResources(this.uxSearchButton, "uxSearchButton");
            this.uxSearchButton.Image = ((System.Drawing.Image)(resources.GetObject("uxSearchButton.Image")));
            this.uxSearchButton.Name = "uxSearchButton";
            this.uxSearchButton.Click += new System.EventHandler(this.uxSearchButton_Click);
            // 
            // uxSearchViewBox
            // 
            resources.ApplyResources(this.uxSearchViewBox, "uxSearchViewBox");
            this.uxSearchViewBox.Name = "uxSearchViewBox";
            this.uxSearchViewBox.EditValueChanged += new System.EventHandler(this.uxSearchViewBox_EditValueChanged);
            // 
            // uxFilterViewComboBoxEdit
            // 
            resources.ApplyResources(this.uxFilterViewComboBoxEdit, "uxFilterViewComboBoxEdit");
            this.uxFilterViewComboBoxEdit.Name = "uxFilterViewComboBoxEdit";
            this.uxFilterViewComboBoxEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxFilterViewComboBoxEdit.Properties.Appearance.Options.UseFont = true;
            this.uxFilterViewComboBoxEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxFilterViewComboBoxEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.uxFilterViewComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.uxFilterViewComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.uxFilterViewComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.uxFilterViewComboBoxEdit_SelectedIndexChanged);
            // 
            // uxFilterViewLabel
            // 
            resources.ApplyResources(this.uxFilterViewLabel, "uxFilterViewLabel");
            this.uxFilterViewLabel.ForeColor = System.Drawing.SystemColors.Desktop;
            this.uxFilterViewLabel.Name = "uxFilterViewLabel";
            // 
            // uxFilterPictureBox
            // 
            this.uxFilterPictureBox.ErrorImage = null;
            resources.ApplyResources(this.uxFilterPictureBox, "uxFilterPictureBox");
            this.uxFilterPictureBox.InitialImage = null;
            this.uxFilterPictureBox.Name = "uxFilterPictureBox";
            this.uxFilterPictureBox.TabStop = false;
            // 
            // PrilerenViewFilterSearch
            // 
            this.Controls.Add(this.uxPanel);
            this.Name = "PrilerenViewFilterSearch";
            resources.ApplyResources(this, "$this");
            this.Resize += new System.EventHandler(this.PrilerenViewFilterSearch_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.uxPanel)).EndInit();
            this.uxPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxFilterPanel)).EndInit();
            this.uxFilterPanel.ResumeLayout(false);
            this.uxFilterPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxSearchViewBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxFilterViewComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxFilterPictureBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
