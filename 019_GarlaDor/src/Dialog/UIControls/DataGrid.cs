/*
 * A DataGridView whose columns stretch to fill its width over a white background.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GarlaDor.Dialog.UIControls
{
  public class DataGrid : DataGridView
  {
    public DataGrid()
    {
      this.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      this.BackgroundColor = Color.White;
    }
  }
}
