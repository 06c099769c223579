/*
 * Runs the reports screen: it fills the view with the available reports grouped by category and
 * rebuilds the Run and Schedule action bar buttons each time the selection changes. Running a
 * report, by double-click or the Run button, creates a generation form manager for that run. While
 * that manager exists, left and right arrow presses are forwarded to it. Scheduling loads the
 * report's properties from the database and opens the scheduler only when SMTP is defined.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Aladdin.CustomControls;
using static Aladdin.CustomControls.ActionBar;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.HaspSrm.FactorySrm.Views;
using Aladdin.HaspSrm.Resources.ZenneLor;
using Aladdin.VendorCenter.FactoryDB;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
  public class AksReportsViewManager : AksViewManagerBase
  {
    /// <summary>
    /// Set only inside RunReport and cleared after a report run returns; while it is null, arrow
    /// clicks do nothing.
    /// </summary>
    private AksReportsGenerationFormManager _aksReportsGenerationFormManager = null;

    public AksReportsViewManager(MainAppContext inApplicationContext) :
      base(inApplicationContext, new AksReportsView())
    {
      AksReportsView view = _view as AksReportsView;

      if (view != null)
      {
        view.ListItemDblClick += new EventHandler(ViewListItemDblClick);
        view.ActionBarItemClick += new ActionBarItemClickEventHandler(ViewActionBarItemClick);
        view.ReportsListItemAfterFocus += new EventHandler(ViewReportsListItemAfterFocus);
      }
    }

    private void ViewReportsListItemAfterFocus(object sender, EventArgs e)
    {
      InitActionBarItems();
    }

    private void ViewActionBarItemClick(object sender, ActionBarEventArgs e)
    {
      // Each action bar item carries its AksReportsActionBarItemType as Param (see
      // InitActionBarItems), and that value is turned back into the enum here.
      Object param = e.Item.Param;

      if (param != null)
      {
        Int32 val = (Int32)param;
        AksReportsActionBarItemType type = (AksReportsActionBarItemType)val;

        switch (type)
        {
          case AksReportsActionBarItemType.ReportRun:
            RunReport();
            break;
          case AksReportsActionBarItemType.ReportSchedule:
            ScheduleReport();
            break;
          default:
            break;
        }
      }
    }

    #region Public Methods

    /// <summary>
    /// Forwards the arrow only while a generation form manager exists.
    /// </summary>
    public override void RightArrowClicked()
    {
      if (_aksReportsGenerationFormManager != null)
      {
        _aksReportsGenerationFormManager.RightArrowClicked();
      }
    }

    public override void LeftArrowClicked()
    {
      if (_aksReportsGenerationFormManager != null)
      {
        _aksReportsGenerationFormManager.LeftArrowClicked();
      }
    }

    #endregion

    #region Private Methods

    protected override void view_PageChangedEvent(object sender, EventArgs e)
    {
      //no implementation
    }

    public override void Activate()
    {
      InitializeReportList();
    }

    protected override void InitializeData()
    {
      //no implementation
    }

    /// <summary>
    /// No column sorting is offered here, so every column yields an empty order string.
    /// </summary>
    protected override string GetSortingOrderString(int columnId)
    {
      var result = String.Empty;
      return result;
    }

    /// <summary>
    /// Rebuilds the whole list. When the database call fails or returns null, the view is left
    /// empty, but index 0 is still selected and the action bar is still rebuilt, so both buttons
    /// end up disabled.
    /// </summary>
    private void InitializeReportList()
    {
      AksReportsView view = _view as AksReportsView;

      SetCursorWait();

      if (view != null)
      {
        view.ClearAllReports();

        view.BeginAddReports();
        
        List<IReport> allReports;
        FdbReturnCode ret = _appContext.ContextInfo.HaspSrmDB.HASPGetAvailableReportsList(out allReports);
        if (ret == FdbReturnCode.FDB_SUCCESS)
        {
          if (allReports != null)
          {
            // The outer key is the localized category name and the inner key is the localized
            // report name, so reports that share a name within one category collapse into one
            // entry.
            Dictionary<String, Dictionary<String, Object>> allReportsByCategory = new Dictionary<String, Dictionary<String, Object>>();

            foreach (IReport report in allReports)
            {
              String category = GetReportCategory(report.Category);
              String type = GetReportType(report.Type);

              // Reports whose category maps to General, or whose type maps to None, get an empty
              // name and are left out of the list.
              if (!String.IsNullOrEmpty(category) && !String.IsNullOrEmpty(type))
              {
                Dictionary<String, Object> reportsForCategory;

                if (allReportsByCategory.TryGetValue(category, out reportsForCategory))
                {
                  try
                  {
                    // Dictionary.Add throws on a repeated key, so the first report seen with a
                    // given name in a category wins and later ones are dropped.
                    reportsForCategory.Add(type, report);
                  }
                  catch (ArgumentException)
                  {
                    //duplicate entry, do nothing, just skip insertion;
                  }
                }
                else
                {
                  reportsForCategory = new Dictionary<String, Object>();

                  reportsForCategory.Add(type, report);

                  allReportsByCategory.Add(category, reportsForCategory);
                }
              }
            }

            foreach (KeyValuePair<String, Dictionary<String, Object>> item in allReportsByCategory)
            {
              view.AddReport(item.Key, item.Value);
            }
          }
        }

        // Selects the first entry so the action bar state below reflects a real selection whenever
        // the list is not empty.
        view.SetSelectedReportByIndex(0);
       
        view.EndAddReports();
      }

      InitActionBarItems();

      SetCursorBack();
    }

    /// <summary>
    /// Returns an empty string for the General category, which the caller treats as the signal to
    /// exclude the report.
    /// </summary>
    private static String GetReportCategory(ReportCategory category)
    {
      String result = String.Empty;

      HaspSrmStringID categoryId = HaspSrmStringsMapper.TranslateReportCategory(category);

      if (categoryId != HaspSrmStringID.REPORT_CATEGORY_General)
      {
        result = GetResourcesString(categoryId);
      }

      return result;
    }

    /// <summary>
    /// Public and static, so other code can reuse it to map a report type to its display name; it
    /// returns empty for REPORT_TYPE_None.
    /// </summary>
    public static String GetReportType(ReportType type)
    {
      String result = String.Empty;

      HaspSrmStringID typeId = HaspSrmStringsMapper.TranslateReportNames(type);

      if (typeId != HaspSrmStringID.REPORT_TYPE_None)
      {
        result = GetResourcesString(typeId);
      }

      return result;
    }

    /// <summary>
    /// Rebuilt from scratch on each focus change. Both buttons are enabled only when the selected
    /// node has a non-null Tag, so an empty selection disables them both.
    /// </summary>
    private void InitActionBarItems()
    {
      AksReportsView view = _view as AksReportsView;

      if (view != null)
      {
        ReportsViewNodeTag params1 = view.GetSelectedReportTag() as ReportsViewNodeTag;

        view.ClearActionBarItems();

        Image imgRun = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.RunReport);
        Image imgSchedule = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.NewScheduleReport);

        ActionBarItem itemRun = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.AXNB_RunReport), imgRun, AksReportsActionBarItemType.ReportRun);
        itemRun.ItemEnabled = (params1 != null) && (params1.Tag != null);
        itemRun.ToolTip = AksToolbox.GetString(HaspSrmStringID.AXNB_RunReport_Tooltip);
        view.AddActionBarItem(itemRun);

        ActionBarItem itemSchedule = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.AXNB_ScheduleReport), imgSchedule, AksReportsActionBarItemType.ReportSchedule);
        itemSchedule.ItemEnabled = (params1 != null) && (params1.Tag != null);
        itemSchedule.ToolTip = AksToolbox.GetString(HaspSrmStringID.AXNB_ScheduleReport_Tooltip);
        view.AddActionBarItem(itemSchedule);

        view.UpdateActionBarItems();
      }
    }

    private void ViewListItemDblClick(Object sender, EventArgs e)
    {
      RunReport();
    }

    private void RunReport()
    {
      AksReportsView view = _view as AksReportsView;

      if (view != null && view.GetActionBarHandle() != null)
      {
        // When the view has no parent form, an origin position and a zero size are passed to the
        // generation manager.
        Point mainFormPosition = new Point(0,0);
        Size mainFormSize = new Size(0, 0);

        if (view.ParentForm != null)
        {
          mainFormPosition = view.ParentForm.Location;
          mainFormSize = view.ParentForm.Size;
        }

        // The manager is created before the enabled check, so it stays assigned, and arrow presses
        // keep reaching it, if the Run item is disabled or no report is selected.
        _aksReportsGenerationFormManager = new AksReportsGenerationFormManager(_appContext, mainFormPosition, mainFormSize);

        ActionBarItem item = view.GetActionBarItemByParam(view.GetActionBarHandle(), AksReportsActionBarItemType.ReportRun);

        if (item != null && item.ItemEnabled)
        {
          IReport report = GetSelectedReport();

          if (report != null)
          {
            _aksReportsGenerationFormManager.RunReportsGeneration(report);

            // Cleared once the run call returns, which stops arrow forwarding.
            _aksReportsGenerationFormManager = null;
          }
        }
      }
    }

    private void ScheduleReport()
    {
      AksReportsView view = _view as AksReportsView;

      if (view != null && view.GetActionBarHandle() != null)
      {
        // The Run item is checked rather than the Schedule item; both get the same enabled
        // condition, so the outcome is the same.
        ActionBarItem item = view.GetActionBarItemByParam(view.GetActionBarHandle(), AksReportsActionBarItemType.ReportRun);

        if (item != null && item.ItemEnabled)
        {
          IReport report = GetSelectedReport();

          if (report != null)
          {
            // Loads the report's full properties before the report is wrapped for scheduling; a
            // failure shows a translated error instead.
            FdbReturnCode ret = _appContext.ContextInfo.HaspSrmDB.HASPGetReportProperties(report);

            if (ret == FdbReturnCode.FDB_SUCCESS)
            {
              // When no SMTP server is defined, this method opens no scheduler and shows nothing
              // itself.
              if (AksReportsGenerationFormManager.IsSmtpDefined(_appContext))
              {
                AksReportSchedulerFormManager schedulerFormManager = new AksReportSchedulerFormManager(_appContext);

                IScheduledReport scheduledReport = new ScheduledReport(report);

                schedulerFormManager.GenerateReportScheduler(ref scheduledReport);
              }
            }
            else
            {
              ShowErrorMsg(FactorySrmResultMapper.Translate(ret),
                           GetResourcesString(HaspSrmStringID.REPORT_Title_ReportManage),
                           GetResourcesString(HaspSrmStringID.SCHEDULE_ScheduledReport_Default_Error));
            }
          }
        }
      }
    }

    /// <summary>
    /// Returns null for category nodes and for any node whose Tag is not an IReport, so callers
    /// must check for null.
    /// </summary>
    private IReport GetSelectedReport()
    {
      IReport result = null;

      AksReportsView view = _view as AksReportsView;

      if (view != null)
      {
        Object tag = view.GetSelectedReportTag();
        if ((tag != null) && (tag is ReportsViewNodeTag))
        {
          ReportsViewNodeTag nodeTag = tag as ReportsViewNodeTag;

          if (!nodeTag.IsCategory && (nodeTag.Tag is IReport))
          {
            result = nodeTag.Tag as IReport;
          }
        }
      }

      return result;
    }

    #endregion
  }
}
