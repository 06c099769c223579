/*
 * Builds the dialog where a user sets up a scheduled report: report type, export format, mail
 * recipients, report inputs and the time it runs. Public methods and properties fill and read the
 * child controls; most schedule members pass straight through to the scheduling control. Clicks
 * and selection changes on child controls are re-raised through the form's own events, so the
 * handling lives with subscribers. The report-type combo box's Tag is shared state: SelectReport
 * sets it to true, which stops ReportTypeChanged from firing until ResetReportComboBox clears it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.FactorySrm.Controls.Reports;
using Aladdin.HaspSrm.FactorySrm.Controls.TimeSchedule;
using Aladdin.HaspSrm.FactorySrm.Controls.General;
using DevExpress.XtraEditors.Controls;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.VendorCenter.FactoryDB;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
   public  class PrilerenReportSchedulerForm:AksForm
   {
       /// <summary>
       /// Backing delegates for the explicit event accessors below; each stays null until something
       /// subscribes, which is why every raise checks for null first.
       /// </summary>
       private EventHandler _addUserButtonClickEvent;
       private EventHandler _addMailButtonClickEvent;
       private EventHandler _removeUserButtonClickEvent;
       private CancelEventHandler _okButtonClickEvent;
       private EventHandler _reportTypeChanged;
       private System.EventHandler _schedulingTypeChanged;

       /// <summary>
       /// A format choice shown in the export-format combo box: ToString supplies the visible text,
       /// and Tag carries the value that GetReportFormatChoice hands back.
       /// </summary>
       public class ExportFormatInfo
       {
           private readonly String _display;
           private readonly int _id;
           private readonly object _tag;

           public ExportFormatInfo(int id, string display, object tag)
           {
               this._id = id;
               this._display = display;
               this._tag = tag;
           }

           public int ID
           {
               get { return this._id; }
           }

           public override string ToString()
           {
               return this._display;
           }

           public object Tag
           {
               get { return _tag; }
           }
       }

      public PrilerenReportSchedulerForm()
      {
         InitializeComponent();
      }

      public event CancelEventHandler OkButtonClickEvent
      {
          add { _okButtonClickEvent += value; }
          remove { _okButtonClickEvent -= value; }
      }

      public event EventHandler AddUserButtonClickEvent
      {
          add { _addUserButtonClickEvent += value; }
          remove { _addUserButtonClickEvent -= value; }
      }
      public event EventHandler AddMailButtonClickEvent
      {
          add { _addMailButtonClickEvent += value; }
          remove { _addMailButtonClickEvent -= value; }
      }

      public event EventHandler RemoveUserButtonClickEvent
      {
          add { _removeUserButtonClickEvent += value; }
          remove { _removeUserButtonClickEvent -= value; }
      }

      public event EventHandler SchedulingTypeChanged
      {
          add { _schedulingTypeChanged += value; }
          remove { _schedulingTypeChanged -= value; }
      }

      public event EventHandler ReportTypeChanged
      {
          add { _reportTypeChanged += value; }
          remove { _reportTypeChanged -= value; }
      }

      /// <summary>
      /// The schedule members down to SetScheduledTime only forward to the scheduling control,
      /// which holds the actual state.
      /// </summary>
      public bool DailyReportSelected
      {
          get { return uxReportScheduling.DailyReportSelected; }
          set { uxReportScheduling.DailyReportSelected = value; }
      }

      public bool WeeklyReportSelected
      {
          get { return uxReportScheduling.WeeklyReportSelected; }
          set { uxReportScheduling.WeeklyReportSelected = value; }
      }

      public bool MonthlyReportSelected
      {
          get { return uxReportScheduling.MonthlyReportSelected; }
          set { uxReportScheduling.MonthlyReportSelected = value; }
      }

      public List<int> SelectedDays
      {
          get { return uxReportScheduling.SelectedDays; }
          set { uxReportScheduling.SelectedDays = value; }
      }

      public int CalendaryMonthDay
      {
          get { return uxReportScheduling.CalendaryMonthDay; }
          set { uxReportScheduling.CalendaryMonthDay = value; }
      }

      public DateTime GetScheduledTime()
      {
          return uxReportScheduling.GetScheduledTime();
      }
      public void SetScheduledTime(DateTime dateTime, int timeZoneId)
      {
          uxReportScheduling.SetScheduledTime(dateTime, timeZoneId);
      }
      public void SetScheduledTime(DateTime dateTime)
      {
          uxReportScheduling.SetScheduledTime(dateTime);
      }

      public AksReportInputsControl InputsControl
      {
         get { return uxReportInputsControl; }
      }

      /// <summary>
      /// Replaces all report choices; a null list leaves the box empty. The first item is selected
      /// only when no current report is given; otherwise the caller is expected to pick one with
      /// SelectReport.
      /// </summary>
      public void PopulateReportsCombobox(List<ReportTypeName> inReports, ReportTypeName currentReport)
      {
          uxReportTypeCombobox.Properties.Items.Clear();

          if (inReports != null)
          {
              uxReportTypeCombobox.Properties.Items.AddRange(inReports);
          }
          
          if (currentReport == null)
          {
              uxReportTypeCombobox.SelectedIndex = 0;
          }
      }

      /// <summary>
      /// Reads the item at the current SelectedIndex and returns it only if it is a ReportTypeName;
      /// any other item type yields null.
      /// </summary>
      public ReportTypeName GetSelectedReport()
      {
          ReportTypeName selectedReport = null;

          object selectedItem = this.uxReportTypeCombobox.Properties.Items[this.uxReportTypeCombobox.SelectedIndex];

          if (selectedItem != null)
          {
              selectedReport = selectedItem as ReportTypeName;
          }

          return selectedReport;
      }

      /// <summary>
      /// Scans the items in order and selects the first whose ReportType matches; with no match the
      /// selection and Tag stay as they were.
      /// </summary>
      public void SelectReport(ReportType inReportType)
      {
          for (int index = 0; index < this.uxReportTypeCombobox.Properties.Items.Count; index++)
          {
             ReportTypeName reportName = this.uxReportTypeCombobox.Properties.Items[index] as ReportTypeName;

             if ((reportName != null) && (reportName.ReportType == inReportType))
             {
               // Tag must be set before SelectedIndex, because setting the index runs the change
               // handler at once and that handler reads this flag to skip raising
               // ReportTypeChanged.
               this.uxReportTypeCombobox.Tag = true;
               this.uxReportTypeCombobox.SelectedIndex = index;
               break;
             }
          }
      }

      public void AddUser(string inUserName, string inEMail, object inTag)
      {
         this.uxMailingListSelection.AddMailRecipient(inUserName, inEMail, inTag);
      }

      public object GetSelectedUserTag()
      {
         return this.uxMailingListSelection.GetSelectedRecipientTag();
      }

      public string GetSelectedUserMail()
      {
         return this.uxMailingListSelection.GetSelectedRecipientMailAddress();
      }

      public string GetSelectedUserName()
      {
         return this.uxMailingListSelection.GetSelectedRecipientName();
      }

      public void ClearUsers()
      {
         this.uxMailingListSelection.ClearAllMailRecipients();
      }

      public void RemoveSelectedUser()
      {
         this.uxMailingListSelection.RemoveSelectedRecipientMailAddress();
      }

      public void EnableOKButton(bool inEnabled)
      {
         this.uxOkButton.Enabled = inEnabled;
      }
      public void EnableRemoveUserButton(bool inEnabled)
      {
          this.uxMailingListSelection.EnableRemoveRecipientsButton = inEnabled;
      }
      public void EnableAddUserButton(bool inEnabled)
      {
          this.uxMailingListSelection.EnableAddRecipientsButton = inEnabled;
      }

      /// <summary>
      /// Raises with a fresh CancelEventArgs, and the Cancel flag is not read afterwards. The OK
      /// button has no DialogResult, so closing the dialog is up to subscribers.
      /// </summary>
      private void uxOkButton_Click(object sender, EventArgs e)
      {
          if (_okButtonClickEvent != null)
          {
              _okButtonClickEvent(this, new CancelEventArgs());
          }
      }

      /// <summary>
      /// The add-user and add-mail handlers pass this form as the sender, not the mailing-list
      /// control.
      /// </summary>
      private void uxMailingListSelection_AddRecipientButtonClick(object sender, EventArgs e)
      {
          if (_addUserButtonClickEvent != null)
          {
              _addUserButtonClickEvent(this, e);
          }
      }

      private void uxMailingListSelection_AddMailButtonClick(object sender, EventArgs e)
      {
          if (_addMailButtonClickEvent != null)
          {
              _addMailButtonClickEvent(this, e);
          }
      }

      /// <summary>
      /// Horizontal distance from the report-inputs control to the format label, each measured in
      /// its own parent group. For example, label X 120 and inputs X 10 give 110.
      /// </summary>
      public int InputsControlLocationX
      {
          get
          {
              Point location = this.uxReportFormatLabel.Location;
              return location.X - this.uxReportInputsControl.Location.X;
          }
      }

      /// <summary>
      /// Unlike the add handlers, this and the scheduling handler forward the original sender,
      /// which is the child control.
      /// </summary>
      private void uxMailingListSelection_RemoveRecipientButtonClick(object sender, EventArgs e)
      {
          if (_removeUserButtonClickEvent != null)
          {
              _removeUserButtonClickEvent(sender, e);
          }
      }

      private void uxReportScheduling_SchedulingTypeChanged(object sender, EventArgs e)
      {
          if (_schedulingTypeChanged != null)
          {
              _schedulingTypeChanged(sender, e);
          }
      }

      /// <summary>
      /// Clears the flag set by SelectReport, so later user changes to the report type raise
      /// ReportTypeChanged again.
      /// </summary>
      public void ResetReportComboBox()
      {
          this.uxReportTypeCombobox.Tag = null;
      }

      /// <summary>
      /// Returns the selected format's Tag, or null when nothing is selected or the item is not an
      /// ExportFormatInfo.
      /// </summary>
      public object GetReportFormatChoice()
      {
          ExportFormatInfo format = uxReportFormatComboBox.SelectedItem as ExportFormatInfo;
          if (format != null)
          {
              return format.Tag;              
          }
          return null;
      }

      public void SetReportFormatChoice(int selectedIndex)
      {
          uxReportFormatComboBox.SelectedIndex = selectedIndex;
      }

      /// <summary>
      /// Replaces the format items without choosing one; call SetReportFormatChoice afterwards to
      /// preselect an index.
      /// </summary>
      public void PopulateReportFormat(List<ExportFormatInfo> list)
      {
          uxReportFormatComboBox.Properties.Items.Clear();
          uxReportFormatComboBox.Properties.Items.AddRange(list);
      }

      /// <summary>
      /// Raises ReportTypeChanged only while the Tag flag is not true.
      /// </summary>
      private void uxReportTypeCombobox_SelectedIndexChanged(object sender, EventArgs e)
      {
          object reportTimeFlag = this.uxReportTypeCombobox.Tag;

          // Tag true gives true, and the event is suppressed. Tag null, or any non-bool value,
          // gives false, and the event is raised.
          bool notifyReportTypeChange = ((reportTimeFlag != null) && (reportTimeFlag is bool) && ((bool)reportTimeFlag));
          if ((_reportTypeChanged != null) && !notifyReportTypeChange)
          {
              _reportTypeChanged(sender, e);
          }
      }

      public void SetTimeZone(int timeZoneId)
      {
          uxReportScheduling.SetTimeZone(timeZoneId);
      }

      public int GetTimeZone()
      {
         return uxReportScheduling.GetTimeZone();
      }

       /// <summary> 
       /// Clean up any resources being used.
       /// </summary>
       protected override void Dispose(bool disposing)
       {
          // Disposes the designer's component container only on explicit disposal, not from a
          // finalizer.
          if (disposing && (components != null))
          {
             components.Dispose();
          }
          base.Dispose(disposing);
       }

       #region Windows Form Designer generated code
       /// <summary> 
       /// Required method for Designer support - do not modify 
       /// the contents of this method with the code editor.
       /// </summary>
       private void InitializeComponent()
       {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrilerenReportSchedulerForm));
         this.uxReportSchedulerMainPanel = new DevExpress.XtraEditors.PanelControl();
         this.uxHelpButton = new Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton();
         this.uxCancelButton = new DevExpress.XtraEditors.SimpleButton();
         this.uxOkButton = new DevExpress.XtraEditors.SimpleButton();
         this.uxReportScheduleGroup = new DevExpress.XtraEditors.GroupControl();
         this.uxReportScheduling = new Aladdin.HaspSrm.FactorySrm.Controls.TimeSchedule.AksSchedulingControl();
         this.uxReportParametersGroup = new DevExpress.XtraEditors.GroupControl();
         this.uxReportInputsControl = new Aladdin.HaspSrm.FactorySrm.Controls.Reports.AksReportInputsControl();
         this.uxReportInformationGroup = new DevExpress.XtraEditors.GroupControl();
         this.uxMailingListSelection = new Aladdin.HaspSrm.FactorySrm.Controls.General.PrilerenMailingListSelectionControl();
         this.uxReportFormatComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
         this.uxReportTypeCombobox = new DevExpress.XtraEditors.ComboBoxEdit();
         this.uxReportFormatLabel = new System.Windows.Forms.Label();
         this.uxMailToLabel = new System.Windows.Forms.Label();
         this.uxReportTypeLabel = new System.Windows.Forms.Label();
         ((System.ComponentModel.ISupportInitialize)(this.uxReportSchedulerMainPanel)).BeginInit();
         this.uxReportSchedulerMainPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.uxReportScheduleGroup)).BeginInit();
         this.uxReportScheduleGroup.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.uxReportParametersGroup)).BeginInit();
         this.uxReportParametersGroup.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.uxReportInformationGroup)).BeginInit();
         this.uxReportInformationGroup.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.uxReportFormatComboBox.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.uxReportTypeCombobox.Properties)).BeginInit();
         this.SuspendLayout();
         // 
         // uxReportSchedulerMainPanel
         // 
         this.uxReportSchedulerMainPanel.Controls.Add(this.uxHelpButton);
         this.uxReportSchedulerMainPanel.Controls.Add(this.uxCancelButton);
         this.uxReportSchedulerMainPanel.Controls.Add(this.uxOkButton);
         this.uxReportSchedulerMainPanel.Controls.Add(this.uxReportScheduleGroup);
         this.uxReportSchedulerMainPanel.Controls.Add(this.uxReportParametersGroup);
         this.uxReportSchedulerMainPanel.Controls.Add(this.uxReportInformationGroup);
         resources.ApplyResources(this.uxReportSchedulerMainPanel, "uxReportSchedulerMainPanel");
         this.uxReportSchedulerMainPanel.Name = "uxReportSchedulerMainPanel";
         // 
         // uxHelpButton
         // 
         resources.ApplyResources(this.uxHelpButton, "uxHelpButton");
         this.uxHelpButton.Name = "uxHelpButton";
         this.uxHelpButton.TopicID = AksHelpTopicIDMapper.HelpTopicID.SchedulePage;
         // 
         // uxCancelButton
         // 
         resources.ApplyResources(this.uxCancelButton, "uxCancelButton");
         this.uxCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.uxCancelButton.Name = "uxCancelButton";
         // 
         // uxOkButton
         // 
         resources.ApplyResources(this.uxOkButton, "uxOkButton");
         this.uxOkButton.Name = "uxOkButton";
         this.uxOkButton.Click += new System.EventHandler(this.uxOkButton_Click);
         // 
         // uxReportScheduleGroup
         // 
         resources.ApplyResources(this.uxReportScheduleGroup, "uxReportScheduleGroup");
         this.uxReportScheduleGroup.Controls.Add(this.uxReportScheduling);
         this.uxReportScheduleGroup.Name = "uxReportScheduleGroup";
         // 
         // uxReportScheduling
         // 
         this.uxReportScheduling.CalendaryMonthDay = 1;
         this.uxReportScheduling.DailyReportSelected = true;
         resources.ApplyResources(this.uxReportScheduling, "uxReportScheduling");
         this.uxReportScheduling.MonthlyReportSelected = false;
         this.uxReportScheduling.Name = "uxReportScheduling";
         this.uxReportScheduling.SelectedDays = ((System.Collections.Generic.List<int>)(resources.GetObject("uxReportScheduling.SelectedDays")));
         this.uxReportScheduling.WeeklyReportSelected = false;
         this.uxReportScheduling.SchedulingTypeChanged += new System.EventHandler(this.uxReportScheduling_SchedulingTypeChanged);
         // 
         // uxReportParametersGroup
         // 
         resources.ApplyResources(this.uxReportParametersGroup, "uxReportParametersGroup");
         this.uxReportParametersGroup.Controls.Add(this.uxReportInputsControl);
         this.uxReportParametersGroup.Name = "uxReportParametersGroup";
         // 
         // uxReportInputsControl
         // 
         resources.ApplyResources(this.uxReportInputsControl, "uxReportInputsControl");
         this.uxReportInputsControl.Name = "uxReportInputsControl";
         // 
         // uxReportInformationGroup
         // 
         resources.ApplyResources(this.uxReportInformationGroup, "uxReportInformationGroup");
         this.uxReportInformationGroup.Controls.Add(this.uxMailingListSelection);
         this.uxReportInformationGroup.Controls.Add(this.uxReportFormatComboBox);
         this.uxReportInformationGroup.Controls.Add(this.uxReportTypeCombobox);
         this.uxReportInformationGroup.Controls.Add(this.uxReportFormatLabel);
         this.uxReportInformationGroup.Controls.Add(this.uxMailToLabel);
         this.uxReportInformationGroup.Controls.Add(this.uxReportTypeLabel);
         this.uxReportInformationGroup.Name = "uxReportInformationGroup";
         // 
         // uxMailingListSelection
         // 
         this.uxMailingListSelection.EnableAddRecipientsButton = true;
         this.uxMailingListSelection.EnableRemoveRecipientsButton = true;
         resources.ApplyResources(this.uxMailingListSelection, "uxMailingListSelection");
         this.uxMailingListSelection.MinimumSize = new System.Drawing.Size(300, 104);
         this.uxMailingListSelection.Name = "uxMailingListSelection";
         this.uxMailingListSelection.AddRecipientButtonClick += new System.EventHandler(this.uxMailingListSelection_AddRecipientButtonClick);
         this.uxMailingListSelection.AddMailButtonClick += new System.EventHandler(this.uxMailingListSelection_AddMailButtonClick);
         this.uxMailingListSelection.RemoveRecipientButtonClick += new System.EventHandler(this.uxMailingListSelection_RemoveRecipientButtonClick);
         // 
         // uxReportFormatComboBox
         // 
         resources.ApplyResources(this.uxReportFormatComboBox, "uxReportFormatComboBox");
         this.uxReportFormatComboBox.Name = "uxReportFormatComboBox";
         this.uxReportFormatComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down)});
         this.uxReportFormatComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
         // 
         // uxReportTypeCombobox
         // 
         resources.ApplyResources(this.uxReportTypeCombobox, "uxReportTypeCombobox");
         this.uxReportTypeCombobox.Name = "uxReportTypeCombobox";
         this.uxReportTypeCombobox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down)});
         this.uxReportTypeCombobox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
         this.uxReportTypeCombobox.SelectedIndexChanged += new System.EventHandler(this.uxReportTypeCombobox_SelectedIndexChanged);
         // 
         // uxReportFormatLabel
         // 
         resources.ApplyResources(this.uxReportFormatLabel, "uxReportFormatLabel");
         this.uxReportFormatLabel.Name = "uxReportFormatLabel";
         // 
         // uxMailToLabel
         // 
         resources.ApplyResources(this.uxMailToLabel, "uxMailToLabel");
         this.uxMailToLabel.Name = "uxMailToLabel";
         // 
         // uxReportTypeLabel
         // 
         resources.ApplyResources(this.uxReportTypeLabel, "uxReportTypeLabel");
         this.uxReportTypeLabel.Name = "uxReportTypeLabel";
         // 
         // $this
         // 
         this.Appearance.BackColor = System.Drawing.SystemColors.Control;
         this.Appearance.BackColor2 = System.Drawing.Color.White;
         this.Appearance.BorderColor = System.Drawing.Color.Black;
         this.Appearance.ForeColor = System.Drawing.Color.Black;
         this.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
         this.Appearance.Options.UseBackColor = true;
         this.Appearance.Options.UseBorderColor = true;
         this.Appearance.Options.UseForeColor = true;
         this.CancelButton = this.uxCancelButton;
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.uxReportSchedulerMainPanel);
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "PrilerenReportSchedulerForm";
         ((System.ComponentModel.ISupportInitialize)(this.uxReportSchedulerMainPanel)).EndInit();
         this.uxReportSchedulerMainPanel.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.uxReportScheduleGroup)).EndInit();
         this.uxReportScheduleGroup.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.uxReportParametersGroup)).EndInit();
         this.uxReportParametersGroup.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.uxReportInformationGroup)).EndInit();
         this.uxReportInformationGroup.ResumeLayout(false);
         this.uxReportInformationGroup.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.uxReportFormatComboBox.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.uxReportTypeCombobox.Properties)).EndInit();
         this.ResumeLayout(false);
       }
       #endregion

       #region Windows Forms Designer Variables
       // Required designer variable.
       private System.ComponentModel.IContainer components;

       private PanelControl uxReportSchedulerMainPanel;
       private GroupControl uxReportInformationGroup;
       private GroupControl uxReportScheduleGroup;
       private GroupControl uxReportParametersGroup;
       private SimpleButton uxCancelButton;
       private SimpleButton uxOkButton;
       private AksHelpButton uxHelpButton;
       private System.Windows.Forms.Label uxMailToLabel;
       private System.Windows.Forms.Label uxReportTypeLabel;
       private System.Windows.Forms.Label uxReportFormatLabel;
       /// <summary>
       /// Besides its items, this combo box's Tag holds the suppression flag shared by
       /// SelectReport, ResetReportComboBox and the selection-change handler.
       /// </summary>
       private ComboBoxEdit uxReportTypeCombobox;
       private ComboBoxEdit uxReportFormatComboBox;
       private AksSchedulingControl uxReportScheduling;
       private AksReportInputsControl uxReportInputsControl;
       private PrilerenMailingListSelectionControl uxMailingListSelection;

       #endregion
   }
}
