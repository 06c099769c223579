/*
 * Holds the state attached to a single node: an owner object, an arbitrary tag, and flags for free
 * license parameters, modification, conflicts and exclusion. The constructor sets every field
 * except the mouse-down flag, and each field has a plain read/write property with no validation
 * and no change notification.
 */
using Aladdin.HaspSrm.FactorySrm.Managers;

namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
  #region public class AksProductOrderTreeListNodeTag
  public class PrilerenProductOrderTreeListNodeTag
  {
    #region public AksProductOrderTreeListNodeTag(object inOwner, object inTag, bool inHasFreeLicenseParams, bool inHasFullFreeParams, bool inWasModified, bool inConflicts, bool isExcludable, bool isExcluded)
    /// <summary>
    /// Values are stored exactly as given, so a null owner or tag is kept.
    /// </summary>
    public PrilerenProductOrderTreeListNodeTag(object inOwner, object inTag, bool inHasFreeLicenseParams, bool inHasFullFreeParams, bool inWasModified, bool inConflicts, bool isExcludable, bool isExcluded)
    {
      _owner = inOwner;
      _nodeTag = inTag;
      _hasFreeLicenseParams = inHasFreeLicenseParams;
      _hasFullFreeParams = inHasFullFreeParams;
      _wasModified = inWasModified;
      _conflicts = inConflicts;
      _isExcludable = isExcludable;
      _isExcluded = isExcluded;
    }
    #endregion    

    #region private fields
    private object               _owner;
    private object               _nodeTag;
    private bool                 _hasFreeLicenseParams;
    private bool                 _hasFullFreeParams;
    /// <summary>
    /// This is the only field the constructor leaves alone; it starts false and changes only
    /// through NodeMouseDown.
    /// </summary>
    private bool                 _nodeMouseDown;
    private bool                 _wasModified;
    private bool                 _conflicts;
    private bool                 _isExcludable;
    private bool                 _isExcluded;
    #endregion

    #region public properties
    public object Owner
    {
      get
      {
        return _owner;
      }
      set
      {
        _owner = value;
      }
    }

    /// <summary>
    /// Tag reads and writes _nodeTag, so the property and the field have different names but hold
    /// the same value.
    /// </summary>
    public object Tag
    {
      get
      {
        return _nodeTag;
      }
      set
      {
        _nodeTag = value;
      }
    }

    public bool HasFreeLicenseParams
    {
      get
      {
        return _hasFreeLicenseParams;
      }
      set
      {
        _hasFreeLicenseParams = value;
      }
    }

    public bool HasFullFreeParams
    {
      get
      {
        return _hasFullFreeParams;
      }
      set
      {
        _hasFullFreeParams = value;
      }
    }

    public bool NodeMouseDown
    {
      get
      {
        return _nodeMouseDown;
      }
      set
      {
        _nodeMouseDown = value;
      }
    }

    public bool WasModified
    {
      get
      {
        return _wasModified;
      }
      set
      {
        _wasModified = value;
      }
    }

    public bool Conflicts
    {
      get
      {
        return _conflicts;
      }
      set
      {
        _conflicts = value;
      }
    }

    public bool IsExcludable
    {
      get
      {
        return _isExcludable;
      }
      set
      {
        _isExcludable = value;
      }
    }

    public bool IsExcluded
    {
      get
      {
        return _isExcluded;
      }
      set
      {
        _isExcluded = value;
      }
    }

    #endregion
  }
  #endregion

}
