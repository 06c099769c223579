using System;
using System.Drawing;
using Xunit;
using Images = Aladdin.HaspSrm.Resources.ZenneLor.PrilerenHaspSrmImages;

namespace Aladdin.HaspSrm.Resources.ZenneLor.Tests {
  public class ImageCatalogueTests {
    [Fact]
    public void GetImageLoadsTheEmbeddedPictureOnceAndKeepsIt() {
      Image splash = Images.GetImage(Images.PrilerenMiscIcons.BusinessStudioSplash);
      Assert.Equal(new Size(400, 250), splash.Size);
      Assert.Same(splash, Images.GetImage(Images.PrilerenMiscIcons.BusinessStudioSplash));
      Assert.Equal(new Size(48, 48), Images.GetImage(Images.PrilerenMiscIcons.NetKey).Size);
    }

    [Fact]
    public void EveryMemberOfEveryCategoryHasAPicture() {
      foreach (Type category in typeof(Images).GetNestedTypes()) {
        var getImage = typeof(Images).GetMethod("GetImage", new[] { category });
        foreach (object member in Enum.GetValues(category))
          Assert.True(getImage.Invoke(null, new[] { member }) is Image, category.Name + "." + member);
      }
    }

    [Fact]
    public void ValuesOutsideACategoryGiveNull() {
      Assert.Null(Images.GetImage((Images.PrilerenObjectsIcons)7));
      Assert.Null(Images.GetImage((Images.PrilerenRotatingCirclesControl)(-1)));
    }
  }
}
