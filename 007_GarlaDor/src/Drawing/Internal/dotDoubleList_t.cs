namespace GarlaDor.Drawing.Internal
{
  using System;
  using System.Runtime.InteropServices;
  using GarlaDor.DrawingInternal;

  /// <summary>
  /// Marshalled list of doubles with a fixed inline buffer of DOUBLELIST_CHUNK_SIZE elements.
  /// </summary>
  [Serializable]
  public struct dotDoubleList_t
  {
    const int DOUBLELIST_CHUNK_SIZE = 50;

    /// <summary>
    /// Index of current item
    /// </summary>
    public int iCurrentItem;

    /// <summary>
    /// Total no. of points in list
    /// </summary>
    public int nItems;

    /// <summary>
    /// No. of points in current set
    /// </summary>
    public int nItemsInSet;

    /// <summary>
    /// List of points
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = DOUBLELIST_CHUNK_SIZE)]
    public double[] aDoubleList;

    /// <summary>
    /// Client identification data
    /// </summary>
    public dotClientId_t ClientId;

    /// <summary>
    /// The input must hold at most DOUBLELIST_CHUNK_SIZE (50) values, or the copy throws
    /// IndexOutOfRangeException. Unused slots stay 0.
    /// </summary>
    public dotDoubleList_t(double[] List)
    {
      this.iCurrentItem = 0;
      this.nItems = List.Length;
      this.nItemsInSet = List.Length;
      this.aDoubleList = new double[DOUBLELIST_CHUNK_SIZE];

      for (int index = 0; index < List.Length; index++)
      {
        this.aDoubleList[index] = List[index];
      }

      this.ClientId = dotClientId_t.GetClientId();
    }
  }
}
