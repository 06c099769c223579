// Stand-in for the key runtime's .NET API (a device driver's API, which can't be had): the feature a session
// logs in to.
namespace Aladdin.HASP
{
    public class HaspFeature
    {
        public HaspFeature(int featureId)
        {
            FeatureId = featureId;
        }

        public int FeatureId { get; }
    }
}
