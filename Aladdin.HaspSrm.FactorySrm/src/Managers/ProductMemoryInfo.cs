/*
 * Plain data holders for a product's memory layout. ProductMemoryInfo ties a memory object to its
 * list of segments, an address space size and a selector handle. MemorySegmentInfo describes one
 * segment by its start address, length, display appearance and content. Neither type validates or
 * computes anything: each value is stored as given through constructors or properties.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Drawing.Text;
using Aladdin.VendorCenter.FactoryDB;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
  /// <summary>
  /// Keeps Product's memory info 
  /// </summary>
  class ProductMemoryInfo
  {
    IMemory _iMemory = null;
    List<MemorySegmentInfo> _arrayOfMemorySegments = null;

    ///<summary>Keeps memory selector handle for release</summary>
    object _memorySelectorHandle = null;

    /// <summary>
    /// Stays 0 unless the three-argument constructor or the property sets it.
    /// </summary>
    int _addressSpaceSize = 0;

    public IMemory Memory
    {
      get { return _iMemory; }
      set { _iMemory = value; }
    }

    public List<MemorySegmentInfo> ArrayOfMemorySegments
    {
      get { return _arrayOfMemorySegments; }
      set { _arrayOfMemorySegments = value; }
    }

    /// <summary>
    /// No constructor sets this, so it stays null until it is assigned through the property.
    /// </summary>
    public object MemorySelectorHandle
    {
      get { return _memorySelectorHandle; }
      set { _memorySelectorHandle = value; }
    }

    public int AddressSpaceSize
    {
      get { return _addressSpaceSize; }
      set { _addressSpaceSize = value; }
    }

    public ProductMemoryInfo()
    {
      _iMemory = null;
      _arrayOfMemorySegments = null;
      _memorySelectorHandle = null;
      _addressSpaceSize = 0;
    }

    /// <summary>
    /// Leaves AddressSpaceSize at 0 and the selector handle null. The segment list is stored by
    /// reference, so later changes to the caller's list show up here.
    /// </summary>
    public ProductMemoryInfo(
      IMemory inMemory,
      List<MemorySegmentInfo> inArrayOfMemorySegments)
    {
      _iMemory = inMemory;
      _arrayOfMemorySegments = inArrayOfMemorySegments;
      _memorySelectorHandle = null;
      _addressSpaceSize = 0;
    }

    public ProductMemoryInfo(
      IMemory inMemory,
      List<MemorySegmentInfo> inArrayOfMemorySegments, 
      int inAddressSpaceSize)
    {
      _iMemory = inMemory;
      _arrayOfMemorySegments = inArrayOfMemorySegments;
      _memorySelectorHandle = null;
      _addressSpaceSize = inAddressSpaceSize;
    }
  }

  /// <summary>
  /// Keeps memory segment info 
  /// </summary>
  class MemorySegmentInfo
  {
    /// <summary>
    /// ID, start address and length start at 0 and accept any Int32, negatives included, because
    /// the setters store values unchanged.
    /// </summary>
    private int _id = 0;
    private int _fromAddress = 0;
    private int _length = 0;

    // '''''''''''''''''''Appearance''''''''''''''''''''''

    private Color _color = Color.Empty;
    /// <summary>
    /// Name, description and content start as empty strings rather than null.
    /// </summary>
    private string _segmentName = string.Empty;
    private string _segmentDescription = string.Empty;

    // ''''''''''''''''Collected additional info''''''''''

    /// <summary>
    /// Keeps memory content
    /// </summary>
    private string _content = string.Empty;

    /// <summary>
    /// Memory ID, where segment is placed
    /// </summary>
    private Int32 _memoryID = 0;

    /// <summary>
    /// Product ID, where segment is placed
    /// </summary>
    private Int32 _productID = 0;

    /// <summary>
    /// Only a flag: setting it changes no other field of the segment.
    /// </summary>
    private bool _isFreeMemory = false;

    // '''''''''''''''''''Properies''''''''''''''''''''''''

    public MemorySegmentInfo()
    {
    }

    /// <summary>
    /// Each property below reads or writes its backing field directly, with no side effects.
    /// </summary>
    public Int32 ID
    {
      get { return _id; }
      set { _id = value; }
    }

    public Int32 FromAddress
    {
      get { return _fromAddress; }
      set { _fromAddress = value; }
    }

    public Int32 Length
    {
      get { return _length; }
      set { _length = value; }
    }

    public Color Color
    {
      get { return _color; }
      set { _color = value; }
    }

    public string SegmentName
    {
      get { return _segmentName; }
      set { _segmentName = value; }
    }

    public string SegmentDescription
    {
      get { return _segmentDescription; }
      set { _segmentDescription = value; }
    }

    public bool IsFreeMemory
    {
      get { return _isFreeMemory; }
      set { _isFreeMemory = value; }
    }

    public string MemoryContent
    {
      get { return _content; }
      set { _content = value; }
    }

    public Int32 MemoryID
    {
      get { return _memoryID; }
      set { _memoryID = value; }
    }

    public Int32 ProductID
    {
      get { return _productID; }
      set { _productID = value; }
    }
  }
}
