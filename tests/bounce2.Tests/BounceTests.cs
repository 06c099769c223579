using Xunit;
namespace bounce2.Tests {
  public class BounceTests {
    [Fact]
    public void FormBuilds() {
      using (var f = new BounceForm()) { Assert.NotNull(f); }
    }
  }
}
