/*
 * A serializable list of ImageItem entries with no members beyond List.
 */
using System;
using System.Collections.Generic;
using System.Security.Permissions;

namespace GarlaDor.Dialog.UIControls
{
  [Serializable]
  public class ImageList : List<ImageItem>
  {
  }
}
