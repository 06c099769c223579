/*
 * Reads an image from a resource embedded in the executing assembly the first time Image is read,
 * then returns that same instance on later reads.
 */
using System.IO;
using System.Reflection;

namespace Aladdin.HaspSrm.Resources.ZenneLor
{
    internal class PrilerenImageInfo
    {
        #region Fields

        /// <summary>
        /// Stays null until a load succeeds, so a missing resource is looked up again on every
        /// read.
        /// </summary>
        private System.Drawing.Image _cachedImage;

        #endregion

        #region Properties

        public System.Drawing.Image Image
        {
            get
            {
                return GetCachedImage();
            }
        }

        /// <summary>
        /// Must be the full manifest resource name, because it is passed unchanged to
        /// GetManifestResourceStream.
        /// </summary>
        private readonly string _resourceManifestName = string.Empty;

        #endregion

        #region Constructors

        public PrilerenImageInfo(string inManifestName)
        {
            this._resourceManifestName = inManifestName;
            this._cachedImage = null;
        }

        #endregion

        #region Private functions

        private System.Drawing.Image GetCachedImage()
        {
            if (_cachedImage == null)
            {
                System.Reflection.Assembly callingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                // The stream is null when no resource has that name, and then Image returns null.
                System.IO.Stream imageStream = callingAssembly.GetManifestResourceStream(_resourceManifestName);
                if (imageStream != null)
                {
                    _cachedImage = System.Drawing.Image.FromStream(imageStream);
                }
            }

            return this._cachedImage;
        }

        #endregion
    }
}
