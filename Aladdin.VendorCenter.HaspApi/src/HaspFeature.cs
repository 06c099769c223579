namespace Aladdin.VendorCenter.HaspApi
{
	#region Implementation of HaspFeature
	public class HaspFeature
	{
		private int _featureId;

        // Default constructor.
		public HaspFeature() : base()
		{
		}

        // Initialize the feature with the given feature id.
		public HaspFeature(int inFeatureId) : base()
		{
			_featureId = inFeatureId;
		}

		public int FeatureId
		{
			get { return(_featureId); }
			set { _featureId = value; }
		}
	}
	#endregion
}
