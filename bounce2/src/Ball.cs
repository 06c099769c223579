/*
 * Runs the bouncing-ball animation as a timer step followed by a paint pass. BounceLoop steps the
 * yellow ball's fade state machine, decays the pow burst, rotates and moves both balls, tests them
 * for overlap and then invalidates the client area, which makes RenderLoop draw both balls and the
 * burst. Each Ball keeps its own position, velocity and image, and reads the form's client size to
 * scale itself. AutoScale and AutoSpeed must therefore run again whenever the window size or a
 * velocity changes. The collision test and the burst drawing share the lastWasCollision and
 * lastCollision fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using bounce2.Properties;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Text;

namespace bounce2 {

  /// <summary>
  /// Mutable two-float value used for positions and velocities; the operators return new values,
  /// and multiplication is defined only with the scalar on the left.
  /// </summary>
  public struct Vector2 {
    public float    x;
    public float    y;
    public Vector2( float _x, float _y ) {
      this.x = _x;
      this.y = _y;
    }

    public static Vector2 operator +( Vector2 l, Vector2 r ) {
      return new Vector2( l.x + r.x, l.y + r.y );
    }

    public static Vector2 operator -( Vector2 l, Vector2 r ) {
      return new Vector2( l.x - r.x, l.y - r.y );
    }

    public static Vector2 operator *( float f, Vector2 r ) {
      return new Vector2( f * r.x, f * r.y );
    }
  }

  public partial class BounceForm : Form {
    /// <summary>
    /// One sprite: its image is drawn rotated by angle and scaled by scaleFactor into a square of
    /// scaleDiameter pixels whose top-left corner is location.
    /// </summary>
    public class Ball {
      public float    angle;
      public float    rotationSpeed;
      public Vector2  location;
      public Vector2  velocity;

      /// <summary>
      /// scaleDiameter is diameter times scaleFactor, the on-screen size used for edge limits,
      /// collisions and the render bitmap.
      /// </summary>
      public float    scaleDiameter;
      public float    scaleFactor;

      /// <summary>
      /// Unscaled width of the current image in pixels; it stays 0 until SetImage runs.
      /// </summary>
      public float    diameter;

      private Bitmap  image;
      private BounceForm  form;

      /// <summary>
      /// velocity multiplied by speedFactor; Move adds this rather than velocity, so AutoSpeed must
      /// be called after any change to velocity.
      /// </summary>
      private Vector2   speedVelocity;
      private float   speedFactor = 1.0f;

      private const float   minScaleFactor = 0.1f;
      private const float   maxScaleFactor = 1.4f;
      /// <summary>
      /// Used both as the client height that gives a scale of 1.0 and as the full turn that angle
      /// wraps at.
      /// </summary>
      private const float   heightScaleFactor = 360.0f;

      public Ball( BounceForm form, Image image, Vector2 startLocation, Vector2 startVelocity, float startRotationSpeed ) {
        this.form = form;

        this.location = startLocation;
        this.velocity = startVelocity;

        this.angle = 1;
        this.rotationSpeed = startRotationSpeed;

        // AutoScale runs before SetImage, so diameter is still 0 here and the clamp only keeps the
        // top-left corner inside the client area; SetImage then fills in diameter and
        // scaleDiameter.
        this.AutoScale();
        this.AutoSpeed();
        this.SetImage( image );
      }

      public void AutoScale() {
        // Scale follows the window height: a 366-pixel client gives 366 / 360 ≈ 1.017, and the
        // result is clamped to the range 0.1 to 1.4.
        scaleFactor = Math.Max( form.ClientRectangle.Height / heightScaleFactor, minScaleFactor );
        scaleFactor = Math.Min( scaleFactor, maxScaleFactor );
        scaleDiameter = scaleFactor * diameter;

        // Clamp location on resize
        if( location.x + scaleDiameter >= form.ClientRectangle.Width )
          location.x = ( form.ClientRectangle.Width ) - scaleDiameter;

        if( location.y + scaleDiameter >= form.ClientRectangle.Height )
          location.y = ( form.ClientRectangle.Height ) - scaleDiameter;

        // The lower-bound checks run last, so when the client is smaller than the ball, the ball
        // ends up at 0 rather than past the left or top edge.
        if( location.x < 0.0f )
          location.x = 0.0f;

        if( location.y < 0.0f )
          location.y = 0.0f;
      }

      public void AutoSpeed() {
        // Speed grows with size but stays between 0.45 and 1.3 times velocity; a scaleFactor of
        // 1.017 gives 1.1 × 1.017 ≈ 1.12.
        speedFactor = Math.Max( 1.1f * scaleFactor, 45.0f / 100 );
        speedFactor = Math.Min( speedFactor, 130.0f / 100 );
        speedVelocity = speedFactor * velocity;
      }

      public void SetImage( Image image ) {
        if( this.image != null ) {
          // Shifts the corner by half the scaled width change so the center stays put; swapping a
          // 100-pixel image for a 120-pixel one at scale 1 moves it by -10 on both axes.
          float   offset = scaleFactor * ( this.image.Width - image.Width ) / 2.0f;
          location += new Vector2( offset, offset );
        }
        // The ball keeps its own Bitmap built from a clone of the image passed in.
        Bitmap  oldImage = this.image;
        using( Image clone = (Image) image.Clone() ) {
          this.image = new Bitmap( clone );
        }
        if( oldImage != null )
          oldImage.Dispose();
        // Only the width is taken as the diameter, so images are treated as square.
        this.diameter = this.image.Width;
        this.scaleDiameter = scaleFactor * diameter;
      }

      public void Rotate() {
        angle += rotationSpeed;

        // Keeps angle below 360 for RotateAt; a single subtraction is enough while rotationSpeed
        // is under 360.
        if( angle >= heightScaleFactor )
          angle -= heightScaleFactor;
      }

      /// <summary>
      /// Bounces off each edge by flipping the matching velocity component and parking the ball
      /// just past the limit (maxX + 1 or -1); the closing AutoSpeed call rebuilds speedVelocity
      /// from the flipped velocity, so the next tick moves the ball back inside.
      /// </summary>
      public void Move() {
        location += speedVelocity;
        int     maxX, maxY;

        // The far limit is the client size plus one minus the truncated scaled diameter; a
        // 592-pixel-wide client and a 100-pixel ball give maxX = 493.
        maxX = form.ClientRectangle.Width + 1 - (int) scaleDiameter;
        maxY = form.ClientRectangle.Height + 1 - (int) scaleDiameter;

        if( location.x >= maxX ) {
          velocity.x = -velocity.x;
          location.x = maxX + 1;
        }

        if( location.y >= maxY ) {
          velocity.y = -velocity.y;
          location.y = maxY + 1;
        }

        if( location.x <= 0.0f ) {
          // Math.Abs is used rather than negation, so a ball already heading right keeps heading
          // right.
          velocity.x = Math.Abs( velocity.x );
          location.x = -1.0f;
        }

        if( location.y <= 0.0f ) {
          velocity.y = Math.Abs( velocity.y );
          location.y = -1.0f;
        }

        AutoSpeed();
      }

      public void Render( PaintEventArgs e ) {
        // Passing an opacity of 0 skips the power overlay branch.
        Render( e, 0.0f );
      }

      public void Render( PaintEventArgs e, float opacity ) {
        // The ball is drawn first into a scratch bitmap exactly scaleDiameter square, so rotated
        // corners that fall outside it are cut off.
        Bitmap tmp = new Bitmap( (int) scaleDiameter, (int) scaleDiameter );
        Matrix Transform = new Matrix();
        // Scale first, then rotate about the center of the scaled square, so the image turns in
        // place.
        Transform.Scale( scaleFactor, scaleFactor, MatrixOrder.Append );
        Transform.RotateAt( angle, new Point( (int) ( scaleDiameter ) / 2, (int) ( scaleDiameter ) / 2 ), MatrixOrder.Append );

        Graphics g = Graphics.FromImage(tmp);
        GraphicsPath gp = new GraphicsPath();
        // The three points are the upper-left, upper-right and lower-left corners; DrawImage with
        // three destination points maps the image onto the transformed parallelogram.
        gp.AddPolygon(new Point[] { new Point(0, 0), new Point(image.Width, 0), new Point(0, image.Height) });
        gp.Transform( Transform );
        PointF[] destPara = gp.PathPoints;
        g.DrawImage( image, destPara );

        e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

        // During a fade, powerball is drawn through the same parallelogram onto its own bitmap and
        // composited over the ball, with its alpha multiplied by opacity through the fourth
        // diagonal entry of the color matrix.
        if( opacity != 0 ) {
          Bitmap tmpopacity = new Bitmap( (int) scaleDiameter, (int) scaleDiameter );
          Graphics gopacity = Graphics.FromImage( tmpopacity );
          using( Image powerball = Resources.powerball )
            gopacity.DrawImage( powerball, destPara );
          float[][] matrixItems = {
                                    new float[5] { 1, 0, 0, 0, 0 },
                                    new float[5] { 0, 1, 0, 0, 0 },
                                    new float[5] { 0, 0, 1, 0, 0 },
                                    new float[5] { 0, 0, 0, opacity, 0 },
                                    new float[5] { 0, 0, 0, 0, 1 }
                                  };
          ColorMatrix colorMatrix = new ColorMatrix(matrixItems);
          ImageAttributes imageAtt = new ImageAttributes();
          imageAtt.SetColorMatrix( colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap );
          g.DrawImage( tmpopacity, new Rectangle( 0, 0, tmp.Width, tmp.Height ), 0, 0, tmp.Width, tmp.Height, GraphicsUnit.Pixel, imageAtt );
          imageAtt.Dispose();
          gopacity.Dispose();
          tmpopacity.Dispose();
        }

        // DrawImageUnscaled places the scratch bitmap with its top-left corner at the truncated
        // location.
        e.Graphics.DrawImageUnscaled( tmp, (int) location.x, (int) location.y );
        g.Dispose();
        gp.Dispose();
        Transform.Dispose();
        tmp.Dispose();
      }
    }

    private System.ComponentModel.IContainer    components;
    private Timer   timer;
    private Ball    magentaBall;
    private Ball    yellowBall;
    /// <summary>
    /// Nominal tick length in milliseconds for the animation timer.
    /// </summary>
    private int     timerInterval = 15;

    /// <summary>
    /// Yellow ball mode: 0 normal, 1 fading into the power look, 2 powered, 3 fading back; only the
    /// double-click handler and BounceLoop change it.
    /// </summary>
    private int     yellowBallState;
    /// <summary>
    /// Ticks elapsed in the current fade; it is reset to 0 when a fade ends.
    /// </summary>
    private int     yellowBallIndex;
    /// <summary>
    /// Opacity passed to the yellow ball's Render for the powerball overlay.
    /// </summary>
    private float   yellowBallOpacity;
    /// <summary>
    /// Cleared by typing stop and pressing Enter; it only skips Move, so the ball keeps spinning.
    /// </summary>
    private bool    yellowBallMoving = true;

    private Random  random = new Random();

    private int     powCount;
    /// <summary>
    /// Alpha of the burst: set to 1 on a collision and lowered by 0.06 each tick.
    /// </summary>
    private float   powOpacity;
    private Image   powImage = Resources.pow;

    /// <summary>
    /// True while the balls overlapped at the previous test; lets IsCollision report only the first
    /// tick of each contact.
    /// </summary>
    private bool    lastWasCollision = false;
    /// <summary>
    /// Top-left corner where RenderPow draws the burst, recorded on the first tick of a contact.
    /// </summary>
    private int     lastCollisionX;
    private int     lastCollisionY;

    /// <summary>
    /// Characters typed since the last Enter.
    /// </summary>
    private StringBuilder   keyPressBuffer = new StringBuilder( "" );

    /// <summary>
    /// Burst images; Collision picks one at random for each new contact.
    /// </summary>
    private Bitmap[] powArray = new Bitmap[] { Resources.pow,
                                               Resources.h1d3_pow2,
                                               Resources.h1d3_pow3,
                                               Resources.h1d3_pow4
    };

    public BounceForm() {
      InitializeComponent();

      // Set window styles for flicker-free double-buffered drawing
      SetStyle( ControlStyles.OptimizedDoubleBuffer, true );
      SetStyle( ControlStyles.AllPaintingInWmPaint, true );
      SetStyle( ControlStyles.UserPaint, true );
      SetStyle( ControlStyles.ResizeRedraw, true );
      UpdateStyles();

      // With the designed 592 × 366 client and integer division, magenta starts at (148, 91) and
      // yellow at (444, 273).
      magentaBall = new Ball( this, Resources.magentaball,
                              new Vector2( ClientRectangle.Width / 4, ClientRectangle.Height / 4 ),
                              new Vector2( 3.5f, 3.5f ), 4.0f );

      yellowBall = new Ball( this, Resources.yellowball,
                             new Vector2( ClientRectangle.Width / 4 * 3, ClientRectangle.Height / 4 * 3 ),
                             new Vector2( 5.5f, 4.8f ), 6.0f );

      // A Windows Forms timer raises Tick on the UI thread, so BounceLoop never runs in the middle
      // of RenderLoop.
      timer = new Timer();
      timer.Interval = timerInterval;
      timer.Enabled = true;
      timer.Tick += new EventHandler( BounceLoop );
      Paint += new PaintEventHandler( RenderLoop );
    }

    protected override void Dispose( bool disposing ) {
      if( disposing && ( components != null ) ) {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    protected override void OnKeyPress( KeyPressEventArgs e ) {
      // Enter (character 13) ends a command; EndsWith means text typed before the word is ignored,
      // and the buffer is cleared whether or not a word matched.
      if( e.KeyChar == 13 ) {
        if( keyPressBuffer.ToString().EndsWith( "stop" ) )
          this.yellowBallMoving = false;
        else if( keyPressBuffer.ToString().EndsWith( "go" ) )
          this.yellowBallMoving = true;
        keyPressBuffer.Remove( 0, keyPressBuffer.Length );
      } else {
        // Every other character, backspace included, is appended as typed.
        keyPressBuffer.Append( e.KeyChar );
      }

      base.OnKeyPress( e );
    }

    protected override void OnDoubleClick( EventArgs e ) {
      // A double-click only starts a fade from a resting state (0 to 1, or 2 to 3); clicks during
      // a fade are ignored.
      if( yellowBallState == 0 || yellowBallState == 2 ) {
        yellowBallState++;
      }

      base.OnDoubleClick( e );
    }

    protected override void OnResize( EventArgs e ) {
      // Forces the form back up to MinimumSize if it was made smaller.
      Rectangle rest = Bounds;
      if( rest.Width < MinimumSize.Width ) {
        Size = new Size( MinimumSize.Width, Size.Height );
      }
      if( Bounds.Height < MinimumSize.Height ) {
        Size = new Size( Size.Width, MinimumSize.Height );
      }

      // A resize can arrive before the constructor creates the balls, hence the null checks;
      // AutoSpeed follows AutoScale because the speed factor comes from the new scale.
      if( magentaBall != null ) {
        magentaBall.AutoScale();
        magentaBall.AutoSpeed();
      }

      if( yellowBall != null ) {
        yellowBall.AutoScale();
        yellowBall.AutoSpeed();
      }

      base.OnResize( e );
    }

    private void Collision( Ball ball1, Ball ball2 ) {
      // Starts a burst at full opacity with a random image from powArray; the ball arguments are
      // not read.
      ++powCount;
      powOpacity = 1.0f;
      powImage = powArray[ random.Next( powArray.Length ) ];
    }

    /// <summary>
    /// Tests the balls for overlap and, when they touch, pushes larger out of the overlap, sends it
    /// away from smaller and recomputes both speeds. Returns true only on the first overlapping
    /// tick of a contact; later overlapping ticks also turn smaller away and return false, and a
    /// tick without overlap clears lastWasCollision.
    /// </summary>
    private bool IsCollision( Ball ball1, Ball ball2 ) {
      Ball    smaller, larger;
      // smaller is ball1 whenever ball2's scaled diameter is at most ball1's, equal sizes
      // included, and ball2 otherwise.
      if( ball2.scaleDiameter <= ball1.scaleDiameter ) {
        smaller = ball1;
        larger = ball2;
      } else {
        smaller = ball2;
        larger = ball1;
      }

      double  smallerRadius = (double) smaller.scaleDiameter / 2;
      double  largerRadius = (double) larger.scaleDiameter / 2;
      // Center-to-center distance, taking each center as the top-left corner plus the radius.
      double  distX = Math.Abs( (double) smaller.location.x + smallerRadius - ( (double) larger.location.x + largerRadius ) );
      double  distY = Math.Abs( (double) smaller.location.y + smallerRadius - ( (double) larger.location.y + largerRadius ) );
      double  distance = Math.Sqrt( distX * distX + distY * distY );

      // Touching counts as overlap: two 100-pixel balls whose centers are exactly 100 apart
      // collide.
      if( distance <= smallerRadius + largerRadius ) {
        double angle = 0;
        int degrees = 0;
        // The quadrant comes from the two top-left corners; if they are equal on either axis, no
        // branch matches, degrees stays 0 and the switch moves nothing. Within each quadrant the
        // angle picks one of two values, which the switch handles alike.
        if( smaller.location.x < larger.location.x && smaller.location.y > larger.location.y ) {
          angle = ( 180.0 * Math.Atan2( distY, distX ) / Math.PI ) * -1 + 90;
          if( angle + 90 < 45 ) {
            degrees = 1;
          } else {
            degrees = 2;
          }
        }
        if( smaller.location.x > larger.location.x && smaller.location.y > larger.location.y ) {
          angle = ( 180.0 * Math.Atan2( distY, distX ) / Math.PI ) * -1 + 90;
          if( angle + 90 < 135 ) {
            degrees = 3;
          } else {
            degrees = 4;
          }
        }
        if( smaller.location.x > larger.location.x && smaller.location.y < larger.location.y ) {
          angle = ( 180.0 * Math.Atan2( distY, distX ) / Math.PI ) * -1 + 90;
          if( angle + 270 < 225 ) {
            degrees = 5;
          } else {
            degrees = 6;
          }
        }
        if( smaller.location.x < larger.location.x && smaller.location.y < larger.location.y ) {
          angle = ( 180.0 * Math.Atan2( distY, distX ) / Math.PI ) * -1 + 90;
          if( angle + 270 < 315 ) {
            degrees = 7;
          } else {
            degrees = 8;
          }
        }
        // The overlap is divided by √2 and applied on both axes, so the diagonal push equals the
        // overlap: radii of 50 and 50 at a distance of 90 give an overlap of 10, or about 7.07 per
        // axis.
        double  dist = ( smallerRadius + largerRadius - distance ) * ( smallerRadius + largerRadius - distance );
        float   unimportant = (float) Math.Sqrt( dist / 2.0 );

        switch( degrees ) {
        case 1:
        case 2:
          // Smaller is left of and below larger: larger is sent and pushed right and up, and on
          // later overlapping ticks smaller is sent left and down; on the first tick the burst
          // point is recorded instead.
          larger.velocity.x = Math.Abs( larger.velocity.x );
          larger.velocity.y = -Math.Abs( larger.velocity.y );
          larger.location.x += unimportant;
          larger.location.y -= unimportant;
          if( lastWasCollision ) {
            smaller.velocity.x = -Math.Abs( smaller.velocity.x );
            smaller.velocity.y = Math.Abs( smaller.velocity.y );
          } else {
            lastCollisionX = (int) ( smaller.location.x + smallerRadius );
            lastCollisionY = (int) ( smaller.location.y - smallerRadius );
          }
          break;
        case 3:
        case 4:
          // Smaller is right of and below larger: larger goes left and up, smaller goes right and
          // down.
          larger.velocity.x = -Math.Abs( larger.velocity.x );
          larger.velocity.y = -Math.Abs( larger.velocity.y );
          larger.location.x -= unimportant;
          larger.location.y -= unimportant;
          if( lastWasCollision ) {
            smaller.velocity.x = Math.Abs( smaller.velocity.x );
            smaller.velocity.y = Math.Abs( smaller.velocity.y );
          } else {
            lastCollisionX = (int) ( smaller.location.x - smallerRadius );
            lastCollisionY = (int) ( smaller.location.y - smallerRadius );
          }
          break;
        case 5:
        case 6:
          // Smaller is right of and above larger: larger goes left and down, smaller goes right
          // and up.
          larger.velocity.x = -Math.Abs( larger.velocity.x );
          larger.velocity.y = Math.Abs( larger.velocity.y );
          larger.location.x -= unimportant;
          larger.location.y += unimportant;
          if( lastWasCollision ) {
            smaller.velocity.x = Math.Abs( smaller.velocity.x );
            smaller.velocity.y = -Math.Abs( smaller.velocity.y );
          } else {
            lastCollisionX = (int) ( smaller.location.x - smallerRadius );
            lastCollisionY = (int) ( smaller.location.y + -smallerRadius );
          }
          break;
        case 7:
        case 8:
          // Smaller is left of and above larger: larger goes right and down, smaller goes left and
          // up.
          larger.velocity.x = Math.Abs( larger.velocity.x );
          larger.velocity.y = Math.Abs( larger.velocity.y );
          larger.location.x += unimportant;
          larger.location.y += unimportant;
          if( lastWasCollision ) {
            smaller.velocity.x = -Math.Abs( smaller.velocity.x );
            smaller.velocity.y = -Math.Abs( smaller.velocity.y );
          } else {
            lastCollisionX = (int) ( smaller.location.x + smallerRadius );
            lastCollisionY = (int) ( smaller.location.y + smallerRadius );
          }
          break;
        }

        // Velocities may have changed, so speedVelocity is rebuilt for both balls before the next
        // Move.
        smaller.AutoSpeed();
        larger.AutoSpeed();
        // lastWasCollision stays set until a test finds no overlap, so a long contact reports only
        // once.
        if( lastWasCollision ) {
          return false;
        } else {
          lastWasCollision = true;
        }
      } else {
        lastWasCollision = false;
      }
      return lastWasCollision;
    }

    /// <summary>
    /// Draws the current burst image at the recorded corner, scaled from the yellow ball's scale
    /// (0.6 for yellow images under 100 pixels wide, 0.8 otherwise) and faded by powOpacity. It
    /// runs on every paint, so after the fade it is still drawn, fully transparent.
    /// </summary>
    public void RenderPow( PaintEventArgs e ) {
      float   PowScaleFactor;
      if( yellowBall.diameter < 100 )
        PowScaleFactor = 0.6f * yellowBall.scaleFactor;
      else
        PowScaleFactor = 0.8f * yellowBall.scaleFactor;
      // The scratch bitmap is a square whose side comes from the image height; a 200-pixel-tall
      // burst at a factor of 0.8 gives 160.
      int     maxDirLength = (int) ( powImage.Height * PowScaleFactor );
      Bitmap  tmp = new Bitmap( maxDirLength, maxDirLength );
      Matrix  Transform = new Matrix();
      Transform.Scale( PowScaleFactor, PowScaleFactor, MatrixOrder.Append );

      Graphics g = Graphics.FromImage(tmp);
      GraphicsPath gp = new GraphicsPath();
      gp.AddPolygon(new Point[] { new Point(0, 0), new Point(powImage.Width, 0), new Point(0, powImage.Height) });
      gp.Transform( Transform );
      PointF[] destPara = gp.PathPoints;
      g.DrawImage( powImage, destPara );

      // Only alpha changes: the fourth diagonal entry multiplies it by powOpacity.
      float[][] matrixItems = {
                                    new float[5] { 1, 0, 0, 0, 0 },
                                    new float[5] { 0, 1, 0, 0, 0 },
                                    new float[5] { 0, 0, 1, 0, 0 },
                                    new float[5] { 0, 0, 0, powOpacity, 0 },
                                    new float[5] { 0, 0, 0, 0, 1 }
                                  };
      ColorMatrix colorMatrix = new ColorMatrix(matrixItems);
      ImageAttributes imageAtt = new ImageAttributes();
      imageAtt.SetColorMatrix( colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap );

      e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
      e.Graphics.DrawImage( tmp, new Rectangle( lastCollisionX, lastCollisionY, tmp.Width, tmp.Height ), 0, 0, tmp.Width, tmp.Height, GraphicsUnit.Pixel, imageAtt );
      imageAtt.Dispose();
      g.Dispose();
      gp.Dispose();
      Transform.Dispose();
      tmp.Dispose();
    }

    /// <summary>
    /// One animation step per timer tick; nothing here appears on screen until the closing
    /// Invalidate triggers a repaint.
    /// </summary>
    public void BounceLoop( object ob, EventArgs e ) {
      switch( yellowBallState ) {
      case 1:
        // The first tick of a fade swaps in h1d3_yellowballp, and SetImage recenters the ball if
        // its size differs.
        if( yellowBallIndex == 0 )
          yellowBall.SetImage( Resources.h1d3_yellowballp );
        ++yellowBallIndex;
        // Integer division makes the opacity rise in steps of 0.1 every 6 ticks: index 6 gives
        // 0.1, index 59 gives 0.9, and index 60 reaches 1.0, where the fade ends and the ball
        // switches to the powerball image with the overlay off.
        yellowBallOpacity = yellowBallIndex / 6 * 0.1f;
        if( yellowBallOpacity >= 1.0f ) {
          yellowBallState = 2;
          yellowBallIndex = 0;
          yellowBallOpacity = 0;
          yellowBall.SetImage( Resources.powerball );
        }
        break;
      case 3:
        if( yellowBallIndex == 0 )
          yellowBall.SetImage( Resources.h1d3_yellowballp );
        ++yellowBallIndex;
        // Mirror of the fade-in: 1.0 minus the same stepped value, reaching 0 at index 60 and
        // restoring the plain yellow image.
        yellowBallOpacity = 1.0f - yellowBallIndex / 6 * 0.1f;
        if( yellowBallOpacity <= 0.0f ) {
          yellowBallState = 0;
          yellowBallIndex = 0;
          yellowBallOpacity = 0;
          yellowBall.SetImage( Resources.yellowball );
        }
        break;
      case 0:
        break;
      }

      if( powOpacity > 0.0f ) {
        // From 1.0 the burst reaches 0 after 17 ticks, about a quarter second at 15 ms; the clamp
        // below stops at 0 when the last step overshoots.
        powOpacity -= 0.06f;
      }
      if( powOpacity < 0.0f ) {
        powOpacity = 0.0f;
      }

      // Magenta always moves; yellow always rotates but moves only while yellowBallMoving is set.
      this.magentaBall.Rotate();
      this.magentaBall.Move();

      this.yellowBall.Rotate();
      if( this.yellowBallMoving ) {
        this.yellowBall.Move();
      }

      // IsCollision has already separated the balls; Collision only starts the burst, once per
      // contact.
      if( this.IsCollision( magentaBall, yellowBall ) ) {
        this.Collision( magentaBall, yellowBall );
      }

      this.Invalidate( this.ClientRectangle );
    }

    public void RenderLoop( object ob, PaintEventArgs e ) {
      // Drawing order puts the yellow ball over magenta and the burst over both.
      this.magentaBall.Render( e );
      this.yellowBall.Render( e, this.yellowBallOpacity );
      this.RenderPow( e );
    }
  }
}
