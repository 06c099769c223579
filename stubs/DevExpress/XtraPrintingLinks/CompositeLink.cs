// Stand-in for DevExpress: CompositeLink, a link whose document is the content of its links, one after another.
using System.Collections.Generic;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraPrintingLinks
{
    public class CompositeLink : Link
    {
        public CompositeLink(PrintingSystem printingSystem) : base(printingSystem) { }

        public LinkCollection Links { get; } = new LinkCollection();

        internal override void AddAreas(BrickGraphics graph)
        {
            base.AddAreas(graph);
            foreach (Link link in Links) link.AddAreas(graph);
        }
    }

    public class LinkCollection : List<Link>
    {
    }
}
