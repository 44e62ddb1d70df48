using System.Windows.Forms;

namespace App
{
	public delegate void RowColorHandler(DataGridView dataGridViewACTIVE, string text, int row, string color);
}
