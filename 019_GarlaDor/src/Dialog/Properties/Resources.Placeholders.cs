/*
 * Supplies the component catalog form's images as Resources properties, each a blank 16 by 16
 * bitmap.
 */
using System.Drawing;

namespace GarlaDor.Dialog.Properties
{
    /// <summary>
    /// The images of the component catalog form, which the first commit's resources lack: blank
    /// 16x16 placeholders.
    /// </summary>
    public partial class Resources
    {
        /// <summary>
        /// Being expression-bodied, every read builds a new Bitmap, so two reads never share one
        /// object and each caller has its own to dispose.
        /// </summary>
        internal static Bitmap cc_search => new Bitmap(16, 16);
        internal static Bitmap cc_folder_view => new Bitmap(16, 16);
        internal static Bitmap element_catalog_connection => new Bitmap(16, 16);
        internal static Bitmap element_catalog_connection_user => new Bitmap(16, 16);
        internal static Bitmap element_catalog_detail => new Bitmap(16, 16);
        internal static Bitmap element_catalog_detail_user => new Bitmap(16, 16);
        internal static Bitmap element_catalog_object => new Bitmap(16, 16);
        internal static Bitmap element_catalog_object_user => new Bitmap(16, 16);
        /// <summary>
        /// The user variants are made the same way, so their images look the same as the plain
        /// ones.
        /// </summary>
        internal static Bitmap element_catalog_macro => new Bitmap(16, 16);
        internal static Bitmap element_catalog_macro_user => new Bitmap(16, 16);
        internal static Bitmap element_catalog_part => new Bitmap(16, 16);
        internal static Bitmap element_catalog_part_user => new Bitmap(16, 16);
    }
}
