/*
 * Holds the state of one licensed feature of a product while its license script is edited: the
 * feature, its product, the starting script, an edited script, fixed parameters, a node handle, a
 * conflict flag and two exclusion flags. Every member is a plain read/write property with no
 * checks, so any consistency between fields is kept by the callers that set them.
 */
namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
  using System;

  using Aladdin.HaspSrm.RenmeRel;
  using Aladdin.VendorCenter.FactoryDB;

  #region FeatureItemInfo

  public class FeatureItemInfo
  {
    #region Fields

    // Редактируемый лицензионный сценарий
    private LicenseScript _editedLicenseScript;
    // Конфликты на розевтке лицензии
    private bool _featureConflicts;
    // Строка в таблице отобранных лицензий
    private Object _featureNodeHandle;
    // Массив зафиксированных параметров
    private KeyValuePairCollection _fixedParametersCollection;
    // Лицензируемая опция
    private IFeature _iFeature;
    // Продукт
    private IProduct _iProduct;
    // Можно ли исключить
    private bool _isExcludable;
    // Флаг исключения
    private bool _isExcluded;
    // Исходный лицензионный сценарий
    private LicenseScript _licenseScript;
    #endregion

    public FeatureItemInfo(IFeature inFeature, IProduct inProduct, LicenseScript inLicenseScript, bool isExcludable, bool isExcluded)
    {        
      _iFeature = inFeature;
      _iProduct = inProduct;
      _licenseScript = inLicenseScript;
      // The edited script starts as the script passed in, so EditedLicenseScript returns a usable
      // value before any edit is assigned.
      _editedLicenseScript = inLicenseScript;
      // Fixed parameters and the node handle start null and stay null until their setters are
      // called, so readers must test for null.
      _fixedParametersCollection = null;
      _featureNodeHandle = null;
      // The conflict flag starts false and changes only through the FeatureConflicts setter.
      _featureConflicts = false;
      _isExcludable = isExcludable;
      // The two exclusion flags are stored as given, each on its own.
      _isExcluded = isExcluded;
    }
   
    #region Properties

    public IFeature Feature
    {
      get { return _iFeature; }
      set { _iFeature = value; }
    }

    public IProduct Product
    {
      get { return _iProduct; }
      set { _iProduct = value; }
    }

    public LicenseScript LicenseScript
    {
      get { return _licenseScript; }
      set { _licenseScript = value; }
    }

    public LicenseScript EditedLicenseScript
    {
      get { return _editedLicenseScript; }
      set { _editedLicenseScript = value; }
    }

    public KeyValuePairCollection FixedParameters
    {
      get { return _fixedParametersCollection; }
      set { _fixedParametersCollection = value; }
    }

    /// <summary>
    /// Typed as object, so callers must cast it back to the type they stored.
    /// </summary>
    public object FeatureNodeHandle
    {
      get { return _featureNodeHandle; }
      set { _featureNodeHandle = value; }
    }

    public bool FeatureConflicts
    {
      get { return _featureConflicts; }
      set { _featureConflicts = value; }
    }

    public bool IsExcludable
    {
      get { return _isExcludable; }
      set { _isExcludable = value; }
    }

    public bool IsExcluded
    {
      get { return _isExcluded; }
      set { _isExcluded = value; }
    }

    #endregion
  }

  #endregion
}
