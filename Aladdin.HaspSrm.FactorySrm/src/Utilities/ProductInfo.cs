/*
 * Describes one product for an order: the product, its selected features as FeatureItemInfo items,
 * an in-order flag, a sequence ID and an arrangement number. CompareTo orders instances by
 * sequence ID, then by arrangement, which lets a non-generic sort arrange them.
 */
namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
  using System;
  using System.Collections.Generic;

  using Aladdin.VendorCenter.FactoryDB;

  #region ProductInfo

  public class ProductInfo : IComparable
  {
    #region Fields

    // Номер для совместной сортировки в order
    private int _arrangement;
    // Массив отобранных опций - FeatureItemInfo
    private List<FeatureItemInfo> _arrayOfFeaturesInfo;
    // Флаг наличия данного продукта в order
    private bool _inOrderFlag;
    // Продукт
    private IProduct _iProduct;
    // Уникальный номер (СУРМ + номер в СУРМ)
    private int _sequenceID;
   
    #endregion
   
    #region Construction

    /// <summary>
    /// This overload leaves the feature list null, the in-order flag false, and the sequence ID and
    /// arrangement zero.
    /// </summary>
    public ProductInfo(IProduct inProduct)
    {
      _iProduct = inProduct;
    }

    /// <summary>
    /// The list is kept as the same reference passed in, so later changes to that list show here.
    /// </summary>
    public ProductInfo(IProduct inProduct, List<FeatureItemInfo> inArrayOfFeaturesInfo, bool inInOrder, int inSequenceID)
    {
      _iProduct = inProduct;
      _arrayOfFeaturesInfo = inArrayOfFeaturesInfo;
      _inOrderFlag = inInOrder;
      _sequenceID = inSequenceID;
    }
  
    #endregion

    #region Properties

    public IProduct Product
    {
      get { return _iProduct; }
      set { _iProduct = value; }
    }

    public bool InOrder
    {
      get { return _inOrderFlag; }
      set { _inOrderFlag = value; }
    }

    public int SequenceID
    {
      get { return _sequenceID; }
      set { _sequenceID = value; }
    }

    public List<FeatureItemInfo> ArrayOfFeaturesInfo
    {
      get { return _arrayOfFeaturesInfo; }
      set { _arrayOfFeaturesInfo = value; }
    }

    public int Arrangement
    {
      get { return _arrangement; }
      set { _arrangement = value; }
    }
   
    #endregion

    #region Methods

    /// <summary>
    /// The result is the difference of sequence IDs: IDs 5 and 3 give 2, so this instance sorts
    /// after. Equal IDs fall back to arrangement, where 1 and 4 give -3. An argument that is not a
    /// ProductInfo, null included, compares as 0 (equal).
    /// </summary>
    public int CompareTo(object obj)
    {
      int result = 0;
      ProductInfo o = obj as ProductInfo;
      if (o != null)
      {
        result = _sequenceID - o._sequenceID;
        if (result == 0)
        {
          result = _arrangement - o._arrangement;
        }
      }
      return result;
    }
    
    #endregion
  }  

  #endregion
}
