/*
 * Shows a looping spinner animation by swapping sixteen frames into a borderless, docked 80×80
 * picture editor on every timer tick. The constructor builds the child controls and wires the tick
 * handler before it loads the frame list, and the timer does not run until Start is called, so the
 * list is filled before any tick reads it. Start rewinds to the first frame and Stop only halts
 * the timer, which leaves the last frame shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Aladdin.HaspSrm.Resources.ZenneLor;

namespace Aladdin.HaspSrm.FactorySrm.Controls.General
{
  public class AksProgressCircleControl : DevExpress.XtraEditors.XtraUserControl
  {
    /// <summary>
    /// Frames in display order; the tick handler indexes this list directly.
    /// </summary>
    private List<Image> _progressImages;
    /// <summary>
    /// Index of the frame the next tick will show, kept within 0 to 15.
    /// </summary>
    private Int32 _displayImage;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Timer uxTimeTicker;
    private DevExpress.XtraEditors.PictureEdit uxRotatingCirclePictureEdit;

    public AksProgressCircleControl()
    {
      InitializeComponent();
      InitProgressPictures();
    }

    [System.ComponentModel.Description("Set rotating interval in milliseconds.")]
    [System.ComponentModel.DefaultValue(100)]
    public Int32 Interval
    {
      get { return uxTimeTicker.Interval; }
      set { uxTimeTicker.Interval = value; }
    }

    public void Start()
    {
      _displayImage = 0;
      uxTimeTicker.Start();
    }

    public void Stop()
    {
      uxTimeTicker.Stop();
    }

    #region Private Methods

    private void InitProgressPictures()
    {
      _progressImages = new List<Image>();

      // Sixteen frames are added here, and the wrap test in the tick handler depends on exactly
      // that count.
      _progressImages.Add(PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenRotatingCirclesControl.RotatingCircles1));
      _progressImages.Add(PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenRotatingCirclesControl.RotatingCircles2));
      _progressImages.Add(PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenRotatingCirclesControl.RotatingCircles3));
      _progressImages.Add(PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenRotatingCirclesControl.RotatingCircles4));
      _progressImages.Add(PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenRotatingCirclesControl.RotatingCircles5));
      _progressImages.Add(PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenRotatingCirclesControl.RotatingCircles6));
      _progressImages.Add(PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenRotatingCirclesControl.RotatingCircles7));
      _progressImages.Add(PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenRotatingCirclesControl.RotatingCircles8));
      _progressImages.Add(PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenRotatingCirclesControl.RotatingCircles9));
      _progressImages.Add(PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenRotatingCirclesControl.RotatingCircles10));
      _progressImages.Add(PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenRotatingCirclesControl.RotatingCircles11));
      _progressImages.Add(PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenRotatingCirclesControl.RotatingCircles12));
      _progressImages.Add(PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenRotatingCirclesControl.RotatingCircles13));
      _progressImages.Add(PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenRotatingCirclesControl.RotatingCircles14));
      _progressImages.Add(PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenRotatingCirclesControl.RotatingCircles15));
      _progressImages.Add(PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenRotatingCirclesControl.RotatingCircles16));
    }

    #endregion

    private void uxTimeTicker_Tick(object sender, EventArgs e)
    {
      // Shows the current frame first and then advances, so the first tick after Start shows frame
      // 0: index 15 shows the sixteenth image, becomes 16, and is reset to 0.
      uxRotatingCirclePictureEdit.Image = _progressImages[_displayImage];
      _displayImage++;
      if (_displayImage > 15)
      {
        _displayImage = 0;
      }
    }

    protected override void Dispose(bool disposing)
    {
      // The timer was created inside the components container, so disposing the container also
      // disposes the timer.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksProgressCircleControl));
      this.uxTimeTicker = new System.Windows.Forms.Timer(this.components);
      this.uxRotatingCirclePictureEdit = new DevExpress.XtraEditors.PictureEdit();
      ((System.ComponentModel.ISupportInitialize)(this.uxRotatingCirclePictureEdit.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // uxTimeTicker
      // 
      this.uxTimeTicker.Tick += new System.EventHandler(this.uxTimeTicker_Tick);
      // 
      // uxRotatingCirclePictureEdit
      // 
      this.uxRotatingCirclePictureEdit.Dock = System.Windows.Forms.DockStyle.Fill;
      this.uxRotatingCirclePictureEdit.EditValue = resources.GetObject("uxRotatingCirclePictureEdit.EditValue");
      this.uxRotatingCirclePictureEdit.Location = new System.Drawing.Point(0, 0);
      this.uxRotatingCirclePictureEdit.Name = "uxRotatingCirclePictureEdit";
      this.uxRotatingCirclePictureEdit.Properties.AllowFocused = false;
      this.uxRotatingCirclePictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.uxRotatingCirclePictureEdit.Properties.Appearance.Options.UseBackColor = true;
      this.uxRotatingCirclePictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.uxRotatingCirclePictureEdit.Size = new System.Drawing.Size(80, 80);
      this.uxRotatingCirclePictureEdit.TabIndex = 0;
      // 
      // AksProgressCircleControl
      // 
      this.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.Appearance.BackColor2 = System.Drawing.Color.Transparent;
      this.Appearance.BorderColor = System.Drawing.Color.Transparent;
      this.Controls.Add(this.uxRotatingCirclePictureEdit);
      this.Name = "AksProgressCircleControl";
      this.Size = new System.Drawing.Size(80, 80);
      ((System.ComponentModel.ISupportInitialize)(this.uxRotatingCirclePictureEdit.Properties)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
