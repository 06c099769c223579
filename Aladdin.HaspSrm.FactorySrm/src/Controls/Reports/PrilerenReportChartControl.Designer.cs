using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using System.Drawing;
using Aladdin.VendorCenter.FactoryDB;
using System.IO;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using System.Drawing.Imaging;
using DevExpress.XtraPrinting;
using System.ComponentModel;
using System;
namespace Aladdin.HaspSrm.FactorySrm.Controls.Reports
{
	public class PrilerenReportChartControl : XtraUserControl
	{
		public PrilerenReportChartControl()
		{
			this.InitializeComponent();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			DevExpress.XtraCharts.SimpleDiagram3D simpleDiagram3D = new DevExpress.XtraCharts.SimpleDiagram3D();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrilerenReportChartControl));
			DevExpress.XtraCharts.PaletteEntry paletteEntry = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Blue, System.Drawing.Color.Blue);
			DevExpress.XtraCharts.PaletteEntry paletteEntry2 = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Red, System.Drawing.Color.Red);
			DevExpress.XtraCharts.PaletteEntry paletteEntry3 = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Lime, System.Drawing.Color.Lime);
			DevExpress.XtraCharts.PaletteEntry paletteEntry4 = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Yellow, System.Drawing.Color.Yellow);
			DevExpress.XtraCharts.PaletteEntry paletteEntry5 = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Fuchsia, System.Drawing.Color.Fuchsia);
			DevExpress.XtraCharts.PaletteEntry paletteEntry6 = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Aqua, System.Drawing.Color.Aqua);
			DevExpress.XtraCharts.PaletteEntry paletteEntry7 = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Gray, System.Drawing.Color.Gray);
			DevExpress.XtraCharts.PaletteEntry paletteEntry8 = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Maroon, System.Drawing.Color.Maroon);
			DevExpress.XtraCharts.PaletteEntry paletteEntry9 = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(255, 128, 255), System.Drawing.Color.FromArgb(255, 128, 255));
			DevExpress.XtraCharts.PaletteEntry paletteEntry10 = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Black, System.Drawing.Color.Black);
			DevExpress.XtraCharts.Palette value = new DevExpress.XtraCharts.Palette(new DevExpress.XtraCharts.PaletteEntry[]
			{
				paletteEntry,
				paletteEntry2,
				paletteEntry3,
				paletteEntry4,
				paletteEntry5,
				paletteEntry6,
				paletteEntry7,
				paletteEntry8,
				paletteEntry9,
				paletteEntry10
			});
			DevExpress.XtraCharts.Series series = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.Pie3DSeriesView value3dSeriesView = new DevExpress.XtraCharts.Pie3DSeriesView();
			DevExpress.XtraCharts.Pie3DSeriesView view3dSeriesView = new DevExpress.XtraCharts.Pie3DSeriesView();
			DevExpress.XtraCharts.XYDiagram xyDiagram = new DevExpress.XtraCharts.XYDiagram();
			DevExpress.XtraCharts.PaletteEntry paletteEntry2_ = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Blue, System.Drawing.Color.Blue);
			DevExpress.XtraCharts.PaletteEntry paletteEntry6_ = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Red, System.Drawing.Color.Red);
			DevExpress.XtraCharts.PaletteEntry paletteEntry8_ = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Lime, System.Drawing.Color.Lime);
			DevExpress.XtraCharts.PaletteEntry paletteEntry11 = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Yellow, System.Drawing.Color.Yellow);
			DevExpress.XtraCharts.PaletteEntry paletteEntry12 = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Fuchsia, System.Drawing.Color.Fuchsia);
			DevExpress.XtraCharts.PaletteEntry paletteEntry13 = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Aqua, System.Drawing.Color.Aqua);
			DevExpress.XtraCharts.PaletteEntry paletteEntry14 = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Gray, System.Drawing.Color.Gray);
			DevExpress.XtraCharts.PaletteEntry paletteEntry15 = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(120, 0, 0), System.Drawing.Color.FromArgb(120, 0, 0));
			DevExpress.XtraCharts.PaletteEntry paletteEntry16 = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(255, 128, 255), System.Drawing.Color.FromArgb(255, 128, 255));
			DevExpress.XtraCharts.PaletteEntry paletteEntry17 = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Black, System.Drawing.Color.Black);
			DevExpress.XtraCharts.Palette value2 = new DevExpress.XtraCharts.Palette(new DevExpress.XtraCharts.PaletteEntry[]
			{
				paletteEntry2_,
				paletteEntry6_,
				paletteEntry8_,
				paletteEntry11,
				paletteEntry12,
				paletteEntry13,
				paletteEntry14,
				paletteEntry15,
				paletteEntry16,
				paletteEntry17
			});
			DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.XYDiagram xyDiagram2 = new DevExpress.XtraCharts.XYDiagram();
			DevExpress.XtraCharts.PaletteEntry paletteEntry15_ = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(0, 0, 225), System.Drawing.Color.FromArgb(0, 0, 225));
			DevExpress.XtraCharts.PaletteEntry paletteEntry16_ = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Red, System.Drawing.Color.Red);
			DevExpress.XtraCharts.PaletteEntry paletteEntry17_ = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Lime, System.Drawing.Color.Lime);
			DevExpress.XtraCharts.PaletteEntry paletteEntry18 = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Yellow, System.Drawing.Color.Yellow);
			DevExpress.XtraCharts.PaletteEntry paletteEntry19 = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Fuchsia, System.Drawing.Color.Fuchsia);
			DevExpress.XtraCharts.PaletteEntry paletteEntry20 = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Aqua, System.Drawing.Color.Aqua);
			DevExpress.XtraCharts.PaletteEntry paletteEntry21 = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Gray, System.Drawing.Color.Gray);
			DevExpress.XtraCharts.PaletteEntry paletteEntry22 = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Maroon, System.Drawing.Color.Maroon);
			DevExpress.XtraCharts.PaletteEntry paletteEntry23 = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(255, 128, 255), System.Drawing.Color.FromArgb(255, 128, 255));
			DevExpress.XtraCharts.PaletteEntry paletteEntry24 = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Black, System.Drawing.Color.Black);
			DevExpress.XtraCharts.Palette value3 = new DevExpress.XtraCharts.Palette(new DevExpress.XtraCharts.PaletteEntry[]
			{
				paletteEntry15_,
				paletteEntry16_,
				paletteEntry17_,
				paletteEntry18,
				paletteEntry19,
				paletteEntry20,
				paletteEntry21,
				paletteEntry22,
				paletteEntry23,
				paletteEntry24
			});
			DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.FullStackedBarSeriesView value4stackedBarSeriesView = new DevExpress.XtraCharts.FullStackedBarSeriesView();
			DevExpress.XtraCharts.Series series4 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.FullStackedBarSeriesView stackedBarSeriesView = new DevExpress.XtraCharts.FullStackedBarSeriesView();
			DevExpress.XtraCharts.FullStackedBarSeriesView stackedBarSeriesView2 = new DevExpress.XtraCharts.FullStackedBarSeriesView();
			this.uxPiePanel = new DevExpress.XtraEditors.PanelControl();
			this.uxPieChart = new DevExpress.XtraCharts.ChartControl();
			this.uxBarPanel = new DevExpress.XtraEditors.PanelControl();
			this.uxBarChart = new DevExpress.XtraCharts.ChartControl();
			this.uxStackedBarPanel = new DevExpress.XtraEditors.PanelControl();
			this.uxStackedBarChart = new DevExpress.XtraCharts.ChartControl();
			((System.ComponentModel.ISupportInitialize)this.uxPiePanel).BeginInit();
			this.uxPiePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.uxPieChart).BeginInit();
			((System.ComponentModel.ISupportInitialize)simpleDiagram3D).BeginInit();
			((System.ComponentModel.ISupportInitialize)series).BeginInit();
			((System.ComponentModel.ISupportInitialize)value3dSeriesView).BeginInit();
			((System.ComponentModel.ISupportInitialize)view3dSeriesView).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.uxBarPanel).BeginInit();
			this.uxBarPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.uxBarChart).BeginInit();
			((System.ComponentModel.ISupportInitialize)xyDiagram).BeginInit();
			((System.ComponentModel.ISupportInitialize)series2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.uxStackedBarPanel).BeginInit();
			this.uxStackedBarPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.uxStackedBarChart).BeginInit();
			((System.ComponentModel.ISupportInitialize)xyDiagram2).BeginInit();
			((System.ComponentModel.ISupportInitialize)series3).BeginInit();
			((System.ComponentModel.ISupportInitialize)value4stackedBarSeriesView).BeginInit();
			((System.ComponentModel.ISupportInitialize)series4).BeginInit();
			((System.ComponentModel.ISupportInitialize)stackedBarSeriesView).BeginInit();
			((System.ComponentModel.ISupportInitialize)stackedBarSeriesView2).BeginInit();
			base.SuspendLayout();
			this.uxPiePanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.uxPiePanel.CausesValidation = false;
			this.uxPiePanel.Controls.Add(this.uxPieChart);
			resources.ApplyResources(this.uxPiePanel, "uxPiePanel");
			this.uxPiePanel.Name = "uxPiePanel";
			this.uxPieChart.Border.Visible = false;
			simpleDiagram3D.RotationMatrixSerializable = "1;0;0;0;0;0.5;-0.866025403784439;0;0;0.866025403784439;0.5;0;0;0;0;1";
			this.uxPieChart.Diagram = simpleDiagram3D;
			resources.ApplyResources(this.uxPieChart, "uxPieChart");
			this.uxPieChart.Name = "uxPieChart";
			this.uxPieChart.OptionsPrint.SizeMode = DevExpress.XtraCharts.Printing.PrintSizeMode.Stretch;
			this.uxPieChart.PaletteName = "Distinguishable Colors";
			this.uxPieChart.PaletteRepository.Add("Distinguishable Colors", value);
			this.uxPieChart.RuntimeRotation = true;
			series.Name = "Series 1";
			series.View = value3dSeriesView;
			series.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
			series.PointOptionsTypeName = "PiePointOptions";
			this.uxPieChart.Series.AddRange(new DevExpress.XtraCharts.Series[]
			{
				series
			});
			this.uxPieChart.SeriesTemplate.View = view3dSeriesView;
			this.uxPieChart.SeriesTemplate.PointOptionsTypeName = "PiePointOptions";
			this.uxBarPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.uxBarPanel.Controls.Add(this.uxBarChart);
			resources.ApplyResources(this.uxBarPanel, "uxBarPanel");
			this.uxBarPanel.Name = "uxBarPanel";
			this.uxBarChart.Border.Visible = false;
			xyDiagram.AxisX.Title.Text = "X";
			xyDiagram.AxisX.Title.Visible = true;
			xyDiagram.AxisX.Label.Angle = 90;
			xyDiagram.AxisY.Title.Text = "Y";
			xyDiagram.AxisY.Title.Visible = true;
			xyDiagram.EnableZooming = true;
			xyDiagram.EnableScrolling = true;
			this.uxBarChart.Diagram = xyDiagram;
			resources.ApplyResources(this.uxBarChart, "uxBarChart");
			this.uxBarChart.Name = "uxBarChart";
			this.uxBarChart.OptionsPrint.SizeMode = DevExpress.XtraCharts.Printing.PrintSizeMode.Stretch;
			this.uxBarChart.PaletteName = "Distinguishable Colors";
			this.uxBarChart.PaletteRepository.Add("Distinguishable Colors", value2);
			this.uxBarChart.RuntimeRotation = true;
			series2.Name = "Series 1";
			series2.PointOptionsTypeName = "PointOptions";
			this.uxBarChart.Series.AddRange(new DevExpress.XtraCharts.Series[]
			{
				series2
			});
			this.uxBarChart.SeriesTemplate.PointOptionsTypeName = "PointOptions";
			this.uxBarChart.Scroll += new DevExpress.XtraCharts.ChartScrollEventHandler(this.uxBarChart_Scroll);
			this.uxBarChart.Zoom += new DevExpress.XtraCharts.ChartZoomEventHandler(this.uxBarChart_Zoom);
			this.uxStackedBarPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.uxStackedBarPanel.Controls.Add(this.uxStackedBarChart);
			resources.ApplyResources(this.uxStackedBarPanel, "uxStackedBarPanel");
			this.uxStackedBarPanel.Name = "uxStackedBarPanel";
			xyDiagram2.AxisX.Title.Text = "X";
			xyDiagram2.AxisX.Title.Visible = true;
			xyDiagram2.AxisX.Label.Angle = 90;
			xyDiagram2.AxisY.Title.Text = "Y";
			xyDiagram2.AxisY.Title.Visible = true;
			xyDiagram2.AxisY.GridSpacingAuto = false;
			xyDiagram2.AxisY.Range.MinValueSerializable = "0";
			xyDiagram2.AxisY.Range.MaxValueSerializable = "5";
			xyDiagram2.AxisY.Range.Auto = false;
			xyDiagram2.EnableZooming = true;
			xyDiagram2.EnableScrolling = true;
			this.uxStackedBarChart.Diagram = xyDiagram2;
			resources.ApplyResources(this.uxStackedBarChart, "uxStackedBarChart");
			this.uxStackedBarChart.Name = "uxStackedBarChart";
			this.uxStackedBarChart.OptionsPrint.SizeMode = DevExpress.XtraCharts.Printing.PrintSizeMode.Stretch;
			this.uxStackedBarChart.PaletteName = "Distinguishable Colors";
			this.uxStackedBarChart.PaletteRepository.Add("Distinguishable Colors", value3);
			series3.Name = "Series 1";
			series3.View = value4stackedBarSeriesView;
			series3.PointOptionsTypeName = "FullStackedBarPointOptions";
			series4.Name = "Series 2";
			series4.View = stackedBarSeriesView;
			series4.PointOptionsTypeName = "FullStackedBarPointOptions";
			this.uxStackedBarChart.Series.AddRange(new DevExpress.XtraCharts.Series[]
			{
				series3,
				series4
			});
			this.uxStackedBarChart.SeriesTemplate.View = stackedBarSeriesView2;
			this.uxStackedBarChart.SeriesTemplate.PointOptionsTypeName = "FullStackedBarPointOptions";
			this.uxStackedBarChart.Scroll += new DevExpress.XtraCharts.ChartScrollEventHandler(this.uxStackedBarChart_Scroll);
			this.uxStackedBarChart.Zoom += new DevExpress.XtraCharts.ChartZoomEventHandler(this.uxStackedBarChart_Zoom);
			base.Controls.Add(this.uxStackedBarPanel);
			base.Controls.Add(this.uxPiePanel);
			base.Controls.Add(this.uxBarPanel);
			base.Name = "PrilerenReportChartControl";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)this.uxPiePanel).EndInit();
			this.uxPiePanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)simpleDiagram3D).EndInit();
			((System.ComponentModel.ISupportInitialize)value3dSeriesView).EndInit();
			((System.ComponentModel.ISupportInitialize)series).EndInit();
			((System.ComponentModel.ISupportInitialize)view3dSeriesView).EndInit();
			((System.ComponentModel.ISupportInitialize)this.uxPieChart).EndInit();
			((System.ComponentModel.ISupportInitialize)this.uxBarPanel).EndInit();
			this.uxBarPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)xyDiagram).EndInit();
			((System.ComponentModel.ISupportInitialize)series2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.uxBarChart).EndInit();
			((System.ComponentModel.ISupportInitialize)this.uxStackedBarPanel).EndInit();
			this.uxStackedBarPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)xyDiagram2).EndInit();
			((System.ComponentModel.ISupportInitialize)value4stackedBarSeriesView).EndInit();
			((System.ComponentModel.ISupportInitialize)series3).EndInit();
			((System.ComponentModel.ISupportInitialize)stackedBarSeriesView).EndInit();
			((System.ComponentModel.ISupportInitialize)series4).EndInit();
			((System.ComponentModel.ISupportInitialize)stackedBarSeriesView2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.uxStackedBarChart).EndInit();
			base.ResumeLayout(false);
		}
		[DefaultValue(ReportRepresentationType.Bar), Description("Set the displayed chart type.")]
		public ReportRepresentationType ChartType
		{
			get
			{
				return this._chartType;
			}
			set
			{
				this._chartType = value;
				switch (this._chartType)
				{
				case ReportRepresentationType.Bar:
					this.uxBarPanel.Visible = true;
					this.uxPiePanel.Visible = false;
					this.uxStackedBarPanel.Visible = false;
					return;
				case ReportRepresentationType.Pie:
					this.uxBarPanel.Visible = false;
					this.uxPiePanel.Visible = true;
					this.uxStackedBarPanel.Visible = false;
					return;
				case ReportRepresentationType.StackedBar:
					this.uxBarPanel.Visible = false;
					this.uxPiePanel.Visible = false;
					this.uxStackedBarPanel.Visible = true;
					return;
				default:
					this.uxBarPanel.Visible = true;
					this.uxPiePanel.Visible = false;
					this.uxStackedBarPanel.Visible = false;
					return;
				}
			}
		}
		public Image GetChartImage()
		{
			switch (this._chartType)
			{
			case ReportRepresentationType.Bar:
			{
				((DevExpress.XtraCharts.XYDiagram)this.uxBarChart.Diagram).EnableScrolling = false;
				Image chartImage = GetChartImage(this.uxBarChart);
				((DevExpress.XtraCharts.XYDiagram)this.uxBarChart.Diagram).EnableScrolling = true;
				return chartImage;
			}
			case ReportRepresentationType.Pie:
				return GetChartImage(this.uxPieChart);
			case ReportRepresentationType.StackedBar:
			{
				((DevExpress.XtraCharts.XYDiagram)this.uxStackedBarChart.Diagram).EnableScrolling = false;
				Image chartImage2 = GetChartImage(this.uxStackedBarChart);
				((DevExpress.XtraCharts.XYDiagram)this.uxStackedBarChart.Diagram).EnableScrolling = true;
				return chartImage2;
			}
			default:
				return null;
			}
		}
		public IPrintable GetPrintableComponentLink(SizeF size)
		{
			ChartControl chartControl = null;
			switch (this._chartType)
			{
			case ReportRepresentationType.Bar:
				chartControl = (ChartControl)this.uxBarChart.Clone();
				((DevExpress.XtraCharts.XYDiagram)chartControl.Diagram).EnableScrolling = false;
				break;
			case ReportRepresentationType.Pie:
				chartControl = this.uxPieChart;
				break;
			case ReportRepresentationType.StackedBar:
				chartControl = (ChartControl)this.uxStackedBarChart.Clone();
				((DevExpress.XtraCharts.XYDiagram)chartControl.Diagram).EnableScrolling = false;
				break;
			}
			if (chartControl != null)
			{
				chartControl.Size = new System.Drawing.Size((int)size.Height, (int)size.Width);
			}
			return chartControl;
		}
		private static Image GetChartImage(ChartControl chart)
		{
			Image result;
			using (Stream stream = new MemoryStream())
			{
				chart.ExportToImage(stream, ImageFormat.Bmp);
				result = Image.FromStream(stream);
				result.RotateFlip(RotateFlipType.Rotate90FlipNone);
			}
			return result;
		}
		public void PopulateReportData(Dictionary<OutputName, List<string>> reportData, OutputName multiplicableColumn)
		{
			switch (this._chartType)
			{
			case ReportRepresentationType.Bar:
				this.PopulateBarReportData(reportData);
				return;
			case ReportRepresentationType.Pie:
				this.PopulatePie3DReportData(reportData);
				return;
			case ReportRepresentationType.StackedBar:
				this.PopulateStackedBarReportData(reportData, multiplicableColumn);
				return;
			default:
				this.PopulateBarReportData(reportData);
				return;
			}
		}
		private void PopulateBarReportData(Dictionary<OutputName, List<string>> reportData)
		{
			if (reportData == null)
			{
				return;
			}
			this.uxBarChart.Series.BeginUpdate();
			this.PopulateBarDiagram(reportData.Keys, reportData.Count);
			((DevExpress.XtraCharts.XYDiagram)this.uxBarChart.Diagram).AxisX.Range.Auto = true;
			((DevExpress.XtraCharts.XYDiagram)this.uxBarChart.Diagram).AxisY.Range.Auto = true;
			Font font = ((DevExpress.XtraCharts.XYDiagram)this.uxBarChart.Diagram).AxisX.Label.Font;
			this.uxBarChart.Series.Clear();
			this.uxBarChart.Legend.Visible = (reportData.Count > 2);
			List<List<string>> columns = new List<List<string>>();
			foreach (OutputName key in reportData.Keys)
			{
				columns.Add(reportData[key]);
			}
			if (columns.Count > 0)
			{
				List<string> arguments = columns[0];
				this.SubstituteAxisX(arguments, font);
				Series[] seriesArray = new Series[reportData.Keys.Count - 1];
				for (int i = 1; i < columns.Count; i++)
				{
					DevExpress.XtraCharts.Series series = new DevExpress.XtraCharts.Series();
					((System.ComponentModel.ISupportInitialize)series).BeginInit();
					series.Name = PrilerenReportChartControl.GetSeriesName(reportData.Keys, i);
					series.PointOptions = PrilerenReportChartControl.GetPointOptions();
					series.PointOptionsTypeName = "PointOptions";
					series.Label = PrilerenReportChartControl.GetBarLabel();
					List<string> values = columns[i];
					if (values != null && arguments != null)
					{
						SeriesPoint[] points = new SeriesPoint[arguments.Count];
						for (int j = 0; j < arguments.Count && j < values.Count; j++)
						{
							int val;
							if (int.TryParse(values[j], out val))
							{
								points[j] = new SeriesPoint(arguments[j], new object[] { val });
							}
						}
						series.Points.AddRange(points);
						seriesArray[i - 1] = series;
					}
				}
				this.uxBarChart.Series.AddRange(seriesArray);
				for (int k = 0; k < seriesArray.Length; k++)
				{
					DevExpress.XtraCharts.Series barSeries = seriesArray[k];
					((System.ComponentModel.ISupportInitialize)barSeries.Label).EndInit();
					((System.ComponentModel.ISupportInitialize)barSeries).EndInit();
				}
			}
			this.uxBarChart.Series.EndUpdate();
			PrilerenReportChartControl.SetBarRanges(this.uxBarChart);
		}
		private void SubstituteAxisX(IList<string> list, Font font)
		{
			for (int i = 0; i < list.Count; i++)
			{
				list[i] = list[i].Trim();
				int maxLength = this.DetermineFactor(list[i], font);
				if (list[i].Length > maxLength)
				{
					list[i] = list[i].Substring(0, maxLength) + "...";
				}
			}
			List<int> numbered = new List<int>();
			for (int j = 0; j < list.Count; j++)
			{
				if (!numbered.Contains(j))
				{
					int sameCount = 1;
					string label = list[j];
					for (int k = j + 1; k < list.Count; k++)
					{
						if (label == list[k])
						{
							string ellipsis = list[j].EndsWith("...") ? string.Empty : "...";
							list[k] = string.Concat(new object[]
							{
								list[k],
								ellipsis,
								sameCount + 1
							});
							numbered.Add(k);
							sameCount++;
						}
					}
					if (sameCount > 1)
					{
						string ellipsis = list[j].EndsWith("...") ? string.Empty : "...";
						list[j] = string.Concat(new object[]
						{
							list[j],
							ellipsis,
							1
						});
						numbered.Add(j);
					}
				}
			}
		}
		private int DetermineFactor(string text, Font font)
		{
			using (Graphics graphics = base.CreateGraphics())
			{
				SizeF maxSize = graphics.MeasureString("WWWWWWWWWWWWWWW", font);
				for (SizeF textSize = graphics.MeasureString(text, font); textSize.Width > maxSize.Width; textSize = graphics.MeasureString(text, font))
				{
					text = text.Substring(0, text.Length - 1);
				}
			}
			return text.Length;
		}
		private void PopulateBarDiagram(IEnumerable<OutputName> keys, int keyCount)
		{
			int num = 0;
			foreach (OutputName current in keys)
			{
				string text = AksToolbox.GetString(HaspSrmStringsMapper.TranslateColumnNames(current));
				XYDiagram xYDiagram = this.uxBarChart.Diagram as XYDiagram;
				if (xYDiagram != null)
				{
					switch (num)
					{
					case 0:
						xYDiagram.AxisX.Title.Text = text;
						break;
					case 1:
						xYDiagram.AxisY.Title.Text = ((keyCount == 2) ? text : " ");
						break;
					}
				}
				num++;
				if (num > 1)
				{
					break;
				}
			}
		}
		private static SideBySideBarSeriesLabel GetBarLabel()
		{
			SideBySideBarSeriesLabel sideBySideBarSeriesLabel = new SideBySideBarSeriesLabel();
			((System.ComponentModel.ISupportInitialize)sideBySideBarSeriesLabel).BeginInit();
			sideBySideBarSeriesLabel.LineLength = 20;
			sideBySideBarSeriesLabel.HiddenSerializableString = "to be serialized";
			return sideBySideBarSeriesLabel;
		}
		private void uxBarChart_Scroll(object sender, DevExpress.XtraCharts.ChartScrollEventArgs e)
		{
			DevExpress.XtraCharts.AxisY axisY = ((DevExpress.XtraCharts.XYDiagram)this.uxBarChart.Diagram).AxisY;
			double num = Math.Round((Convert.ToDouble(axisY.Range.MaxValue) - Convert.ToDouble(axisY.Range.MinValue)) / (double)(this.uxBarChart.Height / 50));
			axisY.GridSpacing = ((num != 0.0) ? num : 1.0);
		}
		private void uxBarChart_Zoom(object sender, DevExpress.XtraCharts.ChartZoomEventArgs e)
		{
			DevExpress.XtraCharts.AxisY axisY = ((DevExpress.XtraCharts.XYDiagram)this.uxBarChart.Diagram).AxisY;
			double num = Math.Round((Convert.ToDouble(axisY.Range.MaxValue) - Convert.ToDouble(axisY.Range.MinValue)) / (double)(this.uxBarChart.Height / 50));
			axisY.GridSpacing = ((num != 0.0) ? num : 1.0);
		}
		private void PopulateStackedBarReportData(Dictionary<OutputName, List<string>> reportData, OutputName multiplicableColumn)
		{
			if (reportData == null)
			{
				return;
			}
			this.uxStackedBarChart.Series.BeginUpdate();
			this.PopulateStackedBarDiagram(reportData.Keys, multiplicableColumn);
			((DevExpress.XtraCharts.XYDiagram)this.uxStackedBarChart.Diagram).AxisX.Range.Auto = true;
			((DevExpress.XtraCharts.XYDiagram)this.uxStackedBarChart.Diagram).AxisY.Range.Auto = true;
			Font font = ((DevExpress.XtraCharts.XYDiagram)this.uxStackedBarChart.Diagram).AxisX.Label.Font;
			this.uxStackedBarChart.Series.Clear();
			this.uxStackedBarChart.Legend.Visible = (reportData.Count > 2);
			List<List<string>> columns = new List<List<string>>();
			foreach (OutputName key in reportData.Keys)
			{
				columns.Add(reportData[key]);
			}
			if (columns.Count > 0)
			{
				List<string> arguments = columns[0];
				this.SubstituteAxisX(arguments, font);
				Series[] seriesArray = new Series[reportData.Keys.Count - 1];
				for (int i = 1; i < columns.Count; i++)
				{
					DevExpress.XtraCharts.Series series = new DevExpress.XtraCharts.Series();
					((System.ComponentModel.ISupportInitialize)series).BeginInit();
					series.Name = PrilerenReportChartControl.GetSeriesName(reportData.Keys, i);
					series.PointOptions = PrilerenReportChartControl.GetPointOptions();
					series.PointOptionsTypeName = "PointOptions";
					series.Label = PrilerenReportChartControl.GetStackedBarLabel();
					series.View = PrilerenReportChartControl.GetStackedBarView();
					List<string> values = columns[i];
					if (values != null && arguments != null)
					{
						SeriesPoint[] points = new SeriesPoint[arguments.Count];
						for (int j = 0; j < arguments.Count && j < values.Count; j++)
						{
							int val;
							if (int.TryParse(values[j], out val))
							{
								points[j] = new SeriesPoint(arguments[j], new object[] { val });
							}
						}
						series.Points.AddRange(points);
						seriesArray[i - 1] = series;
					}
				}
				this.uxStackedBarChart.Series.AddRange(seriesArray);
				for (int k = 0; k < seriesArray.Length; k++)
				{
					DevExpress.XtraCharts.Series stackedSeries = seriesArray[k];
					((System.ComponentModel.ISupportInitialize)stackedSeries.View).EndInit();
					((System.ComponentModel.ISupportInitialize)stackedSeries.Label).EndInit();
					((System.ComponentModel.ISupportInitialize)stackedSeries).EndInit();
				}
			}
			this.uxStackedBarChart.Series.EndUpdate();
			PrilerenReportChartControl.SetBarRanges(this.uxStackedBarChart);
		}
		private static DevExpress.XtraCharts.SeriesViewBase GetStackedBarView()
		{
			DevExpress.XtraCharts.StackedBarSeriesView stackedBarSeriesView = new DevExpress.XtraCharts.StackedBarSeriesView();
			((System.ComponentModel.ISupportInitialize)stackedBarSeriesView).BeginInit();
			return stackedBarSeriesView;
		}
		private static StackedBarSeriesLabel GetStackedBarLabel()
		{
			StackedBarSeriesLabel stackedBarSeriesLabel = new StackedBarSeriesLabel();
			((System.ComponentModel.ISupportInitialize)stackedBarSeriesLabel).BeginInit();
			stackedBarSeriesLabel.Font = new Font("Tahoma", 8f, FontStyle.Bold);
			stackedBarSeriesLabel.HiddenSerializableString = "to be serialized";
			return stackedBarSeriesLabel;
		}
		private void PopulateStackedBarDiagram(IEnumerable<OutputName> keys, OutputName multiplicableColumn)
		{
			int num = 0;
			foreach (OutputName current in keys)
			{
				string text = AksToolbox.GetString(HaspSrmStringsMapper.TranslateColumnNames(current));
				XYDiagram xYDiagram = this.uxStackedBarChart.Diagram as XYDiagram;
				if (xYDiagram != null)
				{
					switch (num)
					{
					case 0:
						xYDiagram.AxisX.Title.Text = text;
						break;
					case 1:
						if (multiplicableColumn != OutputName.Unknown)
						{
							text = AksToolbox.GetString(HaspSrmStringsMapper.TranslateColumnNames(multiplicableColumn));
						}
						xYDiagram.AxisY.Title.Text = text;
						break;
					}
				}
				num++;
				if (num > 1)
				{
					break;
				}
			}
		}
		private void uxStackedBarChart_Scroll(object sender, DevExpress.XtraCharts.ChartScrollEventArgs e)
		{
			DevExpress.XtraCharts.AxisY axisY = ((DevExpress.XtraCharts.XYDiagram)this.uxStackedBarChart.Diagram).AxisY;
			double num = Math.Round((Convert.ToDouble(axisY.Range.MaxValue) - Convert.ToDouble(axisY.Range.MinValue)) / (double)(this.uxStackedBarChart.Height / 50));
			axisY.GridSpacing = ((num != 0.0) ? num : 1.0);
		}
		private void uxStackedBarChart_Zoom(object sender, DevExpress.XtraCharts.ChartZoomEventArgs e)
		{
			DevExpress.XtraCharts.AxisY axisY = ((DevExpress.XtraCharts.XYDiagram)this.uxStackedBarChart.Diagram).AxisY;
			double num = Math.Round((Convert.ToDouble(axisY.Range.MaxValue) - Convert.ToDouble(axisY.Range.MinValue)) / (double)(this.uxStackedBarChart.Height / 50));
			axisY.GridSpacing = ((num != 0.0) ? num : 1.0);
		}
		private void PopulatePie3DReportData(Dictionary<OutputName, List<string>> reportData)
		{
			if (reportData == null)
			{
				return;
			}
			this.uxPieChart.Series.BeginUpdate();
			Font font = this.uxPieChart.Legend.Font;
			this.uxPieChart.Series.Clear();
			List<List<string>> columns = new List<List<string>>();
			foreach (OutputName key in reportData.Keys)
			{
				columns.Add(reportData[key]);
			}
			if (columns.Count > 0)
			{
				List<string> arguments = columns[0];
				this.SubstituteAxisX(arguments, font);
				for (int i = 1; i < columns.Count; i++)
				{
					this.AddPie3DSeries();
					List<string> values = columns[i];
					if (values != null && arguments != null)
					{
						for (int j = 0; j < arguments.Count && j < values.Count; j++)
						{
							float value;
							if (float.TryParse(values[j], out value))
							{
								PrilerenReportChartControl.AddPie3DSeriesValue(this.uxPieChart.Series[i - 1], arguments[j], value);
							}
						}
					}
				}
			}
			this.uxPieChart.Series.EndUpdate();
		}
		private void AddPie3DSeries()
		{
			try
			{
				DevExpress.XtraCharts.Series series = new DevExpress.XtraCharts.Series();
				Pie3DSeriesView pie3DSeriesView = new Pie3DSeriesView();
				PiePointOptions piePointOptions = new PiePointOptions();
				((System.ComponentModel.ISupportInitialize)series).BeginInit();
				((System.ComponentModel.ISupportInitialize)pie3DSeriesView).BeginInit();
				series.Name = "SeriesPie3D";
				series.View = pie3DSeriesView;
				series.PointOptionsTypeName = "PiePointOptions";
				piePointOptions.PercentOptions.ValueAsPercent = false;
				series.PointOptions = piePointOptions;
				this.uxPieChart.Series.AddRange(new DevExpress.XtraCharts.Series[]
				{
					series
				});
				((System.ComponentModel.ISupportInitialize)pie3DSeriesView).EndInit();
				((System.ComponentModel.ISupportInitialize)series).EndInit();
			}
			catch
			{
			}
		}
		private static void AddPie3DSeriesValue(DevExpress.XtraCharts.Series series, string name, object value)
		{
			if (!string.IsNullOrEmpty(name))
			{
				string argument = name;
				object[] values = new object[1];
				values[0] = value;
				SeriesPoint value2 = new SeriesPoint(argument, values);
				series.Points.AddRange(new SeriesPoint[]
				{
					value2
				});
				series.PointOptions.ValueNumericOptions.Format = NumericFormat.Percent;
				series.PointOptions.ValueNumericOptions.Precision = 0;
				((PiePointOptions)series.PointOptions).PercentOptions.ValueAsPercent = true;
				((PiePointOptions)series.PointOptions).PercentOptions.ValuePercentPrecision = 2;
				series.PointOptions.PointView = PointView.ArgumentAndValues;
			}
		}
		public void SetBarRanges()
		{
			this.SetBarRanges(0, 19);
		}
		public void SetBarRanges(int pointStart, int pointEnd)
		{
			switch (this._chartType)
			{
			case ReportRepresentationType.Bar:
				PrilerenReportChartControl.SetBarRanges(this.uxBarChart, pointStart, pointEnd);
				return;
			case ReportRepresentationType.Pie:
				return;
			case ReportRepresentationType.StackedBar:
				PrilerenReportChartControl.SetBarRanges(this.uxStackedBarChart, pointStart, pointEnd);
				return;
			default:
				return;
			}
		}
		private static void SetBarRanges(ChartControl chart, int pointStart, int pointEnd)
		{
			if (chart.Series.Count > 0)
			{
				int maxValue = PrilerenReportChartControl.GetBarMaxValue(chart);
				int remainder = maxValue % 5;
				maxValue += ((remainder != 0) ? (5 - remainder) : 5);
				int gridSpacing = 1;
				if (maxValue == 5 || maxValue == 10)
				{
					gridSpacing = 1;
				}
				else
				{
					if (maxValue > 10 && maxValue <= 50)
					{
						gridSpacing = 5;
					}
					else
					{
						if (maxValue > 50 && maxValue <= 200)
						{
							gridSpacing = 10;
						}
						else
						{
							if (maxValue > 200)
							{
								gridSpacing = 50;
							}
						}
					}
				}
				((DevExpress.XtraCharts.XYDiagram)chart.Diagram).AxisY.Range.SetMinMaxValues(0, maxValue);
				((DevExpress.XtraCharts.XYDiagram)chart.Diagram).AxisY.GridSpacing = (double)gridSpacing;
				if (pointStart != pointEnd)
				{
					string startArgument = PrilerenReportChartControl.GetArgumentByIndex(chart, pointStart);
					string endArgument = PrilerenReportChartControl.GetArgumentByIndex(chart, pointEnd);
					if (!string.IsNullOrEmpty(startArgument) && !string.IsNullOrEmpty(endArgument))
					{
						((DevExpress.XtraCharts.XYDiagram)chart.Diagram).AxisX.Range.SetMinMaxValues(startArgument, endArgument);
					}
				}
			}
		}
		private static void SetBarRanges(ChartControl chart)
		{
			PrilerenReportChartControl.SetBarRanges(chart, 0, 19);
		}
		private static string GetArgumentByIndex(ChartControl chart, int i)
		{
			if (chart.Series[0].Points.Count > i)
			{
				return chart.Series[0].Points[i].Argument;
			}
			return null;
		}
		private static int GetBarMaxValue(ChartControl chart)
		{
			int[] pointTotals = new int[chart.Series[0].Points.Count];
			for (int i = 0; i < chart.Series.Count; i++)
			{
				DevExpress.XtraCharts.Series series = chart.Series[i];
				for (int j = 0; j < series.Points.Count; j++)
				{
					SeriesPoint seriesPoint = series.Points[j];
					pointTotals[j] += (int)seriesPoint.Values[0];
				}
			}
			int maxValue = 0;
			for (int k = 0; k < pointTotals.Length; k++)
			{
				int total = pointTotals[k];
				maxValue = Math.Max(maxValue, total);
			}
			return maxValue;
		}
		private static PointOptions GetPointOptions()
		{
			PointOptions pointOptions = new PointOptions();
			pointOptions.HiddenSerializableString = "to be serialized";
			pointOptions.ValueNumericOptions.Format = NumericFormat.Number;
			pointOptions.ValueNumericOptions.Precision = 0;
			return pointOptions;
		}
		private static string GetSeriesName(IEnumerable<OutputName> keys, int i)
		{
			string name = null;
			int index = 0;
			foreach (OutputName key in keys)
			{
				if (index == i)
				{
					name = AksToolbox.GetString(HaspSrmStringsMapper.TranslateColumnNames(key));
					break;
				}
				index++;
			}
			if (string.IsNullOrEmpty(name))
			{
				name = "SeriesBar";
			}
			return name;
		}
		private System.ComponentModel.IContainer components;
		private PanelControl uxPiePanel;
		private PanelControl uxBarPanel;
		private ChartControl uxPieChart;
		private ChartControl uxBarChart;
		private PanelControl uxStackedBarPanel;
		private ChartControl uxStackedBarChart;
		private ReportRepresentationType _chartType;
	}
}
