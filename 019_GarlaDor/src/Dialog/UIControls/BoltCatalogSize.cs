using System.Windows.Forms;
using GarlaDor.Catalogs;
using GarlaDor.Dialog.UIControls;


namespace GarlaDor.Dialog.UIControls
{
    /// <summary>
    /// A Bindable ComboBox control that populates the bolt size collected from the catalog
    /// </summary>
    public class BoltCatalogSize : ComboBox
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public BoltCatalogSize()
            : base()
        {
        }
    }
}
