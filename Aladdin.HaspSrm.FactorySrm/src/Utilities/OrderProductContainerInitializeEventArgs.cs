/*
 * Carries two facts about an order when its product container is initialized: how many products
 * the order holds and whether it has free parameters. Both are set by the constructor and stay
 * writable through their properties.
 */
namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
  using System;

  #region OrderProductContainerInitializeEventArgs

  public class OrderProductContainerInitializeEventArgs : EventArgs
  {
    #region Fields

    // Наличие свободных параметров в order-е
    bool _orderHasFreeParams;
    // Количество продуктов в order
    int _productsInOrderCount;

    #endregion

    #region Construction

    /// <summary>
    /// The count is stored as given, with no range check, so zero or negative values pass through.
    /// </summary>
    public OrderProductContainerInitializeEventArgs(int inProductsInOrderCount, bool inOrderHasFreeParams)
    {
      _productsInOrderCount = inProductsInOrderCount;
      _orderHasFreeParams = inOrderHasFreeParams;
    }

    #endregion
    
    #region Properties

    public int ProductsInOrderCount
    {
      get { return _productsInOrderCount; }
      set { _productsInOrderCount = value; }
    }

    public bool OrderHasFreeParams
    {
      get { return _orderHasFreeParams; }
      set { _orderHasFreeParams = value; }
    }
    
    #endregion
  }

  #endregion
}
