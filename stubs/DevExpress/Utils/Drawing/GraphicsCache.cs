// Stand-in for DevExpress: GraphicsCache, the graphics surface handed to painters.
using System;
using System.Drawing;

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache : IDisposable
    {
        public GraphicsCache(Graphics graphics)
        {
            Graphics = graphics;
        }

        public Graphics Graphics { get; private set; }

        /// <summary>Releases the cache; the Graphics belongs to the caller and is not disposed.</summary>
        public void Dispose()
        {
            Graphics = null;
        }
    }
}
