/*
 * Shows read-only order details (order type text and image, reference, comment) and two buttons,
 * and keeps no copies of these values: each public property reads and writes the child control
 * directly. Clicks on the two buttons are raised again as the control's own events, with the
 * control as sender, so hosts subscribe to OpenOrderButtonClick and ViewOrderKeysButtonClick
 * rather than to the buttons. Hiding the order keys button through ShowViewOrderKeysButton moves
 * the open order button into its place, and showing it again moves the button back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Aladdin.HaspSrm.FactorySrm.Controls
{
  public partial class PrilerenProduceOrderInfoControl : DevExpress.XtraEditors.XtraUserControl
  {
    /// <summary>
    /// Holds the subscribers of OpenOrderButtonClick combined into one delegate. It is null while
    /// nobody is subscribed and goes back to null when the last handler is removed.
    /// </summary>
    private EventHandler _openOrderButtonClickEvent = null;
    private EventHandler _viewOrderKeysButtonClickEvent = null;
    private Image _orderTypeImage = null;

    #region Public Properties
    /// <summary>
    /// Reads and writes the label text directly, so the getter also returns whatever text the
    /// resources applied at start-up.
    /// </summary>
    public string OrderTypeText
    {
      get { return uxOrderTypeEdit.Text; }
      set { uxOrderTypeEdit.Text = value; }
    }
    private string _orderTypeText = String.Empty;
    public Image OrderTypeImage
    {
      get { return uxOrderTypePictureBox.Image; }
      set { uxOrderTypePictureBox.Image = value; }
    }
    public string OrderComment
    {
      get { return uxCommentTextEdit.Text; }
      set { uxCommentTextEdit.Text = value; }
    }
    public string OrderRef
    {
      get { return uxOrderRefTextEdit.Text; }
      set { uxOrderRefTextEdit.Text = value; }
    }
    public string OpenOrderText
    {
      get { return uxOpenOrderButton.Text; }
      set { uxOpenOrderButton.Text = value; }
    }

    #endregion

    #region Events
    /// <summary>
    /// The explicit accessors store handlers in the private field, which the button's Click handler
    /// invokes. Removing a handler that was never added leaves the field unchanged.
    /// </summary>
    public event EventHandler OpenOrderButtonClick
    {
      add
      {
        _openOrderButtonClickEvent += value;
      }
      remove
      {
        _openOrderButtonClickEvent -= value;
      }
    }
    public event EventHandler ViewOrderKeysButtonClick
    {
      add
      {
        _viewOrderKeysButtonClickEvent += value;
      }
      remove
      {
        _viewOrderKeysButtonClickEvent -= value;
      }
    }
    #endregion

    public PrilerenProduceOrderInfoControl()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Enables the open order button.
    /// </summary>
    /// <param name="inEnable">if set to <c>true</c> [in enable].</param>
    public void EnableOpenOrderButton(bool inEnable)
    {
      uxOpenOrderButton.Enabled = inEnable;
    }

    /// <summary>
    /// Show the <c>Open order</c> button.
    /// </summary>
    /// <param name="inVisible"></param>
    public void ShowOpenOrderButton(bool inVisible)
    {
      uxOpenOrderButton.Visible = inVisible;
    }

    /// <summary>
    /// Enables the View order keys button.
    /// </summary>
    /// <param name="inEnable">if set to <c>true</c> [in enable].</param>
    public void EnableViewOrderKeysButton(bool inEnable)
    {
      uxOrderKeysButton.Enabled = inEnable;
    }


    /// <summary>
    /// Original location of the open order button, valid only while _openOrderButtonMoved is true.
    /// </summary>
    Point _openOrderButtonLocation;
    bool _openOrderButtonMoved = false;
    /// <summary>
    /// Show the <c>View Order Keys</c> button.
    /// </summary>
    /// <param name="inVisible"></param>
    public void ShowViewOrderKeysButton(bool inVisible)
    {
      uxOrderKeysButton.Visible = inVisible;

      // Hiding saves the original location only on the first hide, so a second hide in a row does
      // not overwrite it with the keys button's location. For example, with the button at (10,5)
      // and the keys button at (90,5), hiding twice keeps (10,5) saved and leaves the button at
      // (90,5).
      if (inVisible == false)
      {
        if (!_openOrderButtonMoved)
        {
          _openOrderButtonLocation = uxOpenOrderButton.Location;
          _openOrderButtonMoved = true;
        }

        uxOpenOrderButton.Location = uxOrderKeysButton.Location;
      }
      else if (_openOrderButtonMoved)
      {
        // Showing restores the saved location and clears the flag. Showing without an earlier hide
        // leaves the button where it is.
        uxOpenOrderButton.Location = _openOrderButtonLocation;
        _openOrderButtonMoved = false;
      }

    }

    #region Events handlers

    private void uxOrderTypePictureEdit_Paint(object sender, PaintEventArgs e)
    {
      Graphics graph = e.Graphics;
      Rectangle cr = Rectangle.Inflate(e.ClipRectangle, -2, -2);

      SolidBrush brush = new SolidBrush(Color.White);
      graph.FillRectangle(brush, cr);
      brush.Dispose();

      int imageWidth = 0;
      int imageHeight = 0;
      if (_orderTypeImage != null)
      {
        imageWidth = _orderTypeImage.Width;
        imageHeight = _orderTypeImage.Height;

        int x = e.ClipRectangle.Left + 1;
        int y = e.ClipRectangle.Top + ((e.ClipRectangle.Height - imageHeight) >> 1);
        graph.DrawImage(_orderTypeImage, x, y, imageWidth, imageHeight);
      }
      Rectangle tr = e.ClipRectangle;
      tr.X += 1 + imageWidth + 1;
      tr.Width -= 1 + imageWidth + 1;

      StringFormat drawFormat = new StringFormat();
      drawFormat.Alignment = StringAlignment.Near;
      drawFormat.LineAlignment = StringAlignment.Center;
      drawFormat.Trimming = StringTrimming.EllipsisCharacter;
      drawFormat.FormatFlags = StringFormatFlags.LineLimit;

      Font myFont = new Font("Tahoma", 8.25f);
      graph.DrawString(_orderTypeText, myFont, System.Drawing.Brushes.Black, tr, drawFormat);
      myFont.Dispose();
      drawFormat.Dispose();
    }

    private void uxOpenOrderButton_Click(object sender, EventArgs e)
    {
      // The null check is needed because invoking a delegate that has no subscribers throws
      // NullReferenceException. The sender passed on is this control, not the button.
      if (_openOrderButtonClickEvent != null)
      {
        _openOrderButtonClickEvent(this, e);
      }
    }

    private void uxOrderKeysButton_Click(object sender, EventArgs e)
    {
      if (_viewOrderKeysButtonClickEvent != null)
      {
        _viewOrderKeysButtonClickEvent(this, e);
      }
    }

    #endregion
  }
}
