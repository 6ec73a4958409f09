using System.Windows.Forms;
using System.Drawing;

namespace GarlaDor.Dialog.UIControls
{
    /// <summary>
    /// TreeView having white background instead of default gray.
    /// </summary>
    public class Tree : TreeView
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Tree() : base()
        {
            // Set in the constructor so the designer and later code can still override it.
            this.BackColor = Color.White;
        }
    }
}
