using System.Windows.Forms;

namespace App
{
	public delegate void RowActionHandler5(DataGridView dgv, DataGridViewRow rowObject);
}
