using System.Windows.Forms;

namespace App
{
	public delegate void ComputerActionHandler(DataGridView dataGridViewACTIVE, string computer, string username, string password, string domain, int bpRowIndex);
}
