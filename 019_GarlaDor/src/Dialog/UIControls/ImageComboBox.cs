using System.Drawing;
using System.Windows.Forms;

namespace GarlaDor.Dialog.UIControls
{
    /// <summary>
    /// A drop-down list whose items may be ImageItems: each is drawn as its picture followed by its
    /// name; other items are drawn as their text.
    /// </summary>
    public class ImageComboBox : ComboBox
    {
        public ImageComboBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                object item = Items[e.Index];
                Rectangle bounds = e.Bounds;
                ImageItem imageItem = item as ImageItem;
                if (imageItem?.Picture != null)
                {
                    e.Graphics.DrawImage(imageItem.Picture, bounds.Left, bounds.Top, bounds.Height, bounds.Height);
                    bounds.X += bounds.Height + 2;
                }
                TextRenderer.DrawText(e.Graphics, imageItem != null ? imageItem.Name : GetItemText(item), e.Font, bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    /// <summary>An ImageComboBox that shows a tool tip (translated by the dialog's localization).</summary>
    public class ImageListComboBox : ImageComboBox
    {
        private readonly ToolTip toolTip = new ToolTip();
        private string toolTipText = string.Empty;

        public string ToolTipText
        {
            get { return toolTipText; }
            set
            {
                toolTipText = value ?? string.Empty;
                toolTip.SetToolTip(this, toolTipText);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
