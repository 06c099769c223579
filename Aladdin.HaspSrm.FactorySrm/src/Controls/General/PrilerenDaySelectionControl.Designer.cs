using System.ComponentModel;
using DevExpress.XtraEditors;

namespace Aladdin.HaspSrm.FactorySrm.Controls.General
{
    public class PrilerenDaySelectionControl : XtraUserControl
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrilerenDaySelectionControl));
            this.uxWednesdayCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.uxSundayCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.uxMondayCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.uxTuesdayCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.uxThursdayCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.uxFridayCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.uxSaturdayCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.uxWednesdayCheckEdit.Properties.BeginInit();
            this.uxSundayCheckEdit.Properties.BeginInit();
            this.uxMondayCheckEdit.Properties.BeginInit();
            this.uxTuesdayCheckEdit.Properties.BeginInit();
            this.uxThursdayCheckEdit.Properties.BeginInit();
            this.uxFridayCheckEdit.Properties.BeginInit();
            this.uxSaturdayCheckEdit.Properties.BeginInit();
            this.SuspendLayout();
            // 
            // uxWednesdayCheckEdit
            // 
            resources.ApplyResources(this.uxWednesdayCheckEdit, "uxWednesdayCheckEdit");
            this.uxWednesdayCheckEdit.Name = "uxWednesdayCheckEdit";
            this.uxWednesdayCheckEdit.Properties.Caption = resources.GetString("uxWednesdayCheckEdit.Properties.Caption");
            this.uxWednesdayCheckEdit.CheckedChanged += new System.EventHandler(this.uxWednesdayCheckEdit_CheckedChanged);
            // 
            // uxSundayCheckEdit
            // 
            resources.ApplyResources(this.uxSundayCheckEdit, "uxSundayCheckEdit");
            this.uxSundayCheckEdit.Name = "uxSundayCheckEdit";
            this.uxSundayCheckEdit.Properties.Caption = resources.GetString("uxSundayCheckEdit.Properties.Caption");
            this.uxSundayCheckEdit.CheckedChanged += new System.EventHandler(this.uxSundayCheckEdit_CheckedChanged);
            // 
            // uxMondayCheckEdit
            // 
            resources.ApplyResources(this.uxMondayCheckEdit, "uxMondayCheckEdit");
            this.uxMondayCheckEdit.Name = "uxMondayCheckEdit";
            this.uxMondayCheckEdit.Properties.Caption = resources.GetString("uxMondayCheckEdit.Properties.Caption");
            this.uxMondayCheckEdit.CheckedChanged += new System.EventHandler(this.uxMondayCheckEdit_CheckedChanged);
            // 
            // uxTuesdayCheckEdit
            // 
            resources.ApplyResources(this.uxTuesdayCheckEdit, "uxTuesdayCheckEdit");
            this.uxTuesdayCheckEdit.Name = "uxTuesdayCheckEdit";
            this.uxTuesdayCheckEdit.Properties.Caption = resources.GetString("uxTuesdayCheckEdit.Properties.Caption");
            this.uxTuesdayCheckEdit.CheckedChanged += new System.EventHandler(this.uxTuesdayCheckEdit_CheckedChanged);
            // 
            // uxThursdayCheckEdit
            // 
            resources.ApplyResources(this.uxThursdayCheckEdit, "uxThursdayCheckEdit");
            this.uxThursdayCheckEdit.Name = "uxThursdayCheckEdit";
            this.uxThursdayCheckEdit.Properties.Caption = resources.GetString("uxThursdayCheckEdit.Properties.Caption");
            this.uxThursdayCheckEdit.CheckedChanged += new System.EventHandler(this.uxThursdayCheckEdit_CheckedChanged);
            // 
            // uxFridayCheckEdit
            // 
            resources.ApplyResources(this.uxFridayCheckEdit, "uxFridayCheckEdit");
            this.uxFridayCheckEdit.Name = "uxFridayCheckEdit";
            this.uxFridayCheckEdit.Properties.Caption = resources.GetString("uxFridayCheckEdit.Properties.Caption");
            this.uxFridayCheckEdit.CheckedChanged += new System.EventHandler(this.uxFridayCheckEdit_CheckedChanged);
            // 
            // uxSaturdayCheckEdit
            // 
            resources.ApplyResources(this.uxSaturdayCheckEdit, "uxSaturdayCheckEdit");
            this.uxSaturdayCheckEdit.Name = "uxSaturdayCheckEdit";
            this.uxSaturdayCheckEdit.Properties.Caption = resources.GetString("uxSaturdayCheckEdit.Properties.Caption");
            this.uxSaturdayCheckEdit.CheckedChanged += new System.EventHandler(this.uxSaturdayCheckEdit_CheckedChanged);
            // 
            // PrilerenDaySelectionControl
            // 
            this.Controls.Add(this.uxSaturdayCheckEdit);
            this.Controls.Add(this.uxFridayCheckEdit);
            this.Controls.Add(this.uxThursdayCheckEdit);
            this.Controls.Add(this.uxTuesdayCheckEdit);
            this.Controls.Add(this.uxMondayCheckEdit);
            this.Controls.Add(this.uxSundayCheckEdit);
            this.Controls.Add(this.uxWednesdayCheckEdit);
            this.MaximumSize = new System.Drawing.Size(350, 30);
            this.MinimumSize = new System.Drawing.Size(350, 30);
            this.Name = "PrilerenDaySelectionControl";
            resources.ApplyResources(this, "$this");
            this.uxWednesdayCheckEdit.Properties.EndInit();
            this.uxSundayCheckEdit.Properties.EndInit();
            this.uxMondayCheckEdit.Properties.EndInit();
            this.uxTuesdayCheckEdit.Properties.EndInit();
            this.uxThursdayCheckEdit.Properties.EndInit();
            this.uxFridayCheckEdit.Properties.EndInit();
            this.uxSaturdayCheckEdit.Properties.EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private CheckEdit uxWednesdayCheckEdit;
        private CheckEdit uxSundayCheckEdit;
        private CheckEdit uxMondayCheckEdit;
        private CheckEdit uxTuesdayCheckEdit;
        private CheckEdit uxThursdayCheckEdit;
        private CheckEdit uxFridayCheckEdit;
        private CheckEdit uxSaturdayCheckEdit;
        private DevExpress.XtraEditors.Controls.CheckStyles _checkStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
        #endregion

        private System.EventHandler _selectedDayChanged;

        public PrilerenDaySelectionControl()
        {
            InitializeComponent();
        }

        public event System.EventHandler SelectedDayChanged
        {
            add
            {
                _selectedDayChanged += value;
            }
            remove
            {
                _selectedDayChanged -= value;
            }
        }

        #region Properities
        [Category("Check Style")]
        [Description("Set the days check edit appearence style.")]
        [DefaultValue(DevExpress.XtraEditors.Controls.CheckStyles.Default)]
        public DevExpress.XtraEditors.Controls.CheckStyles CheckStyle
        {
            get
            {
                return this._checkStyle;
            }
            set
            {
                this._checkStyle = value;
                this.uxSundayCheckEdit.Properties.CheckStyle = this._checkStyle;
                this.uxMondayCheckEdit.Properties.CheckStyle = this._checkStyle;
                this.uxTuesdayCheckEdit.Properties.CheckStyle = this._checkStyle;
                this.uxWednesdayCheckEdit.Properties.CheckStyle = this._checkStyle;
                this.uxThursdayCheckEdit.Properties.CheckStyle = this._checkStyle;
                this.uxFridayCheckEdit.Properties.CheckStyle = this._checkStyle;
                this.uxSaturdayCheckEdit.Properties.CheckStyle = this._checkStyle;

                this.uxSundayCheckEdit.Checked = false;
                this.uxMondayCheckEdit.Checked = false;
                if (this._checkStyle == DevExpress.XtraEditors.Controls.CheckStyles.Radio)
                {
                    this.uxMondayCheckEdit.Checked = true;
                }
                this.uxTuesdayCheckEdit.Checked = false;
                this.uxWednesdayCheckEdit.Checked = false;
                this.uxThursdayCheckEdit.Checked = false;
                this.uxFridayCheckEdit.Checked = false;
                this.uxSaturdayCheckEdit.Checked = false;
            }
        }

        bool _groupMode = false;
        [Category("Group Mode")]
        [Description("If defined as true set the days selection to a group so only one day can be selected at a time.")]
        [DefaultValue(false)]
        public bool GroupMode
        {
            get
            {
                return this._groupMode;
            }
            set
            {
                int group = -1;
                this._groupMode = value;
                if (this._groupMode)
                {
                    group = 1;
                }
                this.uxSundayCheckEdit.Properties.RadioGroupIndex = group;
                this.uxMondayCheckEdit.Properties.RadioGroupIndex = group;
                this.uxTuesdayCheckEdit.Properties.RadioGroupIndex = group;
                this.uxWednesdayCheckEdit.Properties.RadioGroupIndex = group;
                this.uxThursdayCheckEdit.Properties.RadioGroupIndex = group;
                this.uxFridayCheckEdit.Properties.RadioGroupIndex = group;
                this.uxSaturdayCheckEdit.Properties.RadioGroupIndex = group;
            }
        }


        public bool SundayChecked
        {
            get { return this.uxSundayCheckEdit.Checked; }
            set { this.uxSundayCheckEdit.Checked = value; }
        }

        public bool MondayChecked
        {
            get { return this.uxMondayCheckEdit.Checked; }
            set { this.uxMondayCheckEdit.Checked = value; }
        }

        public bool TuesdayChecked
        {
            get { return this.uxTuesdayCheckEdit.Checked; }
            set { this.uxTuesdayCheckEdit.Checked = value; }
        }

        public bool WednesdayChecked
        {
            get { return this.uxWednesdayCheckEdit.Checked; }
            set { this.uxWednesdayCheckEdit.Checked = value; }
        }

        public bool ThursdayChecked
        {
            get { return this.uxThursdayCheckEdit.Checked; }
            set { this.uxThursdayCheckEdit.Checked = value; }
        }

        public bool FridayChecked
        {
            get { return this.uxFridayCheckEdit.Checked; }
            set { this.uxFridayCheckEdit.Checked = value; }
        }

        public bool SaturdayChecked
        {
            get { return this.uxSaturdayCheckEdit.Checked; }
            set { this.uxSaturdayCheckEdit.Checked = value; }
        }


        #endregion

        #region Events
        private void uxSundayCheckEdit_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this._selectedDayChanged != null)
            {
                this._selectedDayChanged.Invoke(sender, e);
            }
        }

        private void uxMondayCheckEdit_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this._selectedDayChanged != null)
            {
                this._selectedDayChanged.Invoke(sender, e);
            }
        }

        private void uxTuesdayCheckEdit_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this._selectedDayChanged != null)
            {
                this._selectedDayChanged.Invoke(sender, e);
            }
        }

        private void uxWednesdayCheckEdit_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this._selectedDayChanged != null)
            {
                this._selectedDayChanged.Invoke(sender, e);
            }
        }

        private void uxThursdayCheckEdit_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this._selectedDayChanged != null)
            {
                this._selectedDayChanged.Invoke(sender, e);
            }
        }

        private void uxFridayCheckEdit_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this._selectedDayChanged != null)
            {
                this._selectedDayChanged.Invoke(sender, e);
            }
        }

        private void uxSaturdayCheckEdit_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this._selectedDayChanged != null)
            {
                this._selectedDayChanged.Invoke(sender, e);
            }
        }
        #endregion
    }
}
