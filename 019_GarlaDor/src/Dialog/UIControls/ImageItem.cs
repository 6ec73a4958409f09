/*
 * Pairs an image with a name and serializes both through ISerializable. GetObjectData writes
 * "Name" and "Picture" entries that the protected constructor reads back, so the keys must match
 * on both sides.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace GarlaDor.Dialog.UIControls
{
  [Serializable]
  public class ImageItem : ISerializable
  {
    private Image _image;
    private string _name;

    public ImageItem()
    {
      this._name = "";
    }

    public ImageItem(Image Image, string Name)
    {
      this._name = Name;
      this._image = Image;
    }

    public Image Picture
    {
      get
      {
        return this._image;
      }
      set
      {
        this._image = value;
      }
    }

    public string Name
    {
      get
      {
        return this._name;
      }
      set
      {
        this._name = value;
      }
    }

    public virtual void GetObjectData(SerializationInfo Info, StreamingContext Context)
    {
      if (Info == null)
        throw new ArgumentNullException("info");
      Info.AddValue("Name", this._name);
      Info.AddValue("Picture", this._image, typeof (Image));
    }

    [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
    protected ImageItem(SerializationInfo Info, StreamingContext Context)
    {
      if (Info == null)
        throw new ArgumentNullException("info");
      this._name = (string) Info.GetValue("Name", typeof (string));
      this._image = (Image) Info.GetValue("Picture", typeof (Image));
    }
  }
}
