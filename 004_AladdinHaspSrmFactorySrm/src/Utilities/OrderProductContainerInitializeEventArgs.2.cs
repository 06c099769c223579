namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
    public delegate void OrderProductContainerInitializeEventHandler(object sender, OrderProductContainerInitializeEventArgs e);
}
