using System.Windows.Forms;

namespace App
{
	public delegate SearchResultItem RowKeyHandler(DataGridViewRow rowObject);
}
