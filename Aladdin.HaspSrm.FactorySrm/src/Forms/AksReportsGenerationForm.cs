/*
 * Hosts a report screen that collects inputs, shows results in a paged tree list and a chart, and
 * prints or exports them. The form holds no report logic of its own. Most button clicks, timer
 * ticks, page changes, sort requests and display-mode changes are forwarded through public events
 * to a subscriber, which pushes data back in with the Populate methods. Two hidden controls, a
 * print tree list and a print chart, are filled separately by the ForPrint methods. They feed
 * GetPrintableLink, which PrintReport and ExportReport both use to build one composite document.
 * Print metadata sits in a field only while that document is built, so its header and footer
 * handlers can read it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.FactorySrm.Controls.Reports;
using Aladdin.HaspSrm.FactorySrm.Controls.General;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.VendorCenter.FactoryDB;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraTreeList;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
  public class AksReportsGenerationForm : AksForm
  {
    /// <summary>
    /// Backing delegates for the public events below. Each handler in the Events handlers region
    /// checks its delegate for null before invoking it, so with no subscriber the click or tick
    /// does nothing.
    /// </summary>
    private EventHandler _cancelGenerationButtonClickEvent;
    private EventHandler _exportButtonClickEvent;
    private EventHandler _formResizedEvent;
    private EventHandler _pageChangedEvent;
    private EventHandler _printButtonClickEvent;
    /// <summary>
    /// Number of chart points to print, set by PopulateChartDataForPrint. GetPrintableLink splits
    /// the print chart into pages from it, so it must be set before printing or exporting a report
    /// with a graph.
    /// </summary>
    private int _printChartSize;
    private EventHandler _printIoExceptionEvent;
    private EventHandler _refreshButtonClickEvent;
    private EventHandler _reportDisplayModeChangedEvent;
    /// <summary>
    /// Non-null only while GetPrintableLink runs. CreateTableHeaderArea and CreateTableFooterArea
    /// draw nothing when it is null.
    /// </summary>
    private ReportPrintProperties _reportPrintProperties;
    /// <summary>
    /// Set only by SetRunOnceReport. The arrow methods page only when it is true.
    /// </summary>
    private bool _runOnce;
    private EventHandler _runReportButtonClickEvent;
    private EventHandler _scheduleButtonClickEvent;
    private AksTreeListSortRequestEventHandler _sortRequestedEvent;
    private EventHandler _timerTickEvent;
    /// <summary>
    /// Text drawn into the first visible footer cell of the on-screen tree list. It starts empty,
    /// so that footer stays blank until SummaryString is set.
    /// </summary>
    private string _summaryString = string.Empty;

    private IContainer components;
    private AksTreeList uxReportDataTreeList;
    private PanelControl uxReportGenerationMainPanel;
    private LabelControl uxReportNameLable;
    private PanelControl uxReportTitlePanel;
    private SimpleButton uxCloseButton;
    private SimpleButton uxExportButton;
    private SimpleButton uxScheduleButton;
    private SimpleButton uxRunReportButton;
    private PanelControl uxReportDataPanel;
    private System.Windows.Forms.Timer uxTimer;
    private PrilerenPagingOptions uxAksPagingOptions;
    private PanelControl uxReportTreeListPanel;
    private ComboBoxEdit uxReportDisplayMode;
    private System.Windows.Forms.Label uxDisplayMode;
    private SimpleButton uxCancelGenerationButton;
    private GroupControl uxDataGroupControl;
    private PanelControl uxReportChartPanel;
    private PrilerenReportChartControl uxReportChart;
    private SplitContainerControl uxReportDataSplitContainer;
    private PanelControl uxDisplayTypePanel;
    private PanelControl uxButtonsPanel;
    private PanelControl uxReportInputPanel;
    private GroupControl uxParametersGroupControl;
    private AksHelpButton uxHelpButton;
    private AksProgressCircleControl uxProgressCircle;
    private AksReportInputsControl uxReportInputsControl;
    private SimpleButton uxPrintButton;
    private AksTreeList uxPrintDataTreeList;
    private PrilerenReportChartControl uxPrintChart;
    private RepositoryItemCheckEdit repositoryItemCheckEdit1;
    private RepositoryItemCheckEdit repositoryItemCheckEdit2;

    public AksReportsGenerationForm()
    {
      InitializeComponent();
      // Heights are taken after InitializeComponent has applied the designer layout. The expanded
      // height is the full form and the collapsed height drops the data panel; for example, a
      // 600-pixel form with a 400-pixel data panel collapses to 200.
      _formHeightExpended = Height;
      _formHeightCollapsed = Height - uxReportDataPanel.Height;
    }

    #region events

    public event EventHandler RefreshButtonClickEvent
    {
      add { _refreshButtonClickEvent += value; }
      remove { _refreshButtonClickEvent -= value; }
    }

    public event EventHandler PrintIoExceptionEvent
    {
      add { _printIoExceptionEvent += value; }
      remove { _printIoExceptionEvent -= value; }
    }

    public event EventHandler CancelGenerationButtonClickEvent
    {
      add { _cancelGenerationButtonClickEvent += value; }
      remove { _cancelGenerationButtonClickEvent -= value; }
    }

    public event EventHandler PrintButtonClickEvent
    {
      add { _printButtonClickEvent += value; }
      remove { _printButtonClickEvent -= value; }
    }

    public event EventHandler FormResizedEvent
    {
      add { _formResizedEvent += value; }
      remove { _formResizedEvent -= value; }
    }

    public event EventHandler ExportButtonClickEvent
    {
      add { _exportButtonClickEvent += value; }
      remove { _exportButtonClickEvent -= value; }
    }

    public event EventHandler ScheduleButtonClickEvent
    {
      add { _scheduleButtonClickEvent += value; }
      remove { _scheduleButtonClickEvent -= value; }
    }

    public event EventHandler RunReportButtonClickEvent
    {
      add { _runReportButtonClickEvent += value; }
      remove { _runReportButtonClickEvent -= value; }
    }

    public event EventHandler TimerTickEvent
    {
      add { _timerTickEvent += value; }
      remove { _timerTickEvent -= value; }
    }

    public event EventHandler PageChangedEvent
    {
      add { _pageChangedEvent += value; }
      remove { _pageChangedEvent -= value; }
    }

    /// <summary>
    /// Raised with the tree list as sender, unlike the other forwarded events, which pass the form.
    /// </summary>
    public event AksTreeListSortRequestEventHandler SortRequestedEvent
    {
      add { _sortRequestedEvent += value; }
      remove { _sortRequestedEvent -= value; }
    }

    public event EventHandler ReportDisplayModeChangedEvent
    {
      add { _reportDisplayModeChangedEvent += value; }
      remove { _reportDisplayModeChangedEvent -= value; }
    }

    #endregion

    #region properties

    public uint SelectedPage
    {
      get { return uxAksPagingOptions.SelectedPage; }
    }

    public AksReportInputsControl InputsControl
    {
      get { return uxReportInputsControl; }
    }

    public uint PageSize
    {
      get { return uxAksPagingOptions.PageSize; }
    }

    public string SummaryString
    {
      set { _summaryString = value; }
    }

     /// <summary>
     /// The getter falls back to DataAndChart when nothing is selected, as after SetChartSupport
     /// clears the list. The setter's indices 0, 1 and 2 rely on the item order added in
     /// SetChartSupport. Any other value changes neither the panels nor the selection.
     /// </summary>
     public DisplayMode ReportDisplayMode
    {
      get
      {
        DisplayMode displayMode = DisplayMode.DataAndChart;
        DisplayModeInfo itemValue = uxReportDisplayMode.SelectedItem as DisplayModeInfo;
        if (itemValue != null)
        {
          displayMode = itemValue.DisplayMode;
        }

        return displayMode;
      }
      set
      {
        DisplayMode displayMode = value;
        switch (displayMode)
        {
          case DisplayMode.DataAndChart:
            // Panel1 holds the tree list and paging control, Panel2 holds the chart panel.
            uxReportDataSplitContainer.PanelVisibility = SplitPanelVisibility.Both;
            // Changing the selected index runs uxReportDisplayMode_SelectedIndexChanged, so
            // setting this property can also raise ReportDisplayModeChangedEvent.
            uxReportDisplayMode.SelectedIndex = 0;
            break;
          case DisplayMode.DataOnly:
            uxReportDataSplitContainer.PanelVisibility = SplitPanelVisibility.Panel1;
            uxReportDisplayMode.SelectedIndex = 1;
            break;
          case DisplayMode.ChartOnly:
            uxReportDataSplitContainer.PanelVisibility = SplitPanelVisibility.Panel2;
            uxReportDisplayMode.SelectedIndex = 2;
            break;
        }
      }
    }

    public int InputsControlLocationX
    {
      get { return uxReportInputsControl.Location.X; }
    }

    #endregion

    #region public methods

    public void PopulateReportData(Dictionary<OutputName, List<string>> inReportData)
    {
      uxReportDataTreeList.PopulateReportData(inReportData);
    }
    
    /// <summary>
    /// Nodes and columns are cleared first so the print copy holds only this data. The on-screen
    /// list has no such step and is emptied through ClearReportData.
    /// </summary>
    public void PopulateReportDataForPrint(Dictionary<OutputName, List<string>> printData)
    {
      uxPrintDataTreeList.Nodes.Clear();
      uxPrintDataTreeList.Columns.Clear();
      uxPrintDataTreeList.PopulateReportData(printData);
    }

    public void PopulateChartData(Dictionary<OutputName, List<string>> inReportData,
    ReportRepresentationType inChartType, OutputName multiplicableColumn)
    {
      uxReportChart.ChartType = inChartType;
      uxReportChart.PopulateReportData(inReportData, multiplicableColumn);
    }

    /// <summary>
    /// Fills the hidden print chart and records printChartSize, which GetPrintableLink uses to cut
    /// the chart into page-sized ranges. Call it before PrintReport or ExportReport when the report
    /// has a graph.
    /// </summary>
    public void PopulateChartDataForPrint(Dictionary<OutputName, List<string>> inReportData,
    ReportRepresentationType inChartType, OutputName multiplicableColumn, int printChartSize)
    {
      uxPrintChart.ChartType = inChartType;

      uxPrintChart.PopulateReportData(inReportData, multiplicableColumn);

      _printChartSize = printChartSize;
    }

    public void ClearReportData()
    {
      uxReportDataTreeList.Nodes.Clear();
      uxReportDataTreeList.Columns.Clear();
    }

    public void SetReportName(string inReportName)
    {
      uxReportNameLable.Text = inReportName;
    }

    /// <summary>
    /// Schedule and export are enabled even when inVisible is false. The form height then follows
    /// the panel's new visibility through ResizeForm.
    /// </summary>
    public void ShowReportData(bool inVisible)
    {
      uxScheduleButton.Enabled = true;
      uxExportButton.Enabled = true;
      uxReportDataPanel.Visible = inVisible;

      ResizeForm();
    }

    public void EnableRunReportButton(bool enabled)
    {
      uxRunReportButton.Enabled = enabled;
    }

    public void EnableExportReportButton(bool enabled)
    {
      uxExportButton.Enabled = enabled;
    }

    /// <summary>
    /// While true, the title and input controls are locked and the progress circle is shown and
    /// running; false reverses all three.
    /// </summary>
    public void ReportGenerationMode(bool inEnabled)
    {
      uxReportTitlePanel.Enabled = !inEnabled;
      uxReportInputsControl.Enabled = !inEnabled;

      uxProgressCircle.Visible = inEnabled;
      if (inEnabled)
      {
        uxProgressCircle.Start();
      }
      else
      {
        uxProgressCircle.Stop();
      }
    }

    /// <summary>
    /// The timer ticks every 10 ms and each tick raises TimerTickEvent, so a subscriber is called
    /// at that rate until StopReportTimer.
    /// </summary>
    public void StartReportTimer()
    {
      uxTimer.Start();
    }
    public void StopReportTimer()
    {
      uxTimer.Stop();
    }

    public void InitializePaging(uint inObjectsCount, uint inSelectedPage)
    {
      uxAksPagingOptions.InitializePaging(inObjectsCount, inSelectedPage);
    }

    public void ShowCancelButton(bool inVisible)
    {
      uxCancelGenerationButton.Visible = inVisible;
    }

    public void ShowCloseButton(bool inVisible)
    {
      uxCloseButton.Visible = inVisible;
    }
    #endregion

    private void ResizeForm()
    {
      ResizeForm(uxReportDataPanel.Visible);
    }
    
    private readonly int _formHeightCollapsed;
    private readonly int _formHeightExpended;
    /// <summary>
    /// True restores the height captured at construction; false uses the height without the data
    /// panel. Both values are fixed once the constructor has run.
    /// </summary>
    public void ResizeForm(bool inFoolSize)
    {
      Height = inFoolSize ? _formHeightExpended : _formHeightCollapsed;
    }

    /// <summary>
    /// Combo item that pairs a caption with its DisplayMode. ToString supplies the text the combo
    /// shows, and ReportDisplayMode reads the mode back from the selected item.
    /// </summary>
    private class DisplayModeInfo
    {
      private readonly DisplayMode _displayMode;
      private readonly string _displayModeStr;
      public DisplayModeInfo(string displayModeStr, DisplayMode displayMode)
      {
        _displayModeStr = displayModeStr;
        _displayMode = displayMode;
      }

      public DisplayMode DisplayMode
      {
        get { return _displayMode; }
      }

      public override string ToString()
      {
        return _displayModeStr;
      }
    }

    /// <summary>
    /// The list is rebuilt in the fixed order DataAndChart, DataOnly, ChartOnly, which the
    /// ReportDisplayMode setter's indices assume. Without chart data the selector is disabled and
    /// the chart panel hidden, but the three items are still added.
    /// </summary>
    public void SetChartSupport(bool hasChartData)
    {
      uxReportDisplayMode.Properties.Items.Clear();
      uxReportDisplayMode.Properties.Items.Add(new DisplayModeInfo(AksToolbox.GetString(HaspSrmStringID.REPORT_FORM_DISPLAY_MODE_DataAndChart), DisplayMode.DataAndChart));
      uxReportDisplayMode.Properties.Items.Add(new DisplayModeInfo(AksToolbox.GetString(HaspSrmStringID.REPORT_FORM_DISPLAY_MODE_DataOnly), DisplayMode.DataOnly));
      uxReportDisplayMode.Properties.Items.Add(new DisplayModeInfo(AksToolbox.GetString(HaspSrmStringID.REPORT_FORM_DISPLAY_MODE_ChartOnly), DisplayMode.ChartOnly));

      uxReportDisplayMode.Enabled = hasChartData;
      uxReportChartPanel.Visible = hasChartData;
    }

    #region Events handlers
    private void uxExportButton_Click(object sender, EventArgs e)
    {
      if (_exportButtonClickEvent != null)
      {
        _exportButtonClickEvent(this, e);
      }
    }

    private void uxScheduleButton_Click(object sender, EventArgs e)
    {
      if (_scheduleButtonClickEvent != null)
      {
        _scheduleButtonClickEvent(this, e);
      }
    }

    private void uxRunReportButton_Click(object sender, EventArgs e)
    {
      if (_runReportButtonClickEvent != null)
      {
        _runReportButtonClickEvent(this, e);
      }
    }

    /// <summary>
    /// Shows the print, export and schedule buttons and enables paging through RightArrowClicked
    /// and LeftArrowClicked. The flag is never cleared, so it stays set for the life of the form.
    /// </summary>
    public void SetRunOnceReport()
    {
      _runOnce = true;
      uxPrintButton.Visible = true;
      uxExportButton.Visible = true;
      uxScheduleButton.Visible = true;
    }

    private void uxTimer_Tick(object sender, EventArgs e)
    {
      if (_timerTickEvent != null)
      {
        _timerTickEvent(this, e);
      }
    }
    
    private void uxAksPagingOptions_PageChanged(object sender, EventArgs e)
    {
      if (_pageChangedEvent != null)
      {
        _pageChangedEvent(this, e);
      }
    }
    
    /// <summary>
    /// Subscribers run before the chart recomputes its bar ranges.
    /// </summary>
    private void uxReportDisplayMode_SelectedIndexChanged(object sender, EventArgs e)
    {
       if (_reportDisplayModeChangedEvent != null)
       {
         _reportDisplayModeChangedEvent(this, e);
       }

       uxReportChart.SetBarRanges();
    }
    
    private void uxCancelGenerationButton_Click(object sender, EventArgs e)
    {
      if (_cancelGenerationButtonClickEvent != null)
      {
        _cancelGenerationButtonClickEvent(this, e);
      }
    }
    
    /// <summary>
    /// Only the first visible column's footer is custom drawn, with the summary string offset 2
    /// pixels from the cell corner in a bold 8.25-point font. Handled suppresses default drawing
    /// for that cell; other footer cells draw normally.
    /// </summary>
    private void uxReportDataTreeList_CustomDrawFooterCell(object sender, CustomDrawFooterCellEventArgs e)
    {
      if (e.Column.VisibleIndex == 0)
      {
        using (Font drawFont = new Font("Tahoma", 8.25F, FontStyle.Bold))
        using (Brush drawBrush = new SolidBrush(e.Appearance.ForeColor))
        {
          e.Graphics.DrawString(_summaryString, drawFont, drawBrush, e.Bounds.X + 2, e.Bounds.Y + 2);
        }
        e.Handled = true;
      }
    }
    private void uxReportDataTreeList_SortRequestedEvent(object sender, AksTreeListSortRequestEventArgs e)
    {
      if (_sortRequestedEvent != null)
      {
        _sortRequestedEvent(sender, e);
      }
    }

    private void uxPrintSimpleButton_Click(object sender, EventArgs e)
    {
      if (_printButtonClickEvent != null)
      {
        _printButtonClickEvent(this, e);
      }
    }
    #endregion

    #region Printing
    /// <summary>
    /// Builds the document in this link order: a header with the report inputs, the tree list when
    /// HasTable, a footer with the summary, then a page break and a chart for each chart slice. The
    /// properties are stored in the field first because the header and footer handlers read it
    /// while CreateDocument runs. The field is cleared only after that call.
    /// </summary>
    private CompositeLink GetPrintableLink(ReportPrintProperties reportPrintProperties)
    {
      _reportPrintProperties = reportPrintProperties;

      SetPrintFont(_reportPrintProperties.FontName);

      CompositeLink compositeLink = new CompositeLink(new PrintingSystem());

      Font boldFont = new Font(_reportPrintProperties.FontName, 12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
      
      // The page header shows the report name centred between two empty cells, in the report font
      // at 12-point bold.
      compositeLink.PageHeaderFooter = new PageHeaderFooter(
        new PageHeaderArea(new String[] {String.Empty, _reportPrintProperties.Name, String.Empty}, boldFont,
                           BrickAlignment.Center), null);
      compositeLink.Landscape = true;

      PrintableComponentLink p1 = new PrintableComponentLink();
      p1.Component = uxPrintDataTreeList;
      p1.Landscape = true;

      Link link1 = new Link();
      link1.CreateDetailHeaderArea += CreateTableHeaderArea;

      Link link = new Link();
      link.CreateDetailFooterArea += CreateTableFooterArea;

      compositeLink.Links.Add(link1);
      if (_reportPrintProperties.HasTable)
      {
        compositeLink.Links.Add(p1);
      }
      compositeLink.Links.Add(link);

      if (_reportPrintProperties.HasGraph)
      {
        // Pie charts print whole; other charts are cut into _printChartSize / 25 + 1 slices by
        // integer division. For example, 52 points give 3 slices of 17 points: 0 to 16, 17 to 33,
        // and 34 to 51, because the last slice runs to the final index and takes the remainder.
        int splittedGraphesCount = uxPrintChart.ChartType == ReportRepresentationType.Pie ? 1 : _printChartSize/25 + 1;

        int splittedGraphSize = _printChartSize/splittedGraphesCount;
        int splittedGraphStartIndex = 0;
        for (int i = 0; i < splittedGraphesCount; i++)
        {
          int splittedGraphEndIndex;
          if (i + 1 == splittedGraphesCount)
          {
            splittedGraphEndIndex = _printChartSize - 1;
          }
          else
          {
            splittedGraphEndIndex = splittedGraphStartIndex + splittedGraphSize - 1;
          }

          // The range is set on the shared print chart just before this slice's printable
          // component is taken from it at the page's client size.
          uxPrintChart.SetBarRanges(splittedGraphStartIndex, splittedGraphEndIndex);

          var p2 = new PrintableComponentLink
          {
            Component =
              uxPrintChart.GetPrintableComponentLink(compositeLink.PrintingSystem.Graph.ClientPageSize),
            Landscape = true
          };

          // Puts each chart slice on a fresh page.
          Link pageBreakLink = new Link();
          pageBreakLink.CreateDetailArea += PageBreakLink_CreateDetailArea;
          
          compositeLink.Links.Add(pageBreakLink);
          compositeLink.Links.Add(p2);

          splittedGraphStartIndex = splittedGraphEndIndex + 1;
        }
      }
      compositeLink.CreateDocument();
      _reportPrintProperties = null;
      return compositeLink;
    }

    /// <summary>
    /// Inserts a page break at offset 0 of the link's graph.
    /// </summary>
    private static void PageBreakLink_CreateDetailArea(object sender, CreateAreaEventArgs e)
    {
      e.Graph.PrintingSystem.InsertPageBreak(0);
    }

    /// <summary>
    /// Builds the document, shows the print dialog, then disposes the printing system. A Win32
    /// error with native code 32 raises PrintIoExceptionEvent with a null sender. Other Win32
    /// errors are ignored, and other exception types reach the caller.
    /// </summary>
    public void PrintReport(ReportPrintProperties reportPrintProperties)
    {
      try
      {
        CompositeLink compositeLink = GetPrintableLink(reportPrintProperties);
        compositeLink.PrintDlg();
        compositeLink.PrintingSystem.Dispose();
      }
      catch (Win32Exception exception)
      {
        if (exception.NativeErrorCode == 32)
        {
          if (_printIoExceptionEvent != null)
          {
            _printIoExceptionEvent(null, new EventArgs());
          }
        }
      }
    }

    /// <summary>
    /// The print tree list's header and rows get the report's font at 8.25 points, the size the
    /// designer uses for them, so the table matches the typeface of the header and footer.
    /// </summary>
    private void SetPrintFont(string fontName)
    {
      Font treeListFont = new Font(fontName, 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
      
      uxPrintDataTreeList.Appearance.HeaderPanel.Font = treeListFont;
      uxPrintDataTreeList.Appearance.Row.Font = treeListFont;
    }
    /// <summary>
    /// Explicit values are None 0, Doc 1, Pdf 3, Csv 4 and Xls 5. No member has the value 2, so
    /// code that casts stored numbers must use these values.
    /// </summary>
    public enum ReportExportFileTypes
    {
      None,
      Doc,
      Pdf = 3,
      Csv,
      Xls
    }

    /// <summary>
    /// Each format builds its own composite link and disposes its printing system after writing.
    /// None matches no case and writes nothing. The stream is written from its current position and
    /// is left open.
    /// </summary>
    public void ExportReport(ReportPrintProperties reportPrintProperties, ReportExportFileTypes fileType,
                             FileStream stream)
    {
      try
      {
        switch (fileType)
        {
          case ReportExportFileTypes.Doc:
            CompositeLink compositeLinkDoc = GetPrintableLink(reportPrintProperties);
            compositeLinkDoc.PrintingSystem.ExportToRtf(stream);
            compositeLinkDoc.PrintingSystem.Dispose();
            break;
          case ReportExportFileTypes.Pdf:
            CompositeLink compositeLinkPdf = GetPrintableLink(reportPrintProperties);
            var options = new PdfExportOptions();
            options.DocumentOptions.Title = reportPrintProperties.Name;
            // The start position lets a failed PDF write be truncated back, so the retry does not
            // follow partial output.
            long startPosition = stream.Position;
            try
            {
              compositeLinkPdf.PrintingSystem.ExportToPdf(stream, options);
            }
            catch (DevExpress.XtraPrinting.Export.Pdf.PdfException)
            {
              stream.SetLength(startPosition);
              stream.Position = startPosition;
              // The retry appends the report font to the fonts that must never be embedded,
              // separated by a semicolon.
              options.NeverEmbeddedFonts = options.NeverEmbeddedFonts + ";" + reportPrintProperties.FontName;
              compositeLinkPdf.PrintingSystem.ExportToPdf(stream, options);
            }
            compositeLinkPdf.PrintingSystem.Dispose();
            break;
          case ReportExportFileTypes.Csv:
            CompositeLink compositeLinkCsv = GetPrintableLink(reportPrintProperties);
            var optionsCsv = new CsvExportOptions();
            // Comma-separated output, written as UTF-16 through Encoding.Unicode.
            optionsCsv.Separator = ",";
            optionsCsv.Encoding = Encoding.Unicode;
            optionsCsv.EncodingType = EncodingType.Unicode;

            compositeLinkCsv.PrintingSystem.ExportToCsv(stream, optionsCsv);
            compositeLinkCsv.PrintingSystem.Dispose();
            break;
          case ReportExportFileTypes.Xls:
            CompositeLink compositeLinkXls = GetPrintableLink(reportPrintProperties);
            var optionsXls = new XlsExportOptions();
            optionsXls.ShowGridLines = false;
            compositeLinkXls.PrintingSystem.ExportToXls(stream, optionsXls);
            compositeLinkXls.PrintingSystem.Dispose();
            break;
        }
      }
      catch (Win32Exception exception)
      {
        // Only native code 32 raises PrintIoExceptionEvent. Every other failure, Win32 or not,
        // reaches the caller as an IOException wrapping the original exception.
        if (exception.NativeErrorCode == 32)
        {
          if (_printIoExceptionEvent != null)
          {
            _printIoExceptionEvent(null, new EventArgs());
          }
        }
        else
        {
          throw new IOException(exception.Message, exception);
        }
      }
        catch(Exception exception)
        {
          throw new IOException(exception.Message, exception);
        }
    }
    
    #region Create Doc
    /// <summary>
    /// Runs during CreateDocument. Draws the inputs title in 11-point bold at the top, then one
    /// line per input in 9-point bold, each in a rectangle 50 units high. nextY starts at the
    /// 11-point font height plus 10 and grows by the 9-point height plus 10 for each input. Each
    /// line is indented with spaces and joins the pair's key and value with no separator.
    /// </summary>
    private void CreateTableHeaderArea(object sender, CreateAreaEventArgs e)
    {
      if (_reportPrintProperties != null)
      {
        e.Graph.Font = new Font(_reportPrintProperties.FontName, 11, FontStyle.Bold);
        var rec1 = new RectangleF(0, 0, e.Graph.ClientPageSize.Width, 50);
        e.Graph.DrawString(_reportPrintProperties.InputsTitle, Color.Black, rec1, BorderSide.None);
        int nextY = e.Graph.Font.Height + 10;

        e.Graph.Font = new Font(_reportPrintProperties.FontName, 9, FontStyle.Bold);

        foreach (var input in _reportPrintProperties.Inputs)
        {
          var rec2 = new RectangleF(0, nextY, e.Graph.ClientPageSize.Width, 50);
          nextY += e.Graph.Font.Height + 10;

          e.Graph.DrawString("       " +input.Value.Key + input.Value.Value, Color.Black, rec2, BorderSide.None);
        }
      }
    }
    /// <summary>
    /// Skipped when the summary is null or empty, so no footer text is added. Otherwise the summary
    /// is drawn left-aligned 10 units below the top of the area.
    /// </summary>
    private void CreateTableFooterArea(object sender, CreateAreaEventArgs e)
    {
      if (_reportPrintProperties != null && !String.IsNullOrEmpty(_reportPrintProperties.Summary))
      {
        e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Near);
        e.Graph.Font = new Font(_reportPrintProperties.FontName, 11, FontStyle.Regular);
        var rec = new RectangleF(0, 10, e.Graph.ClientPageSize.Width, 50);
        e.Graph.DrawString(_reportPrintProperties.Summary, Color.Black, rec, BorderSide.None);
      }
    }
    #endregion

    #endregion

    public void EnablePrintReportButton(bool enabled)
    {
      uxPrintButton.Enabled = enabled;
    }

    /// <summary>
    /// Does nothing until SetRunOnceReport has run.
    /// </summary>
    public void RightArrowClicked()
    {
      if (_runOnce)
      {
        uxAksPagingOptions.LaunchNextArrow();
      }
    }

    public void LeftArrowClicked()
    {
      if (_runOnce)
      {
        uxAksPagingOptions.LaunchPrevArrow();
      }
    }

    /// <summary>
    /// components owns the timer, so disposing it also releases the timer.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Most sizes, positions and texts come from the resource file through ApplyResources. This
    /// method also wires the handlers above, sets the 10 ms timer interval and makes the close
    /// button the form's cancel button.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(AksReportsGenerationForm));
      RepositoryItemCheckEdit repositoryItemCheckEdit3 = new RepositoryItemCheckEdit();
      RepositoryItemCheckEdit repositoryItemCheckEdit4 = new RepositoryItemCheckEdit();
      repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
      repositoryItemCheckEdit2 = new RepositoryItemCheckEdit();
      uxReportDataTreeList = new AksTreeList();
      uxReportGenerationMainPanel = new PanelControl();
      uxReportDataPanel = new PanelControl();
      uxDataGroupControl = new GroupControl();
      uxReportDataSplitContainer = new SplitContainerControl();
      uxReportTreeListPanel = new PanelControl();
      uxPrintDataTreeList = new AksTreeList();
      uxAksPagingOptions = new PrilerenPagingOptions();
      uxReportChartPanel = new PanelControl();
      uxReportChart = new PrilerenReportChartControl();
      uxDisplayTypePanel = new PanelControl();
      uxReportDisplayMode = new ComboBoxEdit();
      uxDisplayMode = new System.Windows.Forms.Label();
      uxPrintChart = new PrilerenReportChartControl();
      uxReportInputPanel = new PanelControl();
      uxPrintButton = new SimpleButton();
      uxRunReportButton = new SimpleButton();
      uxExportButton = new SimpleButton();
      uxScheduleButton = new SimpleButton();
      uxParametersGroupControl = new GroupControl();
      uxProgressCircle = new AksProgressCircleControl();
      uxReportInputsControl = new AksReportInputsControl();
      uxReportTitlePanel = new PanelControl();
      uxReportNameLable = new LabelControl();
      uxButtonsPanel = new PanelControl();
      uxHelpButton = new AksHelpButton();
      uxCloseButton = new SimpleButton();
      uxCancelGenerationButton = new SimpleButton();
      uxTimer = new System.Windows.Forms.Timer(components);
      ((ISupportInitialize)(repositoryItemCheckEdit1)).BeginInit();
      ((ISupportInitialize)(repositoryItemCheckEdit2)).BeginInit();
      ((ISupportInitialize)(uxReportDataTreeList)).BeginInit();
      ((ISupportInitialize)(repositoryItemCheckEdit3)).BeginInit();
      ((ISupportInitialize)(uxReportGenerationMainPanel)).BeginInit();
      uxReportGenerationMainPanel.SuspendLayout();
      ((ISupportInitialize)(uxReportDataPanel)).BeginInit();
      uxReportDataPanel.SuspendLayout();
      ((ISupportInitialize)(uxDataGroupControl)).BeginInit();
      uxDataGroupControl.SuspendLayout();
      ((ISupportInitialize)(uxReportDataSplitContainer)).BeginInit();
      uxReportDataSplitContainer.SuspendLayout();
      ((ISupportInitialize)(uxReportTreeListPanel)).BeginInit();
      uxReportTreeListPanel.SuspendLayout();
      ((ISupportInitialize)(uxPrintDataTreeList)).BeginInit();
      ((ISupportInitialize)(repositoryItemCheckEdit4)).BeginInit();
      ((ISupportInitialize)(uxReportChartPanel)).BeginInit();
      uxReportChartPanel.SuspendLayout();
      ((ISupportInitialize)(uxDisplayTypePanel)).BeginInit();
      uxDisplayTypePanel.SuspendLayout();
      ((ISupportInitialize)(uxReportDisplayMode.Properties)).BeginInit();
      ((ISupportInitialize)(uxReportInputPanel)).BeginInit();
      uxReportInputPanel.SuspendLayout();
      ((ISupportInitialize)(uxParametersGroupControl)).BeginInit();
      uxParametersGroupControl.SuspendLayout();
      ((ISupportInitialize)(uxReportTitlePanel)).BeginInit();
      uxReportTitlePanel.SuspendLayout();
      ((ISupportInitialize)(uxButtonsPanel)).BeginInit();
      uxButtonsPanel.SuspendLayout();
      SuspendLayout();
      // 
      // repositoryItemCheckEdit1
      // 
      resources.ApplyResources(repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
      repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
      // 
      // repositoryItemCheckEdit2
      // 
      resources.ApplyResources(repositoryItemCheckEdit2, "repositoryItemCheckEdit2");
      repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
      // 
      // uxReportDataTreeList
      // 
      uxReportDataTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      resources.ApplyResources(uxReportDataTreeList, "uxReportDataTreeList");
      uxReportDataTreeList.Name = "uxReportDataTreeList";
      uxReportDataTreeList.OptionsBehavior.Editable = false;
      uxReportDataTreeList.OptionsBehavior.ResizeNodes = false;
      uxReportDataTreeList.OptionsMenu.EnableColumnMenu = false;
      uxReportDataTreeList.OptionsMenu.EnableFooterMenu = false;
      uxReportDataTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
      uxReportDataTreeList.OptionsSelection.EnableAppearanceFocusedRow = false;
      uxReportDataTreeList.OptionsView.ShowFocusedFrame = false;
      uxReportDataTreeList.OptionsView.ShowIndicator = false;
      uxReportDataTreeList.OptionsView.ShowRoot = false;
      uxReportDataTreeList.OptionsView.ShowSummaryFooter = true;
      resources.ApplyResources(repositoryItemCheckEdit3, "repositoryItemCheckEdit3");
      uxReportDataTreeList.RepositoryItems.AddRange(new RepositoryItem[] {
        repositoryItemCheckEdit3,
        repositoryItemCheckEdit1});
      uxReportDataTreeList.SortRequestedEvent += new AksTreeListSortRequestEventHandler(uxReportDataTreeList_SortRequestedEvent);
      uxReportDataTreeList.CustomDrawFooterCell += new CustomDrawFooterCellEventHandler(uxReportDataTreeList_CustomDrawFooterCell);
      // 
      // uxReportGenerationMainPanel
      // 
      resources.ApplyResources(uxReportGenerationMainPanel, "uxReportGenerationMainPanel");
      uxReportGenerationMainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      uxReportGenerationMainPanel.Controls.Add(uxReportDataPanel);
      uxReportGenerationMainPanel.Controls.Add(uxReportInputPanel);
      uxReportGenerationMainPanel.Controls.Add(uxReportTitlePanel);
      uxReportGenerationMainPanel.Controls.Add(uxButtonsPanel);
      uxReportGenerationMainPanel.Name = "uxReportGenerationMainPanel";
      // 
      // uxReportDataPanel
      // 
      uxReportDataPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      uxReportDataPanel.Controls.Add(uxDataGroupControl);
      resources.ApplyResources(uxReportDataPanel, "uxReportDataPanel");
      uxReportDataPanel.Name = "uxReportDataPanel";
      // 
      // uxDataGroupControl
      // 
      resources.ApplyResources(uxDataGroupControl, "uxDataGroupControl");
      uxDataGroupControl.Controls.Add(uxReportDataSplitContainer);
      uxDataGroupControl.Controls.Add(uxDisplayTypePanel);
      uxDataGroupControl.Controls.Add(uxPrintChart);
      uxDataGroupControl.Name = "uxDataGroupControl";
      // 
      // uxReportDataSplitContainer
      // 
      resources.ApplyResources(uxReportDataSplitContainer, "uxReportDataSplitContainer");
      uxReportDataSplitContainer.Horizontal = false;
      uxReportDataSplitContainer.Name = "uxReportDataSplitContainer";
      uxReportDataSplitContainer.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      uxReportDataSplitContainer.Panel1.Controls.Add(uxReportTreeListPanel);
      resources.ApplyResources(uxReportDataSplitContainer.Panel1, "uxReportDataSplitContainer.Panel1");
      uxReportDataSplitContainer.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      uxReportDataSplitContainer.Panel2.Controls.Add(uxReportChartPanel);
      resources.ApplyResources(uxReportDataSplitContainer.Panel2, "uxReportDataSplitContainer.Panel2");
      uxReportDataSplitContainer.SplitterPosition = 242;
      // 
      // uxReportTreeListPanel
      // 
      uxReportTreeListPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      uxReportTreeListPanel.Controls.Add(uxPrintDataTreeList);
      uxReportTreeListPanel.Controls.Add(uxReportDataTreeList);
      uxReportTreeListPanel.Controls.Add(uxAksPagingOptions);
      resources.ApplyResources(uxReportTreeListPanel, "uxReportTreeListPanel");
      uxReportTreeListPanel.Name = "uxReportTreeListPanel";
      // 
      // uxPrintDataTreeList
      // 
      uxPrintDataTreeList.Appearance.HeaderPanel.Font = new Font("MS Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      uxPrintDataTreeList.Appearance.HeaderPanel.Options.UseFont = true;
      uxPrintDataTreeList.Appearance.Row.Font = new Font("MS Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      uxPrintDataTreeList.Appearance.Row.Options.UseFont = true;
      uxPrintDataTreeList.AppearancePrint.EvenRow.Options.UseTextOptions = true;
      uxPrintDataTreeList.AppearancePrint.EvenRow.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
      uxPrintDataTreeList.AppearancePrint.EvenRow.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      uxPrintDataTreeList.AppearancePrint.OddRow.Options.UseTextOptions = true;
      uxPrintDataTreeList.AppearancePrint.OddRow.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
      uxPrintDataTreeList.AppearancePrint.OddRow.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      uxPrintDataTreeList.AppearancePrint.Row.Options.UseTextOptions = true;
      uxPrintDataTreeList.AppearancePrint.Row.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
      uxPrintDataTreeList.AppearancePrint.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      resources.ApplyResources(uxPrintDataTreeList, "uxPrintDataTreeList");
      uxPrintDataTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      uxPrintDataTreeList.Name = "uxPrintDataTreeList";
      uxPrintDataTreeList.OptionsBehavior.Editable = false;
      uxPrintDataTreeList.OptionsBehavior.ResizeNodes = false;
      uxPrintDataTreeList.OptionsMenu.EnableColumnMenu = false;
      uxPrintDataTreeList.OptionsMenu.EnableFooterMenu = false;
      uxPrintDataTreeList.OptionsPrint.PrintAllNodes = true;
      uxPrintDataTreeList.OptionsPrint.PrintFilledTreeIndent = true;
      uxPrintDataTreeList.OptionsPrint.PrintPreview = true;
      uxPrintDataTreeList.OptionsPrint.PrintReportFooter = false;
      uxPrintDataTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
      uxPrintDataTreeList.OptionsSelection.EnableAppearanceFocusedRow = false;
      uxPrintDataTreeList.OptionsView.ShowFocusedFrame = false;
      uxPrintDataTreeList.OptionsView.ShowIndicator = false;
      uxPrintDataTreeList.OptionsView.ShowRoot = false;
      uxPrintDataTreeList.OptionsView.ShowSummaryFooter = true;
      resources.ApplyResources(repositoryItemCheckEdit4, "repositoryItemCheckEdit4");
      uxPrintDataTreeList.RepositoryItems.AddRange(new RepositoryItem[] {
        repositoryItemCheckEdit4,
        repositoryItemCheckEdit2});
      // 
      // uxAksPagingOptions
      // 
      resources.ApplyResources(uxAksPagingOptions, "uxAksPagingOptions");
      uxAksPagingOptions.Name = "uxAksPagingOptions";
      uxAksPagingOptions.PageChanged += new EventHandler(uxAksPagingOptions_PageChanged);
      // 
      // uxReportChartPanel
      // 
      uxReportChartPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      uxReportChartPanel.Controls.Add(uxReportChart);
      resources.ApplyResources(uxReportChartPanel, "uxReportChartPanel");
      uxReportChartPanel.Name = "uxReportChartPanel";
      // 
      // uxReportChart
      // 
      uxReportChart.ChartType = default(ReportRepresentationType);
      resources.ApplyResources(uxReportChart, "uxReportChart");
      uxReportChart.Name = "uxReportChart";
      // 
      // uxDisplayTypePanel
      // 
      uxDisplayTypePanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      uxDisplayTypePanel.Controls.Add(uxReportDisplayMode);
      uxDisplayTypePanel.Controls.Add(uxDisplayMode);
      resources.ApplyResources(uxDisplayTypePanel, "uxDisplayTypePanel");
      uxDisplayTypePanel.Name = "uxDisplayTypePanel";
      // 
      // uxReportDisplayMode
      // 
      resources.ApplyResources(uxReportDisplayMode, "uxReportDisplayMode");
      uxReportDisplayMode.Name = "uxReportDisplayMode";
      uxReportDisplayMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      uxReportDisplayMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      uxReportDisplayMode.SelectedIndexChanged += new EventHandler(uxReportDisplayMode_SelectedIndexChanged);
      // 
      // uxDisplayMode
      // 
      resources.ApplyResources(uxDisplayMode, "uxDisplayMode");
      uxDisplayMode.Name = "uxDisplayMode";
      // 
      // uxPrintChart
      // 
      uxPrintChart.ChartType = default(ReportRepresentationType);
      resources.ApplyResources(uxPrintChart, "uxPrintChart");
      uxPrintChart.Name = "uxPrintChart";
      // 
      // uxReportInputPanel
      // 
      uxReportInputPanel.Appearance.BackColor = Color.Transparent;
      uxReportInputPanel.Appearance.Options.UseBackColor = true;
      uxReportInputPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      uxReportInputPanel.Controls.Add(uxPrintButton);
      uxReportInputPanel.Controls.Add(uxRunReportButton);
      uxReportInputPanel.Controls.Add(uxExportButton);
      uxReportInputPanel.Controls.Add(uxScheduleButton);
      uxReportInputPanel.Controls.Add(uxParametersGroupControl);
      resources.ApplyResources(uxReportInputPanel, "uxReportInputPanel");
      uxReportInputPanel.Name = "uxReportInputPanel";
      // 
      // uxPrintButton
      // 
      resources.ApplyResources(uxPrintButton, "uxPrintButton");
      uxPrintButton.Image = ((Image)(resources.GetObject("uxPrintButton.Image")));
      uxPrintButton.Name = "uxPrintButton";
      uxPrintButton.Click += new EventHandler(uxPrintSimpleButton_Click);
      // 
      // uxRunReportButton
      // 
      resources.ApplyResources(uxRunReportButton, "uxRunReportButton");
      uxRunReportButton.Image = ((Image)(resources.GetObject("uxRunReportButton.Image")));
      uxRunReportButton.Name = "uxRunReportButton";
      uxRunReportButton.Click += new EventHandler(uxRunReportButton_Click);
      // 
      // uxExportButton
      // 
      resources.ApplyResources(uxExportButton, "uxExportButton");
      uxExportButton.Image = ((Image)(resources.GetObject("uxExportButton.Image")));
      uxExportButton.Name = "uxExportButton";
      uxExportButton.Click += new EventHandler(uxExportButton_Click);
      // 
      // uxScheduleButton
      // 
      resources.ApplyResources(uxScheduleButton, "uxScheduleButton");
      uxScheduleButton.Image = ((Image)(resources.GetObject("uxScheduleButton.Image")));
      uxScheduleButton.Name = "uxScheduleButton";
      uxScheduleButton.Click += new EventHandler(uxScheduleButton_Click);
      // 
      // uxParametersGroupControl
      // 
      resources.ApplyResources(uxParametersGroupControl, "uxParametersGroupControl");
      uxParametersGroupControl.Controls.Add(uxProgressCircle);
      uxParametersGroupControl.Controls.Add(uxReportInputsControl);
      uxParametersGroupControl.Name = "uxParametersGroupControl";
      // 
      // uxProgressCircle
      // 
      resources.ApplyResources(uxProgressCircle, "uxProgressCircle");
      uxProgressCircle.Appearance.BackColor = Color.Transparent;
      uxProgressCircle.Appearance.BackColor2 = Color.Transparent;
      uxProgressCircle.Appearance.BorderColor = Color.Transparent;
      uxProgressCircle.Appearance.Options.UseBackColor = true;
      uxProgressCircle.Appearance.Options.UseBorderColor = true;
      uxProgressCircle.Name = "uxProgressCircle";
      uxProgressCircle.TabStop = false;
      // 
      // uxReportInputsControl
      // 
      resources.ApplyResources(uxReportInputsControl, "uxReportInputsControl");
      uxReportInputsControl.Name = "uxReportInputsControl";
      // 
      // uxReportTitlePanel
      // 
      uxReportTitlePanel.Appearance.BackColor = Color.Transparent;
      uxReportTitlePanel.Appearance.ForeColor = Color.Transparent;
      uxReportTitlePanel.Appearance.Options.UseBackColor = true;
      uxReportTitlePanel.Appearance.Options.UseForeColor = true;
      uxReportTitlePanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      uxReportTitlePanel.Controls.Add(uxReportNameLable);
      resources.ApplyResources(uxReportTitlePanel, "uxReportTitlePanel");
      uxReportTitlePanel.Name = "uxReportTitlePanel";
      // 
      // uxReportNameLable
      // 
      uxReportNameLable.Appearance.BackColor = Color.Transparent;
      uxReportNameLable.Appearance.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      uxReportNameLable.Appearance.ForeColor = SystemColors.Desktop;
      uxReportNameLable.Appearance.Options.UseBackColor = true;
      uxReportNameLable.Appearance.Options.UseFont = true;
      uxReportNameLable.Appearance.Options.UseForeColor = true;
      resources.ApplyResources(uxReportNameLable, "uxReportNameLable");
      uxReportNameLable.Name = "uxReportNameLable";
      // 
      // uxButtonsPanel
      // 
      uxButtonsPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      uxButtonsPanel.Controls.Add(uxHelpButton);
      uxButtonsPanel.Controls.Add(uxCloseButton);
      uxButtonsPanel.Controls.Add(uxCancelGenerationButton);
      resources.ApplyResources(uxButtonsPanel, "uxButtonsPanel");
      uxButtonsPanel.Name = "uxButtonsPanel";
      // 
      // uxHelpButton
      // 
      resources.ApplyResources(uxHelpButton, "uxHelpButton");
      uxHelpButton.Name = "uxHelpButton";
      uxHelpButton.TopicID = AksHelpTopicIDMapper.HelpTopicID.ReportPage;
      // 
      // uxCloseButton
      // 
      resources.ApplyResources(uxCloseButton, "uxCloseButton");
      uxCloseButton.DialogResult = DialogResult.Cancel;
      uxCloseButton.Image = ((Image)(resources.GetObject("uxCloseButton.Image")));
      uxCloseButton.Name = "uxCloseButton";
      // 
      // uxCancelGenerationButton
      // 
      resources.ApplyResources(uxCancelGenerationButton, "uxCancelGenerationButton");
      uxCancelGenerationButton.Image = ((Image)(resources.GetObject("uxCancelGenerationButton.Image")));
      uxCancelGenerationButton.Name = "uxCancelGenerationButton";
      uxCancelGenerationButton.Click += new EventHandler(uxCancelGenerationButton_Click);
      // 
      // uxTimer
      // 
      uxTimer.Interval = 10;
      uxTimer.Tick += new EventHandler(uxTimer_Tick);
      // 
      // AksReportsGenerationForm
      // 
      Appearance.BackColor = SystemColors.Control;
      Appearance.BackColor2 = Color.White;
      Appearance.BorderColor = Color.Black;
      Appearance.ForeColor = Color.Black;
      Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
      Appearance.Options.UseBackColor = true;
      Appearance.Options.UseBorderColor = true;
      Appearance.Options.UseForeColor = true;
      CancelButton = uxCloseButton;
      resources.ApplyResources(this, "$this");
      Controls.Add(uxReportGenerationMainPanel);
      MinimizeBox = false;
      Name = "AksReportsGenerationForm";
      ((ISupportInitialize)(repositoryItemCheckEdit1)).EndInit();
      ((ISupportInitialize)(repositoryItemCheckEdit2)).EndInit();
      ((ISupportInitialize)(repositoryItemCheckEdit3)).EndInit();
      ((ISupportInitialize)(uxReportDataTreeList)).EndInit();
      ((ISupportInitialize)(uxReportGenerationMainPanel)).EndInit();
      uxReportGenerationMainPanel.ResumeLayout(false);
      ((ISupportInitialize)(uxReportDataPanel)).EndInit();
      uxReportDataPanel.ResumeLayout(false);
      ((ISupportInitialize)(uxDataGroupControl)).EndInit();
      uxDataGroupControl.ResumeLayout(false);
      ((ISupportInitialize)(uxReportDataSplitContainer)).EndInit();
      uxReportDataSplitContainer.ResumeLayout(false);
      ((ISupportInitialize)(uxReportTreeListPanel)).EndInit();
      uxReportTreeListPanel.ResumeLayout(false);
      ((ISupportInitialize)(repositoryItemCheckEdit4)).EndInit();
      ((ISupportInitialize)(uxPrintDataTreeList)).EndInit();
      ((ISupportInitialize)(uxReportChartPanel)).EndInit();
      uxReportChartPanel.ResumeLayout(false);
      ((ISupportInitialize)(uxDisplayTypePanel)).EndInit();
      uxDisplayTypePanel.ResumeLayout(false);
      uxDisplayTypePanel.PerformLayout();
      ((ISupportInitialize)(uxReportDisplayMode.Properties)).EndInit();
      ((ISupportInitialize)(uxReportInputPanel)).EndInit();
      uxReportInputPanel.ResumeLayout(false);
      ((ISupportInitialize)(uxParametersGroupControl)).EndInit();
      uxParametersGroupControl.ResumeLayout(false);
      ((ISupportInitialize)(uxReportTitlePanel)).EndInit();
      uxReportTitlePanel.ResumeLayout(false);
      uxReportTitlePanel.PerformLayout();
      ((ISupportInitialize)(uxButtonsPanel)).EndInit();
      uxButtonsPanel.ResumeLayout(false);
      ResumeLayout(false);
    }

    #endregion
  }
}
