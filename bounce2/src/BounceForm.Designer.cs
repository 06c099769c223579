using System.Drawing;
using System.Windows.Forms;

namespace bounce2 {
  partial class BounceForm {
    private void InitializeComponent() {
      this.SuspendLayout();
      // 
      // BounceForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = Color.White;
      this.ClientSize = new System.Drawing.Size( 592, 366 );
      this.DoubleBuffered = true;
      this.MinimumSize = new Size( 147, 47 );
      this.Name = "BounceForm";
      this.Text = "Bouncing Balls.NET";
      this.ResumeLayout( false );

    }
  }
}
