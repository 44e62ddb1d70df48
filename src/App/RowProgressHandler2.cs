using System.Windows.Forms;

namespace App
{
	public delegate void RowProgressHandler2(DataGridViewRow row, int progressPercent);
}
