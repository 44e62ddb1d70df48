using System.Windows.Forms;

namespace App
{
	public delegate DataGridViewRow RowLookupHandler(DataGridView dataGridViewACTIVE, int bpRowIndex);
}
