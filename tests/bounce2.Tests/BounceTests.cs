using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace bounce2.Tests {
  public class BounceTests {
    static T Field<T>(BounceForm form, string name) =>
      (T) typeof(BounceForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    static void Call(BounceForm form, string name, EventArgs e) =>
      form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { e });

    static void Step(BounceForm form, int ticks = 1) {
      for (int i = 0; i < ticks; i++) form.BounceLoop(null, EventArgs.Empty);
    }

    [Fact]
    public void TimerStepMovesAndSpinsBothBalls() {
      using (var form = new BounceForm()) {
        var magenta = Field<BounceForm.Ball>(form, "magentaBall");
        var yellow = Field<BounceForm.Ball>(form, "yellowBall");
        Vector2 m = magenta.location, y = yellow.location;
        Step(form);
        Assert.True(magenta.location.x > m.x && magenta.location.y > m.y);
        Assert.True(yellow.location.x > y.x);
        Assert.Equal(1 + 4.0f, magenta.angle);
      }
    }

    [Fact]
    public void BallBouncesOffTheRightAndTopEdges() {
      using (var form = new BounceForm()) {
        var magenta = Field<BounceForm.Ball>(form, "magentaBall");
        magenta.location = new Vector2(form.ClientSize.Width - magenta.scaleDiameter, 2);
        magenta.velocity = new Vector2(3.5f, -3.5f);
        magenta.AutoSpeed();
        Step(form);
        Assert.True(magenta.velocity.x < 0 && magenta.velocity.y > 0);
        float x = magenta.location.x;
        Step(form);
        Assert.True(magenta.location.x < x && magenta.location.y >= 0);
      }
    }

    [Fact]
    public void CollisionPushesTheBallsApartAndStartsOneBurstPerContact() {
      using (var form = new BounceForm()) {
        var magenta = Field<BounceForm.Ball>(form, "magentaBall");
        var yellow = Field<BounceForm.Ball>(form, "yellowBall");
        magenta.location = new Vector2(100, 150);
        yellow.location = new Vector2(160, 90);
        Step(form);
        Assert.Equal(1, Field<int>(form, "powCount"));
        Assert.Equal(1.0f, Field<float>(form, "powOpacity"));
        Assert.True(yellow.velocity.y < 0);
        yellow.location = new Vector2(magenta.location.x + 50, magenta.location.y - 50);
        Step(form);
        Assert.Equal(1, Field<int>(form, "powCount"));
        Assert.Equal(0.94f, Field<float>(form, "powOpacity"), 3);
      }
    }

    [Fact]
    public void DoubleClickFadesThePowerBallInOverSixtyTicksAndBackOut() {
      using (var form = new BounceForm()) {
        Call(form, "OnDoubleClick", EventArgs.Empty);
        Step(form, 59);
        Call(form, "OnDoubleClick", EventArgs.Empty);
        Assert.Equal(1, Field<int>(form, "yellowBallState"));
        Step(form);
        Assert.Equal(2, Field<int>(form, "yellowBallState"));
        Call(form, "OnDoubleClick", EventArgs.Empty);
        Step(form, 60);
        Assert.Equal(0, Field<int>(form, "yellowBallState"));
      }
    }

    [Fact]
    public void TypedStopHaltsTheYellowBallAndGoRestartsIt() {
      using (var form = new BounceForm()) {
        var yellow = Field<BounceForm.Ball>(form, "yellowBall");
        foreach (char c in "xstop\r") Call(form, "OnKeyPress", new KeyPressEventArgs(c));
        Vector2 y = yellow.location;
        float angle = yellow.angle;
        Step(form);
        Assert.Equal(y.x, yellow.location.x);
        Assert.NotEqual(angle, yellow.angle);
        foreach (char c in "go\r") Call(form, "OnKeyPress", new KeyPressEventArgs(c));
        Step(form);
        Assert.NotEqual(y.x, yellow.location.x);
      }
    }
  }
}
