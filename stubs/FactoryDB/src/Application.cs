// Stand-in for the order/licence server and its client library (Aladdin.VendorCenter.FactoryDB):
// the Application namespace the client code names in a using alias. It holds no public type, so the
// simple name Application still means System.Windows.Forms.Application in the client code.
namespace Aladdin.VendorCenter.FactoryDB.Application
{
    internal static class NamespaceMarker
    {
    }
}
